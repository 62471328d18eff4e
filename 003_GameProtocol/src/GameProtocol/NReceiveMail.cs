/*
 * Defines a protobuf-net message with nine required fields. It mixes fixed64 for tag 1, varints
 * for the signed integers under tags 2, 6 and 8, fixed32 for the uints under tags 3, 4 and 7, a
 * length-prefixed string under tag 5 and a bool under tag 9. Tags 1 to 4 share numbers, types and
 * formats with NReceiveRecipeMail, but the later tags carry different fields.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NReceiveMail : ProtoBuf.IExtensible
        {
                private ulong _MailUniqueId;
		/// <summary>
		/// Fixed64 always uses eight bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong MailUniqueId
		{
			get { return _MailUniqueId; }
			set { _MailUniqueId = value; }
		}

                private long _ExpireTimeTicks;
		/// <summary>
		/// A long written as a plain varint. Values from 0 to 127 fit in one byte, and negatives
		/// need ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ExpireTimeTicks
		{
			get { return _ExpireTimeTicks; }
			set { _ExpireTimeTicks = value; }
		}

                private uint _TitleType;
		/// <summary>
		/// Both title uints are fixed32, four bytes each even when zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TitleType
		{
			get { return _TitleType; }
			set { _TitleType = value; }
		}

                private uint _TitleParameter;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint TitleParameter
		{
			get { return _TitleParameter; }
			set { _TitleParameter = value; }
		}

                private string _SubTitle;
		/// <summary>
		/// Written as a varint length and then UTF-8 bytes. An empty string becomes a key plus a
		/// single zero byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SubTitle
		{
			get { return _SubTitle; }
			set { _SubTitle = value; }
		}

                private int _AttachedType;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AttachedType
		{
			get { return _AttachedType; }
			set { _AttachedType = value; }
		}

                private uint _AttachedId;
		/// <summary>
		/// Fixed32 here, while the other two Attached fields, both ints, are varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint AttachedId
		{
			get { return _AttachedId; }
			set { _AttachedId = value; }
		}

                private int _AttachedOption;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AttachedOption
		{
			get { return _AttachedOption; }
			set { _AttachedOption = value; }
		}

                private bool _IsOpen;
		/// <summary>
		/// A bool goes out as a one-byte varint, 0 or 1. IsRequired writes false as well.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsOpen
		{
			get { return _IsOpen; }
			set { _IsOpen = value; }
		}

                /// <summary>
                /// Extension buffer for fields this type does not declare.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
