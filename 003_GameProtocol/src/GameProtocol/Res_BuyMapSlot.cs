/*
 * Defines the reply to a map-slot purchase: a result code, a sequence number, a slot, a nested
 * goods total, a player slot count and a save date string. All are required fields for
 * protobuf-net.
 */
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Res_BuyMapSlot : global::ProtoBuf.IExtensible
  {
    public Res_BuyMapSlot() {}
    
    /// <summary>
    /// Result sits at field 1 in every response type here, and ProtocolSeq sits at field 2 in most
    /// of them.
    /// </summary>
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
    private int _Slot;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _Slot; }
      set { _Slot = value; }
    }
    private NTotalGoods _TotalGoods;
    /// <summary>
    /// TotalGoods is written as a length-prefixed nested message whose layout comes from
    /// NTotalGoods' own contract.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTotalGoods TotalGoods
    {
      get { return _TotalGoods; }
      set { _TotalGoods = value; }
    }
    private int _PlayerMapSlotCount;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerMapSlotCount
    {
      get { return _PlayerMapSlotCount; }
      set { _PlayerMapSlotCount = value; }
    }
    private string _SaveDate;
    /// <summary>
    /// SaveDate travels as a string, not a timestamp, so its format is whatever the sender writes.
    /// This class does no parsing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SaveDate
    {
      get { return _SaveDate; }
      set { _SaveDate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
