/*
 * Encodes and decodes game protocol messages with protobuf-net as part of the partial type model,
 * using a static Write and a static Read per message type. Each Write first checks the exact
 * runtime type. It then writes every scalar field in ascending field-number order with a fixed
 * wire type, skips null strings and null lists, and ends by appending any unknown fields held as
 * extension data. Each Read loops over field headers until the reader reports zero and dispatches
 * on field number. It creates the target object lazily and registers it with the reader, and keeps
 * unrecognised fields as extension data. Reads accept fields in any order, and a later copy of a
 * scalar field overwrites an earlier one.
 */
namespace GameProtocol {
	public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Merges one encoded message into instance, or into a new object when instance is null. It
		/// returns the object it was given or the one it created, so the result is not null.
		/// </summary>
		private static GameProtocol.NObbemexGuideInfo Read(GameProtocol.NObbemexGuideInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader yields zero or less once the current message or sub-item has no more
			// fields, which ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				// Every case repeats this lazy-create step, so the object exists and is registered
				// with the reader through NoteObject before any value is stored into it.
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
instance.Id = source.ReadUInt32(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
global::System.String svalue_2 = source.ReadString();
// A null string leaves the existing Title as it was instead of clearing it. If field 2 appears
// twice, the second value wins.
if (svalue_2 != null) instance.Title = svalue_2; continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
global::System.Collections.Generic.List<string> list_3 = instance.Contents;
if (list_3 == null) list_3 = new global::System.Collections.Generic.List<string>();
// For a repeated string field, the field number is remembered here. The loop below then keeps
// reading while the very next header carries that same number. A run of consecutive field-3
// entries is consumed in one pass; entries separated by other fields come back through this case
// later.
var field_3 = source.FieldNumber;
do { list_3.Add(source.ReadString()); }
while (source.TryReadFieldHeader(field_3)); continue;
				case 4:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
global::System.String svalue_4 = source.ReadString();
if (svalue_4 != null) instance.Download = svalue_4; continue;
				case 5:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
global::System.String svalue_5 = source.ReadString();
if (svalue_5 != null) instance.TitleString = svalue_5; continue;
				// Unknown field numbers are stored as extension data on the instance rather than
				// dropped, so a field this code does not know is kept with the object.
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			// A message with no fields never enters the loop body, so the object is created here
			// instead.
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NObbemexGuideInfo(), source); }
			return instance;
		}

		/// <summary>
		/// Writes all six fields unconditionally in field order, even when they are zero or false,
		/// so default values still take up space on the wire.
		/// </summary>
		private static void Write(GameProtocol.NPlantationInfo instance, global::ProtoBuf.ProtoWriter dest)
		{
			// Compares the exact runtime type, so an instance of a class derived from
			// NPlantationInfo throws here before any bytes are written.
			if ((object)instance.GetType() != typeof(GameProtocol.NPlantationInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NPlantationInfo), instance.GetType());
			uint flattened_1 = (uint)instance.PlantationId;
			// Fixed32 always uses four value bytes after the header byte 0x0D, which is (1 << 3) |
			// 5. A PlantationId of 5 therefore costs five bytes, where a varint would have cost
			// two.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_1, dest);
			bool flattened_2 = (bool)instance.IsPlanting;
			// The bool goes out as a varint with header 0x10 and value 0 or 1, two bytes in total.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flattened_2, dest);
			// A signed long written as a varint grows with its magnitude. A value of 2^56 needs
			// nine bytes, and any negative value is sign-extended to ten.
			long flattened_3 = (long)instance.PlantingEndTimeTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(flattened_3, dest);
			ulong flattened_4 = (ulong)instance.CharacterUniqueId;
			// Header 0x21 is (4 << 3) | 1, and the value always takes eight bytes, whatever its
			// size.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(flattened_4, dest);
			// An int written as a varint: a value such as -1 is sign-extended and takes ten bytes,
			// while 0 to 127 take one.
			int flattened_5 = (int)instance.Exception;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_5, dest);
			uint flattened_6 = (uint)instance.ToolId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_6, dest);
			// Extension data goes after the known fields. Readers dispatch on field number, not
			// position, so this placement is accepted.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}

		/// <summary>
		/// ReadUInt32, ReadInt64 and the other readers decode according to the wire type in the
		/// header just read, not a type fixed per field.
		/// </summary>
		private static GameProtocol.NPlantationInfo Read(GameProtocol.NPlantationInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// Stops at the end of the message; any fields still missing keep whatever values
			// instance already had.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
instance.PlantationId = source.ReadUInt32(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
instance.IsPlanting = source.ReadBoolean(); continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
instance.PlantingEndTimeTicks = source.ReadInt64(); continue;
				case 4:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
instance.CharacterUniqueId = source.ReadUInt64(); continue;
				case 5:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
instance.Exception = source.ReadInt32(); continue;
				case 6:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
instance.ToolId = source.ReadUInt32(); continue;
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			// A zero-length message reaches here with instance still null when the caller passed
			// null.
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NPlantationInfo(), source); }
			return instance;
		}

		/// <summary>
		/// Writes three scalar fields, then TrophyRewardList unpacked, with each element getting
		/// its own field-4 header. For example, the list [3, 7] becomes the bytes 0x20 0x03 0x20
		/// 0x07.
		/// </summary>
		private static void Write(GameProtocol.NQuestData instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(GameProtocol.NQuestData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NQuestData), instance.GetType());
			uint flattened_1 = (uint)instance.QuestId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_1, dest);
			int flattened_2 = (int)instance.Count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_2, dest);
			int flattened_3 = (int)instance.State;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_3, dest);
			// A null list writes nothing, and so does an empty one, so a reader cannot tell the
			// two apart.
			if (instance.TrophyRewardList != null)
			{
				foreach (int item in instance.TrophyRewardList)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}

		/// <summary>
		/// Field 4 is the only field with two input encodings; the other cases each take one scalar
		/// read.
		/// </summary>
		private static GameProtocol.NQuestData Read(GameProtocol.NQuestData instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NQuestData(), source); }
