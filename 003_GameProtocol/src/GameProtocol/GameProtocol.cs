/*
 * Defines protobuf-net message contracts, mostly in Req/Res pairs. Each request carries UserId,
 * AuthToken and ProtocolSeq, each response carries Result and ProtocolSeq, and both add their own
 * ids, counters and lists. The classes are plain property bags: protobuf-net reads the ProtoMember
 * tag numbers and data formats to write and read the wire bytes, so the other side matches fields
 * by tag number, not by declaration order. Collections are get-only lists created with the
 * instance and filled by protobuf-net. Every class keeps an extension store so that fields it does
 * not declare survive a read and a rewrite.
 */
namespace GameProtocol {
  /// <summary>
  /// A bare ProtoContract serializes only members marked ProtoMember; the private backing fields
  /// carry no attribute and are reached only through their properties.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class RES_KEEPCOBJECT : global::ProtoBuf.IExtensible {
    private int _Result;
    private ulong _CobjectUniqueId;
    private int _ProtocolSeq;
    /// <summary>
    /// Store for fields met on the wire that this class does not declare; it stays null until
    /// GetExtensionObject is called with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired makes protobuf-net write the value even when it is the default 0. TwosComplement
    /// writes a plain varint: Result = 1 takes one byte after the tag byte 0x08 (field 1, wire type
    /// 0), while Result = -1 is sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// FixedSize sends the id as fixed64: always eight bytes after tag byte 0x11 (field 2, wire
    /// type 1). An id of 5 costs as much as one near 2^64, but large ids never grow to the ten
    /// bytes a varint needs at or above 2^63.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong CobjectUniqueId {
      get { return _CobjectUniqueId; }
      set { _CobjectUniqueId = value; }
    }

    /// <summary>
    /// Tag numbers need only be unique within one contract, so ProtocolSeq sits at 3 here and at
    /// other tags in other classes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    /// <summary>
    /// Explicit IExtensible member used by protobuf-net. Extensible.GetExtensionObject hands back
    /// the existing store, or creates one into the field through the ref when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Same first three members and tags as REQ_GETINVENTORYLIST, plus a required Location at tag 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class REQ_ALLKEEPCOBJECT : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private int _ProtocolSeq;
    private int _Location;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    /// <summary>
    /// Default format writes a string as a length-prefixed UTF-8 field (wire type 2, tag byte
    /// 0x12). A 32-character ASCII token takes 34 bytes: the tag, one length byte, then the text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    /// <summary>
    /// Plain varint like the other int members; IsRequired means a Location of 0 is still written
    /// under tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Location {
      get { return _Location; }
      set { _Location = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Carries only the outcome and the sequence value. Unlike RES_KEEPCOBJECT it has no object id,
  /// so no per-object data comes back in this message.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class RES_ALLKEEPCOBJECT : global::ProtoBuf.IExtensible {
    private int _Result;
    private int _ProtocolSeq;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// Tag 2 here, whereas the request class above places ProtocolSeq at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Three required members at tags 1 to 3, the same layout as Req_GetAllCobjectOptionEffectList;
  /// its response is RES_GETINVENTORYLIST.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class REQ_GETINVENTORYLIST : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private int _ProtocolSeq;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class RES_GETINVENTORYLIST : global::ProtoBuf.IExtensible {
    private int _Result;
    /// <summary>
    /// Created with the instance and never replaced, so CobjectList is never null. protobuf-net
    /// adds each decoded element to this existing list, so reading into an instance that already
    /// holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NCOBJECT> _CobjectList = new global::System.Collections.Generic.List<NCOBJECT>();
    private int _ProtocolSeq;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// A repeated field without IsRequired. An empty list writes nothing and reads back empty;
    /// three NCOBJECT entries become three separate length-prefixed records under tag 2, kept in
    /// list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCOBJECT> CobjectList {
      get { return _CobjectList; }
    }

    /// <summary>
    /// Tag 3 follows the list's tag 2. ProtocolSeq is required while the list is not, so a response
    /// with no objects still carries Result and ProtocolSeq.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with only the three common members; the matching Res_GetAllCobjectOptionEffectList
  /// returns four separate lists.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_GetAllCobjectOptionEffectList : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private int _ProtocolSeq;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Res_GetAllCobjectOptionEffectList : global::ProtoBuf.IExtensible {
    private int _Result;
    /// <summary>
    /// All four lists are readonly and created up front, so each getter returns a non-null list,
    /// empty when the wire held no entries for its tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NCobjectOption> _m_pCobjectOption = new global::System.Collections.Generic.List<NCobjectOption>();
    private readonly global::System.Collections.Generic.List<NCobjectOptionRecipeCategory> _m_pCobjectRecipeCategory = new global::System.Collections.Generic.List<NCobjectOptionRecipeCategory>();
    private readonly global::System.Collections.Generic.List<NCobjectOptionRecipeFoodCategory> _m_pCobjectRecipeFoodCategory = new global::System.Collections.Generic.List<NCobjectOptionRecipeFoodCategory>();
    private readonly global::System.Collections.Generic.List<NCobjectOptionCobjectTheme> _m_pCobjectThemeOption = new global::System.Collections.Generic.List<NCobjectOptionCobjectTheme>();
    private int _ProtocolSeq;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// The lists use tags 3 to 6 and ProtocolSeq uses tag 2. protobuf-net writes members in tag
    /// order, so ProtocolSeq goes out before these lists even though it is declared after them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOption> m_pCobjectOption {
      get { return _m_pCobjectOption; }
    }

    /// <summary>
    /// Each NCobjectOptionRecipeCategory entry is a separate length-prefixed record under tag 4;
    /// entries under other tags never mix into this list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOptionRecipeCategory> m_pCobjectRecipeCategory {
      get { return _m_pCobjectRecipeCategory; }
    }

    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOptionRecipeFoodCategory> m_pCobjectRecipeFoodCategory {
      get { return _m_pCobjectRecipeFoodCategory; }
    }

    [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NCobjectOptionCobjectTheme> m_pCobjectThemeOption {
      get { return _m_pCobjectThemeOption; }
    }

    /// <summary>
    /// Declared last but tagged 2. Renumbering it to follow the lists would change the wire layout
    /// that the other side expects.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }


  /// <summary>
  /// Adds a required CollectionType at tag 4 to the three common request members.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_GetCollection : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private int _ProtocolSeq;
    private int _CollectionType;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CollectionType {
      get { return _CollectionType; }
      set { _CollectionType = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Res_GetCollection : global::ProtoBuf.IExtensible {
    private int _Result;
    /// <summary>
    /// Readonly and never null; filled by appending one uint per tag-4 record read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _IdList = new global::System.Collections.Generic.List<uint>();
    private int _ProtocolSeq;
    private int _CollectionType;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// Each uint goes out as fixed32 with its own tag, since packing is not requested. Every id
    /// costs one tag byte 0x25 (field 4, wire type 5) plus four bytes, so 10 ids cost 50 bytes
    /// whatever their values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> IdList {
      get { return _IdList; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    /// <summary>
    /// The response places CollectionType at tag 3 and IdList at tag 4, while the request places
    /// CollectionType at tag 4; each class keeps its own numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CollectionType {
      get { return _CollectionType; }
      set { _CollectionType = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The four members of Req_GetCollection at the same tags, plus a required Slot at tag 5.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_GetCollectionSlotRward : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private int _ProtocolSeq;
    private int _CollectionType;
    private int _Slot;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CollectionType {
      get { return _CollectionType; }
      set { _CollectionType = value; }
    }

    /// <summary>
    /// Plain required varint; a Slot of 0 is still written because IsRequired is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot {
      get { return _Slot; }
      set { _Slot = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class Res_GetCollectionSlotRward : global::ProtoBuf.IExtensible {
    private int _Result;
    /// <summary>
    /// Two separate NTotalGoods lists under distinct tags, 5 and 6, so entries read from the wire
    /// land in the list whose tag they carry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NTotalGoods> _NewGoodsList = new global::System.Collections.Generic.List<NTotalGoods>();
    private readonly global::System.Collections.Generic.List<NTotalGoods> _TotalGoodsList = new global::System.Collections.Generic.List<NTotalGoods>();
    private int _ProtocolSeq;
    private int _CollectionType;
    private int _Slot;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// Repeated, not required: when empty it is absent from the wire, and each entry is written as
    /// its own length-prefixed record under tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NTotalGoods> NewGoodsList {
      get { return _NewGoodsList; }
    }

    [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NTotalGoods> TotalGoodsList {
      get { return _TotalGoodsList; }
    }

    /// <summary>
    /// The request's CollectionType and Slot come back here at tags 3 and 4, ahead of the two
    /// lists.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CollectionType {
      get { return _CollectionType; }
      set { _CollectionType = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot {
      get { return _Slot; }
      set { _Slot = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request that names two objects by 64-bit ids, RecipeUniqueId and CobjectUniqueID, both sent as
  /// fixed64.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_DoCooking : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private ulong _RecipeUniqueId;
    private ulong _CobjectUniqueID;
    private int _ProtocolSeq;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    /// <summary>
    /// Fixed64 at tag 3 (tag byte 0x19), so every request spends eight bytes on this id whatever
    /// its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong RecipeUniqueId {
      get { return _RecipeUniqueId; }
      set { _RecipeUniqueId = value; }
    }

    /// <summary>
    /// Tag 4 fixed64 (tag byte 0x21); ProtocolSeq comes after it at tag 5, unlike most requests
    /// here, which put ProtocolSeq at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong CobjectUniqueID {
      get { return _CobjectUniqueID; }
      set { _CobjectUniqueID = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Response with eleven required members mixing ints, longs, fixed64 ids and one nested message.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Res_DoCooking : global::ProtoBuf.IExtensible {
    private int _Result;
    private ulong _RecipeUniqueId;
    private int _ProtocolSeq;
    private int _TotalVital;
    private int _PlayerCookPoint;
    /// <summary>
    /// Both long members are varints. A value near 6×10^17 lies between 2^56 and 2^63 and so takes
    /// nine bytes; any negative value takes ten.
    /// </summary>
    private long _FoodEndTimeTicks;
    private long _FreshEndTimeTicks;
    private ulong _FoodUniqueId;
    private ulong _CobjectUniqueID;
    /// <summary>
    /// A reference-typed member; unlike the value-type members it has no zero default, so it starts
    /// as null until it is set or read.
    /// </summary>
    private global::GameProtocol.NChallengeData _ChallengeData;
    private int _ExpertAddQuantity;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong RecipeUniqueId {
      get { return _RecipeUniqueId; }
      set { _RecipeUniqueId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalVital {
      get { return _TotalVital; }
      set { _TotalVital = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerCookPoint {
      get { return _PlayerCookPoint; }
      set { _PlayerCookPoint = value; }
    }

    /// <summary>
    /// Travels as a plain long; this class applies no conversion or unit to it, so any meaning is
    /// up to the code that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long FoodEndTimeTicks {
      get { return _FoodEndTimeTicks; }
      set { _FoodEndTimeTicks = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long FreshEndTimeTicks {
      get { return _FreshEndTimeTicks; }
      set { _FreshEndTimeTicks = value; }
    }

    /// <summary>
    /// Both 64-bit ids here use fixed64 at tags 8 and 9, matching the FixedSize format used for
    /// these ids in the requests.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong FoodUniqueId {
      get { return _FoodUniqueId; }
      set { _FoodUniqueId = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong CobjectUniqueID {
      get { return _CobjectUniqueID; }
      set { _CobjectUniqueID = value; }
    }

    /// <summary>
    /// Nested message written as a length-prefixed record under tag 10 (tag byte 0x52); its inner
    /// layout comes from the NChallengeData contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::GameProtocol.NChallengeData ChallengeData {
      get { return _ChallengeData; }
      set { _ChallengeData = value; }
    }

    /// <summary>
    /// Tag 11 needs a two-byte varint key (0x58 fits in one byte, so it still takes one); it is the
    /// highest tag in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExpertAddQuantity {
      get { return _ExpertAddQuantity; }
      set { _ExpertAddQuantity = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request naming a food id and an object id as fixed64, plus a bool flag at tag 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Req_DisposeFood : global::ProtoBuf.IExtensible {
    private int _UserId;
    private string _AuthToken;
    private int _ProtocolSeq;
    private ulong _FoodUniqueId;
    private ulong _CobjectUniqueID;
    private bool _IsValidDistributeOnFood;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    /// <summary>
    /// Same fixed64 format as Res_DoCooking's FoodUniqueId, so the id read from that response can
    /// be sent back here unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong FoodUniqueId {
      get { return _FoodUniqueId; }
      set { _FoodUniqueId = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong CobjectUniqueID {
      get { return _CobjectUniqueID; }
      set { _CobjectUniqueID = value; }
    }

    /// <summary>
    /// A bool with Default format is a one-byte varint, 0 or 1, under tag byte 0x30. IsRequired
    /// keeps a false value on the wire rather than leaving the tag out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsValidDistributeOnFood {
      get { return _IsValidDistributeOnFood; }
      set { _IsValidDistributeOnFood = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Response with ten required members, carrying both the outcome code in Result and a separate
  /// State value.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Res_DisposeFood : global::ProtoBuf.IExtensible {
    private int _Result;
    private ulong _FoodUniqueId;
    private int _State;
    private ulong _CobjectUniqueID;
    private int _ProtocolSeq;
    private int _RecipeCookPoint;
    private int _PlayerExp;
    private int _PlayerLevel;
    private int _ExpertExp;
    private bool _IsLevelUpExpert;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong FoodUniqueId {
      get { return _FoodUniqueId; }
      set { _FoodUniqueId = value; }
    }

    /// <summary>
    /// A separate int from Result, at tag 3; this class gives no rule linking their values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int State {
      get { return _State; }
      set { _State = value; }
    }

    /// <summary>
    /// Echoes the object id as fixed64 at tag 4, after FoodUniqueId at tag 2 and State at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong CobjectUniqueID {
      get { return _CobjectUniqueID; }
      set { _CobjectUniqueID = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecipeCookPoint {
      get { return _RecipeCookPoint; }
      set { _RecipeCookPoint = value; }
    }

    /// <summary>
    /// PlayerExp and PlayerLevel are independent required varints at tags 7 and 8; nothing in this
    /// class ties one to the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerExp {
      get { return _PlayerExp; }
      set { _PlayerExp = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerLevel {
      get { return _PlayerLevel; }
      set { _PlayerLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExpertExp {
      get { return _ExpertExp; }
      set { _ExpertExp = value; }
    }

    /// <summary>
    /// Required bool at tag 10, written as a one-byte 0 or 1 after tag byte 0x50.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsLevelUpExpert {
      get { return _IsLevelUpExpert; }
      set { _IsLevelUpExpert = value; }
    }

    /// <summary>
    /// Same extension hook as in every other class here; protobuf-net calls it to keep undeclared
    /// fields of this response for a later rewrite.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
