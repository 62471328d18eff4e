/*
 * Declares protobuf-net message contracts. Request types start with UserId, AuthToken and
 * ProtocolSeq at tags 1 to 3 and add their own fields from tag 4. Response types start with Result
 * and ProtocolSeq at tags 1 and 2. The classes hold no logic: protobuf-net reads the ProtoContract
 * and ProtoMember attributes to encode and decode them. Each class implements IExtensible, so
 * fields it does not declare are kept in a private extension object rather than dropped. The tag
 * numbers and data formats are the wire contract, so changing either breaks peers built against
 * the current layout.
 */
using GameProtocol;
using ProtoBuf;

namespace GameProtocol
{
	/// <summary>
	/// Request carrying the common header plus a material id at tag 4 and a quantity at tag 5.
	/// </summary>
	[ProtoContract()]
	public class Req_SetSaleMaterial:IExtensible
	{
		
		private int _UserId;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this field even when it holds 0, so a UserId
		/// of 0 still appears on the wire. TwosComplement is a plain varint: the key byte is 0x08,
		/// 300 takes two bytes, and any negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}
		
		private string _AuthToken;
		/// <summary>
		/// Default format for a string is length-delimited UTF-8 under key byte 0x12 (tag 2, wire
		/// type 2). The length prefix counts bytes, so non-ASCII text is longer on the wire than
		/// its Length.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public string AuthToken
		{
			get { return _AuthToken; }
			set { _AuthToken = value; }
		}
		
		private int _ProtocolSeq;
		/// <summary>
		/// ProtocolSeq sits at tag 3 in every request type here, but at tag 2 in the response
		/// types, because tags are numbered per message.
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		
		private uint _MaterialId;
		/// <summary>
		/// FixedSize on a uint gives fixed32: always four bytes after key byte 0x25 (tag 4, wire
		/// type 5), whatever the value. Switching to a varint format would change the wire type,
		/// and existing readers would no longer accept it.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public uint MaterialId
		{
			get { return _MaterialId; }
			set { _MaterialId = value; }
		}
		