instance.QuestId = source.ReadUInt32(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NQuestData(), source); }
instance.Count = source.ReadInt32(); continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NQuestData(), source); }
instance.State = source.ReadInt32(); continue;
				case 4:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NQuestData(), source); }
global::System.Collections.Generic.List<int> list_4 = instance.TrophyRewardList;
if (list_4 == null) list_4 = new global::System.Collections.Generic.List<int>();
// Accepts the packed form as well as the unpacked form that the Write above produces. Packed [3,
// 7] arrives as 0x22 0x02 0x03 0x07: header (4 << 3) | 2, a length of 2, then the two varints.
if (source.WireType == global::ProtoBuf.WireType.String)
{
// StartSubItem reads the length prefix and limits the reader to that block. HasSubValue turns
// false once the block is used up. EndSubItem must get this same token to restore the outer
// position.
var tokenSub_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
{
	list_4.Add(source.ReadInt32());
}
global::ProtoBuf.ProtoReader.EndSubItem(tokenSub_4, source);
}
else
{
// In the unpacked path, each entry carries its own header, and TryReadFieldHeader consumes the
// next header only when it is field 4 again.
var field_4 = source.FieldNumber;
do { list_4.Add(source.ReadInt32()); }
while (source.TryReadFieldHeader(field_4));
} continue;
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NQuestData(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NQuestData(), source); }
			return instance;
		}

		/// <summary>
		/// UserId, Level and LikePoint go out as signed varints, and Name is the only field that
		/// can be left out.
		/// </summary>
		private static void Write(GameProtocol.NRandomUserInfo instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(GameProtocol.NRandomUserInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRandomUserInfo), instance.GetType());
			int flattened_1 = (int)instance.UserId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_1, dest);
			// When Name is null, field 2 is skipped, and a reader then keeps its prior Name. An
			// empty string is still written, as header 0x12 followed by a length of 0.
			if(instance.Name != null) 
			{
				global::System.String flattened_2 = (global::System.String)instance.Name;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(flattened_2, dest);
			}
			int flattened_3 = (int)instance.Level;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_3, dest);
			int flattened_4 = (int)instance.LikePoint;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_4, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}

		/// <summary>
		/// Reads the four fields of NRandomUserInfo in any order, and a repeated field 1, 3 or 4
		/// keeps its last value.
		/// </summary>
		private static GameProtocol.NRandomUserInfo Read(GameProtocol.NRandomUserInfo instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRandomUserInfo(), source); }
