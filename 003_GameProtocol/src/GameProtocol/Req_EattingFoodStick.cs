/*
 * Defines the protobuf-net contract for the req-eattingFoodStick message. It carries only the
 * three header fields that open every request class in these files: UserId, AuthToken and
 * ProtocolSeq at tags 1 to 3.
 */
using ProtoBuf;

namespace GameProtocol
{
    // メッセージ [req-eattingFoodStick]
    [global::ProtoBuf.ProtoContract()]
    public partial class Req_EattingFoodStick : global::ProtoBuf.IExtensible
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
        /// Holds fields read from the wire whose tags this class does not declare, so that data
        /// survives a read-then-write round trip. GetExtensionObject creates the store lazily, only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
