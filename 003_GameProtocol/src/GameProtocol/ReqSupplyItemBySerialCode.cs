/*
 * Holds a protobuf-net request message built around a serial code. It carries two required
 * strings, a repeated list of NSerialItemData sub-messages, a fixed-width MailTitleId, an int
 * flag, a long Timestamp and a Sign string, but no user, token or sequence fields. Each required
 * field is written every time, and the list is filled in place because it has no setter.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_SupplyItemBySerialCode : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SerialCode
        {
            get { return _SerialCode; }
            set { _SerialCode = value; }
        }
        private string _SerialCode;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendCode
        {
            get { return _FriendCode; }
            set { _FriendCode = value; }
        }
        private string _FriendCode;

        /// <summary>
        /// Each NSerialItemData is written as its own length-prefixed sub-message under tag 3, in
        /// list order. Decoding appends to the existing list rather than replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NSerialItemData> ItemDataList
        {
            get { return _ItemDataList; }
        }

        private readonly System.Collections.Generic.List<NSerialItemData> _ItemDataList = new System.Collections.Generic.List<NSerialItemData>();

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint MailTitleId
        {
            get { return _MailTitleId; }
            set { _MailTitleId = value; }
        }
        private uint _MailTitleId;

        /// <summary>
        /// IsMultiSerialCode is an int rather than a bool, so values other than 0 and 1 serialize
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsMultiSerialCode
        {
            get { return _IsMultiSerialCode; }
            set { _IsMultiSerialCode = value; }
        }
        private int _IsMultiSerialCode;

        /// <summary>
        /// Varint long: a large positive Timestamp such as 1,000,000,000,000 needs six bytes, and
        /// any negative one needs ten.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }
        private long _Timestamp;

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Sign
        {
            get { return _Sign; }
            set { _Sign = value; }
        }
        private string _Sign;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
