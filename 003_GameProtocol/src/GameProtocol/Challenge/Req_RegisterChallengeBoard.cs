/*
 * Request message for protobuf-net that adds a 64-bit unsigned id at tag 4 to the user id, token
 * and sequence number in tags 1 to 3.
 */
using ProtoBuf;

namespace GameProtocol
{
    [ProtoContract]

    public class Req_RegisterChallengeBoard : IExtensible
    {
        
        private int _UserId;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        
        private string _AuthToken;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }
        
        private int _ProtocolSeq;
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        
        private ulong _ChallengeUniqueId;
        /// <summary>
        /// FixedSize encodes the id as fixed64, which is always eight bytes. A varint needs up to
        /// ten bytes for large values. Both sides must use the same format for tag 4.
        /// </summary>
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong ChallengeUniqueId
        {
            get { return _ChallengeUniqueId; }
            set { _ChallengeUniqueId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
    
}
