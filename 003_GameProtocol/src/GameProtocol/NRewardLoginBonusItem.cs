/*
 * Defines a protobuf-net message with four required fields: three int varints under tags 1, 2 and
 * 4, and a fixed32 uint under tag 3. Because all four are always written, even an all-zero
 * instance encodes as eleven bytes: four keys, three one-byte varint zeros and four bytes for the
 * fixed32.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NRewardLoginBonusItem : ProtoBuf.IExtensible
        {
                private int _Day;
		/// <summary>
		/// Plain varint. Values 0 to 127 take one byte, and negatives take ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Day
		{
			get { return _Day; }
			set { _Day = value; }
		}

                private int _RewardUnitType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RewardUnitType
		{
			get { return _RewardUnitType; }
			set { _RewardUnitType = value; }
		}

                private uint _RewardItemId;
		/// <summary>
		/// Fixed32 takes four bytes for the identifier whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint RewardItemId
		{
			get { return _RewardItemId; }
			set { _RewardItemId = value; }
		}

                private int _RewardItemCount;
		/// <summary>
		/// Varint, not zigzag, so a negative count would need ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RewardItemCount
		{
			get { return _RewardItemCount; }
			set { _RewardItemCount = value; }
		}

                /// <summary>
                /// Stores fields with unknown tags for reemission.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
