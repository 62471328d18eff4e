/*
 * Defines a protobuf-net message of sixteen required fields. Seven are strings, under tags 7 to 12
 * and 15. The rest are numeric: a fixed64 identifier, int and long varints, a fixed32 uint under
 * tag 13 and a bool under tag 14. Every field is written even when zero, false or empty. Unknown
 * tags are kept in the extension buffer so newer fields pass through a reserialize.
 */
using ProtoBuf;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract()]
        public class TRankingData : ProtoBuf.IExtensible
        {
                private ulong _RankingUniqueId;
		/// <summary>
		/// Fixed64 writes eight bytes for any identifier value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong RankingUniqueId
		{
			get { return _RankingUniqueId; }
			set { _RankingUniqueId = value; }
		}

                private int _RankingType;
		/// <summary>
		/// The int fields under tags 2 to 4 and 16 are plain varints, so negatives take ten bytes
		/// each.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RankingType
		{
			get { return _RankingType; }
			set { _RankingType = value; }
		}

                private int _RankingSizeType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RankingSizeType
		{
			get { return _RankingSizeType; }
			set { _RankingSizeType = value; }
		}

                private int _Specialty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Specialty
		{
			get { return _Specialty; }
			set { _Specialty = value; }
		}

                private long _StartDateTicks;
		/// <summary>
		/// Both tick fields are long varints. A value near 2^62 takes nine bytes, and any negative
		/// value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long StartDateTicks
		{
			get { return _StartDateTicks; }
			set { _StartDateTicks = value; }
		}

                private long _EndDateTicks;
		/// <summary>
		/// The two tick values are independent fields, and nothing here checks that EndDateTicks is
		/// not less than StartDateTicks.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long EndDateTicks
		{
			get { return _EndDateTicks; }
			set { _EndDateTicks = value; }
		}

                private string _DelegateResourceName;
		/// <summary>
		/// Each string field is a varint length followed by UTF-8 bytes. A two-character ASCII
		/// value such as "ab" costs one key byte, one length byte and two data bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DelegateResourceName
		{
			get { return _DelegateResourceName; }
			set { _DelegateResourceName = value; }
		}

                private string _DescriptionResourceName;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DescriptionResourceName
		{
			get { return _DescriptionResourceName; }
			set { _DescriptionResourceName = value; }
		}

                private string _DecoResourceName;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DecoResourceName
		{
			get { return _DecoResourceName; }
			set { _DecoResourceName = value; }
		}

                private string _DescriptionURL;
		/// <summary>
		/// Tags 10 to 12 and 15 are ordinary strings. Their contents are passed through unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DescriptionURL
		{
			get { return _DescriptionURL; }
			set { _DescriptionURL = value; }
		}

                private string _PointRewardURL;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PointRewardURL
		{
			get { return _PointRewardURL; }
			set { _PointRewardURL = value; }
		}

                private string _RankRewardURL;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string RankRewardURL
		{
			get { return _RankRewardURL; }
			set { _RankRewardURL = value; }
		}

                private uint _StartScript;
		/// <summary>
		/// Fixed32 writes four bytes for every value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint StartScript
		{
			get { return _StartScript; }
			set { _StartScript = value; }
		}

                private bool _IsNew;
		/// <summary>
		/// A one-byte varint, 0 or 1. IsRequired writes false too.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

                private string _PopUpUIURL;
		/// <summary>
		/// Tag 15 is the highest tag that still fits a one-byte key, since (15 &lt;&lt; 3) | 2 is
		/// 122.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PopUpUIURL
		{
			get { return _PopUpUIURL; }
			set { _PopUpUIURL = value; }
		}

                private int _PlantationType;
		/// <summary>
		/// Tag 16 needs a two-byte key: (16 &lt;&lt; 3) | 0 is 128, which exceeds the 127 a single
		/// varint byte can hold.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PlantationType
		{
			get { return _PlantationType; }
			set { _PlantationType = value; }
		}

                /// <summary>
                /// Lazily created buffer for fields with tags outside 1 to 16, kept so they are
                /// written back out.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
