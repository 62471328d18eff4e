/*
 * Defines the wire shape of a response. It carries a result code, a sequence value, a repeated
 * list of NChallengeData entries and a board reward count. protobuf-net reads and writes each of
 * these by the tag number on its property.
 */
using System.Collections.Generic;
using ProtoBuf;
using GameProtocol;

namespace GameProtocol
{
	[ProtoContract()]
	public class Res_GetCompleteChallengeList : IExtensible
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
		/// The list has no setter, so protobuf-net fills this preallocated instance when reading.
		/// An empty list writes nothing to the stream.
		/// </summary>
		private readonly List<NChallengeData> _ChallengeDataList = new List<NChallengeData>();
		[ProtoMember(3, DataFormat = DataFormat.Default)]
		public List<NChallengeData> ChallengeDataList
		{
			get { return _ChallengeDataList; }
		}
		
		private int _BoardRewardCount;
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int BoardRewardCount
		{
			get { return _BoardRewardCount; }
			set { _BoardRewardCount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
