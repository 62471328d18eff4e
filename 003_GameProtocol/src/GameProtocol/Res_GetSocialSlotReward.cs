/*
 * Defines the protobuf-net contract for the res-getSocialSlotReward message. After the Result and
 * ProtocolSeq header, it repeats the SocialType and Slot pair at tags 3 and 4. Tags 5 to 17 then
 * hold four required scalars and nine repeated message lists. These tags carry the same members,
 * in the same order and types, as tags 4 to 16 of Res_GetTeacherReward, each one higher because of
 * the extra Slot field, so shared code cannot assume matching tag numbers.
 */
using System.Collections.Generic;

using ProtoBuf;

namespace GameProtocol
{
    // メッセージ [res-getSocialSlotReward]
    [global::ProtoBuf.ProtoContract()]
    public partial class Res_GetSocialSlotReward : global::ProtoBuf.IExtensible
    {
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        private int _SocialType;
        /// <summary>
        /// SocialType and Slot sit at tags 3 and 4 here, but at tags 4 and 5 in
        /// Req_GetSocialSlotReward.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SocialType
        {
            get { return _SocialType; }
            set { _SocialType = value; }
        }
        private int _Slot;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return _Slot; }
            set { _Slot = value; }
        }
        /// <summary>
        /// Like every list in this class, NewGoodsList has no setter and starts empty; protobuf-net
        /// fills it by appending, and an empty list adds no bytes. Because the list is not marked
        /// IsRequired, a receiver cannot tell an empty list from an absent one.
        /// </summary>
        private readonly List<global::GameProtocol.NTotalGoods> _NewGoodsList = new List<global::GameProtocol.NTotalGoods>();
        [global::ProtoBuf.ProtoMember(5)]
        public List<global::GameProtocol.NTotalGoods> NewGoodsList
        {
            get { return _NewGoodsList; }
        }
        private ulong _NewPlayerExp;
        /// <summary>
        /// NewPlayerExp is a ulong sent as fixed64: always eight bytes after key byte 0x31,
        /// whatever the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong NewPlayerExp
        {
            get { return _NewPlayerExp; }
            set { _NewPlayerExp = value; }
        }
        private readonly List<global::GameProtocol.NItemInfo> _NewItemList = new List<global::GameProtocol.NItemInfo>();
        [global::ProtoBuf.ProtoMember(7)]
        public List<global::GameProtocol.NItemInfo> NewItemList
        {
            get { return _NewItemList; }
        }
        private readonly List<global::GameProtocol.NCobjectInfo> _NewCobjectList = new List<global::GameProtocol.NCobjectInfo>();
        [global::ProtoBuf.ProtoMember(8)]
        public List<global::GameProtocol.NCobjectInfo> NewCobjectList
        {
            get { return _NewCobjectList; }
        }
        private readonly List<global::GameProtocol.NRecipeInfo> _NewRecipeList = new List<global::GameProtocol.NRecipeInfo>();
        [global::ProtoBuf.ProtoMember(9)]
        public List<global::GameProtocol.NRecipeInfo> NewRecipeList
        {
            get { return _NewRecipeList; }
        }
        private long _PremiumEndTimeTicks;
        /// <summary>
        /// PremiumEndTimeTicks is a long written as a varint. A value around 6.4e17 needs 60 bits
        /// and so takes 9 bytes, and any negative value takes 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PremiumEndTimeTicks
        {
            get { return _PremiumEndTimeTicks; }
            set { _PremiumEndTimeTicks = value; }
        }
        private int _TotalPlayerLevel;
        /// <summary>
        /// TotalPlayerLevel is a varint int, while the two exp fields in this class are fixed64
        /// ulongs, so the level and exp fields use different wire types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerLevel
        {
            get { return _TotalPlayerLevel; }
            set { _TotalPlayerLevel = value; }
        }
        private ulong _TotalPlayerExp;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong TotalPlayerExp
        {
            get { return _TotalPlayerExp; }
            set { _TotalPlayerExp = value; }
        }
        private readonly List<global::GameProtocol.NTotalGoods> _TotalGoodsList = new List<global::GameProtocol.NTotalGoods>();
        /// <summary>
        /// TotalGoodsList has the same NTotalGoods element type as NewGoodsList at tag 5, so only
        /// the tag number tells the two lists apart on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13)]
        public List<global::GameProtocol.NTotalGoods> TotalGoodsList
        {
            get { return _TotalGoodsList; }
        }
        private readonly List<global::GameProtocol.NMaterialInfo> _NewMaterialList = new List<global::GameProtocol.NMaterialInfo>();
        [global::ProtoBuf.ProtoMember(14)]
        public List<global::GameProtocol.NMaterialInfo> NewMaterialList
        {
            get { return _NewMaterialList; }
        }
        private readonly List<global::GameProtocol.NToolInfo> _NewToolList = new List<global::GameProtocol.NToolInfo>();
        [global::ProtoBuf.ProtoMember(15)]
        public List<global::GameProtocol.NToolInfo> NewToolList
        {
            get { return _NewToolList; }
        }
        private readonly List<global::GameProtocol.NChefInfo> _NewChefList = new List<global::GameProtocol.NChefInfo>();
        [global::ProtoBuf.ProtoMember(16)]
        public List<global::GameProtocol.NChefInfo> NewChefList
        {
            get { return _NewChefList; }
        }
        private readonly List<global::GameProtocol.NWaiterInfo> _NewWaiterList = new List<global::GameProtocol.NWaiterInfo>();
        [global::ProtoBuf.ProtoMember(17)]
        public List<global::GameProtocol.NWaiterInfo> NewWaiterList
        {
            get { return _NewWaiterList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Tags this class does not declare, for example 18, are kept here on read and written back
        /// on serialize instead of being dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
