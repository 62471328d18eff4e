/*
 * Response message for one challenge's details, plus a small nested message,
 * NChallengeRewardCount, which both this class and Res_TreatHunter embed. protobuf-net reads and
 * writes every property by its tag number. Required scalars therefore always appear on the wire,
 * while the repeated lists appear only when non-empty. Declaration order does not match tag order
 * here, and only the tags matter for compatibility with the other side.
 */
using System.Collections.Generic;
using ProtoBuf;
using GameProtocol;

namespace GameProtocol
{
	[ProtoContract()]
	public class Res_GetDetailChallenge : IExtensible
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
		/// <summary>
		/// Declared before tags 4 and 5 but carries tag 6. protobuf-net writes members in tag
		/// order, so moving this property in the source changes nothing on the wire, while
		/// renumbering it would break peers that still expect tag 6.
		/// </summary>
		private readonly List<NChallengeSupporter> _SupporterList = new List<NChallengeSupporter>();
		[ProtoMember(6, DataFormat = DataFormat.Default)]
		public List<NChallengeSupporter> SupporterList
		{
			get { return _SupporterList; }
		}
		
		/// <summary>
		/// TwosComplement longs are plain varints: a value of 300 takes 2 bytes, but any negative
		/// value takes the full 10 bytes.
		/// </summary>
		private long _HunterPoint;
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long HunterPoint
		{
			get { return _HunterPoint; }
			set { _HunterPoint = value; }
		}
		private long _MaxHunterPoint;
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long MaxHunterPoint
		{
			get { return _MaxHunterPoint; }
			set { _MaxHunterPoint = value; }
		}
		/// <summary>
		/// The four like lists (tags 7 to 10) are getter-only and preallocated. Merging data into
		/// an instance that already holds entries therefore appends to them rather than replacing
		/// them.
		/// </summary>
		private readonly List<NLikeMainCategoryData> _LikeRecipeCategoryList = new List<NLikeMainCategoryData>();
		[ProtoMember(7, DataFormat = DataFormat.Default)]
		public List<NLikeMainCategoryData> LikeRecipeCategoryList
		{
			get { return _LikeRecipeCategoryList; }
		}
		
		private readonly List<NLikeFoodCategoryData> _LikeRecipeFoodCategoryList = new List<NLikeFoodCategoryData>();
		[ProtoMember(8, DataFormat = DataFormat.Default)]
		public List<NLikeFoodCategoryData> LikeRecipeFoodCategoryList
		{
			get { return _LikeRecipeFoodCategoryList; }
		}
		
		private readonly List<NLikeRecipeData> _LikeRecipeList = new List<NLikeRecipeData>();
		[ProtoMember(9, DataFormat = DataFormat.Default)]
		public List<NLikeRecipeData> LikeRecipeList
		{
			get { return _LikeRecipeList; }
		}
		
		private readonly List<NLikeThemeData> _LikeThemeList = new List<NLikeThemeData>();
		[ProtoMember(10, DataFormat = DataFormat.Default)]
		public List<NLikeThemeData> LikeThemeList
		{
			get { return _LikeThemeList; }
		}
		
		/// <summary>
		/// Bools use the Default format, a one-byte varint of 0 or 1, and because they are required
		/// they are written even when false.
		/// </summary>
		private bool _IsHelped;
		[ProtoMember(11, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool IsHelped
		{
			get { return _IsHelped; }
			set { _IsHelped = value; }
		}
		private bool _AskHelp;
		[ProtoMember(12, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool AskHelp
		{
			get { return _AskHelp; }
			set { _AskHelp = value; }
		}
		/// <summary>
		/// Both tick fields travel as raw 64-bit varints. The message itself fixes no unit or epoch
		/// for them, so both sides must convert them the same way.
		/// </summary>
		private long _CompleteDateTicks;
		[ProtoMember(13, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long CompleteDateTicks
		{
			get { return _CompleteDateTicks; }
			set { _CompleteDateTicks = value; }
		}
		private long _ChallengeEndTimeTicks;
		[ProtoMember(14, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long ChallengeEndTimeTicks
		{
			get { return _ChallengeEndTimeTicks; }
			set { _ChallengeEndTimeTicks = value; }
		}
		private int _ChallengeTime;
		[ProtoMember(15, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ChallengeTime
		{
			get { return _ChallengeTime; }
			set { _ChallengeTime = value; }
		}
		/// <summary>
		/// The nested message is written length-prefixed under tag 16, and its own three fields are
		/// likewise required.
		/// </summary>
		private NChallengeRewardCount _RewardCount;
		[ProtoMember(16, IsRequired = true, DataFormat = DataFormat.Default)]
		public NChallengeRewardCount RewardCount
		{
			get { return _RewardCount; }
			set { _RewardCount = value; }
		}
		private int _LevelUpMaxLevel;
		[ProtoMember(17, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int LevelUpMaxLevel
		{
			get { return _LevelUpMaxLevel; }
			set { _LevelUpMaxLevel = value; }
		}
		private bool _IsBoardHelped;
		[ProtoMember(18, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool IsBoardHelped
		{
			get { return _IsBoardHelped; }
			set { _IsBoardHelped = value; }
		}
		private bool _IsRegisterBoard;
		[ProtoMember(19, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool IsRegisterBoard
		{
			get { return _IsRegisterBoard; }
			set { _IsRegisterBoard = value; }
		}
		/// <summary>
		/// A bare int whose values the contract does not define. Res_TreatHunter carries a field of
		/// the same name under tag 7.
		/// </summary>
		private int _ChallengeState;
		[ProtoMember(20, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ChallengeState
		{
			get { return _ChallengeState; }
			set { _ChallengeState = value; }
		}
		private bool _IsTimeType;
		[ProtoMember(21, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool IsTimeType
		{
			get { return _IsTimeType; }
			set { _IsTimeType = value; }
		}
		/// <summary>
		/// Holds any fields whose tags are not declared above and is created only when protobuf-net
		/// asks with createIfMissing true. This lets unknown data survive a read followed by a
		/// re-write.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Reward counter embedded under tag 16 in Res_GetDetailChallenge and tag 10 in
	/// Res_TreatHunter, so changing its tags affects both messages.
	/// </summary>
	[ProtoContract()]
	public class NChallengeRewardCount : IExtensible
	{
		private int _RewardCount;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int RewardCount
		{
			get { return _RewardCount; }
			set { _RewardCount = value; }
		}
		private bool _IsLastOrder;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool IsLastOrder
		{
			get { return _IsLastOrder; }
			set { _IsLastOrder = value; }
		}
		private bool _IsExp;
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool IsExp
		{
			get { return _IsExp; }
			set { _IsExp = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
