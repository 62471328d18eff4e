/*
 * Declares protobuf-net message contracts for a client–server game protocol, as request and
 * response pairs. Every request class here carries UserId, AuthToken and ProtocolSeq at tags 1–3,
 * and some add call-specific fields after them. Every response carries Result at tag 1, and all
 * but the last also carry ProtocolSeq at tag 2, followed by payload fields. The classes only hold
 * values: protobuf-net reads and writes them by tag number, so each ProtoMember number, not the
 * property name, is the wire identity. Each class implements IExtensible so that fields it does
 * not declare survive a read followed by a write.
 */
using ProtoBuf;

namespace GameProtocol
{
	/// <summary>
	/// Request made up of only the three common fields, so its whole payload is a user id, a token
	/// and a sequence number.
	/// </summary>
	[ProtoContract]
	public class Req_GetChargeTime : IExtensible
	{
		private int _UserId;
		/// <summary>
		/// Tag 1 with TwosComplement is a plain varint. UserId = 5 encodes as key byte 0x08 ((1
		/// &lt;&lt; 3) | 0) then 0x05. A negative id such as -1 is sign-extended to 64 bits and
		/// takes ten bytes. IsRequired makes protobuf-net write the field even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		/// <summary>
		/// DataFormat.Default on a string is length-delimited UTF-8. "ab" encodes as key 0x12 ((2
		/// &lt;&lt; 3) | 2), length 0x02, then 0x61 0x62.
		/// </summary>
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		/// <summary>
		/// Requests put ProtocolSeq at tag 3 and responses put it at tag 2. Tags are scoped to each
		/// message, so the different numbers do not conflict.
		/// </summary>
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		/// <summary>
		/// Holds the raw bytes of any tags this class does not declare. protobuf-net fills it on
		/// read and writes it back out on write, so unknown fields round-trip.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible hook. Extensible.GetExtensionObject creates the backing store
		/// through the ref argument only when createIfMissing is true; otherwise it returns
		/// whatever is already stored.
		/// </summary>
		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response paired by name with Req_GetChargeTime: status first, then two int counters and two
	/// long values at tags 3–6.
	/// </summary>
	[ProtoContract]
	public class Res_GetChargeTime : IExtensible
	{
		private int _Result;
		/// <summary>
		/// Because Result is required, a status of 0 is still sent, as 0x08 0x00, rather than being
		/// dropped as a default.
		/// </summary>
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private int _Vital;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Vital
		{
			get { return this._Vital; }
			set { this._Vital = value; }
		}
		private int _CookPoint;
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int CookPoint
		{
			get { return this._CookPoint; }
			set { this._CookPoint = value; }
		}
		private long _VitalRemainedTicks;
		/// <summary>
		/// A long with TwosComplement is an int64 varint, so 100 takes one byte after the 0x28 key
		/// and larger values grow by one byte per seven bits.
		/// </summary>
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public long VitalRemainedTicks
		{
			get { return this._VitalRemainedTicks; }
			set { this._VitalRemainedTicks = value; }
		}
		private long _CookPointRemainedTicks;
		[ProtoMember(6, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public long CookPointRemainedTicks
		{
			get { return this._CookPointRemainedTicks; }
			set { this._CookPointRemainedTicks = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Same tags and types as Req_GetChargeTime. A payload of one decodes cleanly as the other, so
	/// the message kind must be known from outside the bytes.
	/// </summary>
	[ProtoContract]
	public class Req_AcquireGachaPoint : IExtensible
	{
		private int _UserId;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response with one int payload at tag 3. The property name differs from the class name only
	/// by the Res_ prefix, which C# allows.
	/// </summary>
	[ProtoContract]
	public class Res_AcquireGachaPoint : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private int _AcquireGachaPoint;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int AcquireGachaPoint
		{
			get { return this._AcquireGachaPoint; }
			set { this._AcquireGachaPoint = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Extends the three common request fields with four call-specific ones at tags 4–7. The new
	/// tags continue the numbering, so readers that know only tags 1–3 keep those values and place
	/// the rest in the extension store.
	/// </summary>
	[ProtoContract]
	public class Req_ChargeVitalByMealTicket : IExtensible
	{
		private int _UserId;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private bool _IsTicket;
		/// <summary>
		/// A bool under Default is a varint 0 or 1. Being required, false is still sent, as key
		/// 0x20 ((4 &lt;&lt; 3) | 0) then 0x00.
		/// </summary>
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.Default)]
		public bool IsTicket
		{
			get { return this._IsTicket; }
			set { this._IsTicket = value; }
		}
		private int _GoodsType;
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int GoodsType
		{
			get { return this._GoodsType; }
			set { this._GoodsType = value; }
		}
		/// <summary>
		/// Price is signed. A negative value is legal on the wire and costs ten bytes, as with any
		/// negative TwosComplement int.
		/// </summary>
		private int _Price;
		[ProtoMember(6, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Price
		{
			get { return this._Price; }
			set { this._Price = value; }
		}
		private int _Location;
		[ProtoMember(7, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Location
		{
			get { return this._Location; }
			set { this._Location = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response with two int counters, a long and a nested NTotalGoods object after the status
	/// pair.
	/// </summary>
	[ProtoContract]
	public class Res_ChargeVitalByMealTicket : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private int _RemainedItemCount;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int RemainedItemCount
		{
			get { return this._RemainedItemCount; }
			set { this._RemainedItemCount = value; }
		}
		private int _AddFeverPoint;
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int AddFeverPoint
		{
			get { return this._AddFeverPoint; }
			set { this._AddFeverPoint = value; }
		}
		/// <summary>
		/// Signed 64-bit value at tag 5. The encoding puts no range limit on it beyond that of
		/// long.
		/// </summary>
		private long _ChefGiveFoodTicks;
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public long ChefGiveFoodTicks
		{
			get { return this._ChefGiveFoodTicks; }
			set { this._ChefGiveFoodTicks = value; }
		}
		/// <summary>
		/// A reference-typed member written under tag 6 as a nested value. Its contents follow
		/// whatever contract NTotalGoods declares.
		/// </summary>
		private NTotalGoods _TotalGoods;
		[ProtoMember(6, IsRequired=true, DataFormat=DataFormat.Default)]
		public NTotalGoods TotalGoods
		{
			get { return this._TotalGoods; }
			set { this._TotalGoods = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Request with only the common fields, so its wire shape matches Req_GetChargeTime.
	/// </summary>
	[ProtoContract]
	public class Req_ChargeCookPointByDrink : IExtensible
	{
		private int _UserId;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response with one payload int at tag 3 after the status pair.
	/// </summary>
	[ProtoContract]
	public class Res_ChargeCookPointByDrink : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private int _RemainedItemCount;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int RemainedItemCount
		{
			get { return this._RemainedItemCount; }
			set { this._RemainedItemCount = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Another request with only the common fields. Which handler applies must come from context,
	/// not from the bytes.
	/// </summary>
	[ProtoContract]
	public class Req_ChargeCookPointAndVitalByBathTicket : IExtensible
	{
		private int _UserId;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response that reuses the RemainedItemCount and AddFeverPoint tags 3 and 4 from
	/// Res_ChargeVitalByMealTicket, without the tick and goods fields.
	/// </summary>
	[ProtoContract]
	public class Res_ChargeCookPointAndVitalByBathTicket : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private int _RemainedItemCount;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int RemainedItemCount
		{
			get { return this._RemainedItemCount; }
			set { this._RemainedItemCount = value; }
		}
		private int _AddFeverPoint;
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int AddFeverPoint
		{
			get { return this._AddFeverPoint; }
			set { this._AddFeverPoint = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Request with only the common fields.
	/// </summary>
	[ProtoContract]
	public class Req_GetLoginBonusList : IExtensible
	{
		private int _UserId;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Largest response here. It holds three NRewardLoginBonusItem objects at tags 3, 4 and 7, each
	/// followed in numbering by an int count and a uint id (tags 5/6 and 8/9).
	/// </summary>
	[ProtoContract]
	public class Res_GetLoginBonusList : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		/// <summary>
		/// Nested object at tag 3. RewardTotalItem at tag 4 and RewardReturnItem at tag 7 share the
		/// same type, so only the tag tells them apart on the wire.
		/// </summary>
		private NRewardLoginBonusItem _RewardDayItem;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.Default)]
		public NRewardLoginBonusItem RewardDayItem
		{
			get { return this._RewardDayItem; }
			set { this._RewardDayItem = value; }
		}
		private NRewardLoginBonusItem _RewardTotalItem;
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.Default)]
		public NRewardLoginBonusItem RewardTotalItem
		{
			get { return this._RewardTotalItem; }
			set { this._RewardTotalItem = value; }
		}
		private int _EventLoginCount;
		[ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int EventLoginCount
		{
			get { return this._EventLoginCount; }
			set { this._EventLoginCount = value; }
		}
		private uint _LoginBonusEventXmlId;
		/// <summary>
		/// FixedSize on a uint writes fixed32: key 0x35 ((6 &lt;&lt; 3) | 5) then four
		/// little-endian bytes. A value of 1 costs five bytes in all, where a varint would cost
		/// two. Values of 2^28 or more would need five varint bytes, so fixed32 is smaller there.
		/// </summary>
		[ProtoMember(6, IsRequired=true, DataFormat=DataFormat.FixedSize)]
		public uint LoginBonusEventXmlId
		{
			get { return this._LoginBonusEventXmlId; }
			set { this._LoginBonusEventXmlId = value; }
		}
		private NRewardLoginBonusItem _RewardReturnItem;
		[ProtoMember(7, IsRequired=true, DataFormat=DataFormat.Default)]
		public NRewardLoginBonusItem RewardReturnItem
		{
			get { return this._RewardReturnItem; }
			set { this._RewardReturnItem = value; }
		}
		private int _ReturnLoginCount;
		[ProtoMember(8, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ReturnLoginCount
		{
			get { return this._ReturnLoginCount; }
			set { this._ReturnLoginCount = value; }
		}
		/// <summary>
		/// Also fixed32, here under key 0x4D ((9 &lt;&lt; 3) | 5). Changing either id field to
		/// TwosComplement would alter the wire type and break peers that still expect four fixed
		/// bytes.
		/// </summary>
		private uint _ReturnLoginBonusXmlId;
		[ProtoMember(9, IsRequired=true, DataFormat=DataFormat.FixedSize)]
		public uint ReturnLoginBonusXmlId
		{
			get { return this._ReturnLoginBonusXmlId; }
			set { this._ReturnLoginBonusXmlId = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Request that adds a single int at tag 4 to the common fields.
	/// </summary>
	[ProtoContract]
	public class Req_UpdateGameOption : IExtensible
	{
		private int _UserId;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int UserId
		{
			get { return this._UserId; }
			set { this._UserId = value; }
		}
		private string _AuthToken;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
		public string AuthToken
		{
			get { return this._AuthToken; }
			set { this._AuthToken = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		/// <summary>
		/// A plain signed int on the wire. Any meaning of its individual values lies outside these
		/// contracts.
		/// </summary>
		private int _GameOption;
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int GameOption
		{
			get { return this._GameOption; }
			set { this._GameOption = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response holding only the status pair and no payload.
	/// </summary>
	[ProtoContract]
	public class Res_UpdateGameOption : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Response with only Result and ProtocolSeq. It has the same wire shape as
	/// Res_UpdateGameOption and Res_ChangePassword.
	/// </summary>
	[ProtoContract]
	public class Res_TransferPhone : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// Status-pair-only response. Its bytes are interchangeable with Res_TransferPhone.
	/// </summary>
	[ProtoContract]
	public class Res_ChangePassword : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return this._ProtocolSeq; }
			set { this._ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}

	/// <summary>
	/// The only response here without ProtocolSeq: its whole payload is the Result varint at tag 1.
	/// </summary>
	[ProtoContract]
	public class Res_NoLoginTransferPhone : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}
		/// <summary>
		/// Even this single-field contract keeps an extension store. A ProtocolSeq sent at tag 2 by
		/// a peer would be held here instead of being discarded.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject ( bool createIfMissing)
		{ return Extensible.GetExtensionObject ( ref extensionObject, createIfMissing ); }
	}
}
