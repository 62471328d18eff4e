/*
 * Holds a protobuf-net response message with a required int Result and sequence number, a required
 * long tick count, and eight repeated lists of nested messages. The lists cover items, cobjects,
 * recipes, chefs, waiters, materials, tools and goods totals, using tags 4 to 11 in declaration
 * order. Each list is allocated with the object and exposed read-only, so callers populate it with
 * Add and decoding appends to it. An empty list adds no bytes, and entries within each list keep
 * their insertion order on the wire.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_BuyShopItem : global::ProtoBuf.IExtensible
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

        /// <summary>
        /// Varint long: 10,000,000 ticks takes four bytes of payload, and a negative count would
        /// take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RemainedPremiumTimeTicks
        {
            get { return _RemainedPremiumTimeTicks; }
            set { _RemainedPremiumTimeTicks = value; }
        }
        private long _RemainedPremiumTimeTicks;

        /// <summary>
        /// Each NItemInfo becomes a separate tag-4 record holding its length and encoded body.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NItemInfo> ItemList
        {
            get { return _ItemList; }
        }

        private readonly System.Collections.Generic.List<NItemInfo> _ItemList = new System.Collections.Generic.List<NItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NCobjectInfo> CobjectList
        {
            get { return _CobjectList; }
        }

        private readonly System.Collections.Generic.List<NCobjectInfo> _CobjectList = new System.Collections.Generic.List<NCobjectInfo>();

        /// <summary>
        /// The lists are independent: a recipe entry and an item entry are never merged, and any
        /// list may be empty while others are filled.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NRecipeInfo> RecipeList
        {
            get { return _RecipeList; }
        }

        private readonly System.Collections.Generic.List<NRecipeInfo> _RecipeList = new System.Collections.Generic.List<NRecipeInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NChefInfo> ChefList
        {
            get { return _ChefList; }
        }

        private readonly System.Collections.Generic.List<NChefInfo> _ChefList = new System.Collections.Generic.List<NChefInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NWaiterInfo> WaiterList
        {
            get { return _WaiterList; }
        }

        private readonly System.Collections.Generic.List<NWaiterInfo> _WaiterList = new System.Collections.Generic.List<NWaiterInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(9, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NMaterialInfo> MaterialList
        {
            get { return _MaterialList; }
        }

        private readonly System.Collections.Generic.List<NMaterialInfo> _MaterialList = new System.Collections.Generic.List<NMaterialInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(10, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NToolInfo> ToolList
        {
            get { return _ToolList; }
        }

        private readonly System.Collections.Generic.List<NToolInfo> _ToolList = new System.Collections.Generic.List<NToolInfo>();

        /// <summary>
        /// This is a list of NTotalGoods, unlike the single TotalGoods field in the other responses
        /// here, so zero, one or many entries may arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NTotalGoods> TotalGoodsList
        {
            get { return _TotalGoodsList; }
        }

        private readonly System.Collections.Generic.List<NTotalGoods> _TotalGoodsList = new System.Collections.Generic.List<NTotalGoods>();
        /// <summary>
        /// Created on demand by GetExtensionObject. It holds fields with tags this class does not
        /// declare, so they are written out again when the message is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
