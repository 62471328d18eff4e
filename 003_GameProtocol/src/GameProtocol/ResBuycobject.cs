/*
 * Holds a protobuf-net response message with a required Result, a repeated list of ulong ids, a
 * required NTotalGoods sub-message and a required sequence number. Its tag layout differs from the
 * sibling responses: ProtocolSeq is tag 4 and the id list is tag 2.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class RES_BUYCOBJECT : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _Result;

        /// <summary>
        /// Unpacked fixed64: each id costs nine bytes with its key (tag 2, wire type 1, key byte
        /// 0x11), so five ids add 45 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public System.Collections.Generic.List<ulong> CobjectUniqueIdList
        {
            get { return _CobjectUniqueIdList; }
        }

        private readonly System.Collections.Generic.List<ulong> _CobjectUniqueIdList = new System.Collections.Generic.List<ulong>();

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        private NTotalGoods _TotalGoods;

        /// <summary>
        /// The sequence number is placed last, at tag 4. Renumbering tags breaks compatibility with
        /// anything already encoded using the current numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        private int _ProtocolSeq;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
