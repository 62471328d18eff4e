/*
 * Declares the protobuf-net message contracts that the game exchanges over the wire: a load
 * request and response pair, plus the nested records for synthesis effects, challenges,
 * supporters, preference points, rewards and characters. Each ProtoContract class maps its
 * properties to fixed protobuf field numbers through ProtoMember attributes, and the serializer
 * reads and writes the private backing fields through those properties. Repeated fields are
 * getter-only lists created with their object, so deserialization appends into them and
 * serialization emits one entry per element. Every contract also implements IExtensible, so fields
 * with numbers a class does not declare are kept in a lazily created extension buffer and written
 * back when the object is serialized again.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Class1 has no ProtoContract attribute and no members, so it plays no part in the wire
    /// format.
    /// </summary>
    public class Class1
    {
    }

    /// <summary>
    /// A payload with three required fields. Serializing UserId = 5 produces tag byte 0x08 (field
    /// 1, varint wire type) followed by 0x05, two bytes in total.
    /// </summary>
    [ProtoContract()]
    public class REQ_LOADTOWN_DATA : IExtensible
    {

        /// <summary>
        /// Defaults to 0, and because the member is IsRequired that 0 is still written rather than
        /// omitted.
        /// </summary>
        private int _UserId;
        /// <summary>
        /// TwosComplement is the plain varint encoding: values 0 to 127 take one byte, while a
        /// negative int is sign-extended to 64 bits and takes ten bytes, so -1 costs eleven bytes
        /// with its tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Written as a length-prefixed UTF-8 string: a 32-character ASCII value costs tag 0x12,
        /// length byte 0x20 and 32 data bytes, 34 bytes in all.
        /// </summary>
        private string _AuthToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        /// <summary>
        /// Field number 3 here, while the response class carries its ProtocolSeq at number 2;
        /// numbers are scoped to each message, so each side must decode with the matching class.
        /// </summary>
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        /// <summary>
        /// Extensible.GetExtensionObject creates the storage in extensionObject only when
        /// createIfMissing is true and otherwise returns whatever is already there, which may be
        /// null. protobuf-net uses it to hold fields whose numbers this class does not declare and
        /// to write them back on the next serialize.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Stays null until an unknown field is read or the serializer asks for storage; it belongs
        /// to this instance alone.
        /// </summary>
        private IExtension extensionObject;
    }
    /// <summary>
    /// Two required scalars followed by three repeated message fields; the list element types are
    /// other contracts from the same schema.
    /// </summary>
    [ProtoContract()]
    public class RES_LOADTOWN_DATA : IExtensible
    {

        /// <summary>
        /// Required, so a Result of 0 is still sent and a receiver can tell it apart from a message
        /// that lacks the field.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// Number 2 in this message, not 3 as in the request.
        /// </summary>
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// Created by the initializer and never reassigned, so the property is never null; with no
        /// setter, protobuf-net adds decoded elements through the getter. Deserializing into an
        /// instance that already holds entries appends to them rather than replacing them. An empty
        /// list writes nothing for field 3, so a receiver cannot tell an empty list from an absent
        /// one.
        /// </summary>
        private readonly List<NMaterialInfo> _MaterialList = new List<NMaterialInfo>();
        /// <summary>
        /// Not packed: each element is written as its own length-delimited sub-message after tag
        /// byte 0x1A (field 3, wire type 2).
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NMaterialInfo> MaterialList { get { return _MaterialList; } }

        /// <summary>
        /// Same pattern as MaterialList, under field 4.
        /// </summary>
        private readonly List<NToolInfo> _ToolList = new List<NToolInfo>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NToolInfo> ToolList { get { return _ToolList; } }

        /// <summary>
        /// Same pattern under field 5; order inside the list is kept as written.
        /// </summary>
        private readonly List<NPlantationInfo> _PlantationList = new List<NPlantationInfo>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NPlantationInfo> PlantationList { get { return _PlantationList; } }
        /// <summary>
        /// Gives protobuf-net this instance's extension storage for unknown fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Carries an id, four float ratios and a signed int, all required.
    /// </summary>
    [ProtoContract()]
    public class NSynthesisEffect : IExtensible
    {

        /// <summary>
        /// FixedSize makes a uint a fixed32: always four bytes after the tag. SynthesisId = 7 costs
        /// five bytes in total against two as a varint, while ids of 2^28 or more would need five
        /// varint bytes, so the fixed form only pays off for large ids.
        /// </summary>
        private uint _SynthesisId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint SynthesisId
        {
            get { return _SynthesisId; }
            set { _SynthesisId = value; }
        }

        /// <summary>
        /// A float always travels as a four-byte IEEE 754 value, which FixedSize states explicitly;
        /// 0.5f is sent as tag byte 0x15 plus four bytes.
        /// </summary>
        private float _AddJackpotRatio;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AddJackpotRatio
        {
            get { return _AddJackpotRatio; }
            set { _AddJackpotRatio = value; }
        }

        private float _AddSuccessRatio;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AddSuccessRatio
        {
            get { return _AddSuccessRatio; }
            set { _AddSuccessRatio = value; }
        }

        private float _AddEventRatio;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AddEventRatio
        {
            get { return _AddEventRatio; }
            set { _AddEventRatio = value; }
        }

        /// <summary>
        /// Encoded like the three ratios before it, as a required four-byte float under field 5.
        /// </summary>
        private float _SubFailRatio;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SubFailRatio
        {
            get { return _SubFailRatio; }
            set { _SubFailRatio = value; }
        }

        /// <summary>
        /// Inside this class the simple name Exception refers to this int property, so code added
        /// here must write System.Exception in full to reach the exception type.
        /// </summary>
        private int _Exception;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }
        /// <summary>
        /// Extension storage hook required by IExtensible, as in the other contracts.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Pairs a fixed32 id with a signed varint quantity; a Qty of -3 takes ten bytes after its tag,
    /// while 3 takes one.
    /// </summary>
    [ProtoContract()]
    public class NMaterialQtyInfo : IExtensible
    {

        private uint _MaterialId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint MaterialId
        {
            get { return _MaterialId; }
            set { _MaterialId = value; }
        }

        /// <summary>
        /// Signed, so a negative value decodes as negative; the shown code sets no range.
        /// </summary>
        private int _Qty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Twenty-one required scalars plus one repeated list; because the scalars are required, even a
    /// freshly constructed instance writes every one of them.
    /// </summary>
    [ProtoContract()]
    public class NChallengeData : IExtensible
    {

        /// <summary>
        /// Lowercase property names have no effect on the wire, where only field numbers identify
        /// members.
        /// </summary>
        private int _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Length-prefixed UTF-8 under field 2; its length prefix grows with the name.
        /// </summary>
        private string _userName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// A long written as a varint: values below 128 take one byte, larger positive values add
        /// one byte per seven bits, up to ten bytes.
        /// </summary>
        private long _ChallengeEndTimeTicks;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ChallengeEndTimeTicks
        {
            get { return _ChallengeEndTimeTicks; }
            set { _ChallengeEndTimeTicks = value; }
        }

        /// <summary>
        /// A ulong with FixedSize is a fixed64, always eight bytes after the tag whatever its
        /// value.
        /// </summary>
        private ulong _ChallengeUniqueId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong ChallengeUniqueId
        {
            get { return _ChallengeUniqueId; }
            set { _ChallengeUniqueId = value; }
        }

        /// <summary>
        /// Same eight-byte encoding as ChallengeUniqueId, under field 5.
        /// </summary>
        private ulong _ChallengeSettingUniqueId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong ChallengeSettingUniqueId
        {
            get { return _ChallengeSettingUniqueId; }
            set { _ChallengeSettingUniqueId = value; }
        }

        /// <summary>
        /// fixed32, four bytes after the tag.
        /// </summary>
        private uint _HunterId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint HunterId
        {
            get { return _HunterId; }
            set { _HunterId = value; }
        }

        /// <summary>
        /// Signed varint; like every int field here, negative values cost ten bytes.
        /// </summary>
        private int _HunterLevel;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunterLevel
        {
            get { return _HunterLevel; }
            set { _HunterLevel = value; }
        }

        private int _ChallengeState;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChallengeState
        {
            get { return _ChallengeState; }
            set { _ChallengeState = value; }
        }

        private int _ChallengeType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChallengeType
        {
            get { return _ChallengeType; }
            set { _ChallengeType = value; }
        }

        private int _Day;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Day
        {
            get { return _Day; }
            set { _Day = value; }
        }

        private int _LevelUpGroup;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelUpGroup
        {
            get { return _LevelUpGroup; }
            set { _LevelUpGroup = value; }
        }

        private int _GoodsType;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GoodsType
        {
            get { return _GoodsType; }
            set { _GoodsType = value; }
        }

        /// <summary>
        /// protobuf-net encodes a double as an eight-byte IEEE 754 value, so 12.5 is sent as tag
        /// byte 0x69 (field 13, wire type 1) plus eight bytes.
        /// </summary>
        private double _Price;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        /// <summary>
        /// Not packed, so each id is written with its own tag byte 0x75 (field 14, wire type 5) and
        /// four bytes: three ids cost fifteen bytes. Like the other lists, it is never null and
        /// decoding appends to it.
        /// </summary>
        private readonly List<uint> _RewardGroupIdList = new List<uint>();
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<uint> RewardGroupIdList { get { return _RewardGroupIdList; } }

        /// <summary>
        /// Signed varint like ChallengeEndTimeTicks, under field 15.
        /// </summary>
        private long _CompleteDateTicks;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CompleteDateTicks
        {
            get { return _CompleteDateTicks; }
            set { _CompleteDateTicks = value; }
        }

        /// <summary>
        /// A bool is a varint 0 or 1. Field 16 needs a two-byte tag (0x80 0x01), so a required
        /// false still costs three bytes.
        /// </summary>
        private bool _IsReward;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsReward
        {
            get { return _IsReward; }
            set { _IsReward = value; }
        }

        /// <summary>
        /// fixed32 under field 17; from field 16 onward every tag takes two bytes.
        /// </summary>
        private uint _StartScript;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint StartScript
        {
            get { return _StartScript; }
            set { _StartScript = value; }
        }

        private uint _EndScript;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint EndScript
        {
            get { return _EndScript; }
            set { _EndScript = value; }
        }

        /// <summary>
        /// Same encoding as IsReward, under field 19.
        /// </summary>
        private bool _IsClearCountReward;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsClearCountReward
        {
            get { return _IsClearCountReward; }
            set { _IsClearCountReward = value; }
        }

        /// <summary>
        /// fixed32 under field 20.
        /// </summary>
        private uint _HunterTitleId;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint HunterTitleId
        {
            get { return _HunterTitleId; }
            set { _HunterTitleId = value; }
        }

        /// <summary>
        /// Signed varint under field 21.
        /// </summary>
        private int _OpenType;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenType
        {
            get { return _OpenType; }
            set { _OpenType = value; }
        }

        /// <summary>
        /// Last declared field, number 22; a new field needs a number not used by this class.
        /// </summary>
        private int _BoardState;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BoardState
        {
            get { return _BoardState; }
            set { _BoardState = value; }
        }
        /// <summary>
        /// IExtensible hook backed by the per-instance extensionObject below.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Four required fields: three signed varints and one fixed32 id.
    /// </summary>
    [ProtoContract()]
    public class NClearCountReward : IExtensible
    {

        private int _ClearCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClearCount
        {
            get { return _ClearCount; }
            set { _ClearCount = value; }
        }

        private int _UnitType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        /// <summary>
        /// fixed32, four bytes, unlike the varint ints around it.
        /// </summary>
        private uint _ShopItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ShopItemId
        {
            get { return _ShopItemId; }
            set { _ShopItemId = value; }
        }

        private int _Count;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Four required fields; the lowercase names do not affect the encoding.
    /// </summary>
    [ProtoContract()]
    public class NChallengeSupporter : IExtensible
    {

        private int _ranking;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }

        private int _supporterUserId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int supporterUserId
        {
            get { return _supporterUserId; }
            set { _supporterUserId = value; }
        }

        private string _supporterName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string supporterName
        {
            get { return _supporterName; }
            set { _supporterName = value; }
        }

        /// <summary>
        /// A long varint; a negative value takes ten bytes.
        /// </summary>
        private long _supporterPoint;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long supporterPoint
        {
            get { return _supporterPoint; }
            set { _supporterPoint = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Field 1 is a signed varint id and field 2 an eight-byte double. The Recipe, MainCategory and
    /// FoodCategory records below keep the same numbers but send their id as a fixed32, so the id's
    /// wire type differs and the bytes of one cannot be read as the other.
    /// </summary>
    [ProtoContract()]
    public class NLikeThemeData : IExtensible
    {

        private int _LikeThemeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LikeThemeId
        {
            get { return _LikeThemeId; }
            set { _LikeThemeId = value; }
        }

        /// <summary>
        /// Eight-byte double under field 2, the same in all four preference-point records.
        /// </summary>
        private double _Point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// A fixed32 id plus a double Point, the same layout as NLikeMainCategoryData and
    /// NLikeFoodCategoryData.
    /// </summary>
    [ProtoContract()]
    public class NLikeRecipeData : IExtensible
    {

        private uint _LikeRecipeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint LikeRecipeId
        {
            get { return _LikeRecipeId; }
            set { _LikeRecipeId = value; }
        }

        private double _Point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Same wire layout as NLikeRecipeData: fixed32 at field 1, double at field 2.
    /// </summary>
    [ProtoContract()]
    public class NLikeMainCategoryData : IExtensible
    {

        private uint _LikeMainCategory;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint LikeMainCategory
        {
            get { return _LikeMainCategory; }
            set { _LikeMainCategory = value; }
        }

        private double _Point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Same wire layout as NLikeRecipeData and NLikeMainCategoryData.
    /// </summary>
    [ProtoContract()]
    public class NLikeFoodCategoryData : IExtensible
    {

        private uint _LikeFoodCategory;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint LikeFoodCategory
        {
            get { return _LikeFoodCategory; }
            set { _LikeFoodCategory = value; }
        }

        private double _Point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// A reward payload mixing required scalars with nine repeated lists. Field numbers, not the
    /// order of declaration, identify members: NewGoodsList is declared before Rank but uses number
    /// 4 against Rank's 3.
    /// </summary>
    [ProtoContract()]
    public class NChallengeRewardData : IExtensible
    {

        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private ulong _ChallengeUniqueId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong ChallengeUniqueId
        {
            get { return _ChallengeUniqueId; }
            set { _ChallengeUniqueId = value; }
        }

        /// <summary>
        /// Holds the same element type as TotalGoodsList; only the numbers 4 and 12 keep the two
        /// lists apart on the wire.
        /// </summary>
        private readonly List<NTotalGoods> _NewGoodsList = new List<NTotalGoods>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NTotalGoods> NewGoodsList { get { return _NewGoodsList; } }

        /// <summary>
        /// Required signed varint under field 3.
        /// </summary>
        private int _Rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        /// <summary>
        /// Required signed varint under field 5.
        /// </summary>
        private int _NewPlayerExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NewPlayerExp
        {
            get { return _NewPlayerExp; }
            set { _NewPlayerExp = value; }
        }

        /// <summary>
        /// Repeated sub-messages under field 6; each one is length-delimited with its own tag.
        /// </summary>
        private readonly List<NItemInfo> _NewItemList = new List<NItemInfo>();
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NItemInfo> NewItemList { get { return _NewItemList; } }

        private readonly List<NCobjectInfo> _NewCobjectList = new List<NCobjectInfo>();
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NCobjectInfo> NewCobjectList { get { return _NewCobjectList; } }

        private readonly List<NRecipeInfo> _NewRecipeList = new List<NRecipeInfo>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NRecipeInfo> NewRecipeList { get { return _NewRecipeList; } }

        /// <summary>
        /// Signed varint long under field 9.
        /// </summary>
        private long _PremiumEndTimeTicks;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PremiumEndTimeTicks
        {
            get { return _PremiumEndTimeTicks; }
            set { _PremiumEndTimeTicks = value; }
        }

        /// <summary>
        /// Required signed varint under field 10.
        /// </summary>
        private int _TotalPlayerLevel;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerLevel
        {
            get { return _TotalPlayerLevel; }
            set { _TotalPlayerLevel = value; }
        }

        /// <summary>
        /// Required signed varint under field 11.
        /// </summary>
        private int _TotalPlayerExp;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerExp
        {
            get { return _TotalPlayerExp; }
            set { _TotalPlayerExp = value; }
        }

        /// <summary>
        /// Same element type as NewGoodsList, under field 12.
        /// </summary>
        private readonly List<NTotalGoods> _TotalGoodsList = new List<NTotalGoods>();
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NTotalGoods> TotalGoodsList { get { return _TotalGoodsList; } }

        /// <summary>
        /// Same element type as MaterialList in RES_LOADTOWN_DATA, here under field 13.
        /// </summary>
        private readonly List<NMaterialInfo> _NewMaterialList = new List<NMaterialInfo>();
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NMaterialInfo> NewMaterialList { get { return _NewMaterialList; } }

        /// <summary>
        /// Same element type as ToolList in RES_LOADTOWN_DATA, here under field 14.
        /// </summary>
        private readonly List<NToolInfo> _NewToolList = new List<NToolInfo>();
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NToolInfo> NewToolList { get { return _NewToolList; } }

        /// <summary>
        /// NChefInfo entries, each a length-delimited sub-message under field 15.
        /// </summary>
        private readonly List<NChefInfo> _NewChefList = new List<NChefInfo>();
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NChefInfo> NewChefList { get { return _NewChefList; } }

        /// <summary>
        /// Field 16, the last one; its tag takes two bytes.
        /// </summary>
        private readonly List<NWaiterInfo> _NewWaiterList = new List<NWaiterInfo>();
        [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NWaiterInfo> NewWaiterList { get { return _NewWaiterList; } }
        /// <summary>
        /// Extension hook; unknown fields decoded into this instance are kept for re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Five required fields: a location, a fixed32 id, a fixed64 unique id and two signed varints.
    /// </summary>
    [ProtoContract()]
    public class NCharacterInfo : IExtensible
    {

        /// <summary>
        /// Signed varint; the shown code does not limit its range.
        /// </summary>
        private int _Location;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        private uint _CharacterId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }

        /// <summary>
        /// fixed64 under field 3, whereas NChefInfo keeps its CharacterUniqueId under field 1, so
        /// the two classes are not wire-compatible even though they share property names.
        /// </summary>
        private ulong _CharacterUniqueId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong CharacterUniqueId
        {
            get { return _CharacterUniqueId; }
            set { _CharacterUniqueId = value; }
        }

        /// <summary>
        /// Lowercase name; only the number 4 matters on the wire.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        private IExtension extensionObject;
    }
    /// <summary>
    /// Nine required fields. The id fields use fixed32 or fixed64 and the counters use signed
    /// varints.
    /// </summary>
    [ProtoContract()]
    public class NChefInfo : IExtensible
    {

        /// <summary>
        /// fixed64 at field 1, unlike NCharacterInfo, which uses field 3 for this name.
        /// </summary>
        private ulong _CharacterUniqueId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong CharacterUniqueId
        {
            get { return _CharacterUniqueId; }
            set { _CharacterUniqueId = value; }
        }

        /// <summary>
        /// fixed32 at field 2, the same number and wire type as NCharacterInfo.CharacterId.
        /// </summary>
        private uint _CharacterId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }

        /// <summary>
        /// fixed32, four bytes after the tag.
        /// </summary>
        private uint _ChefId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ChefId
        {
            get { return _ChefId; }
            set { _ChefId = value; }
        }

        /// <summary>
        /// Signed varint under field 4.
        /// </summary>
        private int _ChefLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChefLevel
        {
            get { return _ChefLevel; }
            set { _ChefLevel = value; }
        }

        private int _ChefExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChefExp
        {
            get { return _ChefExp; }
            set { _ChefExp = value; }
        }

        /// <summary>
        /// fixed32 under field 6.
        /// </summary>
        private uint _ChefExtendTalent;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ChefExtendTalent
        {
            get { return _ChefExtendTalent; }
            set { _ChefExtendTalent = value; }
        }

        /// <summary>
        /// Signed varint under field 7.
        /// </summary>
        private int _ChefLocation;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChefLocation
        {
            get { return _ChefLocation; }
            set { _ChefLocation = value; }
        }

        /// <summary>
        /// Signed varint long under field 8.
        /// </summary>
        private long _PlantingEndTimeTicks;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PlantingEndTimeTicks
        {
            get { return _PlantingEndTimeTicks; }
            set { _PlantingEndTimeTicks = value; }
        }

        /// <summary>
        /// As in NSynthesisEffect, within this class the name Exception means this property, not
        /// System.Exception.
        /// </summary>
        private int _Exception;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }
        /// <summary>
        /// IExtensible hook through which protobuf-net reaches the extension buffer below.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Holds fields with unknown numbers for this chef record; it stays null until one is
        /// stored.
        /// </summary>
        private IExtension extensionObject;
    }
}
