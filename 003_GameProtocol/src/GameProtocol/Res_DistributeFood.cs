/*
 * Defines a protobuf-net response holding a result code, a sequence number, experience,
 * reputation, a visit time in seconds, an NTotalGoods snapshot, the food and recipe unique ids,
 * and an amount left; all are required. It shares FoodUniqueId and RecipeUniqueId with
 * Req_DistributeFood, but under tags 7 and 9 instead of 4 and 5. Because of that, matching fields
 * of the two messages do not share tags.
 */
namespace GameProtocol {
  [global::ProtoBuf.ProtoContractAttribute()]
  public partial class Res_DistributeFood : global::ProtoBuf.IExtensible {
    private int _Result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _PlayerExp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerExp {
      get { return _PlayerExp; }
      set { _PlayerExp = value; }
    }
    private int _ReputationPoint;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReputationPoint {
      get { return _ReputationPoint; }
      set { _ReputationPoint = value; }
    }
    private double _GuestVisitSec;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double GuestVisitSec {
      get { return _GuestVisitSec; }
      set { _GuestVisitSec = value; }
    }
    /// <summary>
    /// NTotalGoods is a nested message written with a length prefix under field 6. Its own fields
    /// are defined in its class.
    /// </summary>
    private NTotalGoods _TotalGoods;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTotalGoods TotalGoods {
      get { return _TotalGoods; }
      set { _TotalGoods = value; }
    }
    private ulong _FoodUniqueId;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong FoodUniqueId {
      get { return _FoodUniqueId; }
      set { _FoodUniqueId = value; }
    }
    private int _RemainedAmount;
    /// <summary>
    /// This is a signed varint, so 0 and other small counts take a single byte after the key, while
    /// a negative count would take 10.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedAmount {
      get { return _RemainedAmount; }
      set { _RemainedAmount = value; }
    }
    private ulong _RecipeUniqueId;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong RecipeUniqueId {
      get { return _RecipeUniqueId; }
      set { _RecipeUniqueId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields from a sender using a larger layout are kept in extensionObject and written
    /// back when the object is reserialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
