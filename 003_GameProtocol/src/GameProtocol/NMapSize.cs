using ProtoBuf;

namespace GameProtocol
{
        /// <summary>
        /// Floor and Size are required signed varints. Both are written even when zero, and a
        /// negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class NMapSize : ProtoBuf.IExtensible
        {
                private int _Floor;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Floor
		{
			get { return _Floor; }
			set { _Floor = value; }
		}

                private int _Size;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Size
		{
			get { return _Size; }
			set { _Size = value; }
		}

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
