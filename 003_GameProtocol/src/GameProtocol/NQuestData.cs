/*
 * Defines a protobuf-net message holding a fixed32 uint under tag 1, two required int varints
 * under tags 2 and 3, and a repeated int field under tag 4. The list is owned by the instance,
 * created with it and exposed only through a getter.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class NQuestData : ProtoBuf.IExtensible
        {
                private uint _QuestId;
		/// <summary>
		/// Fixed32 takes four bytes for the identifier regardless of its magnitude.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint QuestId
		{
			get { return _QuestId; }
			set { _QuestId = value; }
		}

                private int _Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; }
		}

                private int _State;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int State
		{
			get { return _State; }
			set { _State = value; }
		}

                /// <summary>
                /// Readonly and never null. protobuf-net adds decoded elements to this existing
                /// list, so reading into an instance that already has entries appends to them
                /// rather than replacing them.
                /// </summary>
                private readonly List<int> _TrophyRewardList = new List<int>();
		/// <summary>
		/// Without IsPacked, each element is written as its own tag 4 entry, so three entries cost
		/// three keys. An empty list writes nothing, and it reads back empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> TrophyRewardList
		{
			get { return _TrophyRewardList; }
		}

                /// <summary>
                /// Lazily created store for fields with unknown tags.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
