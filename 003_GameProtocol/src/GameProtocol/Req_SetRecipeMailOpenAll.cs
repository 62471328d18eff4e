/*
 * Defines a batch open request that sends a count and the unique id of the last mail instead of a
 * list of ids. These follow the usual header, and all five fields are required.
 */
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Req_SetRecipeMailOpenAll : global::ProtoBuf.IExtensible
  {
    public Req_SetRecipeMailOpenAll() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq
    {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SelectedCount;
    /// <summary>
    /// SelectedCount is a plain int varint. Nothing in this class relates it to LastMailUniqueId,
    /// so any check that the two agree falls to whoever reads the message.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SelectedCount
    {
      get { return _SelectedCount; }
      set { _SelectedCount = value; }
    }
    private ulong _LastMailUniqueId;
    /// <summary>
    /// This is fixed64 like the other unique ids in these messages, so the same number is encoded
    /// the same way in requests and responses.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong LastMailUniqueId
    {
      get { return _LastMailUniqueId; }
      set { _LastMailUniqueId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
}
