/*
 * Defines a protobuf-net message holding a required fixed32 uint under tag 1 and a required double
 * under tag 2. It matches NCobjectOptionRecipeFoodCategory field for field, tags and formats
 * included.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NCobjectOptionRecipeCategory : ProtoBuf.IExtensible
        {
                private uint _Category;
		/// <summary>
		/// The tag number, not the property name, identifies the field on the wire, so renumbering
		/// breaks reading of data written earlier.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint Category
		{
			get { return _Category; }
			set { _Category = value; }
		}

                private double _Value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

                /// <summary>
                /// Extension storage that keeps unknown fields across a deserialize and serialize
                /// cycle.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
