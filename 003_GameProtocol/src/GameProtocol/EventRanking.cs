/*
 * Defines protobuf-net message contracts for request and response pairs around a ranking event, a
 * delivery event, a challenge event and recipe bookmarks. Each class only holds data: callers fill
 * the properties, and the ProtoBuf serializer writes them to bytes by field number and reads them
 * back the same way. Every request carries UserId, AuthToken and ProtocolSeq, and every response
 * starts with Result and ProtocolSeq. Each class also implements IExtensible, so fields whose
 * numbers it does not declare are kept in a per-instance store and written out again on
 * reserialization instead of being dropped.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameProtocol
{
	[ProtoContract(Name=@"Req_GetRankingDetail")]
	public partial class Req_GetRankingDetail : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor is empty because every member here is a scalar or a string, so no
		/// collection has to exist before deserialization fills the properties.
		/// </summary>
		public Req_GetRankingDetail() {}
		
		/// <summary>
		/// Field number 1, not the property name or its place in the class, identifies this value
		/// on the wire, and changing it breaks compatibility with peers that use the old number.
		/// IsRequired makes the serializer write the value even when it is 0. TwosComplement writes
		/// it as a plain varint, so 300 costs two bytes and a negative id such as -1 costs ten.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId { get; set; }
  		
		/// <summary>
		/// DataFormat.Default on a string means a length-prefixed UTF-8 value, so its wire size
		/// grows with the token's length plus the tag and the length prefix.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken { get; set; }
  		
		/// <summary>
		/// ProtocolSeq is a varint int in every message of this file, but its field number differs
		/// between messages, so match numbers message by message rather than copying them from a
		/// neighbour.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// FixedSize writes the ulong as a fixed 64-bit value, always eight bytes after the tag. An
		/// id of 5 therefore costs eight bytes where a varint would take one, while ids near the
		/// top of the range cost eight instead of the ten a varint would need.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"RankingUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RankingUniqueId { get; set; }
  		
		/// <summary>
		/// Holds the fields read from the wire whose numbers this class does not declare. It stays
		/// null until the serializer asks for it with createIfMissing true, and it belongs to this
		/// instance alone.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The serializer calls this explicit IExtensible implementation.
		/// Extensible.GetExtensionObject creates the store in extensionObject on demand when
		/// createIfMissing is true and otherwise returns whatever is there, so a message from a
		/// peer that sends extra fields round-trips intact.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Res_GetRankingDetail")]
	public partial class Res_GetRankingDetail : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The three repeated properties have getters only. The lists created here are the ones
		/// that deserialization appends into and callers add to, and leaving one out would leave
		/// that property null with no setter to assign it.
		/// </summary>
		public Res_GetRankingDetail()
		{
			this.RankingDetailDataList = new List<TRankingDetailData>();
			this.DeliveryEventPartList = new List<DeliveryEventPart>();
			this.IsPointRewardList = new List<long>();
		}
		
		/// <summary>
		/// Result comes first in each response here as a varint int. Because of IsRequired, a value
		/// of 0 is still sent rather than left implied by its absence.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// HunterId is a uint with FixedSize, so it goes out as fixed32: four bytes after the tag
		/// whatever the value, unlike Specialty and SizeType below, which are varints.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"HunterId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint HunterId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"Specialty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Specialty { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, IsRequired = true, Name=@"SizeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SizeType { get; set; }
  		
		/// <summary>
		/// This repeated message field has no IsRequired, so an empty list writes nothing. Each
		/// element is written as its own field-6 entry holding a length-prefixed
		/// TRankingDetailData, and on reading the entries are appended in the order they arrive.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(6, Name=@"RankingDetailDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TRankingDetailData> RankingDetailDataList { get; }
  		
		/// <summary>
		/// This list is encoded the same way as field 6, but under number 7, which is the only
		/// thing that tells its entries apart from the ranking entries on the wire.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(7, Name=@"DeliveryEventPartList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DeliveryEventPart> DeliveryEventPartList { get; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(8, IsRequired = true, Name=@"MyRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MyRanking { get; set; }
  		
		/// <summary>
		/// MyPoint, TotalPoint and MaxPoint are long here, while Res_TreateChallengeEvent carries
		/// its TotalPoint as int. A value above 2,147,483,647 fits in these fields but not in that
		/// one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(9, IsRequired = true, Name=@"MyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long MyPoint { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(10, IsRequired = true, Name=@"MyTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MyTeam { get; set; }
  		
		/// <summary>
		/// Fields 11 through 17 are all uint with FixedSize and IsRequired, so this block has a
		/// constant size. Fields 11 to 15 each take a one-byte tag plus four bytes. Fields 16 and
		/// 17 each need a two-byte tag, because a tag from field 16 upward exceeds 127 as a varint.
		/// That gives 5×5 + 2×6 = 37 bytes every time.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(11, IsRequired = true, Name=@"AchieveRewardPointId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint AchieveRewardPointId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(12, IsRequired = true, Name=@"RewardRankId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint RewardRankId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(13, IsRequired = true, Name=@"TeamRewardRankId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TeamRewardRankId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(14, IsRequired = true, Name=@"TeamReward1RankId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TeamReward1RankId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(15, IsRequired = true, Name=@"TeamReward2RankId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TeamReward2RankId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(16, IsRequired = true, Name=@"TeamReward3RankId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TeamReward3RankId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(17, IsRequired = true, Name=@"MaterialId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint MaterialId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(18, IsRequired = true, Name=@"TotalPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long TotalPoint { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(19, IsRequired = true, Name=@"MaxPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long MaxPoint { get; set; }
  		
		/// <summary>
		/// A bool with Default format goes out as a varint 0 or 1, and IsRequired means a false
		/// value still costs its tag and one byte.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(20, IsRequired = true, Name=@"IsReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsReward { get; set; }
  		
		/// <summary>
		/// This list of longs has no IsPacked, so each element is written as its own tagged varint,
		/// and three values cost three tags plus their varints. Reading appends to the list the
		/// constructor created.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(21, Name=@"IsPointRewardList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> IsPointRewardList { get; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Req_DeliveryEvent")]
	public partial class Req_DeliveryEvent : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Like every class here, this one is partial. A member declared in another part reaches
		/// the wire only if it carries its own ProtoMember number that does not clash with 1
		/// through 6.
		/// </summary>
		public Req_DeliveryEvent() {}
		
		/// <summary>
		/// DebuggerBrowsable Never hides the property from debugger variable windows and has no
		/// effect on the wire format.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// FoodUniqueId is a fixed 64-bit value, and Res_DeliveryEvent declares a FoodUniqueId of
		/// the same type and format at field 3 rather than 4.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"FoodUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong FoodUniqueId { get; set; }
  		
		/// <summary>
		/// WaiterSkillId is a varint int while WaiterUniqueId below is a fixed 64-bit ulong, so the
		/// two ids are encoded differently despite their similar names.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, IsRequired = true, Name=@"WaiterSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WaiterSkillId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(6, IsRequired = true, Name=@"WaiterUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong WaiterUniqueId { get; set; }
  		
		/// <summary>
		/// This is a separate unknown-field store for this message type, handled exactly as in
		/// Req_GetRankingDetail.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Res_DeliveryEvent")]
	public partial class Res_DeliveryEvent : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No constructor is declared, so the compiler's default one is used. That is enough
		/// because this class has no list properties that need creating.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"FoodUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong FoodUniqueId { get; set; }
  		
		/// <summary>
		/// RecipeCookPoint, PlayerExp, PlayerLevel and ExpertExp are all varint ints, so each costs
		/// between one and five bytes when non-negative and ten when negative.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"RecipeCookPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RecipeCookPoint { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, IsRequired = true, Name=@"PlayerExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PlayerExp { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(6, IsRequired = true, Name=@"PlayerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PlayerLevel { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(7, IsRequired = true, Name=@"ExpertExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ExpertExp { get; set; }
  		
		/// <summary>
		/// Because of IsRequired, IsLevelUpExpert is always on the wire, even when false.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(8, IsRequired = true, Name=@"IsLevelUpExpert", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsLevelUpExpert { get; set; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Req_GetRankingReward")]
	public partial class Req_GetRankingReward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The empty constructor is enough because every field of this request is a scalar or a
		/// string.
		/// </summary>
		public Req_GetRankingReward() {}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// RankingUniqueId uses field 4 with a fixed 64-bit encoding here, the same as in
		/// Req_GetRankingDetail and Req_TreateChallengeEvent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"RankingUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RankingUniqueId { get; set; }
  		
		/// <summary>
		/// IsPointReward, RewardPointCountId and RewardPoint are all required, so all three go on
		/// the wire even when IsPointReward is false and the other two hold 0. The message shape
		/// does not change with the flag.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, IsRequired = true, Name=@"IsPointReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsPointReward { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(6, IsRequired = true, Name=@"RewardPointCountId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint RewardPointCountId { get; set; }
  		
		/// <summary>
		/// RewardPoint is a long varint, the same type as MyPoint in Res_GetRankingDetail, so point
		/// values read there fit here without narrowing.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(7, IsRequired = true, Name=@"RewardPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long RewardPoint { get; set; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Res_GetRankingReward")]
	public partial class Res_GetRankingReward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each of the nine getter-only lists is created here so that deserialization and callers
		/// have an instance to fill. Any list property added to this class needs its own line here,
		/// or it stays null.
		/// </summary>
		public Res_GetRankingReward()
		{
			this.NewGoodsList = new List<NTotalGoods>();
			this.NewItemList = new List<NItemInfo>();
			this.NewCobjectList = new List<NCobjectInfo>();
			this.NewRecipeList = new List<NRecipeInfo>();
			this.TotalGoodsList = new List<NTotalGoods>();
			this.NewMaterialList = new List<NMaterialInfo>();
			this.NewToolList = new List<NToolInfo>();
			this.NewChefList = new List<NChefInfo>();
			this.NewWaiterList = new List<NWaiterInfo>();
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// NewGoodsList and TotalGoodsList share the element type NTotalGoods. On the wire, they
		/// are told apart only by field numbers 3 and 11.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, Name=@"NewGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NTotalGoods> NewGoodsList { get; }
  		
		/// <summary>
		/// NewPlayerExp and TotalPlayerExp are fixed 64-bit ulongs, always eight bytes each, while
		/// TotalPlayerLevel is a varint int.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"NewPlayerExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong NewPlayerExp { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, Name=@"NewItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NItemInfo> NewItemList { get; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(6, Name=@"NewCobjectList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NCobjectInfo> NewCobjectList { get; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(7, Name=@"NewRecipeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NRecipeInfo> NewRecipeList { get; }
  		
		/// <summary>
		/// This long is sent as a plain varint. Larger values cost more bytes: a value needing 63
		/// bits takes nine, and any negative value takes ten.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(8, IsRequired = true, Name=@"PremiumEndTimeTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long PremiumEndTimeTicks { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(9, IsRequired = true, Name=@"TotalPlayerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalPlayerLevel { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(10, IsRequired = true, Name=@"TotalPlayerExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong TotalPlayerExp { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(11, Name=@"TotalGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NTotalGoods> TotalGoodsList { get; }
  		
		/// <summary>
		/// The material, tool, chef and waiter lists at fields 12 to 15 follow the same
		/// repeated-message encoding as NewItemList, each element in its own length-prefixed entry.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(12, Name=@"NewMaterialList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NMaterialInfo> NewMaterialList { get; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(13, Name=@"NewToolList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NToolInfo> NewToolList { get; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(14, Name=@"NewChefList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NChefInfo> NewChefList { get; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(15, Name=@"NewWaiterList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NWaiterInfo> NewWaiterList { get; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Req_TreateChallengeEvent")]
	public partial class Req_TreateChallengeEvent : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The empty constructor is enough because this request has only scalars and a string.
		/// </summary>
		public Req_TreateChallengeEvent() {}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"RankingUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RankingUniqueId { get; set; }
  		
		/// <summary>
		/// RecipeUniqueId is a fixed 64-bit value, the same format as the ids in CurrentRecipeList
		/// of the bookmark messages.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, IsRequired = true, Name=@"RecipeUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RecipeUniqueId { get; set; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Res_TreateChallengeEvent")]
	public partial class Res_TreateChallengeEvent : global::ProtoBuf.IExtensible
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// The response carries RankingUniqueId and RecipeUniqueId at fields 3 and 4, one lower
		/// than in the request, because the response has no UserId or AuthToken ahead of them.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"RankingUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RankingUniqueId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"RecipeUniqueId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RecipeUniqueId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, IsRequired = true, Name=@"PlayerCookPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PlayerCookPoint { get; set; }
  		
		/// <summary>
		/// Unlike the point fields of Res_GetRankingDetail, TotalPoint here is a 32-bit int, so it
		/// cannot hold values beyond the int range.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(6, IsRequired = true, Name=@"TotalPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalPoint { get; set; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Req_AddBookmarkRecipe")]
	public partial class Req_AddBookmarkRecipe : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// CurrentRecipeList has no setter, so this list must be created here for callers to fill
		/// it before serialization.
		/// </summary>
		public Req_AddBookmarkRecipe()
		{
			this.CurrentRecipeList = new List<ulong>();
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Slot { get; set; }
  		
		/// <summary>
		/// This repeated ulong uses FixedSize and has no IsPacked, so each id goes out as a
		/// one-byte tag plus eight bytes. A list of four ids costs 4×9 = 36 bytes, and an empty
		/// list writes nothing at all.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(5, Name=@"CurrentRecipeList", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public List<ulong> CurrentRecipeList { get; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Res_AddBookmarkRecipe")]
	public partial class Res_AddBookmarkRecipe : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor creates CurrentRecipeList for the same reason as in the request: the
		/// property has a getter only, and deserialization appends into this list.
		/// </summary>
		public Res_AddBookmarkRecipe()
		{
			this.CurrentRecipeList = new List<ulong>();
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Slot { get; set; }
  		
		/// <summary>
		/// The encoding matches the request's list, but the field number is 4 instead of 5, because
		/// Slot sits at field 3 in this response.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, Name=@"CurrentRecipeList", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public List<ulong> CurrentRecipeList { get; }
  		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[ProtoContract(Name=@"Req_GetBookmarkRecipeList")]
	public partial class Req_GetBookmarkRecipeList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No list is created here because this request has only scalar and string fields.
		/// </summary>
		public Req_GetBookmarkRecipeList() {}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(2, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken { get; set; }
  		
		/// <summary>
		/// In this request Slot takes field 3 and ProtocolSeq takes field 4, the reverse of the
		/// order in the other requests, so a peer must use these numbers for this message
		/// specifically.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(3, IsRequired = true, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Slot { get; set; }
  		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[ProtoMember(4, IsRequired = true, Name=@"ProtocolSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq { get; set; }
  		
		/// <summary>
		/// This message has its own unknown-field store, private to each instance like the others
		/// in this file.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


}
