/*
 * Holds a protobuf-net request message that pairs the shared user, token and sequence header with
 * three purchase strings and a fixed-width ShopId. All seven fields are required, so each is
 * written on every serialization. The three strings travel as length-prefixed UTF-8 text and are
 * passed through as given, with no checking here.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_CheckReceipt : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private int _UserId;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }
        private string _AuthToken;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        private int _ProtocolSeq;

        /// <summary>
        /// Length-delimited string: a 20-character ASCII payload costs one key byte, one length
        /// byte and 20 data bytes. Lengths of 128 bytes or more need a second length byte.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DeveloperPayload
        {
            get { return _DeveloperPayload; }
            set { _DeveloperPayload = value; }
        }
        private string _DeveloperPayload;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PurchaseToken
        {
            get { return _PurchaseToken; }
            set { _PurchaseToken = value; }
        }
        private string _PurchaseToken;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }
        private string _ProductId;

        /// <summary>
        /// ShopId sits at tag 7 here, not tag 4 as in the buy requests, so code copying fields
        /// between these messages must go by property name, not by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ShopId
        {
            get { return _ShopId; }
            set { _ShopId = value; }
        }
        private uint _ShopId;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
