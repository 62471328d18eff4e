/*
 * Defines the protobuf-net contract for the res-eattingFoodBySocial message. Result and
 * ProtocolSeq come first at tags 1 and 2, followed by SocialUserId,
 * SocialUserAddAcquiredGachaPoint and TotalGachaPoint, all required varint ints. Every res- class
 * in these files opens with Result at tag 1 and ProtocolSeq at tag 2.
 */
using ProtoBuf;

namespace GameProtocol
{
    // メッセージ [res-eattingFoodBySocial]
    [global::ProtoBuf.ProtoContract()]
    public partial class Res_EattingFoodBySocial : global::ProtoBuf.IExtensible
    {
        private int _Result;
        /// <summary>
        /// Result is written even when it is 0, because IsRequired turns off protobuf-net's
        /// skip-default behaviour. Without it, a zero Result would be absent from the bytes.
        /// </summary>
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
        private int _SocialUserId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SocialUserId
        {
            get { return _SocialUserId; }
            set { _SocialUserId = value; }
        }
        private int _SocialUserAddAcquiredGachaPoint;
        /// <summary>
        /// SocialUserAddAcquiredGachaPoint and TotalGachaPoint are separate fields. Nothing in this
        /// class derives one from the other, so both must be set before serializing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SocialUserAddAcquiredGachaPoint
        {
            get { return _SocialUserAddAcquiredGachaPoint; }
            set { _SocialUserAddAcquiredGachaPoint = value; }
        }
        private int _TotalGachaPoint;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalGachaPoint
        {
            get { return _TotalGachaPoint; }
            set { _TotalGachaPoint = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
