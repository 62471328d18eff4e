/*
 * Response carrying a result code, a nested NTotalGoods message, a sequence value, an end time in
 * ticks, the setting and challenge unique ids, and a user name. Here ProtocolSeq is tag 3, not 2
 * as in the other responses, because TotalGoods takes tag 2.
 */
using ProtoBuf;
using GameProtocol;

namespace GameProtocol
{
	[ProtoContract()]
	public class Res_StartChallenge : IExtensible
	{
		private int _Result;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		/// <summary>
		/// The nested goods message is written length-prefixed under tag 2.
		/// </summary>
		private NTotalGoods _TotalGoods;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
		public NTotalGoods TotalGoods
		{
			get { return _TotalGoods; }
			set { _TotalGoods = value; }
		}
		private int _ProtocolSeq;
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProtocolSeq
		{
			get { return _ProtocolSeq; }
			set { _ProtocolSeq = value; }
		}
		private long _ChallengeEndTimeTicks;
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long ChallengeEndTimeTicks
		{
			get { return _ChallengeEndTimeTicks; }
			set { _ChallengeEndTimeTicks = value; }
		}
		private ulong _ChallengeSettingUniqueId;
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeSettingUniqueId
		{
			get { return _ChallengeSettingUniqueId; }
			set { _ChallengeSettingUniqueId = value; }
		}
		/// <summary>
		/// Tag 6 returns the challenge unique id as a fixed 8-byte value, like the setting id at
		/// tag 5, which the request sent as tag 9.
		/// </summary>
		private ulong _ChallengeUniqueId;
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeUniqueId
		{
			get { return _ChallengeUniqueId; }
			set { _ChallengeUniqueId = value; }
		}
		private string _UserName;
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.Default)]
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
