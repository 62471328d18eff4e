/*
 * Request message with seven required fields: user, token and sequence, then the challenge and
 * recipe unique ids as fixed 8-byte values, the owner user id, and a flag. Its tags line up with
 * Req_GetDetailChallenge only through tag 4. Tag 5 here is RecipeUniqueId, a ulong, where that
 * request has OwnerUserId as an int.
 */
using ProtoBuf;
using GameProtocol;

namespace GameProtocol
{
	[ProtoContract()]
	public class Req_TreatHunter : IExtensible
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
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong ChallengeUniqueId
		{
			get { return _ChallengeUniqueId; }
			set { _ChallengeUniqueId = value; }
		}
		private ulong _RecipeUniqueId;
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong RecipeUniqueId
		{
			get { return _RecipeUniqueId; }
			set { _RecipeUniqueId = value; }
		}
		private int _OwnerUserId;
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int OwnerUserId
		{
			get { return _OwnerUserId; }
			set { _OwnerUserId = value; }
		}
		/// <summary>
		/// The flag is a required bool, so it is written as a one-byte 0 or 1 even when false.
		/// </summary>
		private bool _FromRegistBoard;
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool FromRegistBoard
		{
			get { return _FromRegistBoard; }
			set { _FromRegistBoard = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
