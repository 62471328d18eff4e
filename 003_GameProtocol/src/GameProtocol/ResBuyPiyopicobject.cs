/*
 * Holds a protobuf-net response message with a required int Result and sequence number, a repeated
 * NCOBJECT list and a required NTotalGoods sub-message. The list is fixed at construction and only
 * ever appended to, while TotalGoods is a settable reference.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_BuyPiyopiCobject : global::ProtoBuf.IExtensible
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
        /// Decoded NCOBJECT entries are appended in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NCOBJECT> CobjectList
        {
            get { return _CobjectList; }
        }

        private readonly System.Collections.Generic.List<NCOBJECT> _CobjectList = new System.Collections.Generic.List<NCOBJECT>();

        /// <summary>
        /// NTotalGoods is nested as a length-prefixed sub-message under tag 4. The field starts
        /// null and is set only by a caller or by decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        private NTotalGoods _TotalGoods;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
