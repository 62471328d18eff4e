/*
 * Holds a protobuf-net response message with a required int Result and sequence number, a string
 * ProductId, a long tick count, an NTotalGoods sub-message and a bool IsSupply. All six fields are
 * required, so each is written on every serialization, including zeros, false and empty strings.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_CheckReceipt : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _Result;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        private int _ProtocolSeq;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }
        private string _ProductId;

        /// <summary>
        /// Named RemainedPremiumTicks here but RemainedPremiumTimeTicks in Res_BuyShopItem. Both
        /// are varint longs, so any mapping between the two types must go by each type's own
        /// property name.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RemainedPremiumTicks
        {
            get { return _RemainedPremiumTicks; }
            set { _RemainedPremiumTicks = value; }
        }
        private long _RemainedPremiumTicks;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        private NTotalGoods _TotalGoods;

        /// <summary>
        /// The bool is encoded as a one-byte varint, 0 or 1, after its key. False is still written
        /// because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSupply
        {
            get { return _IsSupply; }
            set { _IsSupply = value; }
        }
        private bool _IsSupply;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