instance.UserId = source.ReadInt32(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRandomUserInfo(), source); }
global::System.String svalue_2 = source.ReadString();
// A null result from ReadString leaves the existing Name in place.
if (svalue_2 != null) instance.Name = svalue_2; continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRandomUserInfo(), source); }
instance.Level = source.ReadInt32(); continue;
				case 4:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRandomUserInfo(), source); }
instance.LikePoint = source.ReadInt32(); continue;
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRandomUserInfo(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRandomUserInfo(), source); }
			return instance;
		}

		/// <summary>
		/// Three signed varint fields. When each value is between 0 and 127, the message is six
		/// bytes plus any extension data: one header byte and one value byte per field.
		/// </summary>
		private static void Write(GameProtocol.NRankingData instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(GameProtocol.NRankingData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRankingData), instance.GetType());
			int flattened_1 = (int)instance.RankingType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_1, dest);
			int flattened_2 = (int)instance.Ranking;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_2, dest);
			int flattened_3 = (int)instance.SizeType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_3, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}

		/// <summary>
		/// Fields 1 to 3 are overwritten in arrival order, and field numbers above 3 go to
		/// extension data.
		/// </summary>
		private static GameProtocol.NRankingData Read(GameProtocol.NRankingData instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRankingData(), source); }
