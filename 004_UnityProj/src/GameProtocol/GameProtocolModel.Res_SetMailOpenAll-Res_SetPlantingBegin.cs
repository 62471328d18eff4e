/*
 * Converts four response message types to and from the protobuf wire format through static Write
 * and Read overloads on a partial TypeModel. Write emits fields in ascending field-number order.
 * Scalars are always written. Nested messages and lists are written only when non-null, and each
 * nested message is wrapped in a StartSubItem/EndSubItem length prefix around the Write overload
 * for its static type. Read loops over field headers until the reader returns zero, creates and
 * registers the target object on first use, and dispatches by field number. Unknown field numbers
 * go into extension data, which Write appends again after the known fields, so fields this layout
 * does not know about survive a read and write round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

// ReSharper disable All

namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{

	/// <summary>
	/// Writes a Res_SetMailOpenAll as fields 1 to 13. Fields 1, 2, 10, 11 and 12 are always
	/// present. The seven list fields appear once per element, and not at all when the list is null
	/// or empty.
	/// </summary>
	private static void Write(global::GameProtocol.Res_SetMailOpenAll obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass instance reaches ThrowUnexpectedSubtype
		// instead of being written with this field layout.
		if(obj.GetType() != typeof(global::GameProtocol.Res_SetMailOpenAll)){ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SetMailOpenAll), obj.GetType());}
		// One token serves every nested element, because each StartSubItem is closed by its
		// EndSubItem before the next one opens.
		global::ProtoBuf.SubItemToken token;
		int field = obj.Result;
		// Field 1 with wire type Variant encodes as the tag byte 0x08, so Result 0 costs two
		// bytes, 0x08 0x00. Under protobuf varint rules, a negative Int32 takes ten value bytes.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field, dest);
		int field2 = obj.ProtocolSeq;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field2, dest);
		global::System.Collections.Generic.List<ulong> field3;
		if((field3 = obj.DeleteUniqueList) != null)
		{
			// Each id gets its own header, so the encoding is unpacked. The tag is (3<<3)|1 = 0x19
			// and is followed by exactly 8 bytes, so three ids cost 3 × 9 = 27 bytes.
			foreach(ulong item in field3)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
				global::ProtoBuf.ProtoWriter.WriteUInt64(item, dest);
			}
		}
		global::System.Collections.Generic.List<global::GameProtocol.NItemInfo> field4;
		if((field4 = obj.NewItemList) != null)
		{
			foreach(global::GameProtocol.NItemInfo item2 in field4)
			{
				// Field 4 as a length-delimited entry has the tag (4<<3)|2 = 0x22. StartSubItem
				// reserves the length prefix and EndSubItem fills it in once Write has produced
				// the element's bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
				// Overload resolution on the static type NItemInfo selects that message's Write.
				// Each list below picks its own element overload in the same way.
				Write(item2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> field5;
		if((field5 = obj.NewCobjectList) != null)
		{
			foreach(global::GameProtocol.NCobjectInfo item3 in field5)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item3, dest);
				Write(item3, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::System.Collections.Generic.List<global::GameProtocol.NChefInfo> field6;
		if((field6 = obj.NewChefList) != null)
		{
			foreach(global::GameProtocol.NChefInfo item4 in field6)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item4, dest);
				Write(item4, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> field7;
		if((field7 = obj.NewWaiterList) != null)
		{
			foreach(global::GameProtocol.NWaiterInfo item5 in field7)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item5, dest);
				Write(item5, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> field8;
		if((field8 = obj.NewMaterialList) != null)
		{
			foreach(global::GameProtocol.NMaterialInfo item6 in field8)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item6, dest);
				Write(item6, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::System.Collections.Generic.List<global::GameProtocol.NToolInfo> field9;
		if((field9 = obj.NewToolList) != null)
		{
			foreach(global::GameProtocol.NToolInfo item7 in field9)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item7, dest);
				Write(item7, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		long field10 = obj.PremiumEndTimeTicks;
		// A long written as a varint grows with magnitude: 0 takes one byte and large positive
		// values take up to nine, plus the tag 0x50.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(field10, dest);
		int field11 = obj.TotalPlayerLevel;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field11, dest);
		ulong field12 = obj.TotalPlayerExp;
		// Fixed64 always takes 8 bytes after the tag (12<<3)|1 = 0x61, whatever the size of
		// TotalPlayerExp.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt64(field12, dest);
		global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods> field13;
		if((field13 = obj.TotalGoodsList) != null)
		{
			foreach(global::GameProtocol.NTotalGoods item8 in field13)
			{
				// The tag for field 13 as String is (13<<3)|2 = 106, which still fits in one
				// varint byte.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(item8, dest);
				Write(item8, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Fields that Read stored through its default branch are written after the known fields,
		// so their order relative to the known fields can change on a round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads fields into obj when one is passed in, so scalar fields present in the stream
	/// overwrite existing values. With null it creates a new instance. It returns the populated
	/// object and never returns null.
	/// </summary>
	private static global::GameProtocol.Res_SetMailOpenAll Read(global::GameProtocol.Res_SetMailOpenAll obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop. Fields may arrive in any order.
		while((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			// Unrecognised field numbers are kept as extension data rather than skipped, so Write
			// can emit them again.
			default:
				// Each branch creates the object lazily. NoteObject registers the new instance
				// with the reader before any of its fields are read.
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// A repeated field 1 overwrites the earlier value, so the last occurrence wins,
				// following protobuf's rule for scalar fields.
				obj.Result = source.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.ProtocolSeq = source.ReadInt32();
				break;
			case 3:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<ulong> field3;
				if((field3 = obj.DeleteUniqueList) == null)
				field3 = new global::System.Collections.Generic.List<ulong>();
				// Both encodings are accepted for the ulong list. Unpacked entries carry Fixed64
				// with one header per value. A packed entry is a single length-delimited block.
				if(source.WireType != global::ProtoBuf.WireType.String)
				{
					// The variable holds the current field number, which is 3.
					// TryReadFieldHeader(3) consumes the next header only if it is field 3 again,
					// so a run of consecutive unpacked values is read in one pass.
					int field3length = source.FieldNumber;
					do
					{
						field3.Add(source.ReadUInt64());
					} while(source.TryReadFieldHeader(field3length));
				} else {
					// In a packed block, HasSubValue keeps returning true until the block's length
					// is used up. A 16-byte block therefore yields two ulong values.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, source))
						field3.Add(source.ReadUInt64());
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				break;
			case 4:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NItemInfo> field4;
				if((field4 = obj.NewItemList) == null)
				field4 = new global::System.Collections.Generic.List<global::GameProtocol.NItemInfo>();
				// The field number is captured before the loop, so the do/while keeps reading
				// elements for as long as the following headers repeat field 4. A different field
				// number ends the loop and returns control to the outer switch.
				int field4length = source.FieldNumber;
				do
				{
					// Each element is read with a null target, so every entry produces its own
					// fresh NItemInfo. The sub-item token confines that read to the element's
					// length-delimited bytes.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field4.Add(Read((global::GameProtocol.NItemInfo)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field4length));
				break;
			case 5:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> field5;
				if((field5 = obj.NewCobjectList) == null)
				field5 = new global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo>();
				int field5length = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field5.Add(Read((global::GameProtocol.NCobjectInfo)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field5length));
				break;
			case 6:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NChefInfo> field6;
				if((field6 = obj.NewChefList) == null)
				field6 = new global::System.Collections.Generic.List<global::GameProtocol.NChefInfo>();
				int field6length = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field6.Add(Read((global::GameProtocol.NChefInfo)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field6length));
				break;
			case 7:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> field7;
				if((field7 = obj.NewWaiterList) == null)
				field7 = new global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo>();
				int field7length = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field7.Add(Read((global::GameProtocol.NWaiterInfo)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field7length));
				break;
			case 8:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> field8;
				if((field8 = obj.NewMaterialList) == null)
				field8 = new global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo>();
				int field8length = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field8.Add(Read((global::GameProtocol.NMaterialInfo)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field8length));
				break;
			case 9:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NToolInfo> field9;
				if((field9 = obj.NewToolList) == null)
				field9 = new global::System.Collections.Generic.List<global::GameProtocol.NToolInfo>();
				int field9length = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field9.Add(Read((global::GameProtocol.NToolInfo)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field9length));
				break;
			case 10:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// A long read as a varint matches the Variant wire type that Write uses for field
				// 10.
				obj.PremiumEndTimeTicks = source.ReadInt64();
				break;
			case 11:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.TotalPlayerLevel = source.ReadInt32();
				break;
			case 12:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// ReadUInt64 follows the entry's own wire type, which Write sets to Fixed64 for
				// field 12.
				obj.TotalPlayerExp = source.ReadUInt64();
				break;
			case 13:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMailOpenAll();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods> field13;
				if((field13 = obj.TotalGoodsList) == null)
				field13 = new global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods>();
				int field13length = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);field13.Add(Read((global::GameProtocol.NTotalGoods)null, source));ProtoBuf.ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(field13length));
				break;
		}
		// An empty message, with no fields at all, still produces an empty registered instance, so
		// callers never receive null.
		if(obj == null)
		{
			obj = new global::GameProtocol.Res_SetMailOpenAll();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a Res_SetMaxMaterialInventoryUpgrade. Fields 1 to 3 are always written as varints,
	/// and field 4 is written only when TotalGoods is not null.
	/// </summary>
	private static void Write(global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade obj, ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade)){ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade), obj.GetType());}
		int field = obj.Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field, dest);
		int field2 = obj.ProtocolSeq;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field2, dest);
		int field3 = obj.RefreshMaxMaterialInventorySlot;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field3, dest);
		global::GameProtocol.NTotalGoods field4;
		if((field4 = obj.TotalGoods) != null)
		{
			// The nested NTotalGoods is length-prefixed under the tag 0x22. This method brackets
			// only that one item, so the token is declared locally.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(field4, dest);
			Write(field4, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		// Extension data captured by Read is appended after field 4.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a Res_SetMaxMaterialInventoryUpgrade with the same lazy creation, last-wins scalars
	/// and extension handling as the other Read overloads.
	/// </summary>
	private static global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade Read(global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			default:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.Result = source.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.ProtocolSeq = source.ReadInt32();
				break;
			case 3:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.RefreshMaxMaterialInventorySlot = source.ReadInt32();
				break;
			case 4:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// The existing TotalGoods is passed in, so a second field 4 in the stream merges
				// into the same instance rather than replacing it. The property is assigned only
				// when the nested Read returns non-null.
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);global::GameProtocol.NTotalGoods field4 = Read(obj.TotalGoods, source);global::ProtoBuf.ProtoReader.EndSubItem(token4, source);if(field4 != null){obj.TotalGoods = field4;}
				break;
		}
		if(obj == null)
		{
			obj = new global::GameProtocol.Res_SetMaxMaterialInventoryUpgrade();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a Res_SetOpenPlantation. Result and ProtocolSeq are always written. PlantationInfo
	/// (field 3) and TotalGoods (field 4) are written as length-prefixed sub-messages only when
	/// they are not null.
	/// </summary>
	private static void Write(global::GameProtocol.Res_SetOpenPlantation obj, ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::GameProtocol.Res_SetOpenPlantation)){ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SetOpenPlantation), obj.GetType());}
		// The shared token is enough because the two nested writes run one after the other and
		// never overlap.
		global::ProtoBuf.SubItemToken token;
		int field = obj.Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field, dest);
		int field2 = obj.ProtocolSeq;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field2, dest);
		global::GameProtocol.NPlantationInfo field3;
		if((field3 = obj.PlantationInfo) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			token = global::ProtoBuf.ProtoWriter.StartSubItem(field3, dest);
			Write(field3, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::GameProtocol.NTotalGoods field4;
		if((field4 = obj.TotalGoods) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			token = global::ProtoBuf.ProtoWriter.StartSubItem(field4, dest);
			Write(field4, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		// Unknown fields kept by Read follow fields 1 to 4.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a Res_SetOpenPlantation. Fields 3 and 4 merge into any nested objects already present
	/// on obj.
	/// </summary>
	private static global::GameProtocol.Res_SetOpenPlantation Read(global::GameProtocol.Res_SetOpenPlantation obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			default:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetOpenPlantation();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetOpenPlantation();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.Result = source.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetOpenPlantation();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				obj.ProtocolSeq = source.ReadInt32();
				break;
			case 3:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetOpenPlantation();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// The current PlantationInfo is the merge target, so repeated field 3 entries
				// combine into one instance. A null result leaves the property unchanged.
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);global::GameProtocol.NPlantationInfo field3 = Read(obj.PlantationInfo, source);global::ProtoBuf.ProtoReader.EndSubItem(token3, source);if(field3 != null){obj.PlantationInfo = field3;}
				break;
			case 4:
				if(obj == null)
				{
					obj = new global::GameProtocol.Res_SetOpenPlantation();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// TotalGoods is handled the same way as field 3, inside its own sub-item bracket.
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);global::GameProtocol.NTotalGoods field4 = Read(obj.TotalGoods, source);global::ProtoBuf.ProtoReader.EndSubItem(token4, source);if(field4 != null){obj.TotalGoods = field4;}
				break;
		}
		// When the stream has no fields, the result is still a new, registered, empty instance.
		if(obj == null)
		{
			obj = new global::GameProtocol.Res_SetOpenPlantation();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a Res_SetPlantingBegin. It writes two int varints, three optional nested messages
	/// (fields 3 to 5, each skipped when null) and an always-present bool at field 6.
	/// </summary>
	private static void Write(global::GameProtocol.Res_SetPlantingBegin obj, ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::GameProtocol.Res_SetPlantingBegin)){ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SetPlantingBegin), obj.GetType());}
		global::ProtoBuf.SubItemToken token;
		int field = obj.Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field, dest);
		int field2 = obj.ProtocolSeq;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(field2, dest);
		global::GameProtocol.NPlantationInfo field3;
		if((field3 = obj.PlantationInfo) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			token = global::ProtoBuf.ProtoWriter.StartSubItem(field3, dest);
			Write(field3, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::GameProtocol.NToolInfo field4;
		if((field4 = obj.RefreshToolInfo) != null)
		{
			// RefreshToolInfo goes through the NToolInfo Write overload inside its own
			// length-prefixed bracket under the tag 0x22.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			token = global::ProtoBuf.ProtoWriter.StartSubItem(field4, dest);
			Write(field4, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::GameProtocol.NChefInfo field5;
		if((field5 = obj.RefreshChefInfo) != null)
		{
			// RefreshChefInfo uses tag (5<<3)|2 = 0x2A and the NChefInfo Write overload.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			token = global::ProtoBuf.ProtoWriter.StartSubItem(field5, dest);
			Write(field5, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		bool field6 = obj.IsPersonalityEffect;
		// The bool is a varint of 0 or 1 and is written even when false, as the bytes 0x30 0x00,
		// because the tag is (6<<3)|0 = 0x30.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean(field6, dest);
		// Extension data comes last, after field 6.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
