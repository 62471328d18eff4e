/*
 * Holds the protobuf-net response with a required result code, the food unique id and a sequence
 * number.
 */
namespace GameProtocol {
  [global::ProtoBuf.ProtoContractAttribute()]
  public partial class Res_ThrowFood : global::ProtoBuf.IExtensible {
    private int _Result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private ulong _FoodUniqueId;
    /// <summary>
    /// This is fixed64 at tag 2, the same slot Res_HeatUpFood and Res_ImmediatelyCompleteCooking
    /// use for the food id.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong FoodUniqueId {
      get { return _FoodUniqueId; }
      set { _FoodUniqueId = value; }
    }
    private int _ProtocolSeq;
    /// <summary>
    /// With a small result and sequence number the whole message is 13 bytes: 2 for each varint
    /// field and 9 for the id.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
