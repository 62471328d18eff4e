/*
 * Defines the save reply: a result code, a sequence number, a slot and a save date, each required
 * and encoded by protobuf-net.
 */
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Res_SaveMap : global::ProtoBuf.IExtensible
  {
    public Res_SaveMap() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq
    {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    /// <summary>
    /// Slot is field 3 in this reply, after ProtocolSeq, as in Res_LoadMap and Res_BuyMapSlot.
    /// </summary>
    private int _Slot;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _Slot; }
      set { _Slot = value; }
    }
    private string _SaveDate;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SaveDate
    {
      get { return _SaveDate; }
      set { _SaveDate = value; }
    }
    /// <summary>
    /// Keeps unknown fields from newer senders so they pass through a decode and re-encode.
    /// Extensible.GetExtensionObject fills this field on first need when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
