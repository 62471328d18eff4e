/*
 * Serializes and deserializes a set of message types with protobuf-net, mostly as static Write and
 * Read pairs on the partial type model. Each Write first checks the exact runtime type. It then
 * emits every field as a header with a fixed field number and wire type followed by its value,
 * skips only null strings and null lists, and finally appends any extension data kept from earlier
 * reads. Each Read loops over field headers until the reader reports none left, creates its target
 * lazily on the first header, assigns known fields by number and stores unknown ones as extension
 * data. Nested messages, such as skill entries inside waiter info, go through the matching Read or
 * Write overload wrapped in sub-item tokens, so the field numbers and wire types in a Write and
 * its paired Read must stay in step.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace GameProtocol
{
	public sealed partial class GameProtocolModel : TypeModel
	{
		/// <summary>
		/// Merges fields into obj when the caller passes one, otherwise builds a new instance on
		/// first need; fields missing from the stream keep their current values. Field numbers 1 to
		/// 8 map to properties, and each read matches the property's width, so the unique IDs and
		/// the tick counts are read as 64-bit values.
		/// </summary>
		private static NUserFoodInfo Read(NUserFoodInfo obj, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop; each positive result is the field number that picks a case.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// Creation waits until a field arrives so that a caller-supplied instance is
					// reused; NoteObject registers the new object with the reader before any of
					// its fields are filled.
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo, reader);
						obj = nUserFoodInfo;
					}
					// If field 1 arrives twice, the second value overwrites the first, since each
					// case simply assigns.
					ulong foodUniqueID = reader.ReadUInt64();
					obj.FoodUniqueID = foodUniqueID;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo2 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo2, reader);
						obj = nUserFoodInfo2;
					}
					uint recipeID = reader.ReadUInt32();
					obj.RecipeID = recipeID;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo3 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo3, reader);
						obj = nUserFoodInfo3;
					}
					ulong cobjectUniqueID = reader.ReadUInt64();
					obj.CobjectUniqueID = cobjectUniqueID;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo4 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo4, reader);
						obj = nUserFoodInfo4;
					}
					int state = reader.ReadInt32();
					obj.State = state;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo5 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo5, reader);
						obj = nUserFoodInfo5;
					}
					int amount = reader.ReadInt32();
					obj.Amount = amount;
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo6 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo6, reader);
						obj = nUserFoodInfo6;
					}
					// The raw 64-bit tick count is stored as read, with no conversion to a date or
					// time here.
					long foodEndTimeTicks = reader.ReadInt64();
					obj.FoodEndTimeTicks = foodEndTimeTicks;
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo7 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo7, reader);
						obj = nUserFoodInfo7;
					}
					long freshEndTimeTicks = reader.ReadInt64();
					obj.FreshEndTimeTicks = freshEndTimeTicks;
					break;
				}
				case 8:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo8 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo8, reader);
						obj = nUserFoodInfo8;
					}
					ulong recipeUniqueId = reader.ReadUInt64();
					obj.RecipeUniqueId = recipeUniqueId;
					break;
				}
				default:
				{
					if (obj == null)
					{
						NUserFoodInfo nUserFoodInfo9 = new NUserFoodInfo();
						ProtoReader.NoteObject(nUserFoodInfo9, reader);
						obj = nUserFoodInfo9;
					}
					// Unknown field numbers are not dropped: their raw bytes are kept on the
					// object, and a Write that calls ProtoWriter.AppendExtensionData sends them
					// back out, so fields this code does not know survive a read-then-write round
					// trip.
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			// An empty message never enters a case, so this block makes sure a default instance is
			// returned even for zero-length input.
			if (obj == null)
			{
				NUserFoodInfo nUserFoodInfo10 = new NUserFoodInfo();
				ProtoReader.NoteObject(nUserFoodInfo10, reader);
				obj = nUserFoodInfo10;
			}
			return obj;
		}
		/// <summary>
		/// Writes the two waiter skill fields; the exact-type check throws for any subclass
		/// instance, because this routine only knows the fields of this one type.
		/// </summary>
		private static void Write(NUseWaiterSkill obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(NUseWaiterSkill))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NUseWaiterSkill), ((object)obj).GetType());
			}
			int waiterSkillId = obj.WaiterSkillId;
			// Field 1 uses varint encoding, so small IDs take few bytes, while a negative Int32 is
			// sign-extended and costs ten bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(waiterSkillId, writer);
			ulong waiterUniqueId = obj.WaiterUniqueId;
			// Fixed64 always emits eight bytes whatever the value, and the paired Read decodes by
			// the wire type carried in this header.
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
			ProtoWriter.WriteUInt64(waiterUniqueId, writer);
			// Extension data goes last, after all known fields.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Same lazy-create and merge pattern as the other readers: field 1 fills the skill ID and
		/// field 2 the 64-bit unique ID.
		/// </summary>
		private static NUseWaiterSkill Read(NUseWaiterSkill obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						NUseWaiterSkill nUseWaiterSkill = new NUseWaiterSkill();
						ProtoReader.NoteObject(nUseWaiterSkill, reader);
						obj = nUseWaiterSkill;
					}
					int waiterSkillId = reader.ReadInt32();
					obj.WaiterSkillId = waiterSkillId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NUseWaiterSkill nUseWaiterSkill2 = new NUseWaiterSkill();
						ProtoReader.NoteObject(nUseWaiterSkill2, reader);
						obj = nUseWaiterSkill2;
					}
					ulong waiterUniqueId = reader.ReadUInt64();
					obj.WaiterUniqueId = waiterUniqueId;
					break;
				}
				default:
				{
					if (obj == null)
					{
						NUseWaiterSkill nUseWaiterSkill3 = new NUseWaiterSkill();
						ProtoReader.NoteObject(nUseWaiterSkill3, reader);
						obj = nUseWaiterSkill3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				NUseWaiterSkill nUseWaiterSkill4 = new NUseWaiterSkill();
				ProtoReader.NoteObject(nUseWaiterSkill4, reader);
				obj = nUseWaiterSkill4;
			}
			return obj;
		}
		/// <summary>
		/// Scalar fields, including false booleans and zero integers, are written every time; only
		/// Name and SkillList are left out when null, so a reader always sees every scalar field
		/// even when it holds its default.
		/// </summary>
		private static void Write(NWaiterInfo obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(NWaiterInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NWaiterInfo), ((object)obj).GetType());
			}
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userId, writer);
			uint characterId = obj.CharacterId;
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteUInt32(characterId, writer);
			ulong characterUniqueId = obj.CharacterUniqueId;
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
			ProtoWriter.WriteUInt64(characterUniqueId, writer);
			string name = obj.Name;
			// A null Name writes no field 4 at all, rather than an empty string.
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			int level = obj.Level;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
			bool isEatFood = obj.IsEatFood;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isEatFood, writer);
			int location = obj.Location;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(location, writer);
			// Each skill is written as its own field-8 entry rather than as a packed block; for
			// three skills the output holds three field-8 headers, each followed by a
			// length-delimited nested message.
			List<NWaiterSkillInfo> skillList = obj.SkillList;
			if (skillList != null)
			{
				// An empty list writes nothing, so on the wire it cannot be told apart from a null
				// list.
				List<NWaiterSkillInfo> list = skillList;
				for (int i = 0; i < list.Count; i++)
				{
					NWaiterSkillInfo item = list[i];
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					// StartSubItem and EndSubItem must bracket the nested Write: the returned
					// token lets EndSubItem settle the nested message's length once its fields are
					// written.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					GameProtocolModel.Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			bool isFriend = obj.IsFriend;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isFriend, writer);
			int exception = obj.Exception;
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exception, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static NWaiterInfo Read(NWaiterInfo obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo, reader);
						obj = nWaiterInfo;
					}
					int userId = reader.ReadInt32();
					obj.UserId = userId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo2 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo2, reader);
						obj = nWaiterInfo2;
					}
					uint characterId = reader.ReadUInt32();
					obj.CharacterId = characterId;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo3 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo3, reader);
						obj = nWaiterInfo3;
					}
					ulong characterUniqueId = reader.ReadUInt64();
					obj.CharacterUniqueId = characterUniqueId;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo4 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo4, reader);
						obj = nWaiterInfo4;
					}
					// The null check leaves an existing Name untouched when ReadString yields
					// null.
					string text = reader.ReadString();
					if (text != null)
					{
						obj.Name = text;
					}
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo5 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo5, reader);
						obj = nWaiterInfo5;
					}
					int level = reader.ReadInt32();
					obj.Level = level;
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo6 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo6, reader);
						obj = nWaiterInfo6;
					}
					bool isEatFood = reader.ReadBoolean();
					obj.IsEatFood = isEatFood;
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo7 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo7, reader);
						obj = nWaiterInfo7;
					}
					int location = reader.ReadInt32();
					obj.Location = location;
					break;
				}
				case 8:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo8 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo8, reader);
						obj = nWaiterInfo8;
					}
					// The list is taken from SkillList when one is present, otherwise a fresh one
					// is made, and each decoded skill is appended to that list.
					List<NWaiterSkillInfo> list = obj.SkillList ?? new List<NWaiterSkillInfo>();
					// num is set to the current field number so that TryReadFieldHeader below only
					// consumes the next header when it is also field 8.
					num = reader.FieldNumber;
					do
					{
						List<NWaiterSkillInfo> target = list;
						// StartSubItem reads the length prefix and limits the nested Read to that
						// many bytes; passing null makes the nested Read create a new skill object
						// for every entry.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						NWaiterSkillInfo item = GameProtocolModel.Read((NWaiterSkillInfo)null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				case 9:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo9 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo9, reader);
						obj = nWaiterInfo9;
					}
					bool isFriend = reader.ReadBoolean();
					obj.IsFriend = isFriend;
					break;
				}
				case 10:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo10 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo10, reader);
						obj = nWaiterInfo10;
					}
					int exception = reader.ReadInt32();
					obj.Exception = exception;
					break;
				}
				default:
				{
					if (obj == null)
					{
						NWaiterInfo nWaiterInfo11 = new NWaiterInfo();
						ProtoReader.NoteObject(nWaiterInfo11, reader);
						obj = nWaiterInfo11;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				NWaiterInfo nWaiterInfo12 = new NWaiterInfo();
				ProtoReader.NoteObject(nWaiterInfo12, reader);
				obj = nWaiterInfo12;
			}
			return obj;
		}
		/// <summary>
		/// Field 1 is a fixed 32-bit character ID and field 2 a varint boolean, the same numbers
		/// and wire types that the Read below expects.
		/// </summary>
		private static void Write(NWaiterIntro obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(NWaiterIntro))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NWaiterIntro), ((object)obj).GetType());
			}
			uint characterId = obj.CharacterId;
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteUInt32(characterId, writer);
			bool isPurchase = obj.IsPurchase;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isPurchase, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static NWaiterIntro Read(NWaiterIntro obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						NWaiterIntro nWaiterIntro = new NWaiterIntro();
						ProtoReader.NoteObject(nWaiterIntro, reader);
						obj = nWaiterIntro;
					}
					// ReadUInt32 decodes according to the wire type in the header just read, so
					// the Fixed32 encoding chosen by Write is handled here.
					uint characterId = reader.ReadUInt32();
					obj.CharacterId = characterId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NWaiterIntro nWaiterIntro2 = new NWaiterIntro();
						ProtoReader.NoteObject(nWaiterIntro2, reader);
						obj = nWaiterIntro2;
					}
					bool isPurchase = reader.ReadBoolean();
					obj.IsPurchase = isPurchase;
					break;
				}
				default:
				{
					if (obj == null)
					{
						NWaiterIntro nWaiterIntro3 = new NWaiterIntro();
						ProtoReader.NoteObject(nWaiterIntro3, reader);
						obj = nWaiterIntro3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				NWaiterIntro nWaiterIntro4 = new NWaiterIntro();
				ProtoReader.NoteObject(nWaiterIntro4, reader);
				obj = nWaiterIntro4;
			}
			return obj;
		}
		/// <summary>
		/// Called directly and from the NWaiterInfo writer for each skill list entry; in the latter
		/// case it runs inside a sub-item, so its two fields form one nested message.
		/// </summary>
		private static void Write(NWaiterSkillInfo obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(NWaiterSkillInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NWaiterSkillInfo), ((object)obj).GetType());
			}
			uint id = obj.Id;
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteUInt32(id, writer);
			int level = obj.Level;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// The NWaiterInfo reader calls this with obj null for each entry, so each call returns a
		/// new instance, even when the nested message is empty.
		/// </summary>
		private static NWaiterSkillInfo Read(NWaiterSkillInfo obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						NWaiterSkillInfo nWaiterSkillInfo = new NWaiterSkillInfo();
						ProtoReader.NoteObject(nWaiterSkillInfo, reader);
						obj = nWaiterSkillInfo;
					}
					uint id = reader.ReadUInt32();
					obj.Id = id;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NWaiterSkillInfo nWaiterSkillInfo2 = new NWaiterSkillInfo();
						ProtoReader.NoteObject(nWaiterSkillInfo2, reader);
						obj = nWaiterSkillInfo2;
					}
					int level = reader.ReadInt32();
					obj.Level = level;
					break;
				}
				default:
				{
					if (obj == null)
					{
						NWaiterSkillInfo nWaiterSkillInfo3 = new NWaiterSkillInfo();
						ProtoReader.NoteObject(nWaiterSkillInfo3, reader);
						obj = nWaiterSkillInfo3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				NWaiterSkillInfo nWaiterSkillInfo4 = new NWaiterSkillInfo();
				ProtoReader.NoteObject(nWaiterSkillInfo4, reader);
				obj = nWaiterSkillInfo4;
			}
			return obj;
		}
		private static void Write(NXMLVersionInfo obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(NXMLVersionInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NXMLVersionInfo), ((object)obj).GetType());
			}
			// XmlName is left out when null while XmlVersion is always written; reading such a
			// message back leaves XmlName at whatever value the target object already held.
			string xmlName = obj.XmlName;
			if (xmlName != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(xmlName, writer);
			}
			int xmlVersion = obj.XmlVersion;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(xmlVersion, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static NXMLVersionInfo Read(NXMLVersionInfo obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						NXMLVersionInfo nXMLVersionInfo = new NXMLVersionInfo();
						ProtoReader.NoteObject(nXMLVersionInfo, reader);
						obj = nXMLVersionInfo;
					}
					// A null result keeps the previous XmlName instead of clearing it.
					string text = reader.ReadString();
					if (text != null)
					{
						obj.XmlName = text;
					}
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NXMLVersionInfo nXMLVersionInfo2 = new NXMLVersionInfo();
						ProtoReader.NoteObject(nXMLVersionInfo2, reader);
						obj = nXMLVersionInfo2;
					}
					int xmlVersion = reader.ReadInt32();
					obj.XmlVersion = xmlVersion;
					break;
				}
				default:
				{
					if (obj == null)
					{
						NXMLVersionInfo nXMLVersionInfo3 = new NXMLVersionInfo();
						ProtoReader.NoteObject(nXMLVersionInfo3, reader);
						obj = nXMLVersionInfo3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				NXMLVersionInfo nXMLVersionInfo4 = new NXMLVersionInfo();
				ProtoReader.NoteObject(nXMLVersionInfo4, reader);
				obj = nXMLVersionInfo4;
			}
			return obj;
		}
		/// <summary>
		/// Same two-field layout as the skill info: a fixed 32-bit ID in field 1 and a varint Int32
		/// state in field 2.
		/// </summary>
		private static void Write(QuestStateByNew obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(QuestStateByNew))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(QuestStateByNew), ((object)obj).GetType());
			}
			uint questId = obj.QuestId;
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteUInt32(questId, writer);
			int state = obj.State;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(state, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static QuestStateByNew Read(QuestStateByNew obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						QuestStateByNew questStateByNew = new QuestStateByNew();
						ProtoReader.NoteObject(questStateByNew, reader);
						obj = questStateByNew;
					}
					// The 32-bit quest ID is decoded from the Fixed32 encoding that the paired
					// Write uses.
					uint questId = reader.ReadUInt32();
					obj.QuestId = questId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						QuestStateByNew questStateByNew2 = new QuestStateByNew();
						ProtoReader.NoteObject(questStateByNew2, reader);
						obj = questStateByNew2;
					}
					int state = reader.ReadInt32();
					obj.State = state;
					break;
				}
				default:
				{
					if (obj == null)
					{
						QuestStateByNew questStateByNew3 = new QuestStateByNew();
						ProtoReader.NoteObject(questStateByNew3, reader);
						obj = questStateByNew3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				QuestStateByNew questStateByNew4 = new QuestStateByNew();
				ProtoReader.NoteObject(questStateByNew4, reader);
				obj = questStateByNew4;
			}
			return obj;
		}
		/// <summary>
		/// Request layout shared by the request messages here: user ID, auth token and protocol
		/// sequence in fields 1 to 3, with the token skipped when null.
		/// </summary>
		private static void Write(Req_AcquireChef obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(Req_AcquireChef))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Req_AcquireChef), ((object)obj).GetType());
			}
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if (authToken != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(protocolSeq, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reading back a request written without a token leaves AuthToken unset, because field 2
		/// never appears and no case clears it.
		/// </summary>
		private static Req_AcquireChef Read(Req_AcquireChef obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						Req_AcquireChef req_AcquireChef = new Req_AcquireChef();
						ProtoReader.NoteObject(req_AcquireChef, reader);
						obj = req_AcquireChef;
					}
					int userId = reader.ReadInt32();
					obj.UserId = userId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						Req_AcquireChef req_AcquireChef2 = new Req_AcquireChef();
						ProtoReader.NoteObject(req_AcquireChef2, reader);
						obj = req_AcquireChef2;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						obj.AuthToken = text;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						Req_AcquireChef req_AcquireChef3 = new Req_AcquireChef();
						ProtoReader.NoteObject(req_AcquireChef3, reader);
						obj = req_AcquireChef3;
					}
					// The sequence number is stored exactly as sent; nothing here checks its order
					// against earlier messages.
					int protocolSeq = reader.ReadInt32();
					obj.ProtocolSeq = protocolSeq;
					break;
				}
				default:
				{
					if (obj == null)
					{
						Req_AcquireChef req_AcquireChef4 = new Req_AcquireChef();
						ProtoReader.NoteObject(req_AcquireChef4, reader);
						obj = req_AcquireChef4;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				Req_AcquireChef req_AcquireChef5 = new Req_AcquireChef();
				ProtoReader.NoteObject(req_AcquireChef5, reader);
				obj = req_AcquireChef5;
			}
			return obj;
		}
		/// <summary>
		/// Same field layout as the chef request; only the message type differs, so the exact-type
		/// check is what keeps the two apart at write time.
		/// </summary>
		private static void Write(Req_AcquireGachaPoint obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(Req_AcquireGachaPoint))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Req_AcquireGachaPoint), ((object)obj).GetType());
			}
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if (authToken != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(protocolSeq, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads the three request fields with the same lazy-create, merge and extension-data
		/// handling as the chef request reader.
		/// </summary>
		private static Req_AcquireGachaPoint Read(Req_AcquireGachaPoint obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						Req_AcquireGachaPoint req_AcquireGachaPoint = new Req_AcquireGachaPoint();
						ProtoReader.NoteObject(req_AcquireGachaPoint, reader);
						obj = req_AcquireGachaPoint;
					}
					int userId = reader.ReadInt32();
					obj.UserId = userId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						Req_AcquireGachaPoint req_AcquireGachaPoint2 = new Req_AcquireGachaPoint();
						ProtoReader.NoteObject(req_AcquireGachaPoint2, reader);
						obj = req_AcquireGachaPoint2;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						obj.AuthToken = text;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						Req_AcquireGachaPoint req_AcquireGachaPoint3 = new Req_AcquireGachaPoint();
						ProtoReader.NoteObject(req_AcquireGachaPoint3, reader);
						obj = req_AcquireGachaPoint3;
					}
					int protocolSeq = reader.ReadInt32();
					obj.ProtocolSeq = protocolSeq;
					break;
				}
				default:
				{
					if (obj == null)
					{
						Req_AcquireGachaPoint req_AcquireGachaPoint4 = new Req_AcquireGachaPoint();
						ProtoReader.NoteObject(req_AcquireGachaPoint4, reader);
						obj = req_AcquireGachaPoint4;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				Req_AcquireGachaPoint req_AcquireGachaPoint5 = new Req_AcquireGachaPoint();
				ProtoReader.NoteObject(req_AcquireGachaPoint5, reader);
				obj = req_AcquireGachaPoint5;
			}
			return obj;
		}
		/// <summary>
		/// Extends the common request fields with a slot number in field 4 and a list of 64-bit
		/// recipe values in field 5.
		/// </summary>
		private static void Write(Req_AddBookmarkRecipe obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(Req_AddBookmarkRecipe))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Req_AddBookmarkRecipe), ((object)obj).GetType());
			}
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if (authToken != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(protocolSeq, writer);
			// The slot is always written as a varint, so a slot of 0 still appears on the wire.
			int slot = obj.Slot;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(slot, writer);
			// Each ulong becomes a separate field-5 entry with its own header rather than one
			// packed block; for a list holding 10 and 20, the output has two one-byte headers,
			// each followed by eight fixed bytes, 18 bytes in all for this field.
			List<ulong> currentRecipeList = obj.CurrentRecipeList;
			if (currentRecipeList != null)
			{
				List<ulong> list = currentRecipeList;
				for (int i = 0; i < list.Count; i++)
				{
					ulong num = list[i];
					ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
					ProtoWriter.WriteUInt64(num, writer);
				}
			}
			// Extension data kept from an earlier read of this message is appended after field 5.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
	}
}
