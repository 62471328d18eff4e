// Messages the precompiled serializer (004_UnityProj) keys: written from its Write/Read code,
// or, where it holds none, from the client code that fills or reads them.
namespace GameProtocol
{
  [global::ProtoBuf.ProtoContract()]
  public partial class Req_AllRewardChallenge : global::ProtoBuf.IExtensible
  {
    public Req_AllRewardChallenge() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq
    {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_GetRewardChallengeClearCount : global::ProtoBuf.IExtensible
  {
    public Req_GetRewardChallengeClearCount() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq
    {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private ulong _ChallengeUniqueId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong ChallengeUniqueId
    {
      get { return _ChallengeUniqueId; }
      set { _ChallengeUniqueId = value; }
    }
    private ulong _ChallengeSettingUniqueId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong ChallengeSettingUniqueId
    {
      get { return _ChallengeSettingUniqueId; }
      set { _ChallengeSettingUniqueId = value; }
    }
    private bool _IsAll;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsAll
    {
      get { return _IsAll; }
      set { _IsAll = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_AllRewardChallenge : global::ProtoBuf.IExtensible
  {
    public Res_AllRewardChallenge() {}
    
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
    private readonly global::System.Collections.Generic.List<NChallengeRewardData> _ChallengeRewardDataList = new global::System.Collections.Generic.List<NChallengeRewardData>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NChallengeRewardData> ChallengeRewardDataList
    {
      get { return _ChallengeRewardDataList; }
    }
    private int _RemainedBoardRewardCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedBoardRewardCount
    {
      get { return _RemainedBoardRewardCount; }
      set { _RemainedBoardRewardCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_GetRewardChallengeClearCount : global::ProtoBuf.IExtensible
  {
    public Res_GetRewardChallengeClearCount() {}
    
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_RewardChallenge : global::ProtoBuf.IExtensible
  {
    public Res_RewardChallenge() {}
    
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
    private ulong _ChallengeUniqueId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong ChallengeUniqueId
    {
      get { return _ChallengeUniqueId; }
      set { _ChallengeUniqueId = value; }
    }
    private int _Rank;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _Rank; }
      set { _Rank = value; }
    }
    private readonly global::System.Collections.Generic.List<NTotalGoods> _NewGoodsList = new global::System.Collections.Generic.List<NTotalGoods>();
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NTotalGoods> NewGoodsList
    {
      get { return _NewGoodsList; }
    }
    private int _NewPlayerExp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NewPlayerExp
    {
      get { return _NewPlayerExp; }
      set { _NewPlayerExp = value; }
    }
    private readonly global::System.Collections.Generic.List<NItemInfo> _NewItemList = new global::System.Collections.Generic.List<NItemInfo>();
    [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NItemInfo> NewItemList
    {
      get { return _NewItemList; }
    }
    private readonly global::System.Collections.Generic.List<NCobjectInfo> _NewCobjectList = new global::System.Collections.Generic.List<NCobjectInfo>();
    [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectInfo> NewCobjectList
    {
      get { return _NewCobjectList; }
    }
    private readonly global::System.Collections.Generic.List<NRecipeInfo> _NewRecipeList = new global::System.Collections.Generic.List<NRecipeInfo>();
    [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NRecipeInfo> NewRecipeList
    {
      get { return _NewRecipeList; }
    }
    private long _PremiumEndTimeTicks;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PremiumEndTimeTicks
    {
      get { return _PremiumEndTimeTicks; }
      set { _PremiumEndTimeTicks = value; }
    }
    private int _TotalPlayerLevel;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalPlayerLevel
    {
      get { return _TotalPlayerLevel; }
      set { _TotalPlayerLevel = value; }
    }
    private int _TotalPlayerExp;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalPlayerExp
    {
      get { return _TotalPlayerExp; }
      set { _TotalPlayerExp = value; }
    }
    private readonly global::System.Collections.Generic.List<NTotalGoods> _TotalGoodsList = new global::System.Collections.Generic.List<NTotalGoods>();
    [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NTotalGoods> TotalGoodsList
    {
      get { return _TotalGoodsList; }
    }
    private readonly global::System.Collections.Generic.List<NMaterialInfo> _NewMaterialList = new global::System.Collections.Generic.List<NMaterialInfo>();
    [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NMaterialInfo> NewMaterialList
    {
      get { return _NewMaterialList; }
    }
    private readonly global::System.Collections.Generic.List<NToolInfo> _NewToolList = new global::System.Collections.Generic.List<NToolInfo>();
    [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NToolInfo> NewToolList
    {
      get { return _NewToolList; }
    }
    private readonly global::System.Collections.Generic.List<NChefInfo> _NewChefList = new global::System.Collections.Generic.List<NChefInfo>();
    [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NChefInfo> NewChefList
    {
      get { return _NewChefList; }
    }
    private readonly global::System.Collections.Generic.List<NWaiterInfo> _NewWaiterList = new global::System.Collections.Generic.List<NWaiterInfo>();
    [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NWaiterInfo> NewWaiterList
    {
      get { return _NewWaiterList; }
    }
    private int _RemainedBoardRewardCount;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedBoardRewardCount
    {
      get { return _RemainedBoardRewardCount; }
      set { _RemainedBoardRewardCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
