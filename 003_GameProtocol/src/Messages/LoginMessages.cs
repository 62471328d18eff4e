// Messages the precompiled serializer (004_UnityProj) keys: written from its Write/Read code,
// or, where it holds none, from the client code that fills or reads them.
namespace GameProtocol
{
  [global::ProtoBuf.ProtoContract()]
  public partial class LoginData : global::ProtoBuf.IExtensible
  {
    public LoginData() {}
    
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
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _UserId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private int _Level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Exp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private string _BribevelToken;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BribevelToken
    {
      get { return _BribevelToken; }
      set { _BribevelToken = value; }
    }
    private int _OS;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OS
    {
      get { return _OS; }
      set { _OS = value; }
    }
    private int _TutorialChapter;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TutorialChapter
    {
      get { return _TutorialChapter; }
      set { _TutorialChapter = value; }
    }
    private bool _IsAgree;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsAgree
    {
      get { return _IsAgree; }
      set { _IsAgree = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_ChangePassword : global::ProtoBuf.IExtensible
  {
    public Req_ChangePassword() {}
    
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
    private string _Password;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Password
    {
      get { return _Password; }
      set { _Password = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_ChangeScript : global::ProtoBuf.IExtensible
  {
    public Req_ChangeScript() {}
    
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_CheckScript : global::ProtoBuf.IExtensible
  {
    public Req_CheckScript() {}
    
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _ScriptList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ScriptList
    {
      get { return _ScriptList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_DistributionAPI : global::ProtoBuf.IExtensible
  {
    public Req_DistributionAPI() {}
    
    private string _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _itemno;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemno
    {
      get { return _itemno; }
      set { _itemno = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_ExternalRewardAPI : global::ProtoBuf.IExtensible
  {
    public Req_ExternalRewardAPI() {}
    
    private string _action_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string action_id
    {
      get { return _action_id; }
      set { _action_id = value; }
    }
    private string _guid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guid
    {
      get { return _guid; }
      set { _guid = value; }
    }
    private string _points;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string points
    {
      get { return _points; }
      set { _points = value; }
    }
    private string _user_action_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_action_id
    {
      get { return _user_action_id; }
      set { _user_action_id = value; }
    }
    private string _vc_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vc_id
    {
      get { return _vc_id; }
      set { _vc_id = value; }
    }
    private string _offer_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string offer_name
    {
      get { return _offer_name; }
      set { _offer_name = value; }
    }
    private string _app_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string app_name
    {
      get { return _app_name; }
      set { _app_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_FilterPlayerName : global::ProtoBuf.IExtensible
  {
    public Req_FilterPlayerName() {}
    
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
    private string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class REQ_LOADPLAYER_DATA : global::ProtoBuf.IExtensible
  {
    public REQ_LOADPLAYER_DATA() {}
    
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
  public partial class REQ_LOGIN : global::ProtoBuf.IExtensible
  {
    public REQ_LOGIN() {}
    
    private string _PhoneId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PhoneId
    {
      get { return _PhoneId; }
      set { _PhoneId = value; }
    }
    private int _OS;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OS
    {
      get { return _OS; }
      set { _OS = value; }
    }
    private int _BuildStamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BuildStamp
    {
      get { return _BuildStamp; }
      set { _BuildStamp = value; }
    }
    private string _NoahId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string NoahId
    {
      get { return _NoahId; }
      set { _NoahId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_NoLoginTransferPhone : global::ProtoBuf.IExtensible
  {
    public Req_NoLoginTransferPhone() {}
    
    private string _PhoneId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PhoneId
    {
      get { return _PhoneId; }
      set { _PhoneId = value; }
    }
    private string _SecurityCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SecurityCode
    {
      get { return _SecurityCode; }
      set { _SecurityCode = value; }
    }
    private string _Password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Password
    {
      get { return _Password; }
      set { _Password = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SaveBribevelInfo : global::ProtoBuf.IExtensible
  {
    public Req_SaveBribevelInfo() {}
    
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
    private string _BribevelToken;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BribevelToken
    {
      get { return _BribevelToken; }
      set { _BribevelToken = value; }
    }
    private string _BribevelId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BribevelId
    {
      get { return _BribevelId; }
      set { _BribevelId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SetAllKick : global::ProtoBuf.IExtensible
  {
    public Req_SetAllKick() {}
    
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_SetPushNotification : global::ProtoBuf.IExtensible
  {
    public Req_SetPushNotification() {}
    
    private string _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _useridlist = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> useridlist
    {
      get { return _useridlist; }
    }
    private string _message;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_TermsOfServiceConfirm : global::ProtoBuf.IExtensible
  {
    public Req_TermsOfServiceConfirm() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq
    {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private bool _IsAgree;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsAgree
    {
      get { return _IsAgree; }
      set { _IsAgree = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_TransferPhone : global::ProtoBuf.IExtensible
  {
    public Req_TransferPhone() {}
    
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
    private string _SecurityCode;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SecurityCode
    {
      get { return _SecurityCode; }
      set { _SecurityCode = value; }
    }
    private string _Password;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Password
    {
      get { return _Password; }
      set { _Password = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_Tutorial1 : global::ProtoBuf.IExtensible
  {
    public Req_Tutorial1() {}
    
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
    private string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_UpdatePlayerName : global::ProtoBuf.IExtensible
  {
    public Req_UpdatePlayerName() {}
    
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
    private string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Req_ValidateUser : global::ProtoBuf.IExtensible
  {
    public Req_ValidateUser() {}
    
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
  public partial class Req_XMLVersion : global::ProtoBuf.IExtensible
  {
    public Req_XMLVersion() {}
    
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
  public partial class Res_ChangeScript : global::ProtoBuf.IExtensible
  {
    public Res_ChangeScript() {}
    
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
  public partial class Res_CheckScript : global::ProtoBuf.IExtensible
  {
    public Res_CheckScript() {}
    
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
  public partial class Res_DistributionAPI : global::ProtoBuf.IExtensible
  {
    public Res_DistributionAPI() {}
    
    private string _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string status
    {
      get { return _status; }
      set { _status = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _Failure_reason = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Failure_reason
    {
      get { return _Failure_reason; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_FilterPlayerName : global::ProtoBuf.IExtensible
  {
    public Res_FilterPlayerName() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private bool _IsSuccess;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSuccess
    {
      get { return _IsSuccess; }
      set { _IsSuccess = value; }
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
  public partial class Res_GetPlayerName : global::ProtoBuf.IExtensible
  {
    public Res_GetPlayerName() {}
    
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
    private string _Name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class RES_LOADPLAYER_DATA : global::ProtoBuf.IExtensible
  {
    public RES_LOADPLAYER_DATA() {}
    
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
    private string _Name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private string _SecurityCode;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SecurityCode
    {
      get { return _SecurityCode; }
      set { _SecurityCode = value; }
    }
    private int _Level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Exp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private int _Coin;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Coin
    {
      get { return _Coin; }
      set { _Coin = value; }
    }
    private int _Ruby;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ruby
    {
      get { return _Ruby; }
      set { _Ruby = value; }
    }
    private int _GachaPoint;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GachaPoint
    {
      get { return _GachaPoint; }
      set { _GachaPoint = value; }
    }
    private int _PekoriMedal;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PekoriMedal
    {
      get { return _PekoriMedal; }
      set { _PekoriMedal = value; }
    }
    private int _PiyoStamp;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PiyoStamp
    {
      get { return _PiyoStamp; }
      set { _PiyoStamp = value; }
    }
    private int _MagicPoint;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MagicPoint
    {
      get { return _MagicPoint; }
      set { _MagicPoint = value; }
    }
    private int _Vital;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vital
    {
      get { return _Vital; }
      set { _Vital = value; }
    }
    private int _CookPoint;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CookPoint
    {
      get { return _CookPoint; }
      set { _CookPoint = value; }
    }
    private readonly global::System.Collections.Generic.List<NCobjectOption> _m_pCobjectOption = new global::System.Collections.Generic.List<NCobjectOption>();
    [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOption> m_pCobjectOption
    {
      get { return _m_pCobjectOption; }
    }
    private readonly global::System.Collections.Generic.List<NCobjectOptionRecipeCategory> _m_pCobjectRecipeCategory = new global::System.Collections.Generic.List<NCobjectOptionRecipeCategory>();
    [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOptionRecipeCategory> m_pCobjectRecipeCategory
    {
      get { return _m_pCobjectRecipeCategory; }
    }
    private readonly global::System.Collections.Generic.List<NCobjectOptionRecipeFoodCategory> _m_pCobjectRecipeFoodCategory = new global::System.Collections.Generic.List<NCobjectOptionRecipeFoodCategory>();
    [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOptionRecipeFoodCategory> m_pCobjectRecipeFoodCategory
    {
      get { return _m_pCobjectRecipeFoodCategory; }
    }
    private readonly global::System.Collections.Generic.List<NCobjectOptionCobjectTheme> _m_pCobjectThemeOption = new global::System.Collections.Generic.List<NCobjectOptionCobjectTheme>();
    [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOptionCobjectTheme> m_pCobjectThemeOption
    {
      get { return _m_pCobjectThemeOption; }
    }
    private int _ReputationPoint;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReputationPoint
    {
      get { return _ReputationPoint; }
      set { _ReputationPoint = value; }
    }
    private double _GuestVisitSec;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public double GuestVisitSec
    {
      get { return _GuestVisitSec; }
      set { _GuestVisitSec = value; }
    }
    private readonly global::System.Collections.Generic.List<NMapInfo> _MapInfoList = new global::System.Collections.Generic.List<NMapInfo>();
    [global::ProtoBuf.ProtoMember(21, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NMapInfo> MapInfoList
    {
      get { return _MapInfoList; }
    }
    private int _LikePoint;
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LikePoint
    {
      get { return _LikePoint; }
      set { _LikePoint = value; }
    }
    private long _PremiumItemTicks;
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PremiumItemTicks
    {
      get { return _PremiumItemTicks; }
      set { _PremiumItemTicks = value; }
    }
    private int _MaxRecipeInventory;
    [global::ProtoBuf.ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxRecipeInventory
    {
      get { return _MaxRecipeInventory; }
      set { _MaxRecipeInventory = value; }
    }
    private int _MaxRecipeStore;
    [global::ProtoBuf.ProtoMember(25, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxRecipeStore
    {
      get { return _MaxRecipeStore; }
      set { _MaxRecipeStore = value; }
    }
    private int _FriendMaxSlot;
    [global::ProtoBuf.ProtoMember(26, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FriendMaxSlot
    {
      get { return _FriendMaxSlot; }
      set { _FriendMaxSlot = value; }
    }
    private int _RemainedWaiterFoodCount;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedWaiterFoodCount
    {
      get { return _RemainedWaiterFoodCount; }
      set { _RemainedWaiterFoodCount = value; }
    }
    private int _MaxWaiterInventory;
    [global::ProtoBuf.ProtoMember(28, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxWaiterInventory
    {
      get { return _MaxWaiterInventory; }
      set { _MaxWaiterInventory = value; }
    }
    private int _MaxMaterialInventory;
    [global::ProtoBuf.ProtoMember(29, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxMaterialInventory
    {
      get { return _MaxMaterialInventory; }
      set { _MaxMaterialInventory = value; }
    }
    private int _FeverPoint;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FeverPoint
    {
      get { return _FeverPoint; }
      set { _FeverPoint = value; }
    }
    private int _RemainedFeverChargeCount;
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedFeverChargeCount
    {
      get { return _RemainedFeverChargeCount; }
      set { _RemainedFeverChargeCount = value; }
    }
    private long _MaxFeverPointTicks;
    [global::ProtoBuf.ProtoMember(32, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MaxFeverPointTicks
    {
      get { return _MaxFeverPointTicks; }
      set { _MaxFeverPointTicks = value; }
    }
    private long _ChefFoodTicks;
    [global::ProtoBuf.ProtoMember(33, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ChefFoodTicks
    {
      get { return _ChefFoodTicks; }
      set { _ChefFoodTicks = value; }
    }
    private int _ChefInitCoin;
    [global::ProtoBuf.ProtoMember(34, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChefInitCoin
    {
      get { return _ChefInitCoin; }
      set { _ChefInitCoin = value; }
    }
    private long _WaiterIntroResetTicks;
    [global::ProtoBuf.ProtoMember(35, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long WaiterIntroResetTicks
    {
      get { return _WaiterIntroResetTicks; }
      set { _WaiterIntroResetTicks = value; }
    }
    private int _GameOption;
    [global::ProtoBuf.ProtoMember(36, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GameOption
    {
      get { return _GameOption; }
      set { _GameOption = value; }
    }
    private long _RemainedOneFeverCountTicks;
    [global::ProtoBuf.ProtoMember(37, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RemainedOneFeverCountTicks
    {
      get { return _RemainedOneFeverCountTicks; }
      set { _RemainedOneFeverCountTicks = value; }
    }
    private int _TutorialChapter;
    [global::ProtoBuf.ProtoMember(38, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TutorialChapter
    {
      get { return _TutorialChapter; }
      set { _TutorialChapter = value; }
    }
    private string _UserComment;
    [global::ProtoBuf.ProtoMember(39, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UserComment
    {
      get { return _UserComment; }
      set { _UserComment = value; }
    }
    private int _OffLineFoodCoin;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OffLineFoodCoin
    {
      get { return _OffLineFoodCoin; }
      set { _OffLineFoodCoin = value; }
    }
    private int _MonthPayTotal;
    [global::ProtoBuf.ProtoMember(41, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MonthPayTotal
    {
      get { return _MonthPayTotal; }
      set { _MonthPayTotal = value; }
    }
    private readonly global::System.Collections.Generic.List<NCollectionData> _collectionDataList = new global::System.Collections.Generic.List<NCollectionData>();
    [global::ProtoBuf.ProtoMember(42, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCollectionData> collectionDataList
    {
      get { return _collectionDataList; }
    }
    private readonly global::System.Collections.Generic.List<NCOBJECT> _CobjectList = new global::System.Collections.Generic.List<NCOBJECT>();
    [global::ProtoBuf.ProtoMember(43, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCOBJECT> CobjectList
    {
      get { return _CobjectList; }
    }
    private readonly global::System.Collections.Generic.List<NCharacterInfo> _CharacterInfoList = new global::System.Collections.Generic.List<NCharacterInfo>();
    [global::ProtoBuf.ProtoMember(44, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCharacterInfo> CharacterInfoList
    {
      get { return _CharacterInfoList; }
    }
    private readonly global::System.Collections.Generic.List<NMapScreenShot> _MapScreenShotList = new global::System.Collections.Generic.List<NMapScreenShot>();
    [global::ProtoBuf.ProtoMember(45, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NMapScreenShot> MapScreenShotList
    {
      get { return _MapScreenShotList; }
    }
    private readonly global::System.Collections.Generic.List<NExpertExpData> _ExpertExpList = new global::System.Collections.Generic.List<NExpertExpData>();
    [global::ProtoBuf.ProtoMember(47, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NExpertExpData> ExpertExpList
    {
      get { return _ExpertExpList; }
    }
    private readonly global::System.Collections.Generic.List<NItemInfo> _ItemCountList = new global::System.Collections.Generic.List<NItemInfo>();
    [global::ProtoBuf.ProtoMember(48, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NItemInfo> ItemCountList
    {
      get { return _ItemCountList; }
    }
    private readonly global::System.Collections.Generic.List<NLimitInfo> _LimitList = new global::System.Collections.Generic.List<NLimitInfo>();
    [global::ProtoBuf.ProtoMember(49, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NLimitInfo> LimitList
    {
      get { return _LimitList; }
    }
    private readonly global::System.Collections.Generic.List<TRankingData> _RankingDataList = new global::System.Collections.Generic.List<TRankingData>();
    [global::ProtoBuf.ProtoMember(50, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TRankingData> RankingDataList
    {
      get { return _RankingDataList; }
    }
    private readonly global::System.Collections.Generic.List<NWaiterInfo> _WaiterInfoList = new global::System.Collections.Generic.List<NWaiterInfo>();
    [global::ProtoBuf.ProtoMember(51, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NWaiterInfo> WaiterInfoList
    {
      get { return _WaiterInfoList; }
    }
    private string _SocialWaiterPlayerName;
    [global::ProtoBuf.ProtoMember(52, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SocialWaiterPlayerName
    {
      get { return _SocialWaiterPlayerName; }
      set { _SocialWaiterPlayerName = value; }
    }
    private int _SocialWaiterPlayerLevel;
    [global::ProtoBuf.ProtoMember(53, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialWaiterPlayerLevel
    {
      get { return _SocialWaiterPlayerLevel; }
      set { _SocialWaiterPlayerLevel = value; }
    }
    private readonly global::System.Collections.Generic.List<NUserFoodInfo> _FoodList = new global::System.Collections.Generic.List<NUserFoodInfo>();
    [global::ProtoBuf.ProtoMember(54, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NUserFoodInfo> FoodList
    {
      get { return _FoodList; }
    }
    private int _WaiterSkillReputationPoint;
    [global::ProtoBuf.ProtoMember(55, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WaiterSkillReputationPoint
    {
      get { return _WaiterSkillReputationPoint; }
      set { _WaiterSkillReputationPoint = value; }
    }
    private readonly global::System.Collections.Generic.List<QuestStateByNew> _DailyQuestIdList = new global::System.Collections.Generic.List<QuestStateByNew>();
    [global::ProtoBuf.ProtoMember(56, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestStateByNew> DailyQuestIdList
    {
      get { return _DailyQuestIdList; }
    }
    private int _FreeRuby;
    [global::ProtoBuf.ProtoMember(57, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FreeRuby
    {
      get { return _FreeRuby; }
      set { _FreeRuby = value; }
    }
    private readonly global::System.Collections.Generic.List<QuestStateByNew> _PeroriQuestIdList = new global::System.Collections.Generic.List<QuestStateByNew>();
    [global::ProtoBuf.ProtoMember(58, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestStateByNew> PeroriQuestIdList
    {
      get { return _PeroriQuestIdList; }
    }
    private readonly global::System.Collections.Generic.List<QuestStateByNew> _GeneralQuestIdList = new global::System.Collections.Generic.List<QuestStateByNew>();
    [global::ProtoBuf.ProtoMember(59, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestStateByNew> GeneralQuestIdList
    {
      get { return _GeneralQuestIdList; }
    }
    private bool _IsEvent;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsEvent
    {
      get { return _IsEvent; }
      set { _IsEvent = value; }
    }
    private int _AddVital;
    [global::ProtoBuf.ProtoMember(61, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AddVital
    {
      get { return _AddVital; }
      set { _AddVital = value; }
    }
    private int _AddCookPoint;
    [global::ProtoBuf.ProtoMember(62, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AddCookPoint
    {
      get { return _AddCookPoint; }
      set { _AddCookPoint = value; }
    }
    private bool _IsPercentVital;
    [global::ProtoBuf.ProtoMember(63, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsPercentVital
    {
      get { return _IsPercentVital; }
      set { _IsPercentVital = value; }
    }
    private bool _IsPercentCookPoint;
    [global::ProtoBuf.ProtoMember(64, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsPercentCookPoint
    {
      get { return _IsPercentCookPoint; }
      set { _IsPercentCookPoint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class RES_LOGIN : global::ProtoBuf.IExtensible
  {
    public RES_LOGIN() {}
    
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
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _UserId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private int _Level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Exp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private string _BribevelToken;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BribevelToken
    {
      get { return _BribevelToken; }
      set { _BribevelToken = value; }
    }
    private int _OS;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OS
    {
      get { return _OS; }
      set { _OS = value; }
    }
    private int _TutorialChapter;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TutorialChapter
    {
      get { return _TutorialChapter; }
      set { _TutorialChapter = value; }
    }
    private bool _IsAgree;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsAgree
    {
      get { return _IsAgree; }
      set { _IsAgree = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private long _ServerTicks;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ServerTicks
    {
      get { return _ServerTicks; }
      set { _ServerTicks = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public partial class Res_SaveBribevelInfo : global::ProtoBuf.IExtensible
  {
    public Res_SaveBribevelInfo() {}
    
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
  public partial class Res_SetAllKick : global::ProtoBuf.IExtensible
  {
    public Res_SetAllKick() {}
    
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
  public partial class Res_SetPushNotification : global::ProtoBuf.IExtensible
  {
    public Res_SetPushNotification() {}
    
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
  public partial class Res_TermsOfServiceConfirm : global::ProtoBuf.IExtensible
  {
    public Res_TermsOfServiceConfirm() {}
    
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
  public partial class Res_UpdatePlayerName : global::ProtoBuf.IExtensible
  {
    public Res_UpdatePlayerName() {}
    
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
  public partial class Res_ValidateUser : global::ProtoBuf.IExtensible
  {
    public Res_ValidateUser() {}
    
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
  public partial class Res_XMLVersion : global::ProtoBuf.IExtensible
  {
    public Res_XMLVersion() {}
    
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
    private readonly global::System.Collections.Generic.List<NXMLVersionInfo> _VersionList = new global::System.Collections.Generic.List<NXMLVersionInfo>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NXMLVersionInfo> VersionList
    {
      get { return _VersionList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
