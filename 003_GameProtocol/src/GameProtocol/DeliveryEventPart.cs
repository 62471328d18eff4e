/*
 * Defines a protobuf-net message with three required numeric fields under tags 1 to 3, written as
 * plain varints. Fields with unknown tags found while reading go into a lazily created extension
 * buffer, so they are written back out on the next serialize.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class DeliveryEventPart : ProtoBuf.IExtensible
        {
                private int _TeamType;
		/// <summary>
		/// TwosComplement is an ordinary varint, not zigzag. A small positive value such as 5 takes
		/// one byte, but any negative value takes ten. IsRequired makes a zero still get written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamType
		{
			get { return _TeamType; }
			set { _TeamType = value; }
		}

                private long _Percent;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Percent
		{
			get { return _Percent; }
			set { _Percent = value; }
		}

                private int _Ranking;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Ranking
		{
			get { return _Ranking; }
			set { _Ranking = value; }
		}

                /// <summary>
                /// Stays null until GetExtensionObject is called with createIfMissing true, which
                /// is what happens when unread fields arrive.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
