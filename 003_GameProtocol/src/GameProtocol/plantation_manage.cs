#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameProtocol
{

    /// <summary>
    /// Request that carries only the three shared header fields plus one int at tag 4; like every
    /// request here, tags 1 to 3 are taken by UserId, AuthToken and ProtocolSeq, so new fields must
    /// use tag 5 or higher.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_GetPlantationList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as a varint under key byte 8 (tag 1, wire type 0). Because IsRequired is true, a
        /// value of 0 is still written, costing two bytes instead of nothing.
        /// </summary>
        private int _UserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// A string is written length-delimited under key byte 18 (tag 2, wire type 2), followed by
        /// its UTF-8 byte count and the bytes themselves.
        /// </summary>
        private string _AuthToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }
        /// <summary>
        /// Sits at tag 3 in every request but at tag 2 in every response, so a decoder must use the
        /// matching class; reading a response with a request type would put Result into UserId.
        /// </summary>
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        /// <summary>
        /// TwosComplement means a plain varint: small non-negative values such as 3 take one byte,
        /// but any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        private int _Specialty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Specialty
        {
            get { return _Specialty; }
            set { _Specialty = value; }
        }
        /// <summary>
        /// Holds fields whose tag numbers this class does not declare, so a message decoded and
        /// re-encoded here keeps them instead of dropping them. It stays null until the serializer
        /// first needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. It
        /// passes the field by ref so the shared helper can create and store the extension object
        /// lazily when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response to the list request: a result code, the echoed sequence value at tag 2, and zero or
    /// more plantation entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_GetPlantationList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Always written because IsRequired is true, so a receiver sees a Result even when it is
        /// 0.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        /// <summary>
        /// Tag 2 here, not tag 3 as in the request classes.
        /// </summary>
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        /// <summary>
        /// Readonly and get-only, so the serializer cannot replace the list and instead calls Add
        /// for each decoded entry. Decoding into an object that already holds entries therefore
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NPlantationInfo> _PlantationList = new global::System.Collections.Generic.List<NPlantationInfo>();
        /// <summary>
        /// No IsRequired: an empty list writes nothing. Each element is written as its own field-3
        /// entry with key byte 26 (tag 3, wire type 2), so three plantations produce three separate
        /// length-delimited records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NPlantationInfo> PlantationList
            => _PlantationList;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with three ids after the shared header. All three use fixed-width encodings, so the
    /// byte size does not depend on the id values.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_SetPlantingBegin : global::ProtoBuf.IExtensible
    {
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
        /// <summary>
        /// FixedSize on a uint gives wire type 5, so the key byte is 37 ((4 &lt;&lt; 3) | 5) and
        /// the value always takes four bytes. An id of 5 costs 4 bytes here against 1 as a varint,
        /// while ids at or above 2^28 are cheaper fixed than as a varint.
        /// </summary>
        private uint _PlantationId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint PlantationId
        {
            get { return _PlantationId; }
            set { _PlantationId = value; }
        }
        /// <summary>
        /// Also fixed32, under key byte 45 ((5 &lt;&lt; 3) | 5), four bytes regardless of value.
        /// </summary>
        private uint _ToolId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ToolId
        {
            get { return _ToolId; }
            set { _ToolId = value; }
        }
        /// <summary>
        /// FixedSize on a ulong gives wire type 1, so the key byte is 49 ((6 &lt;&lt; 3) | 1) and
        /// the value always takes eight bytes. Changing the format on only one side would make the
        /// reader misparse every field after this one.
        /// </summary>
        private ulong _ChefUniqueId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong ChefUniqueId
        {
            get { return _ChefUniqueId; }
            set { _ChefUniqueId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response that returns three nested objects after the shared response header, plus a flag at
    /// tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_SetPlantingBegin : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// A nested message is written length-delimited under key byte 26 (tag 3, wire type 2), and
        /// its own fields are encoded by that type's contract inside the length prefix.
        /// </summary>
        private NPlantationInfo _PlantationInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NPlantationInfo PlantationInfo
        {
            get { return _PlantationInfo; }
            set { _PlantationInfo = value; }
        }
        /// <summary>
        /// Nested message at tag 4, key byte 34.
        /// </summary>
        private NToolInfo _RefreshToolInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NToolInfo RefreshToolInfo
        {
            get { return _RefreshToolInfo; }
            set { _RefreshToolInfo = value; }
        }
        /// <summary>
        /// Nested message at tag 5, key byte 42. The same field type also appears at tag 4 or 5 in
        /// the other planting responses, so tag numbers differ between classes for the same kind of
        /// payload.
        /// </summary>
        private NChefInfo _RefreshChefInfo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NChefInfo RefreshChefInfo
        {
            get { return _RefreshChefInfo; }
            set { _RefreshChefInfo = value; }
        }
        /// <summary>
        /// A bool is a varint 0 or 1 under key byte 48. With IsRequired the value false is still
        /// sent as two bytes, so the receiver always gets an explicit value.
        /// </summary>
        private bool _IsPersonalityEffect;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsPersonalityEffect
        {
            get { return _IsPersonalityEffect; }
            set { _IsPersonalityEffect = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request that, after the shared header, names one plantation with a fixed32 id and adds an
    /// int at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_SetPlantingImmediatelyComplete : global::ProtoBuf.IExtensible
    {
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
        /// <summary>
        /// Same fixed32 layout as the other PlantationId fields: key byte 37, four-byte value.
        /// </summary>
        private uint _PlantationId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint PlantationId
        {
            get { return _PlantationId; }
            set { _PlantationId = value; }
        }
        /// <summary>
        /// Plain varint int at tag 5 (key byte 40). A value of 300 encodes as two bytes after the
        /// key, and a negative value expands to ten bytes.
        /// </summary>
        private int _Ruby;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Ruby
        {
            get { return _Ruby; }
            set { _Ruby = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response carrying a nested plantation, a nested chef record and a nested totals record after
    /// the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_SetPlantingImmediatelyComplete : global::ProtoBuf.IExtensible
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
        private NPlantationInfo _PlantationInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NPlantationInfo PlantationInfo
        {
            get { return _PlantationInfo; }
            set { _PlantationInfo = value; }
        }
        /// <summary>
        /// Tag 4 here, whereas the start-planting response puts the same type at tag 5.
        /// </summary>
        private NChefInfo _RefreshChefInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NChefInfo RefreshChefInfo
        {
            get { return _RefreshChefInfo; }
            set { _RefreshChefInfo = value; }
        }
        /// <summary>
        /// Nested message at tag 5 (key byte 42).
        /// </summary>
        private NTotalGoods _TotalGoods;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request that pairs a fixed32 plantation id with a required bool at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_SetPlantingRewardCheck : global::ProtoBuf.IExtensible
    {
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
        private uint _PlantationId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint PlantationId
        {
            get { return _PlantationId; }
            set { _PlantationId = value; }
        }
        /// <summary>
        /// Written as key byte 40 followed by 0 or 1. Because IsRequired is true, false is sent
        /// explicitly rather than omitted.
        /// </summary>
        private bool _IsJackpot;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsJackpot
        {
            get { return _IsJackpot; }
            set { _IsJackpot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response that carries only the shared Result and ProtocolSeq fields. Any field a sender adds
    /// beyond tag 2 is kept in the extension object rather than lost.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_SetPlantingRewardCheck : global::ProtoBuf.IExtensible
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request that carries only a plantation id after the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_SetPlantingReward : global::ProtoBuf.IExtensible
    {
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
        private uint _PlantationId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint PlantationId
        {
            get { return _PlantationId; }
            set { _PlantationId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response with a repeated list at tag 3, two nested messages at tags 4 and 5, and three
    /// required bool flags at tags 6 to 8.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_SetPlantingReward : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// Same get-only list pattern: elements are appended during decoding, and an empty list
        /// adds no bytes to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NMaterialInfo> _RefreshMaterialList = new global::System.Collections.Generic.List<NMaterialInfo>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NMaterialInfo> RefreshMaterialList
            => _RefreshMaterialList;

        /// <summary>
        /// Nested message at tag 4, key byte 34.
        /// </summary>
        private NPlantationInfo _RefreshPlantationInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NPlantationInfo RefreshPlantationInfo
        {
            get { return _RefreshPlantationInfo; }
            set { _RefreshPlantationInfo = value; }
        }
        /// <summary>
        /// Nested message at tag 5, key byte 42.
        /// </summary>
        private NChefInfo _RefreshChefInfo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NChefInfo RefreshChefInfo
        {
            get { return _RefreshChefInfo; }
            set { _RefreshChefInfo = value; }
        }
        /// <summary>
        /// Bool at tag 6 (key byte 48). All three bools in this class are always written because of
        /// IsRequired, adding six bytes even when all are false.
        /// </summary>
        private bool _IsRewardByChefLevelUp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsRewardByChefLevelUp
        {
            get { return _IsRewardByChefLevelUp; }
            set { _IsRewardByChefLevelUp = value; }
        }
        /// <summary>
        /// Bool at tag 7, key byte 56.
        /// </summary>
        private bool _IsRewardByHarvest;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsRewardByHarvest
        {
            get { return _IsRewardByHarvest; }
            set { _IsRewardByHarvest = value; }
        }
        /// <summary>
        /// Bool at tag 8, key byte 64. Tag 15 is the highest that still fits in a one-byte key, so
        /// new fields up to that number stay as compact.
        /// </summary>
        private bool _IsEvent;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsEvent
        {
            get { return _IsEvent; }
            set { _IsEvent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with no fields beyond the shared three header fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_GetToolList : global::ProtoBuf.IExtensible
    {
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
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response with a repeated list at tag 3 and a signed 64-bit value at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_GetToolList : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// Get-only list filled by the serializer calling Add for each decoded element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NToolInfo> _ToolList = new global::System.Collections.Generic.List<NToolInfo>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NToolInfo> ToolList
            => _ToolList;

        /// <summary>
        /// A long written as a plain varint under key byte 32. Non-negative values take up to nine
        /// bytes and negative values ten, and IsRequired makes 0 appear as two bytes.
        /// </summary>
        private long _AbleBuyEndTicks;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AbleBuyEndTicks
        {
            get { return _AbleBuyEndTicks; }
            set { _AbleBuyEndTicks = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request that adds one fixed32 id at tag 4 after the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_SetBuyTool : global::ProtoBuf.IExtensible
    {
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
        /// <summary>
        /// Four bytes under key byte 37, like the other fixed32 ids here.
        /// </summary>
        private uint _ToolStoreId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ToolStoreId
        {
            get { return _ToolStoreId; }
            set { _ToolStoreId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response that returns two nested messages, at tags 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_SetBuyTool : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// Nested message at tag 3, key byte 26. The same type sits at tag 4 in the start-planting
        /// response.
        /// </summary>
        private NToolInfo _RefreshToolInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NToolInfo RefreshToolInfo
        {
            get { return _RefreshToolInfo; }
            set { _RefreshToolInfo = value; }
        }
        /// <summary>
        /// Nested message at tag 4 (key byte 34), whereas the instant-complete response has the
        /// same type at tag 5.
        /// </summary>
        private NTotalGoods _TotalGoods;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with no fields beyond the shared header, laid out like the tool-list request.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_GetMaterialList : global::ProtoBuf.IExtensible
    {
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
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response whose only payload is the repeated list at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_GetMaterialList : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// Get-only list; decoding appends to it, so a reused instance must be cleared before a new
        /// decode if old entries are not wanted.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NMaterialInfo> _MaterialList = new global::System.Collections.Generic.List<NMaterialInfo>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NMaterialInfo> MaterialList
            => _MaterialList;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with no fields beyond the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Req_SetMaxMaterialInventoryUpgrade : global::ProtoBuf.IExtensible
    {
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
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response with an int at tag 3 and a nested message at tag 4 after the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Res_SetMaxMaterialInventoryUpgrade : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// Plain varint int at tag 3 (key byte 24); values up to 127 take one byte after the key.
        /// </summary>
        private int _RefreshMaxMaterialInventorySlot;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RefreshMaxMaterialInventorySlot
        {
            get { return _RefreshMaxMaterialInventorySlot; }
            set { _RefreshMaxMaterialInventorySlot = value; }
        }
        /// <summary>
        /// Nested message at tag 4, key byte 34.
        /// </summary>
        private NTotalGoods _TotalGoods;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        /// <summary>
        /// Unknown tags from a newer sender end up here, so adding tag 5 on one side does not break
        /// decoding on the other.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
