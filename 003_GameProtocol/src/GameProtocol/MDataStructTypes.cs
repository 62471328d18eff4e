/*
 * Declares protobuf-net message contracts that the game's peers serialize to and from the wire.
 * Each class is a plain mutable record whose properties map to numbered protobuf fields, and the
 * tag numbers, not the property names, are what both sides must agree on. The types are
 * independent except that NServingFood holds a repeated list of NUseWaiterSkill sub-messages.
 * Every class implements IExtensible, so fields in an incoming payload that this schema does not
 * declare are kept in a per-instance extension store and written back when the object is
 * serialized again. No call order is needed beyond constructing an instance, setting its
 * properties and handing it to the serializer.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
    [ProtoContract()]
    public class NWaiterSkillInfo : global::ProtoBuf.IExtensible
    {
        public NWaiterSkillInfo() { }
        private uint _Id;
        /// <summary>
        /// FixedSize makes this uint a fixed32 field of exactly four bytes after the tag. An Id of
        /// 1 therefore costs 4 bytes instead of 1 as a varint, while an Id of 300000000 costs 4
        /// instead of 5. The peer must read tag 1 with the same fixed32 wire type or the value will
        /// not decode.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _Level;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when Level is 0, which it would
        /// otherwise drop as the default. With no DataFormat it is a plain varint, so -1 is sent as
        /// ten bytes while 5 takes one.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// Starts null and is created lazily by Extensible.GetExtensionObject, either when
        /// protobuf-net meets a tag this class does not declare or when a caller passes
        /// createIfMissing as true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. Passing the field by ref lets the helper store a newly created
        /// extension back into this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract()]
    public class NWaiterIntro : global::ProtoBuf.IExtensible
    {
        public NWaiterIntro() { }
        private uint _CharacterId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }
        private bool _IsPurchase;
        /// <summary>
        /// A bool is a one-byte varint, 0 or 1. Because the field is required, false is still put
        /// on the wire rather than left out.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public bool IsPurchase
        {
            get { return _IsPurchase; }
            set { _IsPurchase = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three fields are fixed width: tags 1 and 2 are fixed32 and tag 3 is fixed64. An encoded
    /// instance is therefore 4 + 4 + 8 value bytes plus one tag byte per field, 19 bytes in all,
    /// whatever the values are.
    /// </summary>
    [ProtoContract()]
    public class NAcquireChef : global::ProtoBuf.IExtensible
    {
        public NAcquireChef() { }
        private uint _AbilityId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint AbilityId
        {
            get { return _AbilityId; }
            set { _AbilityId = value; }
        }
        private uint _CharacterId;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }
        private ulong _CharacterUniqueId;
        /// <summary>
        /// A fixed64 value is eight bytes even for small ids. Changing it to a varint would change
        /// the wire type, and a peer built from this contract would no longer decode tag 3.
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong CharacterUniqueId
        {
            get { return _CharacterUniqueId; }
            set { _CharacterUniqueId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract()]
    public class NCOBJECT : global::ProtoBuf.IExtensible
    {
        public NCOBJECT() { }
        private ulong _CobjectUniqueId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong CobjectUniqueId
        {
            get { return _CobjectUniqueId; }
            set { _CobjectUniqueId = value; }
        }
        private uint _CobjectId;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint CobjectId
        {
            get { return _CobjectId; }
            set { _CobjectId = value; }
        }
        private int _PosX;
        /// <summary>
        /// Positions are signed varints without zigzag encoding. A PosX of 5 takes one byte, but
        /// any negative coordinate, such as -1, takes ten.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int PosX
        {
            get { return _PosX; }
            set { _PosX = value; }
        }
        private int _PosY;
        [ProtoMember(4, IsRequired = true)]
        public int PosY
        {
            get { return _PosY; }
            set { _PosY = value; }
        }
        private int _CobjectDirection;
        [ProtoMember(5, IsRequired = true)]
        public int CobjectDirection
        {
            get { return _CobjectDirection; }
            set { _CobjectDirection = value; }
        }
        private int _Location;
        [ProtoMember(6, IsRequired = true)]
        public int Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        private int _Category;
        [ProtoMember(7, IsRequired = true)]
        public int Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        private int _Theme;
        [ProtoMember(8, IsRequired = true)]
        public int Theme
        {
            get { return _Theme; }
            set { _Theme = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares the unique id and position fields with NCOBJECT but numbers them differently: PosX is
    /// tag 2 here and tag 3 there. A payload must therefore be decoded with the type it was written
    /// as, or values land in the wrong properties.
    /// </summary>
    [ProtoContract()]
    public class NCobjectLocation : global::ProtoBuf.IExtensible
    {
        public NCobjectLocation() { }
        private ulong _CobjectUniqueId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong CobjectUniqueId
        {
            get { return _CobjectUniqueId; }
            set { _CobjectUniqueId = value; }
        }
        private int _PosX;
        [ProtoMember(2, IsRequired = true)]
        public int PosX
        {
            get { return _PosX; }
            set { _PosX = value; }
        }
        private int _PosY;
        [ProtoMember(3, IsRequired = true)]
        public int PosY
        {
            get { return _PosY; }
            set { _PosY = value; }
        }
        private int _CobjectDirection;
        [ProtoMember(4, IsRequired = true)]
        public int CobjectDirection
        {
            get { return _CobjectDirection; }
            set { _CobjectDirection = value; }
        }
        private bool _IsInventoried;
        /// <summary>
        /// The bool at tag 5 sits between direction and category. Inserting or renumbering tags
        /// would shift what SizeX and SizeY are read from on a peer that has not changed.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public bool IsInventoried
        {
            get { return _IsInventoried; }
            set { _IsInventoried = value; }
        }
        private int _Category;
        [ProtoMember(6, IsRequired = true)]
        public int Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        private int _SizeX;
        [ProtoMember(7, IsRequired = true)]
        public int SizeX
        {
            get { return _SizeX; }
            set { _SizeX = value; }
        }
        private int _SizeY;
        [ProtoMember(8, IsRequired = true)]
        public int SizeY
        {
            get { return _SizeY; }
            set { _SizeY = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Couples the two object ids with an int status at tag 3. An int named Exception is only data
    /// here; nothing in this class throws.
    /// </summary>
    [ProtoContract()]
    public class NCobjectInfo : global::ProtoBuf.IExtensible
    {
        public NCobjectInfo() { }
        private ulong _CobjectUniqueId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong CobjectUniqueId
        {
            get { return _CobjectUniqueId; }
            set { _CobjectUniqueId = value; }
        }
        private uint _CobjectId;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint CobjectId
        {
            get { return _CobjectId; }
            set { _CobjectId = value; }
        }
        private int _Exception;
        [ProtoMember(3, IsRequired = true)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The ids are fixed width (fixed64, fixed32, fixed64), while State, Amount and the two tick
    /// fields are signed varints whose size grows with their value.
    /// </summary>
    [ProtoContract()]
    public class NUserFoodInfo : global::ProtoBuf.IExtensible
    {
        public NUserFoodInfo() { }
        private ulong _FoodUniqueID;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong FoodUniqueID
        {
            get { return _FoodUniqueID; }
            set { _FoodUniqueID = value; }
        }
        private uint _RecipeID;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint RecipeID
        {
            get { return _RecipeID; }
            set { _RecipeID = value; }
        }
        private ulong _CobjectUniqueID;
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong CobjectUniqueID
        {
            get { return _CobjectUniqueID; }
            set { _CobjectUniqueID = value; }
        }
        private int _State;
        [ProtoMember(4, IsRequired = true)]
        public int State
        {
            get { return _State; }
            set { _State = value; }
        }
        private int _Amount;
        [ProtoMember(5, IsRequired = true)]
        public int Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
        private long _FoodEndTimeTicks;
        /// <summary>
        /// A long varint grows with magnitude. A value of 0 needs one byte, while 6.3e17 needs 60
        /// bits and so 9 bytes; FixedSize is not set, so the 8-byte fixed form is never used.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public long FoodEndTimeTicks
        {
            get { return _FoodEndTimeTicks; }
            set { _FoodEndTimeTicks = value; }
        }
        private long _FreshEndTimeTicks;
        [ProtoMember(7, IsRequired = true)]
        public long FreshEndTimeTicks
        {
            get { return _FreshEndTimeTicks; }
            set { _FreshEndTimeTicks = value; }
        }
        private ulong _RecipeUniqueId;
        /// <summary>
        /// Tag 8 comes after the state and time fields even though it is an identifier.
        /// protobuf-net writes fields in tag order, so this id is the last field on the wire.
        /// </summary>
        [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong RecipeUniqueId
        {
            get { return _RecipeUniqueId; }
            set { _RecipeUniqueId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only type in this file that nests another message, holding a repeated list of
    /// NUseWaiterSkill next to its scalar fields.
    /// </summary>
    [ProtoContract()]
    public class NServingFood : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this constructor, so the list's field initializer
        /// has run before any tag is read.
        /// </summary>
        public NServingFood() { }
        private ulong _FoodUniqueId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong FoodUniqueId
        {
            get { return _FoodUniqueId; }
            set { _FoodUniqueId = value; }
        }
        private ulong _RecipeUniqueId;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong RecipeUniqueId
        {
            get { return _RecipeUniqueId; }
            set { _RecipeUniqueId = value; }
        }
        private uint _RecipeId;
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint RecipeId
        {
            get { return _RecipeId; }
            set { _RecipeId = value; }
        }
        private int _Count;
        [ProtoMember(4, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        /// <summary>
        /// The list is created once and exposed without a setter, so protobuf-net fills it by
        /// adding to this instance. Merging a payload into an existing object appends to the
        /// elements already there rather than replacing them. The property is never null, and an
        /// empty list simply reads back as empty.
        /// </summary>
        private readonly List<NUseWaiterSkill> _UseWaiterSkillList = new List<NUseWaiterSkill>();
        /// <summary>
        /// There is no IsRequired, and an empty list writes nothing. Otherwise each element is
        /// written as its own length-delimited entry under tag 5, in list order.
        /// </summary>
        [ProtoMember(5)]
        public List<NUseWaiterSkill> UseWaiterSkillList
        {
            get { return _UseWaiterSkillList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Element type of NServingFood.UseWaiterSkillList. WaiterSkillId is a signed varint int,
    /// unlike the fixed32 uint Id of NWaiterSkillInfo, so the same number 5 takes one byte here but
    /// four there.
    /// </summary>
    [ProtoContract()]
    public class NUseWaiterSkill : global::ProtoBuf.IExtensible
    {
        public NUseWaiterSkill() { }
        private int _WaiterSkillId;
        [ProtoMember(1, IsRequired = true)]
        public int WaiterSkillId
        {
            get { return _WaiterSkillId; }
            set { _WaiterSkillId = value; }
        }
        private ulong _WaiterUniqueId;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong WaiterUniqueId
        {
            get { return _WaiterUniqueId; }
            set { _WaiterUniqueId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A fixed64 food id plus a varint count. With a RemainedAmount below 128 an instance encodes
    /// to 1 + 8 + 1 + 1 = 11 bytes.
    /// </summary>
    [ProtoContract()]
    public class NDistributeFood : global::ProtoBuf.IExtensible
    {
        public NDistributeFood() { }
        private ulong _FoodUniqueId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong FoodUniqueId
        {
            get { return _FoodUniqueId; }
            set { _FoodUniqueId = value; }
        }
        private int _RemainedAmount;
        [ProtoMember(2, IsRequired = true)]
        public int RemainedAmount
        {
            get { return _RemainedAmount; }
            set { _RemainedAmount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Holds parallel One and Ten groups of the same kinds of field. Tags 1 to 5 cover the id and
    /// the One group, and tags 6 to 9 cover the Ten group.
    /// </summary>
    [ProtoContract()]
    public class NGachaInfo : global::ProtoBuf.IExtensible
    {
        public NGachaInfo() { }
        private uint _GachaId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint GachaId
        {
            get { return _GachaId; }
            set { _GachaId = value; }
        }
        private int _OneAbleType;
        [ProtoMember(2, IsRequired = true)]
        public int OneAbleType
        {
            get { return _OneAbleType; }
            set { _OneAbleType = value; }
        }
        private int _OneBonusAbleType;
        [ProtoMember(3, IsRequired = true)]
        public int OneBonusAbleType
        {
            get { return _OneBonusAbleType; }
            set { _OneBonusAbleType = value; }
        }
        private double _OneSaleRemainedTime;
        /// <summary>
        /// A double is always a fixed64 value in protobuf, so no DataFormat is needed. It is sent
        /// as 8 bytes whether it holds 0.0 or 12345.5, and fractional values survive the round
        /// trip.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public double OneSaleRemainedTime
        {
            get { return _OneSaleRemainedTime; }
            set { _OneSaleRemainedTime = value; }
        }
        private int _OneAbleCount;
        [ProtoMember(5, IsRequired = true)]
        public int OneAbleCount
        {
            get { return _OneAbleCount; }
            set { _OneAbleCount = value; }
        }
        private int _TenAbleType;
        [ProtoMember(6, IsRequired = true)]
        public int TenAbleType
        {
            get { return _TenAbleType; }
            set { _TenAbleType = value; }
        }
        private int _TenBonusAbleType;
        [ProtoMember(7, IsRequired = true)]
        public int TenBonusAbleType
        {
            get { return _TenBonusAbleType; }
            set { _TenBonusAbleType = value; }
        }
        private double _TenSaleRemainedTime;
        [ProtoMember(8, IsRequired = true)]
        public double TenSaleRemainedTime
        {
            get { return _TenSaleRemainedTime; }
            set { _TenSaleRemainedTime = value; }
        }
        private int _TenAbleCount;
        [ProtoMember(9, IsRequired = true)]
        public int TenAbleCount
        {
            get { return _TenAbleCount; }
            set { _TenAbleCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same groups as NGachaInfo without the two remaining-time doubles, which shifts every later
    /// tag down. OneAbleCount is tag 4 here but 5 there, and TenAbleType is 5 here but 6 there, so
    /// decoding one type's payload as the other would misread its fields.
    /// </summary>
    [ProtoContract()]
    public class NGacha2Info : global::ProtoBuf.IExtensible
    {
        public NGacha2Info() { }
        private uint _GachaId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint GachaId
        {
            get { return _GachaId; }
            set { _GachaId = value; }
        }
        private int _OneAbleType;
        [ProtoMember(2, IsRequired = true)]
        public int OneAbleType
        {
            get { return _OneAbleType; }
            set { _OneAbleType = value; }
        }
        private int _OneBonusAbleType;
        [ProtoMember(3, IsRequired = true)]
        public int OneBonusAbleType
        {
            get { return _OneBonusAbleType; }
            set { _OneBonusAbleType = value; }
        }
        private int _OneAbleCount;
        [ProtoMember(4, IsRequired = true)]
        public int OneAbleCount
        {
            get { return _OneAbleCount; }
            set { _OneAbleCount = value; }
        }
        private int _TenAbleType;
        [ProtoMember(5, IsRequired = true)]
        public int TenAbleType
        {
            get { return _TenAbleType; }
            set { _TenAbleType = value; }
        }
        private int _TenBonusAbleType;
        [ProtoMember(6, IsRequired = true)]
        public int TenBonusAbleType
        {
            get { return _TenBonusAbleType; }
            set { _TenBonusAbleType = value; }
        }
        private int _TenAbleCount;
        [ProtoMember(7, IsRequired = true)]
        public int TenAbleCount
        {
            get { return _TenAbleCount; }
            set { _TenAbleCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The only type here with strings. protobuf-net writes each one as length-prefixed UTF-8, so a
    /// 10-character ASCII contents value costs 1 tag byte, 1 length byte and 10 data bytes. regdate
    /// is kept as text rather than a parsed time, so its format is whatever the sender wrote.
    /// </summary>
    [ProtoContract()]
    public class NGuestBook : global::ProtoBuf.IExtensible
    {
        public NGuestBook() { }
        private int _userId;
        [ProtoMember(1, IsRequired = true)]
        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _userName;
        [ProtoMember(2, IsRequired = true)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _contents;
        [ProtoMember(3, IsRequired = true)]
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        private string _regdate;
        [ProtoMember(4, IsRequired = true)]
        public string regdate
        {
            get { return _regdate; }
            set { _regdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Item id is fixed32 and Count is a signed varint. A count of 1000 needs 10 bits and so takes
    /// 2 bytes, while a count of 100 takes 1.
    /// </summary>
    [ProtoContract()]
    public class NItemInfo : global::ProtoBuf.IExtensible
    {
        public NItemInfo() { }
        private uint _ItemId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        private int _Count;
        [ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private int _Exception;
        /// <summary>
        /// Same required int as NCobjectInfo.Exception, here at tag 3 after Count. A value of 0 is
        /// still written because the field is required.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
namespace GameProtocol
{
    /// <summary>
    /// Declared in a second block of the same GameProtocol namespace, which C# merges with the
    /// first. It is used like the other contracts.
    /// </summary>
    [ProtoContract()]
    public class NLimitInfo : global::ProtoBuf.IExtensible
    {
        public NLimitInfo() { }
        private int _ContentType;
        [ProtoMember(1, IsRequired = true)]
        public int ContentType
        {
            get { return _ContentType; }
            set { _ContentType = value; }
        }
        private int _LimitLevel;
        [ProtoMember(2, IsRequired = true)]
        public int LimitLevel
        {
            get { return _LimitLevel; }
            set { _LimitLevel = value; }
        }
        private long _LimitEndTimeTicks;
        /// <summary>
        /// A required long varint. Like the tick fields of NUserFoodInfo, 0 costs one byte and
        /// larger values grow one byte per 7 bits, up to ten bytes for negatives.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public long LimitEndTimeTicks
        {
            get { return _LimitEndTimeTicks; }
            set { _LimitEndTimeTicks = value; }
        }
        private int _Exception;
        [ProtoMember(4, IsRequired = true)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
