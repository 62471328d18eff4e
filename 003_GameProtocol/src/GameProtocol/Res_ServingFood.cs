/*
 * Defines the protobuf-net response with a result code, a sequence number, reputation points, a
 * visit time in seconds, an NTotalGoods snapshot and a list of NDistributeFood entries.
 */
namespace GameProtocol {
  [global::ProtoBuf.ProtoContractAttribute()]
  public partial class Res_ServingFood : global::ProtoBuf.IExtensible {
    private int _Result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// The list is declared second but numbered 6, after every scalar field. The field number, not
    /// the position in the class, identifies it on the wire, so moving the declaration changes
    /// nothing, while renumbering it breaks bytes written earlier.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NDistributeFood> _DistributeFoodList = new global::System.Collections.Generic.List<NDistributeFood>();
    /// <summary>
    /// The field is not required, so an empty list writes no bytes. Each entry is its own
    /// length-prefixed sub-message, so three entries make three tag-6 records.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NDistributeFood> DistributeFoodList {
      get { return _DistributeFoodList; }
    }
    
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    private int _ReputationPoint;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReputationPoint {
      get { return _ReputationPoint; }
      set { _ReputationPoint = value; }
    }
    private double _GuestVisitSec;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double GuestVisitSec {
      get { return _GuestVisitSec; }
      set { _GuestVisitSec = value; }
    }
    private NTotalGoods _TotalGoods;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTotalGoods TotalGoods {
      get { return _TotalGoods; }
      set { _TotalGoods = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds any fields outside tags 1 to 6 that are seen while reading, so they survive a round
    /// trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
