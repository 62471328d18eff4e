// Messages the precompiled serializer (004_UnityProj) keys: written from its Write/Read code,
// or, where it holds none, from the client code that fills or reads them.
namespace GameProtocol
{
  [global::ProtoBuf.ProtoContract()]
  public partial class NObbemexGuideInfo : global::ProtoBuf.IExtensible
  {
    public NObbemexGuideInfo() {}
    
    private uint _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _Title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _Title; }
      set { _Title = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _Contents = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Contents
    {
      get { return _Contents; }
    }
    private string _Download;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Download
    {
      get { return _Download; }
      set { _Download = value; }
    }
    private string _TitleString;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TitleString
    {
      get { return _TitleString; }
      set { _TitleString = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class NRandomUserInfo : global::ProtoBuf.IExtensible
  {
    public NRandomUserInfo() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _Level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _LikePoint;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LikePoint
    {
      get { return _LikePoint; }
      set { _LikePoint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_VisitSocial : global::ProtoBuf.IExtensible
  {
    public Res_VisitSocial() {}
    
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
    private int _SocialUserId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialUserId
    {
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }
    private int _SocialType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialType
    {
      get { return _SocialType; }
      set { _SocialType = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _Level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Exp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private int _Like;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Like
    {
      get { return _Like; }
      set { _Like = value; }
    }
    private int _GameOption;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GameOption
    {
      get { return _GameOption; }
      set { _GameOption = value; }
    }
    private string _SecurityCode;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SecurityCode
    {
      get { return _SecurityCode; }
      set { _SecurityCode = value; }
    }
    private string _UserComment;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UserComment
    {
      get { return _UserComment; }
      set { _UserComment = value; }
    }
    private int _FeverPoint;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FeverPoint
    {
      get { return _FeverPoint; }
      set { _FeverPoint = value; }
    }
    private float _GuestVisitSec;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float GuestVisitSec
    {
      get { return _GuestVisitSec; }
      set { _GuestVisitSec = value; }
    }
    private int _RemainedEattingFoodCount;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedEattingFoodCount
    {
      get { return _RemainedEattingFoodCount; }
      set { _RemainedEattingFoodCount = value; }
    }
    private string _FriendToDelete;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FriendToDelete
    {
      get { return _FriendToDelete; }
      set { _FriendToDelete = value; }
    }
    private readonly global::System.Collections.Generic.List<NMapInfo> _MapInfoList = new global::System.Collections.Generic.List<NMapInfo>();
    [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NMapInfo> MapInfoList
    {
      get { return _MapInfoList; }
    }
    private readonly global::System.Collections.Generic.List<NCOBJECT> _CobjectList = new global::System.Collections.Generic.List<NCOBJECT>();
    [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCOBJECT> CobjectList
    {
      get { return _CobjectList; }
    }
    private readonly global::System.Collections.Generic.List<NCharacterInfo> _CharacterList = new global::System.Collections.Generic.List<NCharacterInfo>();
    [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCharacterInfo> CharacterList
    {
      get { return _CharacterList; }
    }
    private readonly global::System.Collections.Generic.List<NUserFoodInfo> _FoodList = new global::System.Collections.Generic.List<NUserFoodInfo>();
    [global::ProtoBuf.ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NUserFoodInfo> FoodList
    {
      get { return _FoodList; }
    }
    private NWaiterInfo _WaiterInfo;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NWaiterInfo WaiterInfo
    {
      get { return _WaiterInfo; }
      set { _WaiterInfo = value; }
    }
    private readonly global::System.Collections.Generic.List<NRankingData> _RankingDataList = new global::System.Collections.Generic.List<NRankingData>();
    [global::ProtoBuf.ProtoMember(21, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NRankingData> RankingDataList
    {
      get { return _RankingDataList; }
    }
    private readonly global::System.Collections.Generic.List<NExpertExpData> _ExpertExpList = new global::System.Collections.Generic.List<NExpertExpData>();
    [global::ProtoBuf.ProtoMember(22, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NExpertExpData> ExpertExpList
    {
      get { return _ExpertExpList; }
    }
    private readonly global::System.Collections.Generic.List<uint> _QuestByRecipeIdList = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(23, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> QuestByRecipeIdList
    {
      get { return _QuestByRecipeIdList; }
    }
    private readonly global::System.Collections.Generic.List<uint> _QuestByRecipeCategoryList = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(24, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> QuestByRecipeCategoryList
    {
      get { return _QuestByRecipeCategoryList; }
    }
    private readonly global::System.Collections.Generic.List<uint> _QuestByRecipeFoodCategoryList = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(25, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> QuestByRecipeFoodCategoryList
    {
      get { return _QuestByRecipeFoodCategoryList; }
    }
    private readonly global::System.Collections.Generic.List<uint> _QuestByThemeIdList = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(26, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> QuestByThemeIdList
    {
      get { return _QuestByThemeIdList; }
    }
    private bool _QuestByIsAllFood;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool QuestByIsAllFood
    {
      get { return _QuestByIsAllFood; }
      set { _QuestByIsAllFood = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