instance.RankingType = source.ReadInt32(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRankingData(), source); }
instance.Ranking = source.ReadInt32(); continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRankingData(), source); }
instance.SizeType = source.ReadInt32(); continue;
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRankingData(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NRankingData(), source); }
			return instance;
		}

		/// <summary>
		/// Mixes Fixed64 for the two unique ids, Fixed32 for RecipeId, and varints for the tick
		/// count, state and amount.
		/// </summary>
		private static void Write(GameProtocol.NReceiveFoodMail instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(GameProtocol.NReceiveFoodMail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NReceiveFoodMail), instance.GetType());
			// The Fixed64 id always takes eight bytes plus the header byte 0x09, even when the id
			// is small.
			ulong flattened_1 = (ulong)instance.MailUniqueId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(flattened_1, dest);
			uint flattened_2 = (uint)instance.RecipeId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_2, dest);
			ulong flattened_3 = (ulong)instance.RecipeUniqueId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(flattened_3, dest);
			// ExpireTimeTicks is signed, so a negative value takes ten varint bytes.
			long flattened_4 = (long)instance.ExpireTimeTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(flattened_4, dest);
			int flattened_5 = (int)instance.FoodState;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_5, dest);
			int flattened_6 = (int)instance.Amount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_6, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}

		/// <summary>
		/// Decodes the six NReceiveFoodMail fields by number, and unknown numbers are kept as
		/// extension data.
		/// </summary>
		private static GameProtocol.NReceiveFoodMail Read(GameProtocol.NReceiveFoodMail instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
instance.MailUniqueId = source.ReadUInt64(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
instance.RecipeId = source.ReadUInt32(); continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
instance.RecipeUniqueId = source.ReadUInt64(); continue;
				case 4:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
instance.ExpireTimeTicks = source.ReadInt64(); continue;
				case 5:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
instance.FoodState = source.ReadInt32(); continue;
				case 6:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
instance.Amount = source.ReadInt32(); continue;
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveFoodMail(), source); }
			return instance;
		}

		/// <summary>
		/// Writes nine fields, of which only SubTitle is skipped when null. The rest are always
		/// present, so a default NReceiveMail still writes eight fields.
		/// </summary>
		private static void Write(GameProtocol.NReceiveMail instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(GameProtocol.NReceiveMail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NReceiveMail), instance.GetType());
			ulong flattened_1 = (ulong)instance.MailUniqueId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(flattened_1, dest);
			long flattened_2 = (long)instance.ExpireTimeTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(flattened_2, dest);
			// TitleType and TitleParameter use Fixed32, so each takes four value bytes even when
			// it is zero.
			uint flattened_3 = (uint)instance.TitleType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_3, dest);
			uint flattened_4 = (uint)instance.TitleParameter;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_4, dest);
			// A null SubTitle produces no field 5, and a reader then keeps whatever SubTitle it
			// already had.
			if(instance.SubTitle != null) 
			{
				global::System.String flattened_5 = (global::System.String)instance.SubTitle;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(flattened_5, dest);
			}
			int flattened_6 = (int)instance.AttachedType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_6, dest);
			uint flattened_7 = (uint)instance.AttachedId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_7, dest);
			int flattened_8 = (int)instance.AttachedOption;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(flattened_8, dest);
			// Header 0x48 is (9 << 3) | 0, followed by a single 0 or 1 byte.
			bool flattened_9 = (bool)instance.IsOpen;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flattened_9, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}

		/// <summary>
		/// Mirrors the field numbers of the Write above, and each case overwrites its property with
		/// the decoded value.
		/// </summary>
		private static GameProtocol.NReceiveMail Read(GameProtocol.NReceiveMail instance, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.MailUniqueId = source.ReadUInt64(); continue;
				case 2:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.ExpireTimeTicks = source.ReadInt64(); continue;
				case 3:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.TitleType = source.ReadUInt32(); continue;
				case 4:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.TitleParameter = source.ReadUInt32(); continue;
				case 5:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
global::System.String svalue_5 = source.ReadString();
// A null string keeps the previous SubTitle instead of clearing it.
if (svalue_5 != null) instance.SubTitle = svalue_5; continue;
				case 6:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.AttachedType = source.ReadInt32(); continue;
				case 7:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.AttachedId = source.ReadUInt32(); continue;
				case 8:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.AttachedOption = source.ReadInt32(); continue;
				case 9:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
instance.IsOpen = source.ReadBoolean(); continue;
				default:if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
source.AppendExtensionData((global::ProtoBuf.IExtensible)instance); continue;
				}
			}
			if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new GameProtocol.NReceiveMail(), source); }
			return instance;
		}

		/// <summary>
		/// Fields 1 to 4 use the same numbers and wire types as NReceiveMail fields 1 to 4. Field 5
		/// differs: here it is RecipeId as Fixed32, while in NReceiveMail it is the
		/// length-delimited SubTitle string.
		/// </summary>
		private static void Write(GameProtocol.NReceiveRecipeMail instance, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)instance.GetType() != typeof(GameProtocol.NReceiveRecipeMail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NReceiveRecipeMail), instance.GetType());
			ulong flattened_1 = (ulong)instance.MailUniqueId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(flattened_1, dest);
			long flattened_2 = (long)instance.ExpireTimeTicks;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(flattened_2, dest);
			uint flattened_3 = (uint)instance.TitleType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_3, dest);
			uint flattened_4 = (uint)instance.TitleParameter;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_4, dest);
			// Header 0x2D is (5 << 3) | 5, followed by four value bytes.
			uint flattened_5 = (uint)instance.RecipeId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(flattened_5, dest);
			// Unknown fields kept from an earlier read are written out after RecipeId.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
		}
	}
}
