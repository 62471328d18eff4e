/*
 * Response carrying result, sequence, the two unique ids, a cook point, remaining hunter points,
 * the challenge state, a supporter list, a recipe cool time in ticks and a nested reward count.
 * Several fields share names with Res_GetDetailChallenge but use different tags: ChallengeState is
 * 7 here and 20 there, SupporterList is 8 and 6, and RewardCount is 10 and 16. Each class is
 * matched only by its own tags, so values cannot be carried between them by tag number.
 */
using System.Collections.Generic;
using ProtoBuf;
using GameProtocol;

namespace GameProtocol
{
	[ProtoContract()]
	public class Res_TreatHunter : IExtensible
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
		private ulong _ChallengeUniqueId;
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeUniqueId
		{
			get { return _ChallengeUniqueId; }
			set { _ChallengeUniqueId = value; }
		}
		private ulong _RecipeUniqueId;
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong RecipeUniqueId
		{
			get { return _RecipeUniqueId; }
			set { _RecipeUniqueId = value; }
		}
		private int _PlayerCookPoint;
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PlayerCookPoint
		{
			get { return _PlayerCookPoint; }
			set { _PlayerCookPoint = value; }
		}
		/// <summary>
		/// Encoded as a 64-bit varint, so a value up to 127 takes one byte and a negative value
		/// takes ten.
		/// </summary>
		private long _RemainedHunterPoint;
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long RemainedHunterPoint
		{
			get { return _RemainedHunterPoint; }
			set { _RemainedHunterPoint = value; }
		}
		private int _ChallengeState;
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ChallengeState
		{
			get { return _ChallengeState; }
			set { _ChallengeState = value; }
		}
		/// <summary>
		/// Getter-only list filled by protobuf-net during reading. An empty list writes nothing, so
		/// the reader cannot tell an empty list from an absent one.
		/// </summary>
		private readonly List<NChallengeSupporter> _SupporterList = new List<NChallengeSupporter>();
		[ProtoMember(8, DataFormat = DataFormat.Default)]
		public List<NChallengeSupporter> SupporterList
		{
			get { return _SupporterList; }
		}
		
		private long _RecipeCoolTimeTicks;
		[ProtoMember(9, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long RecipeCoolTimeTicks
		{
			get { return _RecipeCoolTimeTicks; }
			set { _RecipeCoolTimeTicks = value; }
		}
		/// <summary>
		/// Required nested message written length-prefixed under tag 10, reusing the
		/// NChallengeRewardCount type declared alongside Res_GetDetailChallenge.
		/// </summary>
		private NChallengeRewardCount _RewardCount;
		[ProtoMember(10, IsRequired = true, DataFormat = DataFormat.Default)]
		public NChallengeRewardCount RewardCount
		{
			get { return _RewardCount; }
			set { _RewardCount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
