#pragma warning disable CS0169, IDE1006
namespace GameProtocol
{
    [ProtoBuf.ProtoContract(Name = @"Req_GetPlayerName")]
    public partial class Req_GetPlayerName : ProtoBuf.IExtensible
    {
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

#if OTHER_VERSION // other version of the 003 class (only AuthToken IsRequired differs); the 003 copy is current
    [ProtoBuf.ProtoContract(Name = @"Req_GetPremiumRemainedTime")]
    public partial class Req_GetPremiumRemainedTime : ProtoBuf.IExtensible
    {
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
#endif

    [ProtoBuf.ProtoContract(Name = @"Req_GetQuestCompleteList")]
    public partial class Req_GetQuestCompleteList : ProtoBuf.IExtensible
    {
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"QuestKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestKind { get; set; }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"Req_GetQuestList")]
    public partial class Req_GetQuestList : ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [global::ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"QuestKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestKind { get; set; }

        [global::ProtoBuf.ProtoMember(5, Name = @"QuestData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.NSetQuestData> QuestData { get; } = new global::System.Collections.Generic.List<GameProtocol.NSetQuestData>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

#if OTHER_VERSION // other version of the 003 class (only AuthToken IsRequired differs); the 003 copy is current
    [global::ProtoBuf.ProtoContract(Name = @"Req_GetRandomUserList")]
    public partial class Req_GetRandomUserList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [global::ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"SocialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SocialType { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"Req_GetRankingDetail")]
    public partial class Req_GetRankingDetail : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [global::ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"RankingUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong RankingUniqueId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
#endif

    [global::ProtoBuf.ProtoContract(Name = @"Req_GetRankingList")]
    public partial class Req_GetRankingList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [global::ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

#if OTHER_VERSION // other version of the 003 class (only AuthToken IsRequired differs); the 003 copy is current
    [global::ProtoBuf.ProtoContract(Name = @"Req_GetRankingReward")]
    public partial class Req_GetRankingReward : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [global::ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"RankingUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong RankingUniqueId { get; set; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"IsPointReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsPointReward { get; set; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"RewardPointCountId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint RewardPointCountId { get; set; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"RewardPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RewardPoint { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
#endif

    [global::ProtoBuf.ProtoContract(Name = @"Req_GetRecipeCookPointList")]
    public partial class Req_GetRecipeCookPointList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId { get; set; }

        [global::ProtoBuf.ProtoMember(2, Name = @"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken { get; set; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
