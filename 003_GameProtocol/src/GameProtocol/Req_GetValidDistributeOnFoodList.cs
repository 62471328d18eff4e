/*
 * Builds the protobuf-net request that sends a list of food unique ids, along with the user, the
 * token and a sequence number.
 */
namespace GameProtocol {
  [global::ProtoBuf.ProtoContractAttribute()]
  public partial class Req_GetValidDistributeOnFoodList : global::ProtoBuf.IExtensible {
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
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so it is never null, and protobuf-net adds
    /// decoded items into it. Callers add ids to it instead of assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _FoodUniqueIdList = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// The field is neither packed nor required. An empty list writes nothing, and each id becomes
    /// its own key plus 8 bytes, so 3 ids take 27 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<ulong> FoodUniqueIdList {
      get { return _FoodUniqueIdList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
