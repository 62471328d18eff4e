/*
 * Defines the gacha, premium-time and item-count request and response messages that protobuf-net
 * reads and writes for the game protocol. Every Req_ type opens with UserId, AuthToken and
 * ProtocolSeq on tags 1 to 3, and every Res_ type opens with Result and ProtocolSeq on tags 1 and
 * 2; the remaining tags carry each message's own data. Scalars sit in private fields behind
 * get/set properties. Repeated members are read-only lists created with the object, which
 * protobuf-net fills in place. Each class implements IExtensible, so fields with tags it does not
 * declare are kept per instance and written back out on reserialization.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	/// <summary>
	/// Response with no request layout in this file: after the shared Result/ProtocolSeq pair it
	/// carries the flag IsMatch on tag 3 and ServerVer on tag 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class Res_GetGachaVersion : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through a parameterless constructor while deserializing,
		/// which is why every contract here declares one even though it does nothing.
		/// </summary>
		public Res_GetGachaVersion() {}
		
		private int _Result;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it holds its default, so a
		/// Result of 0 still appears on the wire instead of being omitted. TwosComplement encodes
		/// it as a plain varint: codes 0 to 127 take one byte, and any negative code takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		/// <summary>
		/// Tag numbers, not property names, identify fields on the wire. ProtocolSeq is tag 2 in
		/// every response and tag 3 in every request, so renumbering it breaks peers built from the
		/// old layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private bool _IsMatch;
		/// <summary>
		/// A bool in Default format goes out as a one-byte varint, 0 or 1. Because it is required,
		/// false is sent explicitly rather than left for the reader to assume.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsMatch
		{
			get { return _IsMatch; }
			set { _IsMatch = value; }
		}
		private int _ServerVer;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ServerVer
		{
			get { return _ServerVer; }
			set { _ServerVer = value; }
		}
		/// <summary>
		/// Keeps the raw bytes of any fields whose tags this class does not declare, so a message
		/// from a peer with extra fields survives a read-then-write round trip. It stays null until
		/// protobuf-net first asks for it.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the store on
		/// demand when createIfMissing is true and writes it back through the ref, so later calls
		/// reuse the same object.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Besides the three-field header shared by all requests here, this request adds DeviceVer on
	/// tag 4.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_GetGachaList : global::ProtoBuf.IExtensible
	{
		public Req_GetGachaList() {}
		
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		/// <summary>
		/// Strings are written as length-prefixed UTF-8 bytes. _AuthToken starts null until the
		/// caller assigns it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private int _DeviceVer;
		/// <summary>
		/// DeviceVer follows the header as a signed varint, so a value from 0 to 127 costs one byte
		/// and any negative value costs ten.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DeviceVer
		{
			get { return _DeviceVer; }
			set { _DeviceVer = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Its tag-3 list holds NGachaInfo entries, while Res_GetGacha2List uses the same tag for
	/// NGacha2Info. The bytes do not name the type, so the reader must already know which response
	/// it is decoding.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Res_GetGachaList : global::ProtoBuf.IExtensible
	{
		public Res_GetGachaList() {}

		private int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		/// <summary>
		/// The list is created once and never replaced. With no setter, protobuf-net adds each
		/// tag-3 element to this instance while reading and writes one length-prefixed NGachaInfo
		/// per entry. An empty list writes nothing, and the reader then sees an empty list, not
		/// null.
		/// </summary>
		private readonly List<NGachaInfo> _GachaList = new List<NGachaInfo>();
		/// <summary>
		/// Repeated fields carry no IsRequired flag, because zero entries is a valid message.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NGachaInfo> GachaList
		{
			get { return _GachaList; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Names one gacha by GachaId and also sends TickeId and a single NTotalGoods, on tags 4 to 6
	/// after the header.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_SetGachaOpen : global::ProtoBuf.IExtensible
	{
		public Req_SetGachaOpen() {}
		
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private uint _GachaId;
		/// <summary>
		/// FixedSize makes this a fixed32 field that always takes 4 bytes. For example, GachaId 5
		/// costs 4 bytes where a varint would cost 1, but any id of 268,435,456 (2^28) or more is
		/// cheaper than its five-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint GachaId
		{
			get { return _GachaId; }
			set { _GachaId = value; }
		}
		private uint _TickeId;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TickeId
		{
			get { return _TickeId; }
			set { _TickeId = value; }
		}
		private NTotalGoods _Goods;
		/// <summary>
		/// NTotalGoods is nested as a length-prefixed sub-message whose layout comes from its own
		/// contract. _Goods starts null until assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NTotalGoods Goods
		{
			get { return _Goods; }
			set { _Goods = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Beyond the header it returns GachaId on tag 3, typed lists on tags 4 to 7, 11 and 12, an
	/// NGachaInfo on tag 8, and the player level and experience on tags 9 and 10.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Res_SetGachaOpen : global::ProtoBuf.IExtensible
	{
		public Res_SetGachaOpen() {}
		
		private int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private uint _GachaId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint GachaId
		{
			get { return _GachaId; }
			set { _GachaId = value; }
		}
		/// <summary>
		/// Tags 4, 5 and 6 use the same element types here as in Res_SetGacha2Open, so code that
		/// handles those lists can be shared between the two responses.
		/// </summary>
		private readonly List<NItemInfo> _NewItemList = new List<NItemInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NItemInfo> NewItemList
		{
			get { return _NewItemList; }
		}

		private readonly List<NCobjectInfo> _NewCobjectList = new List<NCobjectInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NCobjectInfo> NewCobjectList
		{
			get { return _NewCobjectList; }
		}

		private readonly List<NRecipeInfo> _NewRecipeList = new List<NRecipeInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NRecipeInfo> NewRecipeList
		{
			get { return _NewRecipeList; }
		}

		/// <summary>
		/// The request sends one NTotalGoods, but the response carries a list of them under tag 7.
		/// </summary>
		private readonly List<NTotalGoods> _TotalGoods = new List<NTotalGoods>();
		[global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NTotalGoods> TotalGoods
		{
			get { return _TotalGoods; }
		}

		private NGachaInfo _GachaInfo;
		/// <summary>
		/// As a required nested message, GachaInfo on tag 8 is the point where this layout departs
		/// from Res_SetGacha2Open, which puts an int level on tag 8. The two responses therefore
		/// cannot be decoded with each other's class.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NGachaInfo GachaInfo
		{
			get { return _GachaInfo; }
			set { _GachaInfo = value; }
		}
		private int _TotalPlayerLevel;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalPlayerLevel
		{
			get { return _TotalPlayerLevel; }
			set { _TotalPlayerLevel = value; }
		}
		private ulong _TotalPlayerExp;
		/// <summary>
		/// TotalPlayerExp is an unsigned 64-bit fixed field that always takes 8 bytes. Its
		/// counterpart RefreshPlayerExp in Res_SetGacha2Open is a signed 32-bit varint, so code
		/// moving a value between them must convert.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong TotalPlayerExp
		{
			get { return _TotalPlayerExp; }
			set { _TotalPlayerExp = value; }
		}
		/// <summary>
		/// Tags 11 and 12 come after the scalar fields on tags 8 to 10. Protobuf readers accept
		/// fields in any order, so placing a member in the class does not constrain the wire.
		/// </summary>
		private readonly List<NMaterialInfo> _NewMaterialList = new List<NMaterialInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(11, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NMaterialInfo> NewMaterialList
		{
			get { return _NewMaterialList; }
		}

		private readonly List<NToolInfo> _NewToolList = new List<NToolInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(12, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NToolInfo> NewToolList
		{
			get { return _NewToolList; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only the common three-field header. Unlike Req_GetGachaList it sends no DeviceVer.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_GetGacha2List : global::ProtoBuf.IExtensible
	{
		public Req_GetGacha2List() {}	
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same shape as Res_GetGachaList, with NGacha2Info entries on tag 3 instead of NGachaInfo.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Res_GetGacha2List : global::ProtoBuf.IExtensible
	{
		public Res_GetGacha2List() {}

		private int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		/// <summary>
		/// Filled in place by protobuf-net, one NGacha2Info per repeated tag-3 field. Callers can
		/// add to the list but cannot replace it.
		/// </summary>
		private readonly List<NGacha2Info> _GachaList = new List<NGacha2Info>();
		[global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NGacha2Info> GachaList
		{
			get { return _GachaList; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same layout as Req_SetGachaOpen with the signed OneAbleType inserted on tag 5, which pushes
	/// TickeId to tag 6 and Goods to tag 7.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_SetGacha2OneOpen : global::ProtoBuf.IExtensible
	{
		public Req_SetGacha2OneOpen() {}
		
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private uint _GachaId;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint GachaId
		{
			get { return _GachaId; }
			set { _GachaId = value; }
		}
		private int _OneAbleType;
		/// <summary>
		/// OneAbleType is a signed varint: values 0 to 127 take one byte, negatives take ten.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int OneAbleType
		{
			get { return _OneAbleType; }
			set { _OneAbleType = value; }
		}
		private uint _TickeId;
		/// <summary>
		/// Tag 6 here, whereas in Req_SetGachaOpen TickeId is tag 5. Code that serializes these
		/// requests by hand must follow each class's own numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TickeId
		{
			get { return _TickeId; }
			set { _TickeId = value; }
		}
		private NTotalGoods _Goods;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NTotalGoods Goods
		{
			get { return _Goods; }
			set { _Goods = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Counterpart to Req_SetGacha2OneOpen with TenAbleType on tag 5 and no TickeId field, so Goods
	/// sits on tag 6 here rather than tag 7.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_SetGacha2TenOpen : global::ProtoBuf.IExtensible
	{
		public Req_SetGacha2TenOpen() {}
		
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private uint _GachaId;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint GachaId
		{
			get { return _GachaId; }
			set { _GachaId = value; }
		}
		private int _TenAbleType;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TenAbleType
		{
			get { return _TenAbleType; }
			set { _TenAbleType = value; }
		}
		private NTotalGoods _Goods;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NTotalGoods Goods
		{
			get { return _Goods; }
			set { _Goods = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Small nested message of two fixed32 values, UnitType on tag 1 and UnitId on tag 2. It is
	/// carried as tag 15 of Res_SetGacha2Open.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class TenGachaNReward : global::ProtoBuf.IExtensible
	{
		public TenGachaNReward() {}
		private uint _UnitType;
		/// <summary>
		/// Both members are FixedSize uints, so an encoded TenGachaNReward body is 10 bytes: two
		/// one-byte keys plus two four-byte values.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint UnitType
		{
			get { return _UnitType; }
			set { _UnitType = value; }
		}
		private uint _UnitId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint UnitId
		{
			get { return _UnitId; }
			set { _UnitId = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The largest response here. After the header and GachaId come item, cobject and recipe lists
	/// on tags 4 to 6, goods on 7, level and experience on 8 and 9, NGacha2Info entries on 10,
	/// material, tool, chef and waiter lists on 11 to 14, and tenNReward on 15.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Res_SetGacha2Open : global::ProtoBuf.IExtensible
	{
		public Res_SetGacha2Open() {}
		
		private int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private uint _GachaId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint GachaId
		{
			get { return _GachaId; }
			set { _GachaId = value; }
		}
		private readonly List<NItemInfo> _NewItemList = new List<NItemInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NItemInfo> NewItemList
		{
			get { return _NewItemList; }
		}
		private readonly List<NCobjectInfo> _NewCobjectList = new List<NCobjectInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NCobjectInfo> NewCobjectList
		{
			get { return _NewCobjectList; }
		}

		private readonly List<NRecipeInfo> _NewRecipeList = new List<NRecipeInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NRecipeInfo> NewRecipeList
		{
			get { return _NewRecipeList; }
		}

		/// <summary>
		/// RefreshGoodsList takes tag 7, the same tag and element type that Res_SetGachaOpen uses
		/// for TotalGoods.
		/// </summary>
		private readonly List<NTotalGoods> _RefreshGoodsList = new List<NTotalGoods>();
		[global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NTotalGoods> RefreshGoodsList
		{
			get { return _RefreshGoodsList; }
		}

		private int _RefreshPlayerLevel;
		/// <summary>
		/// The player level is on tag 8 here but on tag 9 in Res_SetGachaOpen, so the two layouts
		/// differ from tag 8 onward.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RefreshPlayerLevel
		{
			get { return _RefreshPlayerLevel; }
			set { _RefreshPlayerLevel = value; }
		}
		private int _RefreshPlayerExp;
		/// <summary>
		/// A signed 32-bit varint. Values above 2,147,483,647 cannot be represented, unlike the
		/// ulong TotalPlayerExp in Res_SetGachaOpen.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RefreshPlayerExp
		{
			get { return _RefreshPlayerExp; }
			set { _RefreshPlayerExp = value; }
		}
		/// <summary>
		/// Entries share the NGacha2Info type with Res_GetGacha2List.GachaList, so the same
		/// handling code can consume both.
		/// </summary>
		private readonly List<NGacha2Info> _RefreshGachaList = new List<NGacha2Info>();
		[global::ProtoBuf.ProtoMemberAttribute(10, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NGacha2Info> RefreshGachaList
		{
			get { return _RefreshGachaList; }
		}

		private readonly List<NMaterialInfo> _NewMaterialList = new List<NMaterialInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(11, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NMaterialInfo> NewMaterialList
		{
			get { return _NewMaterialList; }
		}

		private readonly List<NToolInfo> _NewToolList = new List<NToolInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(12, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NToolInfo> NewToolList
		{
			get { return _NewToolList; }
		}

		private readonly List<NChefInfo> _NewChefList = new List<NChefInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NChefInfo> NewChefList
		{
			get { return _NewChefList; }
		}
		/// <summary>
		/// Tags 13 and 14 exist only in this response; Res_SetGachaOpen stops its lists at tag 12.
		/// </summary>
		private readonly List<NWaiterInfo> _NewWaiterList = new List<NWaiterInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NWaiterInfo> NewWaiterList
		{
			get { return _NewWaiterList; }
		}			
		private TenGachaNReward _tenNReward;
		/// <summary>
		/// The lower-case property name has no effect on the wire, where only tag 15 matters.
		/// _tenNReward starts null until assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TenGachaNReward tenNReward
		{
			get { return _tenNReward; }
			set { _tenNReward = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only the common three-field header, with no fields of its own.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_GetPremiumRemainedTime : global::ProtoBuf.IExtensible
	{
		public Req_GetPremiumRemainedTime() {}
		
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Adds RemainedPremiumTimeTicks on tag 3 and LikePoint on tag 4 after the header.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Res_GetPremiumRemainedTime : global::ProtoBuf.IExtensible
	{
		public Res_GetPremiumRemainedTime() {}

		private int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private long _RemainedPremiumTimeTicks;
		/// <summary>
		/// A long in TwosComplement format is a 64-bit varint. A non-negative count takes up to
		/// nine bytes, and any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long RemainedPremiumTimeTicks
		{
			get { return _RemainedPremiumTimeTicks; }
			set { _RemainedPremiumTimeTicks = value; }
		}
		private int _LikePoint;
		/// <summary>
		/// LikePoint is required, so a value of 0 is still written as tag 4.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LikePoint
		{
			get { return _LikePoint; }
			set { _LikePoint = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only the common three-field header, with no fields of its own.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Req_GetItemCountList : global::ProtoBuf.IExtensible
	{
		public Req_GetItemCountList() {}
		
		private int _UserId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		private string _AuthToken;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Returns two separate NItemInfo lists, on tags 3 and 4. Because both lists share one element
	/// type, the tag alone tells the reader which list an entry belongs to.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class Res_GetItemCountList : global::ProtoBuf.IExtensible
	{
		public Res_GetItemCountList() {}

		private int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _ProtocolSeq;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private readonly List<NItemInfo> _ItemCountList = new List<NItemInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NItemInfo> ItemCountList
		{
			get { return _ItemCountList; }
		}
		/// <summary>
		/// Filled independently of ItemCountList. One list may be empty while the other has
		/// entries, since empty repeated fields are simply absent.
		/// </summary>
		private readonly List<NItemInfo> _BuyItemCountList = new List<NItemInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NItemInfo> BuyItemCountList
		{
			get { return _BuyItemCountList; }
		}

		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// As in every class here, unknown tags land in this store instead of being dropped, so
		/// fields added by a newer peer are kept until the object is written again.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
