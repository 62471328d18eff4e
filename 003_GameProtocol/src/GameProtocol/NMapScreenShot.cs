/*
 * Defines a protobuf-net message of five required fields: an int under tag 1, a string under tag
 * 2, two fixed32 uints under tags 3 and 4, and an int under tag 5. The string is length-prefixed
 * UTF-8, while the other fields have a fixed or varint width.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NMapScreenShot : ProtoBuf.IExtensible
        {
                private int _Slot;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Slot
		{
			get { return _Slot; }
			set { _Slot = value; }
		}

                private string _SaveDate;
		/// <summary>
		/// Default format for a string writes a varint length and then the UTF-8 bytes. An empty
		/// string still appears, as a key followed by a zero length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SaveDate
		{
			get { return _SaveDate; }
			set { _SaveDate = value; }
		}

                private uint _SkyObjectId;
		/// <summary>
		/// The two uint identifiers use fixed32, so each takes four bytes whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint SkyObjectId
		{
			get { return _SkyObjectId; }
			set { _SkyObjectId = value; }
		}

                private uint _IslandObjectId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint IslandObjectId
		{
			get { return _IslandObjectId; }
			set { _IslandObjectId = value; }
		}

                private int _Location;
		/// <summary>
		/// Location is tag 5 here but tag 1 in NMapInfo. Only the tag binds the value on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Location
		{
			get { return _Location; }
			set { _Location = value; }
		}

                /// <summary>
                /// Collects unrecognised fields so a reserialize does not lose them.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
