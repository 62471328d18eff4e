/*
 * Defines a protobuf-net message with six required fields. Tags 1, 2 and 4 hold 64-bit identifiers
 * as fixed64, tag 3 holds a fixed32 uint, and tags 5 and 6 hold int varints. Every field is
 * written even at zero, so an instance costs at least 34 bytes of data plus six one-byte keys.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NFoodDistributeResult : ProtoBuf.IExtensible
        {
                private ulong _FoodUniqueId;
		/// <summary>
		/// FixedSize on a ulong writes fixed64, always eight bytes. This keeps a large identifier
		/// such as 2^63 at eight bytes, where a varint would take ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong FoodUniqueId
		{
			get { return _FoodUniqueId; }
			set { _FoodUniqueId = value; }
		}

                private ulong _CobjectUniqueId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong CobjectUniqueId
		{
			get { return _CobjectUniqueId; }
			set { _CobjectUniqueId = value; }
		}

                private uint _RecipeId;
		/// <summary>
		/// This is the only 32-bit identifier in the message. It is fixed32, four bytes wide.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint RecipeId
		{
			get { return _RecipeId; }
			set { _RecipeId = value; }
		}

                private ulong _RecipeUniqueId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RecipeUniqueId
		{
			get { return _RecipeUniqueId; }
			set { _RecipeUniqueId = value; }
		}

                private int _FoodState;
		/// <summary>
		/// These two ints are plain varints. A value such as 3 takes one byte, and a negative one
		/// takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FoodState
		{
			get { return _FoodState; }
			set { _FoodState = value; }
		}

                private int _Amount;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Amount
		{
			get { return _Amount; }
			set { _Amount = value; }
		}

                /// <summary>
                /// Unknown tags read from the wire are parked here and reemitted on write.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
