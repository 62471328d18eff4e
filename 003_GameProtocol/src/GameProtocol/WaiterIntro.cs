/*
 * Declares protobuf-net message contracts for one request/response exchange per action. The
 * actions are: resetting or fetching a waiter-intro list, acquiring chefs, fetching dispose lists
 * for self or a social user, disposing one or many objects, moving an object and keeping an
 * object. Each class holds only data: private backing fields behind properties tagged with
 * ProtoMember numbers, plus an IExtensible slot for unknown fields. Most requests start with
 * UserId, AuthToken and ProtocolSeq at tags 1 to 3, and responses lead with Result at tag 1. Tag
 * numbers, not declaration order, define the wire layout, so changing a tag breaks peers built on
 * the old numbers.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	#region "Req_ResetWaiterIntroList"
	/// <summary>
	/// Request with five required scalar fields at tags 1 to 5; the ints go on the wire as varints,
	/// so each costs a one-byte key plus one to ten value bytes.
	/// </summary>
	[ProtoContract]
	public class Req_ResetWaiterIntroList : IExtensible
	{
		/// <summary>
		/// protobuf-net builds instances through a parameterless constructor when deserializing, so
		/// this one has to stay available even though it does nothing.
		/// </summary>
		public Req_ResetWaiterIntroList()
		{
		}

		private int _UserId;
		/// <summary>
		/// IsRequired makes the serializer write this field even when it holds 0. With
		/// TwosComplement encoding, UserId 300 becomes key 0x08 followed by 0xAC 0x02, and any
		/// negative value takes the full ten varint bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		/// <summary>
		/// DataFormat.Default on a string gives a length-delimited UTF-8 field: key byte, length
		/// varint, then the bytes.
		/// </summary>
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

		private int _GoodsType;
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int GoodsType
		{
			get { return _GoodsType; }
			set { _GoodsType = value; }
		}

		private int _Price;
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Price
		{
			get { return _Price; }
			set { _Price = value; }
		}

		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they are kept
		/// when the object is re-serialized. It stays null until GetExtensionObject is called with
		/// createIfMissing true.
		/// </summary>
		IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it does not show on the class's public surface.
		/// The Extensible helper lazily creates the store through the ref field when asked to.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

	#region "Res_ResetWaiterIntroList"
	/// <summary>
	/// Response whose CharacterList (tag 4) is declared before TotalGoods (tag 3). protobuf-net
	/// writes members in tag order, so on the wire Result, ProtocolSeq, TotalGoods and
	/// CharacterList appear as 1, 2, 3 and 4.
	/// </summary>
	[ProtoContract]
	public class Res_ResetWaiterIntroList : IExtensible
	{
		public Res_ResetWaiterIntroList()
		{
		}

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
		/// The list is created once and exposed without a setter, so the deserializer adds decoded
		/// items into this instance and senders fill it with Add. Deserializing into an
		/// already-used instance appends to what is there.
		/// </summary>
		private readonly List<NWaiterIntro> _CharacterList = new List<NWaiterIntro>();
		/// <summary>
		/// Repeated field with no IsRequired: each NWaiterIntro is written as its own
		/// length-delimited entry under tag 4. An empty list writes nothing, and the reader then
		/// keeps its freshly constructed empty list rather than null.
		/// </summary>
		[ProtoMember(4, DataFormat = DataFormat.Default)]
		public List<NWaiterIntro> CharacterList
		{
			get { return _CharacterList; }
		}

		private NTotalGoods _TotalGoods;
		/// <summary>
		/// Required embedded message; its contents are defined by NTotalGoods, and it is written
		/// length-delimited under tag 3.
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
		public NTotalGoods TotalGoods
		{
			get { return _TotalGoods; }
			set { _TotalGoods = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

	#region "Req_GetWaiterIntroList"
	/// <summary>
	/// Request carrying only the three header fields at tags 1 to 3, with no parameters beyond
	/// identity and sequence.
	/// </summary>
	[ProtoContract]
	public class Req_GetWaiterIntroList : IExtensible
	{
		public Req_GetWaiterIntroList()
		{
		}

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

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

	#region "Res_GetWaiterIntroList"
	/// <summary>
	/// Same layout as the reset response except that tag 3 holds a long instead of an embedded
	/// message; the list sits at tag 4.
	/// </summary>
	[ProtoContract]
	public class Res_GetWaiterIntroList : IExtensible
	{
		public Res_GetWaiterIntroList()
		{
		}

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

		private readonly List<NWaiterIntro> _CharacterList = new List<NWaiterIntro>();
		[ProtoMember(4, DataFormat = DataFormat.Default)]
		public List<NWaiterIntro> CharacterList
		{
			get { return _CharacterList; }
		}

		private long _EndTimeTicks;
		/// <summary>
		/// A long with TwosComplement is a plain varint: non-negative values up to 2^63-1 take at
		/// most nine bytes after the key, and negative values take ten.
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long EndTimeTicks
		{
			get { return _EndTimeTicks; }
			set { _EndTimeTicks = value; }
		}
		
		/// <summary>
		/// Unknown-field store, as in the other contracts here.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

	#region "Req_AcquireChef"

	/// <summary>
	/// Header-only request: UserId, AuthToken and ProtocolSeq at tags 1 to 3.
	/// </summary>
	[ProtoContract]
	public class Req_AcquireChef : IExtensible
	{
		public Req_AcquireChef()
		{
		}
		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId        // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken  // 인증토근
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq   // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "Res_AcquireChef"

	/// <summary>
	/// Response with Result and ProtocolSeq at tags 1 and 2 and a repeated NAcquireChef list at tag
	/// 3.
	/// </summary>
	[ProtoContract]
	public class Res_AcquireChef : IExtensible
	{
		public Res_AcquireChef()
		{
		}
		private int _Result;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result  // 요청 처리 결과
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq  // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		/// <summary>
		/// Getter-only list filled in place by the deserializer, the same pattern used for every
		/// repeated field here.
		/// </summary>
		private readonly List<NAcquireChef> _ChefList = new List<NAcquireChef>();

		[ProtoMember(3, DataFormat = DataFormat.Default)]
		public List<NAcquireChef> ChefList
		{
			get { return _ChefList; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "REQ_GETDISPOSELIST"

	/// <summary>
	/// Header fields plus a required Location int at tag 4.
	/// </summary>
	[ProtoContract]
	public class REQ_GETDISPOSELIST : IExtensible
	{
		public REQ_GETDISPOSELIST()
		{

		}
		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken // 인증 토큰
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		private int _Location;

		/// <summary>
		/// 이전 화면으로 돌아가기 위한 키값
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Location
		{
			get { return _Location; }
			set { _Location = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	#endregion

	#region "RES_GETDISPOSELIST"

	/// <summary>
	/// ProtocolSeq sits at tag 3 here, after the list at tag 2, unlike most other responses where
	/// it is tag 2. Tags are numbered per class, so a reader must use this class's numbering.
	/// </summary>
	[ProtoContract]
	public class RES_GETDISPOSELIST : IExtensible
	{
		public RES_GETDISPOSELIST()
		{

		}

		private int _Result;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result // 요청 처리 결과
		{
			get { return _Result; }
			set { _Result = value; }
		}

		/// <summary>
		/// Repeated NCOBJECT entries, each length-delimited under tag 2.
		/// </summary>
		private readonly List<NCOBJECT> _CobjectList = new List<NCOBJECT>();

		[ProtoMember(2, DataFormat = DataFormat.Default)]
		public List<NCOBJECT> CobjectList // 게스트가 가져온 목록
		{
			get { return _CobjectList; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "Req_GetSocialUserDisposeList"

	/// <summary>
	/// Adds SocialUserId at tag 4 and Location at tag 5 to the usual header, and all five fields
	/// are required.
	/// </summary>
	[ProtoContract]
	public class Req_GetSocialUserDisposeList : IExtensible
	{
		public Req_GetSocialUserDisposeList()
		{

		}

		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken // 인증토든
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		private int _SocialUserId;

		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int SocialUserId // 소셜유저 아이디
		{
			get { return _SocialUserId; }
			set { _SocialUserId = value; }
		}

		private int _Location;

		/// <summary>
		/// 이전 화면으로 돌아가기 위한 키값
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Location
		{
			get { return _Location; }
			set { _Location = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "Res_GetSocialUserDisposeList"

	[ProtoContract]
	public class Res_GetSocialUserDisposeList : IExtensible
	{
		public Res_GetSocialUserDisposeList()
		{

		}

		private int _Result;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result    // 요청 처리 결과
		{
			get { return _Result; }
			set { _Result = value; }
		}

		/// <summary>
		/// Same encoding as the list in RES_GETDISPOSELIST; the two response classes share a layout
		/// and differ only in name.
		/// </summary>
		private readonly List<NCOBJECT> _CobjectList = new List<NCOBJECT>();

		[ProtoMember(2, DataFormat = DataFormat.Default)]
		public List<NCOBJECT> CobjectList // 소셜유저가 개발한 목록
		{
			get { return _CobjectList; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	#endregion

	#region "REQ_DISPOSECOBJECT"

	/// <summary>
	/// Request for a single object: position and direction as varint ints at tags 4 to 6, and two
	/// ulong ids as fixed-width fields at tags 7 and 8.
	/// </summary>
	[ProtoContract]
	public class REQ_DISPOSECOBJECT : IExtensible
	{
		public REQ_DISPOSECOBJECT()
		{

		}

		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken // 인증 토큰
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		/// <summary>
		/// Coordinates are signed ints under TwosComplement, so a negative PosX or PosY costs ten
		/// bytes on the wire.
		/// </summary>
		private int _PosX;

		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PosX // 설치 x 좌표
		{
			get { return _PosX; }
			set { _PosX = value; }
		}

		private int _PosY;

		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PosY // 설치 y 좌표
		{
			get { return _PosY; }
			set { _PosY = value; }
		}

		private int _CobjectDirection;

		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int CobjectDirection // 설치 방향
		{
			get { return _CobjectDirection; }
			set { _CobjectDirection = value; }
		}

		private ulong _NewCobjectUniqueId;

		/// <summary>
		/// FixedSize on a ulong selects the fixed64 wire type: key 0x39 (tag 7, wire type 1)
		/// followed by exactly eight little-endian bytes, whatever the value. Even an id of 1 costs
		/// nine bytes in total.
		/// </summary>
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong NewCobjectUniqueId // 고유아이디
		{
			get { return _NewCobjectUniqueId; }
			set { _NewCobjectUniqueId = value; }
		}

		private ulong _ExistingCobjectUniqueId;

		/// <summary>
		/// Key byte 0x41 (tag 8, wire type 1), followed by eight bytes, written even when the value
		/// is 0 because it is required.
		/// </summary>
		[ProtoMember(8, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ExistingCobjectUniqueId // 고유아이디
		{
			get { return _ExistingCobjectUniqueId; }
			set { _ExistingCobjectUniqueId = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "RES_DISPOSECOBJECT"

	/// <summary>
	/// Response returning two ulong ids at tags 3 and 4, fixed64 like the request's ids, after
	/// Result and ProtocolSeq.
	/// </summary>
	[ProtoContract]
	public class RES_DISPOSECOBJECT : IExtensible
	{
		public RES_DISPOSECOBJECT()
		{

		}

		private int _Result;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result // 요청 처리 결과
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		private ulong _NewCobjectUniqueId;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong NewCobjectUniqueId // 개발한 인테리어 추가고유 아이디
		{
			get { return _NewCobjectUniqueId; }
			set { _NewCobjectUniqueId = value; }
		}

		private ulong _ExistingCobjectUniqueId;

		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ExistingCobjectUniqueId // 개발된 인테리어 고유 아이디
		{
			get { return _ExistingCobjectUniqueId; }
			set { _ExistingCobjectUniqueId = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "REQ_MULTIDISPOSECOBJECT"

	/// <summary>
	/// Batch request: a repeated location list, two repeated ulong lists, and two required ints
	/// after the header.
	/// </summary>
	[ProtoContract]
	public class REQ_MULTIDISPOSECOBJECT : IExtensible
	{
		public REQ_MULTIDISPOSECOBJECT()
		{

		}



		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId       // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken // 인증토큰
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq  // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		private readonly List<NCobjectLocation> _CobjectList = new List<NCobjectLocation>();

		/// <summary>
		/// Each NCobjectLocation is written as a separate length-delimited entry under tag 4.
		/// </summary>
		[ProtoMember(4, DataFormat = DataFormat.Default)]
		public List<NCobjectLocation> CobjectList  // 게스트가 가져온 목록
		{
			get { return _CobjectList; } 
		}

		private readonly List<ulong> _FoodUniqueIdList = new List<ulong>();

		/// <summary>
		/// 외부 유저 -> 홈 때 사용.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.FixedSize)]
		public List<ulong> FoodUniqueIdList
		{
			get { return _FoodUniqueIdList; }
		}
		
		private int _ValidChairCount;

		/// <summary>
		/// 외부 유저 -> 홈 때 사용.
		/// </summary>
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ValidChairCount
		{
			get { return _ValidChairCount; }
			set { _ValidChairCount = value; }
		}

		private int _Location;

		/// <summary>
		/// 이전 화면으로 돌아가기 위한 키값
		/// </summary>
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Location
		{
			get { return _Location; }
			set { _Location = value; }
		}

		private readonly List<ulong> _FoodUniqueIdTrueList = new List<ulong>();

		/// <summary>
		/// 유저 -> 요리 때 사용.
		/// 재료 UniqueId와 식사하기 앉을 위치의 UniqueId를 줘서
		/// 테이블에 재료를 바로 위치시키고 자신의 인벤토리에서 제거.
		/// </summary>
		[ProtoMember(8, DataFormat = DataFormat.FixedSize)]
		public List<ulong> FoodUniqueIdTrueList
		{
			get { return _FoodUniqueIdTrueList; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	#endregion

	#region "RES_MULTIDISPOSECOBJECT"

	/// <summary>
	/// Response with one repeated ulong field and four repeated message lists at tags 3 to 7; all
	/// five are getter-only lists that the deserializer fills in place.
	/// </summary>
	[ProtoContract]
	public class RES_MULTIDISPOSECOBJECT : IExtensible
	{
		public RES_MULTIDISPOSECOBJECT()
		{

		}



		private int _Result;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result       // 요청 처리 결과
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq  // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		private readonly List<ulong> _CobjectUniqueIdList = new List<ulong>();

		/// <summary>
		/// Unpacked repeated fixed64: nine bytes per id under tag 3.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public List<ulong> CobjectUniqueIdList       // 개발한 인테리어 추가고유 아이디 목록 
		{
			get { return _CobjectUniqueIdList; }
		}

		private readonly List<NCobjectOption> _m_pCobjectOption = new List<NCobjectOption>();

		[ProtoMember(4, DataFormat = DataFormat.Default)]
		public List<NCobjectOption> m_pCobjectOption  // 설치된 인테리어 추가요소 목록 
		{
			get { return _m_pCobjectOption; }
		}

		private readonly List<NCobjectOptionRecipeCategory> _m_pCobjectRecipeCategory = new List<NCobjectOptionRecipeCategory>();

		[ProtoMember(5, DataFormat = DataFormat.Default)]
		public List<NCobjectOptionRecipeCategory> m_pCobjectRecipeCategory  // 설치된 식탁 추가요소 목록 
		{
			get { return _m_pCobjectRecipeCategory; }
		}

		private readonly List<NCobjectOptionRecipeFoodCategory> _m_pCobjectRecipeFoodCategory = new List<NCobjectOptionRecipeFoodCategory>();

		[ProtoMember(6, DataFormat = DataFormat.Default)]
		public List<NCobjectOptionRecipeFoodCategory> m_pCobjectRecipeFoodCategory      // 설치된 식탁에서 식사하는 고객 추가요소 목록 
		{
			get { return _m_pCobjectRecipeFoodCategory; }
		}

		private readonly List<NCobjectOptionCobjectTheme> _m_pCobjectThemeOption = new List<NCobjectOptionCobjectTheme>();

		[ProtoMember(7, DataFormat = DataFormat.Default)]
		public List<NCobjectOptionCobjectTheme> m_pCobjectThemeOption  // 설치된 인테리어 스킨(테마) 목록 
		{
			get { return _m_pCobjectThemeOption; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	#endregion

	#region "REQ_MOVECOBJECT"

	/// <summary>
	/// Here ProtocolSeq is the last field at tag 7 and the object id is at tag 3, so this request
	/// does not share the header numbering the other requests use.
	/// </summary>
	[ProtoContract]
	public class REQ_MOVECOBJECT : IExtensible
	{
		public REQ_MOVECOBJECT()
		{

		}

		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken // 인증 토큰
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}

		private ulong _CobjectUniqueId;

		/// <summary>
		/// fixed64 under tag 3: key 0x19 followed by eight bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong CobjectUniqueId // 인테리어 아이템 아이디
		{
			get { return _CobjectUniqueId; }
			set { _CobjectUniqueId = value; }
		}

		private int _PosX;

		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PosX // 설치 x 좌표
		{
			get { return _PosX; }
			set { _PosX = value; }
		}

		private int _PosY;

		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PosY // 설치 y 좌표
		{
			get { return _PosY; }
			set { _PosY = value; }
		}

		private int _CobjectDirection;

		/// <summary>
		/// Direction is a plain int varint; its allowed values are not constrained by this
		/// contract.
		/// </summary>
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int CobjectDirection // 설치 방향
		{
			get { return _CobjectDirection; }
			set { _CobjectDirection = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "RES_MOVECOBJECT"

	/// <summary>
	/// Result at tag 1, the object id as fixed64 at tag 2, and ProtocolSeq at tag 3.
	/// </summary>
	[ProtoContract]
	public class RES_MOVECOBJECT : IExtensible
	{
		public RES_MOVECOBJECT()
		{

		}


		private int _Result;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result // 요청 처리 결과
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private ulong _CobjectUniqueId;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong CobjectUniqueId // 이동된 인테리어 고유 아이디
		{
			get { return _CobjectUniqueId; }
			set { _CobjectUniqueId = value; }
		}

		private int _ProtocolSeq;

		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region "REQ_KEEPCOBJECT"

	/// <summary>
	/// UserId and AuthToken at tags 1 and 2, the fixed64 object id at tag 3, and ProtocolSeq moved
	/// to tag 4.
	/// </summary>
	[ProtoContract]
	public class REQ_KEEPCOBJECT : IExtensible
	{
		public REQ_KEEPCOBJECT()
		{

		}

		private int _UserId;

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId // 유저 아이디
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;

		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken // 인증 토큰
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}

		private ulong _CobjectUniqueId;

		/// <summary>
		/// Required fixed64 with key 0x19, always nine bytes on the wire including the key.
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong CobjectUniqueId // 놓여진 인테리어 고유 아이디
		{
			get { return _CobjectUniqueId; }
			set { _CobjectUniqueId = value; }
		}


		private int _ProtocolSeq;

		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq // 프로토콜 시퀀스
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}

		/// <summary>
		/// Unknown-field store; tags a peer sends beyond 1 to 4 are kept here.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

}
