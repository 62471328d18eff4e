/*
 * Carries a request with the same five fields and tag numbers as Req_HeatUpFood: user, token, food
 * unique id, Ruby and sequence number, serialized by protobuf-net. Because the layouts match,
 * bytes written from one decode as the other without error, and only the message type the reader
 * picks tells them apart.
 */
namespace GameProtocol {
  [global::ProtoBuf.ProtoContractAttribute()]
  public partial class Req_ImmediatelyCompleteCooking : global::ProtoBuf.IExtensible {
    private int _UserId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private ulong _FoodUniqueId;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong FoodUniqueId {
      get { return _FoodUniqueId; }
      set { _FoodUniqueId = value; }
    }
    private int _Ruby;
    /// <summary>
    /// Ruby is required, so a value of 0 is still sent under field 4 instead of being left out.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ruby {
      get { return _Ruby; }
      set { _Ruby = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
