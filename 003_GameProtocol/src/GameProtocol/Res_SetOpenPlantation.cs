/*
 * Defines the protobuf-net contract for the res-setOpenPlantation message: the Result and
 * ProtocolSeq header plus two required nested messages, an NPlantationInfo at tag 3 and an
 * NTotalGoods at tag 4.
 */
using ProtoBuf;

namespace GameProtocol
{
    // メッセージ [res-setOpenPlantation]
    [global::ProtoBuf.ProtoContract()]
    public partial class Res_SetOpenPlantation : global::ProtoBuf.IExtensible
    {
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        private global::GameProtocol.NPlantationInfo _PlantationInfo;
        /// <summary>
        /// With DataFormat.Default, a nested message is written as a length-delimited field holding
        /// that message's own serialized bytes, so its size prefix grows with its contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::GameProtocol.NPlantationInfo PlantationInfo
        {
            get { return _PlantationInfo; }
            set { _PlantationInfo = value; }
        }
        private global::GameProtocol.NTotalGoods _TotalGoods;
        /// <summary>
        /// TotalGoods is a single NTotalGoods here, whereas the two reward responses carry
        /// NTotalGoods as repeated lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::GameProtocol.NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
