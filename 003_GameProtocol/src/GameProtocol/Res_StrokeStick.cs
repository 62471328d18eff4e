/*
 * Defines the protobuf-net contract for the res-strokeStick message: the Result and ProtocolSeq
 * header plus RemainedItemCount and TotalPlayerExp, all required varint ints.
 */
using ProtoBuf;

namespace GameProtocol
{
    // メッセージ [res-strokeStick]
    [global::ProtoBuf.ProtoContract()]
    public partial class Res_StrokeStick : global::ProtoBuf.IExtensible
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
        private int _RemainedItemCount;
        /// <summary>
        /// RemainedItemCount matches the tag-3 field of Res_EattingFoodStick in type and encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RemainedItemCount
        {
            get { return _RemainedItemCount; }
            set { _RemainedItemCount = value; }
        }
        private int _TotalPlayerExp;
        /// <summary>
        /// TotalPlayerExp here is an int encoded as a varint under tag 4. The fields of that name
        /// in the two reward responses are ulongs in fixed64 form, so values cannot be read across
        /// these messages with one type or one wire type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerExp
        {
            get { return _TotalPlayerExp; }
            set { _TotalPlayerExp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
