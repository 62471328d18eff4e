/*
 * Declares protobuf-net message contracts for named XML version entries, item grants, social
 * profiles and state, and ranking entries. As with the recipe and reward messages, each class
 * wraps private fields in properties whose ProtoMember attributes fix the tag and encoding. Every
 * member in these classes is marked IsRequired, so it is written even at its default value. The
 * classes hold no logic and do not refer to one another; protobuf-net reads and writes them from
 * the attributes, and each keeps an extension slot for fields it does not declare.
 */
namespace GameProtocol
{
    #region Request(Client->Server)
    /// <summary>
    /// A name and version pair. XmlName uses the Default string format, a length-prefixed UTF-8
    /// byte run, so a 10-character ASCII name costs 12 bytes counting its key and length bytes.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NXMLVersionInfo : ProtoBuf.IExtensible
    {
        private string _XmlName;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public string XmlName
        {
            get { return _XmlName; }
            set { _XmlName = value; }
        }

        private int _XmlVersion;
        /// <summary>
        /// Varint version number: values up to 127 take a single byte after the key.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int XmlVersion
        {
            get { return _XmlVersion; }
            set { _XmlVersion = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
    #endregion
    #region Response(Server->Client)
    /// <summary>
    /// Has the same first three fields, tags and formats as NSerialItemData, plus BonusCount at tag
    /// 4. Bytes written from NSerialItemData therefore read into this class with BonusCount left at
    /// 0. In the other direction, NSerialItemData keeps tag 4 in its extension slot.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NItemData : ProtoBuf.IExtensible
    {
        private int _UnitType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        private uint _ReferenceId;
        /// <summary>
        /// fixed32, always 4 bytes, matching the ReferenceId encoding in NSerialItemData.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint ReferenceId
        {
            get { return _ReferenceId; }
            set { _ReferenceId = value; }
        }

        private int _ItemCount;
        [ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; }
        }

        private int _BonusCount;
        [ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int BonusCount
        {
            get { return _BonusCount; }
            set { _BonusCount = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
    /// <summary>
    /// Identical to NItemData without BonusCount; the two classes stay readable from each other's
    /// bytes only while tags 1 to 3 keep their formats.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NSerialItemData : ProtoBuf.IExtensible
    {
        private int _UnitType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        private uint _ReferenceId;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint ReferenceId
        {
            get { return _ReferenceId; }
            set { _ReferenceId = value; }
        }

        private int _ItemCount;
        [ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
    /// <summary>
    /// Profile record with fourteen required members. It mixes varint ints, four length-prefixed
    /// strings, a bool and a fixed32 CharacterId.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NSocialInfo : ProtoBuf.IExtensible
    {
        private int _UserId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _UserName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private int _Level;
        [ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private int _Like;
        [ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Like
        {
            get { return _Like; }
            set { _Like = value; }
        }


        private int _SocialState;
        [ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SocialState
        {
            get { return _SocialState; }
            set { _SocialState = value; }
        }

        private int _SocialType;
        [ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SocialType
        {
            get { return _SocialType; }
            set { _SocialType = value; }
        }

        private string _RegistTime;
        /// <summary>
        /// RegistTime travels as a string while LastLoginTime at tag 8 is an int varint. The two
        /// time values therefore arrive in different forms and need different handling on the
        /// receiving side.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public string RegistTime
        {
            get { return _RegistTime; }
            set { _RegistTime = value; }
        }

        private int _LastLoginTime;
        [ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int LastLoginTime
        {
            get { return _LastLoginTime; }
            set { _LastLoginTime = value; }
        }

        private int _EattingCount;
        [ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int EattingCount
        {
            get { return _EattingCount; }
            set { _EattingCount = value; }
        }

        private int _StrokeCount;
        [ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int StrokeCount
        {
            get { return _StrokeCount; }
            set { _StrokeCount = value; }
        }

        private string _SecurityCode;
        [ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public string SecurityCode
        {
            get { return _SecurityCode; }
            set { _SecurityCode = value; }
        }

        private bool _IsGM;
        [ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public bool IsGM
        {
            get { return _IsGM; }
            set { _IsGM = value; }
        }

        private uint _CharacterId;
        /// <summary>
        /// FixedSize gives a 4-byte fixed32, unlike the varint UserId at tag 1.
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }

        private string _UserComment;
        [ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public string UserComment
        {
            get { return _UserComment; }
            set { _UserComment = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Shares the SocialType value with NSocialInfo but places it at tag 2, with the user id as
    /// SocialUserId at tag 1. NSocialInfo keeps SocialType at tag 6, so the two messages cannot be
    /// read as each other.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NSocialStateData : ProtoBuf.IExtensible
    {
        private int _SocialUserId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SocialUserId
        {
            get { return _SocialUserId; }
            set { _SocialUserId = value; }
        }

        private int _SocialType;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SocialType
        {
            get { return _SocialType; }
            set { _SocialType = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Declared outside both regions. It holds three required int varints, so a Ranking of 0 is
    /// still written.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NRankingData : ProtoBuf.IExtensible
    {
        private int _RankingType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankingType
        {
            get { return _RankingType; }
            set { _RankingType = value; }
        }

        private int _Ranking;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Ranking
        {
            get { return _Ranking; }
            set { _Ranking = value; }
        }

        private int _SizeType;
        [ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int SizeType
        {
            get { return _SizeType; }
            set { _SizeType = value; }
        }

        #region IExtensible Members

        /// <summary>
        /// Receives any field with a tag other than 1 to 3 when reading, keeping it so that writing
        /// the object again includes it.
        /// </summary>
        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
