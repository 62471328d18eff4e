/*
 * Defines a protobuf-net message of five required fields. Tags 1 to 4 match NReceiveMail exactly,
 * and tag 5 is a fixed32 uint. The shared prefix lets either type read the first four fields of
 * the other's bytes, and any unmatched tags land in the extension buffer.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NReceiveRecipeMail : ProtoBuf.IExtensible
        {
                private ulong _MailUniqueId;
		/// <summary>
		/// Eight-byte fixed64 for every value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong MailUniqueId
		{
			get { return _MailUniqueId; }
			set { _MailUniqueId = value; }
		}

                private long _ExpireTimeTicks;
		/// <summary>
		/// Plain varint long, so a negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ExpireTimeTicks
		{
			get { return _ExpireTimeTicks; }
			set { _ExpireTimeTicks = value; }
		}

                private uint _TitleType;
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

                private uint _RecipeId;
		/// <summary>
		/// Tag 5 is a fixed32 uint here but a string in NReceiveMail. Reading one type's bytes as
		/// the other hits a wire-type mismatch on this tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint RecipeId
		{
			get { return _RecipeId; }
			set { _RecipeId = value; }
		}

                /// <summary>
                /// Holds unread fields so they are written back unchanged.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
