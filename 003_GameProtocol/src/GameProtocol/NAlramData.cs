/*
 * Defines a protobuf-net message with two required int fields under tags 1 and 2, each written as
 * a plain varint. Unknown fields are kept in an extension buffer so they survive a round trip.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NAlramData : ProtoBuf.IExtensible
        {
                private int _RankingType;
		/// <summary>
		/// A zero is still written because of IsRequired. A negative value takes ten bytes, since
		/// this is not zigzag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RankingType
		{
			get { return _RankingType; }
			set { _RankingType = value; }
		}

                private int _AlramType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AlramType
		{
			get { return _AlramType; }
			set { _AlramType = value; }
		}

                /// <summary>
                /// Carries fields this class has no property for, so reserializing does not drop
                /// them.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
