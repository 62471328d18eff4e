/*
 * Response message for protobuf-net that carries a result code and a sequence number, then seven
 * required numeric fields at tags 3 to 9. The int fields are counts and the long fields are signed
 * 64-bit values. This class neither checks any of them nor relates one to another, so any range
 * rule between them belongs to the code that fills or reads the message.
 */
using ProtoBuf;

namespace GameProtocol
{
    [ProtoContract]

    public class Res_GetChallengeBoardInfo : IExtensible
    {
        
        private int _Result;
        /// <summary>
        /// Every field here is IsRequired, so all nine tags are written on each serialization, even
        /// when a value is 0.
        /// </summary>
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
        
        private int _RemainedRewardCount;
        /// <summary>
        /// RemainedRewardCount and MaxRewardCount are independent ints. Nothing in this class keeps
        /// the first at or below the second.
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int RemainedRewardCount
        {
            get { return _RemainedRewardCount; }
            set { _RemainedRewardCount = value; }
        }
        
        private int _MaxRewardCount;
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int MaxRewardCount
        {
            get { return _MaxRewardCount; }
            set { _MaxRewardCount = value; }
        }
        
        private long _RewardCountResetTicks;
        [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public long RewardCountResetTicks
        {
            get { return _RewardCountResetTicks; }
            set { _RewardCountResetTicks = value; }
        }
        
        private int _ChallengeJoinCount;
        [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ChallengeJoinCount
        {
            get { return _ChallengeJoinCount; }
            set { _ChallengeJoinCount = value; }
        }
        
        private long _JoinCountStartTicks;
        /// <summary>
        /// JoinCountStartTicks and JoinCountEndTicks are sent as separate varints, and no order
        /// between them is enforced here.
        /// </summary>
        [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public long JoinCountStartTicks
        {
            get { return _JoinCountStartTicks; }
            set { _JoinCountStartTicks = value; }
        }
        
        private long _JoinCountEndTicks;
        [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public long JoinCountEndTicks
        {
            get { return _JoinCountEndTicks; }
            set { _JoinCountEndTicks = value; }
        }
        
        private int _DailyJoinCount;
        /// <summary>
        /// Tag 9 is the last one used. A new field needs an unused tag number, because reusing 1 to
        /// 9 would change how existing peers read the message.
        /// </summary>
        [ProtoMember(9, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int DailyJoinCount
        {
            get { return _DailyJoinCount; }
            set { _DailyJoinCount = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
    
}
