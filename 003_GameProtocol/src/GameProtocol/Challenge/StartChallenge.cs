/*
 * Request message of nine required fields. Unlike the other requests here it carries no challenge
 * unique id, only a setting id at tag 9, alongside a hunter id, type, day, price and goods type.
 * Every field is written on each send, so default values such as zero still cost bytes.
 */
using ProtoBuf;
using GameProtocol;

namespace GameProtocol
{
	[ProtoContract()]
	public class Req_StartChallenge : IExtensible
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
		/// <summary>
		/// A uint with FixedSize always takes 4 bytes, so a hunter id of 5 still costs 4 bytes plus
		/// its tag byte.
		/// </summary>
		private uint _HunterId;
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public uint HunterId
		{
			get { return _HunterId; }
			set { _HunterId = value; }
		}
		private int _ChallengeType;
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ChallengeType
		{
			get { return _ChallengeType; }
			set { _ChallengeType = value; }
		}
		private int _Day;
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Day
		{
			get { return _Day; }
			set { _Day = value; }
		}
		/// <summary>
		/// Price and GoodsType are plain int varints, so a negative value here would encode as 10
		/// bytes.
		/// </summary>
		private int _Price;
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Price
		{
			get { return _Price; }
			set { _Price = value; }
		}
		private int _GoodsType;
		[ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int GoodsType
		{
			get { return _GoodsType; }
			set { _GoodsType = value; }
		}
		private ulong _ChallengeSettingUniqueId;
		[ProtoMember(9, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeSettingUniqueId
		{
			get { return _ChallengeSettingUniqueId; }
			set { _ChallengeSettingUniqueId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
