// Messages the precompiled serializer (004_UnityProj) keys: written from its Write/Read code,
// or, where it holds none, from the client code that fills or reads them.
namespace GameProtocol
{
  [global::ProtoBuf.ProtoContract()]
  public partial class Req_GetMailboxList : global::ProtoBuf.IExtensible
  {
    public Req_GetMailboxList() {}
    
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
  public partial class Req_GetMailStatus : global::ProtoBuf.IExtensible
  {
    public Req_GetMailStatus() {}
    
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
  public partial class Req_SetMailDelete : global::ProtoBuf.IExtensible
  {
    public Req_SetMailDelete() {}
    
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
    private ulong _MailUniqueId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong MailUniqueId
    {
      get { return _MailUniqueId; }
      set { _MailUniqueId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SetMailDeleteAll : global::ProtoBuf.IExtensible
  {
    public Req_SetMailDeleteAll() {}
    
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
    private readonly global::System.Collections.Generic.List<ulong> _SelectedUniqueIdList = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<ulong> SelectedUniqueIdList
    {
      get { return _SelectedUniqueIdList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SetMailOpen : global::ProtoBuf.IExtensible
  {
    public Req_SetMailOpen() {}
    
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
    private ulong _MailUniqueId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong MailUniqueId
    {
      get { return _MailUniqueId; }
      set { _MailUniqueId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SetMailOpenAll : global::ProtoBuf.IExtensible
  {
    public Req_SetMailOpenAll() {}
    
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
    private int _SelectedCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SelectedCount
    {
      get { return _SelectedCount; }
      set { _SelectedCount = value; }
    }
    private ulong _LastMailUniqueId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong LastMailUniqueId
    {
      get { return _LastMailUniqueId; }
      set { _LastMailUniqueId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SetRecipeMailOpen : global::ProtoBuf.IExtensible
  {
    public Req_SetRecipeMailOpen() {}
    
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
    private ulong _MailUniqueId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong MailUniqueId
    {
      get { return _MailUniqueId; }
      set { _MailUniqueId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_GetMailboxList : global::ProtoBuf.IExtensible
  {
    public Res_GetMailboxList() {}
    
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
    private readonly global::System.Collections.Generic.List<NReceiveMail> _MailList = new global::System.Collections.Generic.List<NReceiveMail>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NReceiveMail> MailList
    {
      get { return _MailList; }
    }
    private readonly global::System.Collections.Generic.List<NReceiveRecipeMail> _RecipeMailList = new global::System.Collections.Generic.List<NReceiveRecipeMail>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NReceiveRecipeMail> RecipeMailList
    {
      get { return _RecipeMailList; }
    }
    private readonly global::System.Collections.Generic.List<NReceiveFoodMail> _FoodMailList = new global::System.Collections.Generic.List<NReceiveFoodMail>();
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NReceiveFoodMail> FoodMailList
    {
      get { return _FoodMailList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_GetMailStatus : global::ProtoBuf.IExtensible
  {
    public Res_GetMailStatus() {}
    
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
  public partial class Res_SetMailDelete : global::ProtoBuf.IExtensible
  {
    public Res_SetMailDelete() {}
    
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
    private ulong _DeleteUnique;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong DeleteUnique
    {
      get { return _DeleteUnique; }
      set { _DeleteUnique = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_SetMailDeleteAll : global::ProtoBuf.IExtensible
  {
    public Res_SetMailDeleteAll() {}
    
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
    private readonly global::System.Collections.Generic.List<ulong> _DeleteUniqueList = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<ulong> DeleteUniqueList
    {
      get { return _DeleteUniqueList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_SetMailOpen : global::ProtoBuf.IExtensible
  {
    public Res_SetMailOpen() {}
    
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
    private ulong _DeleteUnique;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong DeleteUnique
    {
      get { return _DeleteUnique; }
      set { _DeleteUnique = value; }
    }
    private int _AttachedType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AttachedType
    {
      get { return _AttachedType; }
      set { _AttachedType = value; }
    }
    private string _Content;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content
    {
      get { return _Content; }
      set { _Content = value; }
    }
    private NItemInfo _NewItem;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NItemInfo NewItem
    {
      get { return _NewItem; }
      set { _NewItem = value; }
    }
    private NCobjectInfo _NewCobject;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NCobjectInfo NewCobject
    {
      get { return _NewCobject; }
      set { _NewCobject = value; }
    }
    private NChefInfo _NewChef;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NChefInfo NewChef
    {
      get { return _NewChef; }
      set { _NewChef = value; }
    }
    private NWaiterInfo _NewWaiter;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NWaiterInfo NewWaiter
    {
      get { return _NewWaiter; }
      set { _NewWaiter = value; }
    }
    private NMaterialInfo _NewMaterial;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NMaterialInfo NewMaterial
    {
      get { return _NewMaterial; }
      set { _NewMaterial = value; }
    }
    private NToolInfo _NewTool;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NToolInfo NewTool
    {
      get { return _NewTool; }
      set { _NewTool = value; }
    }
    private long _PremiumEndTimeTicks;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PremiumEndTimeTicks
    {
      get { return _PremiumEndTimeTicks; }
      set { _PremiumEndTimeTicks = value; }
    }
    private int _TotalPlayerLevel;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalPlayerLevel
    {
      get { return _TotalPlayerLevel; }
      set { _TotalPlayerLevel = value; }
    }
    private int _TotalPlayerExp;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalPlayerExp
    {
      get { return _TotalPlayerExp; }
      set { _TotalPlayerExp = value; }
    }
    private NTotalGoods _TotalGoods;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTotalGoods TotalGoods
    {
      get { return _TotalGoods; }
      set { _TotalGoods = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_SetMailOpenAll : global::ProtoBuf.IExtensible
  {
    public Res_SetMailOpenAll() {}
    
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
    private readonly global::System.Collections.Generic.List<ulong> _DeleteUniqueList = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<ulong> DeleteUniqueList
    {
      get { return _DeleteUniqueList; }
    }
    private readonly global::System.Collections.Generic.List<NItemInfo> _NewItemList = new global::System.Collections.Generic.List<NItemInfo>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NItemInfo> NewItemList
    {
      get { return _NewItemList; }
    }
    private readonly global::System.Collections.Generic.List<NCobjectInfo> _NewCobjectList = new global::System.Collections.Generic.List<NCobjectInfo>();
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectInfo> NewCobjectList
    {
      get { return _NewCobjectList; }
    }
    private readonly global::System.Collections.Generic.List<NChefInfo> _NewChefList = new global::System.Collections.Generic.List<NChefInfo>();
    [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NChefInfo> NewChefList
    {
      get { return _NewChefList; }
    }
    private readonly global::System.Collections.Generic.List<NWaiterInfo> _NewWaiterList = new global::System.Collections.Generic.List<NWaiterInfo>();
    [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NWaiterInfo> NewWaiterList
    {
      get { return _NewWaiterList; }
    }
    private readonly global::System.Collections.Generic.List<NMaterialInfo> _NewMaterialList = new global::System.Collections.Generic.List<NMaterialInfo>();
    [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NMaterialInfo> NewMaterialList
    {
      get { return _NewMaterialList; }
    }
    private readonly global::System.Collections.Generic.List<NToolInfo> _NewToolList = new global::System.Collections.Generic.List<NToolInfo>();
    [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NToolInfo> NewToolList
    {
      get { return _NewToolList; }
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
    private ulong _TotalPlayerExp;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong TotalPlayerExp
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
