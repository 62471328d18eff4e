/*
 * Defines a protobuf-net message with the same wire shape as NCobjectOption, a fixed32 uint under
 * tag 1 and a double under tag 2. Only the C# type and property names differ, so the same bytes
 * can be read into either type.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NCobjectOptionCobjectTheme : ProtoBuf.IExtensible
        {
                private uint _ThemeId;
		/// <summary>
		/// Fixed32 gives four bytes for every value, including zero, which IsRequired still writes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint ThemeId
		{
			get { return _ThemeId; }
			set { _ThemeId = value; }
		}

                private double _Value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

                /// <summary>
                /// Filled only when the input holds tags other than 1 and 2.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
