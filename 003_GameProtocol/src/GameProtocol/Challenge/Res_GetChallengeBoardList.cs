/*
 * Response message for protobuf-net with a result code, a sequence number and a repeated list of
 * NChallengeData entries at tag 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
    [ProtoContract]

    public class Res_GetChallengeBoardList : IExtensible
    {
        
        private int _Result;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        
        private int _ProtocolSeq;
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net adds decoded
        /// entries to this instance. It is never null, and an empty list writes nothing for tag 3.
        /// </summary>
        private readonly List<GameProtocol.NChallengeData> _ChallengeBoardList = new List<GameProtocol.NChallengeData>();
        [ProtoMember(3, DataFormat = DataFormat.Default)]
        public List<GameProtocol.NChallengeData> ChallengeBoardList
        {
            get { return _ChallengeBoardList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
    
}
