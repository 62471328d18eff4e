/*
 * Response message for protobuf-net that carries an integer result code, a sequence number and a
 * signed 64-bit value at tags 1 to 3.
 */
using ProtoBuf;

namespace GameProtocol
{
    [ProtoContract]

    public class Res_GetAbleBuyFishingTool : IExtensible
    {
        
        private int _Result;
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        
        private int _ProtocolSeq;
        /// <summary>
        /// In this response the sequence number is at tag 2, not at tag 3 as in the request
        /// messages.
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        
        private long _AbleBuyEndTicks;
        /// <summary>
        /// TwosComplement writes the long as a plain varint, so a negative value costs ten bytes.
        /// Because the field is required, a 0 is still written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public long AbleBuyEndTicks
        {
            get { return _AbleBuyEndTicks; }
            set { _AbleBuyEndTicks = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
    
}
