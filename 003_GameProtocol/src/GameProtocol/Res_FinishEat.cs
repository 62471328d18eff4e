/*
 * Holds the protobuf-net response with a result code, an auth token, a food unique id, an
 * NTotalGoods snapshot and a sequence number, each required.
 */
namespace GameProtocol {
  [global::ProtoBuf.ProtoContractAttribute()]
  public partial class Res_FinishEat : global::ProtoBuf.IExtensible {
    private int _Result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private string _AuthToken;
    /// <summary>
    /// Unlike the other responses here, this one carries an AuthToken string, written with a length
    /// prefix under field 2.
    /// </summary>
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
    private NTotalGoods _TotalGoods;
    /// <summary>
    /// The goods snapshot is an embedded message under field 4. Its length prefix lets a reader
    /// skip the whole of it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTotalGoods TotalGoods {
      get { return _TotalGoods; }
      set { _TotalGoods = value; }
    }
    private int _ProtocolSeq;
    /// <summary>
    /// ProtocolSeq comes last at tag 5, the same number Res_HeatUpFood gives it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
