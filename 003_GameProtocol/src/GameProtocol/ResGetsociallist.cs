/*
 * Holds a protobuf-net response message with a required Result, sequence number and SocialType, a
 * repeated NSocialInfo list and a required FriendToDelete string. The list is created with the
 * object and filled in place, while the scalars and the string are set directly.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_GetSocialList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _Result;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        private int _ProtocolSeq;

        /// <summary>
        /// SocialType is at tag 4 in the request but tag 3 here, so the same value sits under
        /// different keys in the two messages.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SocialType
        {
            get { return _SocialType; }
            set { _SocialType = value; }
        }
        private int _SocialType;

        /// <summary>
        /// Each NSocialInfo is a separate length-prefixed record. Decoding into a reused instance
        /// appends to the entries already in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NSocialInfo> SocialList
        {
            get { return _SocialList; }
        }

        private readonly System.Collections.Generic.List<NSocialInfo> _SocialList = new System.Collections.Generic.List<NSocialInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendToDelete
        {
            get { return _FriendToDelete; }
            set { _FriendToDelete = value; }
        }
        private string _FriendToDelete;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
