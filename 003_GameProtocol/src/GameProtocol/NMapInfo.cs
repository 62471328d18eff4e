/*
 * Defines a protobuf-net message with three required int fields under tags 1 to 3, each a plain
 * varint. Since IsRequired forces all three onto the wire, a message with every value zero still
 * encodes as six bytes: three one-byte keys and three one-byte zeros.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NMapInfo : ProtoBuf.IExtensible
        {
                private int _Location;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Location
		{
			get { return _Location; }
			set { _Location = value; }
		}

                private int _MapSlotCount;
		/// <summary>
		/// Negative counts or sizes would take ten bytes each, since TwosComplement is not zigzag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MapSlotCount
		{
			get { return _MapSlotCount; }
			set { _MapSlotCount = value; }
		}

                private int _MapSize;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MapSize
		{
			get { return _MapSize; }
			set { _MapSize = value; }
		}

                /// <summary>
                /// Keeps fields with tags other than 1 to 3 so they survive reserialization.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
