/*
 * Defines protobuf-net message contracts for the challenge requests and their replies. The classes
 * hold no logic: a serializer reads the ProtoMember attributes to map each property to a numbered
 * wire field. Every request here opens with the same three fields, UserId at tag 1, AuthToken at 2
 * and ProtocolSeq at 3. Every reply opens with Result at 1 and ProtocolSeq at 2, then carries its
 * payload. Each class implements IExtensible, so fields it does not declare are kept rather than
 * dropped when a message is read.
 */
using System.Collections.Generic;
using ProtoBuf;

#region Req_GetChallengeList
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_GetChallengeList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The tag number, not the field name or its place in the class, identifies this value on
        /// the wire. Renaming the property is harmless, but changing the 1 breaks every peer built
        /// with the old number.
        /// </summary>
        private int _UserId;
        /// <summary>
        /// TwosComplement writes a plain varint: values 0 to 127 take one byte after the key, while
        /// any negative id is sign-extended to 64 bits and takes ten bytes. IsRequired makes the
        /// value be written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Default format for a string means a length prefix followed by the UTF-8 bytes, so a
        /// 32-character ASCII token costs one key byte, one length byte and 32 data bytes.
        /// </summary>
        private string _AuthToken;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        /// <summary>
        /// ProtocolSeq is at tag 3 here but at tag 2 in the reply types, so request and reply
        /// cannot share one field map even though both carry this value.
        /// </summary>
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that this class does not declare. It starts null, and
        /// the library creates it only when called with createIfMissing true, so a message with no
        /// unknown fields carries no extra object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_GetChallengeList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A signed varint: 0 costs one byte after the key, while -1 is sign-extended and costs
        /// ten.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// The list is readonly and has no setter, so deserialization appends into the instance
        /// created here. Merging a second message into the same object adds to its entries instead
        /// of replacing them. An empty list writes nothing under tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NChallengeData> _ChallengeDataList = new global::System.Collections.Generic.List<NChallengeData>();
        /// <summary>
        /// Tag 4 is declared above the tag 3 field below. protobuf-net orders members by tag, so
        /// moving these two properties in the source does not change the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NChallengeData> ChallengeDataList
        {
            get { return _ChallengeDataList; }
        }

        private bool _IsDisplayEventHunter;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsDisplayEventHunter
        {
            get { return _IsDisplayEventHunter; }
            set { _IsDisplayEventHunter = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion


#region Req_GetChallengeClearCountRewardList
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_GetChallengeClearCountRewardList : global::ProtoBuf.IExtensible
    {
        private int _UserId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// FixedSize stores the ulong as eight little-endian bytes whatever its value, whereas a
        /// varint would need up to ten bytes for an id with its top bits set.
        /// </summary>
        private ulong _ChallengeSettingUniqueId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong ChallengeSettingUniqueId
        {
            get { return _ChallengeSettingUniqueId; }
            set { _ChallengeSettingUniqueId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_GetChallengeClearCountRewardList : global::ProtoBuf.IExtensible
    {
        private int _Result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// The reply repeats the setting id at tag 3, one lower than the request's tag 4, so field
        /// numbers must be taken from each message rather than assumed to match.
        /// </summary>
        private ulong _ChallengeSettingUniqueId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong ChallengeSettingUniqueId
        {
            get { return _ChallengeSettingUniqueId; }
            set { _ChallengeSettingUniqueId = value; }
        }

        /// <summary>
        /// A signed varint like Result. IsRequired means a count of 0 is still written.
        /// </summary>
        private int _ClearCount;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClearCount
        {
            get { return _ClearCount; }
            set { _ClearCount = value; }
        }

        /// <summary>
        /// Each NClearCountReward entry is written as its own length-prefixed nested message under
        /// tag 5. An empty list sends no tag 5 at all, and the reader then sees an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NClearCountReward> _ClearCountRewardItemList = new global::System.Collections.Generic.List<NClearCountReward>();
        [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NClearCountReward> ClearCountRewardItemList
        {
            get { return _ClearCountRewardItemList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion


#region Req_GetHelpFriendChallengeList
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_GetHelpFriendChallengeList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries only the three common request fields, as Req_GetChallengeList and
        /// Req_GetCompleteChallengeList do. Equal values give identical bytes for all three types,
        /// and protobuf writes no type name, so the receiver must tell them apart by some other
        /// means.
        /// </summary>
        private int _UserId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_GetHelpFriendChallengeList : global::ProtoBuf.IExtensible
    {
        private int _Result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// Same element type as in Res_GetChallengeList but at tag 3 instead of 4, and this reply
        /// has no IsDisplayEventHunter field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NChallengeData> _ChallengeDataList = new global::System.Collections.Generic.List<NChallengeData>();

        [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NChallengeData> ChallengeDataList
        {
            get { return _ChallengeDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion


#region Req_GetCompleteChallengeList
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_GetCompleteChallengeList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Its wire form matches the other two field-only requests in this file byte for byte when
        /// the values are equal.
        /// </summary>
        private int _UserId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
}