		private int _SaleQty;
		/// <summary>
		/// Varint like UserId; a negative quantity encodes without error but costs ten bytes.
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int SaleQty
		{
			get { return _SaleQty; }
			set { _SaleQty = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that have no matching ProtoMember here, so they survive
		/// a decode and re-encode round trip.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation used by protobuf-net. Extensible.GetExtensionObject
		/// creates the store on demand through the ref to extensionObject only when createIfMissing
		/// is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response whose Result is at tag 1 and ProtocolSeq at tag 2, followed by two nested messages
	/// at tags 3 and 4.
	/// </summary>
	[ProtoContract()]
	public class Res_SetSaleMaterial:IExtensible
	{
		
		private int _Result;
		/// <summary>
		/// Result is a varint int; its values are interpreted outside these contracts.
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
		
		/// <summary>
		/// Starts as null, so a reply built without setting it carries no NMaterialInfo object for
		/// the serializer to encode.
		/// </summary>
		private NMaterialInfo _RefreshMaterialInfo = null;
		/// <summary>
		/// For a contract type, Default format writes a length-delimited nested message under key
		/// byte 0x1A (tag 3, wire type 2).
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
		public NMaterialInfo RefreshMaterialInfo
		{
			get { return _RefreshMaterialInfo; }
			set { _RefreshMaterialInfo = value; }
		}
		
		private NTotalGoods _TotalGoods = null;
		/// <summary>
		/// Nested NTotalGoods message at tag 4, key byte 0x22; it is encoded by its own contract.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
		public NTotalGoods TotalGoods
		{
			get { return _TotalGoods; }
			set { _TotalGoods = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request. Req_Tutorial3 through Req_Tutorial6 and several others below have
	/// exactly the same tags and formats. Protobuf bytes carry no type name, so equal field values
	/// produce identical payloads, and the receiver must learn the target type from outside the
	/// message.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial2 : IExtensible
	{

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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same three-field header layout as Req_Tutorial2; only the CLR type differs.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial3 : IExtensible
	{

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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request with the same wire layout as Req_Tutorial2.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial4 : IExtensible
	{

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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Header-only request; tags 1 to 3 match the other header-only types.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial5 : IExtensible
	{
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request, byte-for-byte interchangeable with the other header-only types for
	/// equal values.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial6 : IExtensible
	{
		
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Header plus two 64-bit ids at tags 4 and 5.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial7 : IExtensible
	{
		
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
		
		private ulong _ChallengeUniqueId;
		/// <summary>
		/// FixedSize on a ulong gives fixed64: always eight bytes after key byte 0x21 (tag 4, wire
		/// type 1), even for small ids such as 1.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeUniqueId
		{
			get { return _ChallengeUniqueId; }
			set { _ChallengeUniqueId = value; }
		}
		
		private ulong _RecipeUniqueId;
		/// <summary>
		/// Second fixed64 id at tag 5, key byte 0x29; the full ulong range, including values above
		/// long.MaxValue, is carried unchanged.
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong RecipeUniqueId
		{
			get { return _RecipeUniqueId; }
			set { _RecipeUniqueId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header plus two fixed64 ids; same tags and formats as Req_Tutorial7 and Req_Tutorial9, only
	/// the member names differ.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial8 : IExtensible
	{
		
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
		
		private ulong _TargetRecipeUniqueId;
		/// <summary>
		/// Tag 4, eight bytes fixed; only the tag and format reach the wire, so decoding a
		/// Req_Tutorial7 payload as this type would place ChallengeUniqueId here.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong TargetRecipeUniqueId
		{
			get { return _TargetRecipeUniqueId; }
			set { _TargetRecipeUniqueId = value; }
		}
		
		private ulong _UseRecipeUniqueId;
		/// <summary>
		/// Tag 5 fixed64, matching RecipeUniqueId in Req_Tutorial7 at the byte level.
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong UseRecipeUniqueId
		{
			get { return _UseRecipeUniqueId; }
			set { _UseRecipeUniqueId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same fields, tags and formats as Req_Tutorial7, so the two types produce identical bytes for
	/// equal values.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial9 : IExtensible
	{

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
		
		private ulong _ChallengeUniqueId;
		/// <summary>
		/// Fixed64 at tag 4, eight bytes after key byte 0x21.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeUniqueId
		{
			get { return _ChallengeUniqueId; }
			set { _ChallengeUniqueId = value; }
		}
		
		private ulong _RecipeUniqueId;
		/// <summary>
		/// Fixed64 at tag 5, eight bytes after key byte 0x29.
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong RecipeUniqueId
		{
			get { return _RecipeUniqueId; }
			set { _RecipeUniqueId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header plus a single fixed64 id at tag 4.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial11_1 : IExtensible
	{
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
		
		private ulong _characterUniquieId;
		/// <summary>
		/// The member name characterUniquieId does not reach the wire; renaming the property leaves
		/// the encoded bytes unchanged as long as tag 4 and FixedSize stay.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong characterUniquieId
		{
			get { return _characterUniquieId; }
			set { _characterUniquieId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request with the shared three-field layout.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial11_2 : IExtensible
	{
		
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request with the shared three-field layout.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial11_3 : IExtensible
	{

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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request; the same bytes would decode as any other header-only type here.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial12 : IExtensible
	{
		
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Header-only request; its reply type Res_Tutorial13 follows.
	/// </summary>
	[ProtoContract()]
	public class Req_Tutorial13 : IExtensible
	{
		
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response with only Result and ProtocolSeq; Res_SaveTutorial and Res_WriteUserComment share
	/// this exact layout.
	/// </summary>
	[ProtoContract()]
	public class Res_Tutorial13 : IExtensible
	{
		
		private int _Result;
		/// <summary>
		/// Required varint, so a Result of 0 is still written as the two bytes 0x08 0x00.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private int _ProtocolSeq;
		/// <summary>
		/// Tag 2 here, unlike tag 3 in requests; code that copies ProtocolSeq between the two must
		/// go through the properties, not through raw field positions.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Header plus a Chapter number at tag 4.
	/// </summary>
	[ProtoContract()]
	public class Req_SaveTutorial : IExtensible
	{
		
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
		
		private int _Chapter;
		/// <summary>
		/// Varint int: chapter 5 encodes as key byte 0x20 followed by the single byte 0x05;
		/// negative numbers take ten bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Chapter
		{
			get { return _Chapter; }
			set { _Chapter = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response with the same two-field layout as Res_Tutorial13.
	/// </summary>
	[ProtoContract()]
	public class Res_SaveTutorial : IExtensible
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Header plus a free-text string at tag 4.
	/// </summary>
	[ProtoContract()]
	public class Req_WriteUserComment : IExtensible
	{
		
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
		
		private string _Contents;
		/// <summary>
		/// Length-delimited UTF-8 under key byte 0x22. The length prefix is itself a varint, so 200
		/// bytes of text take a two-byte prefix, and characters outside ASCII count as more than
		/// one byte each.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
		public string Contents
		{
			get { return _Contents; }
			set { _Contents = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response with the shared Result and ProtocolSeq layout; it adds nothing beyond Result.
	/// </summary>
	[ProtoContract()]
	public class Res_WriteUserComment : IExtensible
	{
		
		private int _Result;
		/// <summary>
		/// Result at tag 1 as a varint, identical in position and encoding to the other response
		/// types.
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
    
    
    /// <summary>
    /// Header-only request, the last contract here, with the same three-field layout as
    /// Req_Tutorial2.
    /// </summary>
    [ProtoContract()]
	public class Req_Notice : IExtensible
	{
		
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
		private IExtension extensionObject;
		/// <summary>
		/// Same lazy extension lookup as every other contract here; protobuf-net calls it when it
		/// meets unknown fields or asks for extension data.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
