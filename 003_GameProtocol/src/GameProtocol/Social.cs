/*
 * Defines protobuf-net message contracts for request and response pairs of a social feature; the
 * classes only hold data, and the protobuf-net serializer turns them into bytes and back using
 * their ProtoContract and ProtoMember attributes. Every request class here puts UserId, AuthToken
 * and ProtocolSeq at tags 1, 2 and 3. Every response class puts Result and ProtocolSeq at tags 1
 * and 2, so a field with the same name can sit at a different tag on each side of a pair. Each
 * class implements IExtensible and keeps an extension holder, so field numbers it does not declare
 * are kept through a read and written back on the next write. The classes share no state, and the
 * only order needed is setting properties before serializing.
 */
namespace GameProtocol {
  /// <summary>
  /// Request with an int social state, a list of NSocialStateData, a friend code and the
  /// lsGraduation flag; apart from the list, every field is marked required, so each one is written
  /// even when it holds its default.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_UpdateSocialState : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net builds instances through this public parameterless constructor and then fills
    /// fields from the stream, so it must stay parameterless for deserialization to create the
    /// object.
    /// </summary>
    public Req_UpdateSocialState() {}
    
    private int _UserId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: the key byte is (1 &lt;&lt; 3) | 0 = 0x08,
    /// and a UserId of 300 follows as 0xAC 0x02. A negative value is sign-extended to 64 bits and
    /// takes ten bytes. Because of IsRequired, a zero UserId is still written as 0x08 0x00 instead
    /// of being left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    /// <summary>
    /// Strings use length-delimited wire type 2, so the key is (2 &lt;&lt; 3) | 2 = 0x12, followed
    /// by the UTF-8 byte length and then the bytes; a 32-character ASCII token costs 1 + 1 + 32 =
    /// 34 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    /// <summary>
    /// ProtocolSeq is tag 3 here but tag 2 in Res_UpdateSocialState, so the two messages are not
    /// tag-compatible and one cannot be deserialized as the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialState;
    /// <summary>
    /// SocialState is tag 4 in this request and tag 3 in the response; changing either number
    /// changes how already-encoded bytes are read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialState {
      get { return _SocialState; }
      set { _SocialState = value; }
    }
    /// <summary>
    /// The field is readonly and has no setter, so callers add items through the getter, and
    /// protobuf-net adds each decoded element to this same list instance; merging more data into an
    /// existing object appends to what is already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NSocialStateData> _SocialStateDataList = new global::System.Collections.Generic.List<NSocialStateData>();
    /// <summary>
    /// The list is not required, so an empty list writes nothing. With no IsPacked, each
    /// NSocialStateData is written as its own length-delimited record keyed (5 &lt;&lt; 3) | 2 =
    /// 0x2A, so three items give three 0x2A entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NSocialStateData> SocialStateDataList {
      get { return _SocialStateDataList; }
    }
  
    private string _FriendCode;
    /// <summary>
    /// FriendCode is tag 6 after the list at tag 5; protobuf-net matches fields by tag rather than
    /// by position, so the list's absence when empty does not shift this field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FriendCode {
      get { return _FriendCode; }
      set { _FriendCode = value; }
    }
    private bool _lsGraduation;
    /// <summary>
    /// A bool with the default format is a varint 0 or 1 under key (7 &lt;&lt; 3) | 0 = 0x38, so
    /// true is sent as 0x38 0x01, and false is still sent as 0x38 0x00 because the field is
    /// required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool lsGraduation {
      get { return _lsGraduation; }
      set { _lsGraduation = value; }
    }
    /// <summary>
    /// Starts null and is created only when protobuf-net meets a field number this class does not
    /// declare, or when GetExtensionObject is called with createIfMissing true; it then holds those
    /// raw fields so they are written back when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so this is reachable only through an IExtensible
    /// reference; the ref argument lets Extensible.GetExtensionObject store a newly created holder
    /// in this instance's field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Response carrying a result code, the social state, the state list, an NWaiterInfo sub-message
  /// and FriendToDelete; each field after Result sits one tag lower than its namesake in
  /// Req_UpdateSocialState.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Res_UpdateSocialState : global::ProtoBuf.IExtensible {
    public Res_UpdateSocialState() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialState;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialState {
      get { return _SocialState; }
      set { _SocialState = value; }
    }
    private readonly global::System.Collections.Generic.List<NSocialStateData> _SocialStateDataList = new global::System.Collections.Generic.List<NSocialStateData>();
    /// <summary>
    /// Tag 4 with wire type 2 gives key 0x22 for each list element; as with the request list, no
    /// bytes are written when the list is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NSocialStateData> SocialStateDataList {
      get { return _SocialStateDataList; }
    }
  
    private NWaiterInfo _WaiterInfo;
    /// <summary>
    /// A nested contract is written as a length-delimited sub-message under key (5 &lt;&lt; 3) | 2
    /// = 0x2A, and the payload is that object's own encoded fields; DataFormat.Default picks this
    /// normal sub-message form rather than the group form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NWaiterInfo WaiterInfo {
      get { return _WaiterInfo; }
      set { _WaiterInfo = value; }
    }
    private string _FriendToDelete;
    /// <summary>
    /// FriendToDelete uses key (6 &lt;&lt; 3) | 2 = 0x32 followed by its length-prefixed UTF-8
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FriendToDelete {
      get { return _FriendToDelete; }
      set { _FriendToDelete = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request that names another user by SocialUserId and sends two more ints, Location and Count,
  /// after the common header at tags 1 to 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_StrokeChef : global::ProtoBuf.IExtensible {
    public Req_StrokeChef() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialUserId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialUserId {
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }
    private int _Location;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Location {
      get { return _Location; }
      set { _Location = value; }
    }
    private int _Count;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get { return _Count; }
      set { _Count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Response echoing SocialUserId and Location and returning StrokePoint, TotalPlayerExp and two
  /// remaining-amount values; all eight fields are required.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Res_StrokeChef : global::ProtoBuf.IExtensible {
    public Res_StrokeChef() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialUserId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialUserId {
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }
    private int _StrokePoint;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StrokePoint {
      get { return _StrokePoint; }
      set { _StrokePoint = value; }
    }
    private int _Location;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Location {
      get { return _Location; }
      set { _Location = value; }
    }
    private int _TotalPlayerExp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalPlayerExp {
      get { return _TotalPlayerExp; }
      set { _TotalPlayerExp = value; }
    }
    private long _RemainedOneFeverCountTicks;
    /// <summary>
    /// A long with TwosComplement is a single varint of up to ten bytes; 10,000,000 has 24
    /// significant bits and needs four bytes at seven bits per byte, after the key byte (7 &lt;&lt;
    /// 3) | 0 = 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RemainedOneFeverCountTicks {
      get { return _RemainedOneFeverCountTicks; }
      set { _RemainedOneFeverCountTicks = value; }
    }
    private int _RemainedStrokeCount;
    /// <summary>
    /// Tag 8 gives key (8 &lt;&lt; 3) | 0 = 0x40; tags up to 15 keep the key in one byte, so tag
    /// numbers added later above 15 cost an extra key byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainedStrokeCount {
      get { return _RemainedStrokeCount; }
      set { _RemainedStrokeCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request holding only SocialUserId beyond the common header.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_LikeSocial : global::ProtoBuf.IExtensible {
    public Req_LikeSocial() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialUserId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialUserId {
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Response returning SocialUserId and a Like int beside Result and ProtocolSeq, all four
  /// required.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Res_LikeSocial : global::ProtoBuf.IExtensible {
    public Res_LikeSocial() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialUserId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialUserId {
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }
    private int _Like;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Like {
      get { return _Like; }
      set { _Like = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request naming a user by SocialUserId plus the IsFromMyRoom flag.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_VisitSocial : global::ProtoBuf.IExtensible {
    public Req_VisitSocial() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialUserId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialUserId {
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }
    private bool _IsFromMyRoom;
    /// <summary>
    /// IsFromMyRoom is a varint bool under key (5 &lt;&lt; 3) | 0 = 0x28 and, being required, is
    /// sent even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsFromMyRoom {
      get { return _IsFromMyRoom; }
      set { _IsFromMyRoom = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with SocialType plus CurrentSocialUserId and CurrentSocialType, all required ints
  /// after the common header.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_VisitSequenceSocial : global::ProtoBuf.IExtensible {
    public Req_VisitSequenceSocial() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialType {
      get { return _SocialType; }
      set { _SocialType = value; }
    }
    private int _CurrentSocialUserId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrentSocialUserId {
      get { return _CurrentSocialUserId; }
      set { _CurrentSocialUserId = value; }
    }
    private int _CurrentSocialType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrentSocialType {
      get { return _CurrentSocialType; }
      set { _CurrentSocialType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with SocialType, GoodsType and Price as required ints after the common header.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_BuySocialSlot : global::ProtoBuf.IExtensible {
    public Req_BuySocialSlot() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialType {
      get { return _SocialType; }
      set { _SocialType = value; }
    }
    private int _GoodsType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoodsType {
      get { return _GoodsType; }
      set { _GoodsType = value; }
    }
    private int _Price;
    /// <summary>
    /// Price is a varint like the other ints, so a price of 150 takes two bytes (0x96 0x01) after
    /// its key (6 &lt;&lt; 3) | 0 = 0x30.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _Price; }
      set { _Price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Response returning SlotCount and an NTotalGoods sub-message beside Result and ProtocolSeq.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Res_BuySocialSlot : global::ProtoBuf.IExtensible {
    public Res_BuySocialSlot() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SlotCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SlotCount {
      get { return _SlotCount; }
      set { _SlotCount = value; }
    }
    private NTotalGoods _TotalGoods;
    /// <summary>
    /// TotalGoods is written as a length-delimited sub-message under key (4 &lt;&lt; 3) | 2 = 0x22.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTotalGoods TotalGoods {
      get { return _TotalGoods; }
      set { _TotalGoods = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request holding only SocialType beyond the common header at tags 1 to 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_GetRandomUserList : global::ProtoBuf.IExtensible {
    public Req_GetRandomUserList() {}
    
    private int _UserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private string _AuthToken;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    private int _ProtocolSeq;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private int _SocialType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SocialType {
      get { return _SocialType; }
      set { _SocialType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same extension pattern as the other classes: the holder stays null until an unknown field
    /// arrives or one is requested with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
