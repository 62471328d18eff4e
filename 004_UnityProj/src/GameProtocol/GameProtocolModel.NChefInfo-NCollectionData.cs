/*
 * Reads and writes several protobuf messages by hand with protobuf-net's ProtoReader and
 * ProtoWriter, one static Read or Write per message type, and the type model picks the one that
 * matches the object's type. Each Write rejects subclasses, writes the known fields in ascending
 * field-number order with a fixed wire type per field, then appends any extension data. Each Read
 * loops over field headers, creates the object on the first header, stores known fields, and keeps
 * unknown ones as extension data. Keeping unknown fields lets a message read with unknown fields
 * be written back with those fields intact.
 */
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
	/// <summary>
	/// Fills the given NChefInfo, or a new one when value is null, from the reader's current
	/// message and returns it.
	/// </summary>
	private static NChefInfo Read(NChefInfo value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns the next field number and returns 0 at the end of the message,
		// so the loop consumes every field of this message and no more.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// Creation waits for the first header so an existing instance passed in is reused;
			// NoteObject registers a new instance with the reader before any of its fields are
			// assigned.
			if (value == null)
			{
				value = new NChefInfo();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				// Each read decodes according to the wire type of the header just read, so a value
				// that arrives as a varint or as a fixed-width number both land in the property.
				case 1: value.CharacterUniqueId = reader.ReadUInt64(); break;
				case 2: value.CharacterId = reader.ReadUInt32(); break;
				case 3: value.ChefId = reader.ReadUInt32(); break;
				case 4: value.ChefLevel = reader.ReadInt32(); break;
				case 5: value.ChefExp = reader.ReadInt32(); break;
				case 6: value.ChefExtendTalent = reader.ReadUInt32(); break;
				case 7: value.ChefLocation = reader.ReadInt32(); break;
				case 8: value.PlantingEndTimeTicks = reader.ReadInt64(); break;
				case 9: value.Exception = reader.ReadInt32(); break;
				// Unknown field numbers are stored on the object rather than dropped, and the
				// matching Write appends them again after the known fields.
				default: reader.AppendExtensionData(value); break;
			}
		}
		// A message with no fields never enters the loop, so this still returns a fresh,
		// registered NChefInfo with default values instead of null.
		if (value == null)
		{
			value = new NChefInfo();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes all four fields every time, including zero values. For example ClearCount 0 still
	/// costs two bytes: the header byte 8, from (1 &lt;&lt; 3) | 0, and the varint 0.
	/// </summary>
	private static void Write(NClearCountReward value, ProtoWriter writer)
	{
		// The check needs the exact type, so a subclass of NClearCountReward throws here instead
		// of being written without its extra members.
		if (value.GetType() != typeof(NClearCountReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NClearCountReward), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.ClearCount, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.UnitType, writer);
		// ShopItemId uses Fixed32, so it always takes four bytes after its header byte 29, from (3
		// << 3) | 5, whatever its size.
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.ShopItemId, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.Count, writer);
		// Extension data goes after the known fields, so unknown fields kept by Read are written
		// back.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads field numbers 1 to 4 into the matching properties; a repeated field number overwrites
	/// the earlier value, so the last one read wins.
	/// </summary>
	private static NClearCountReward Read(NClearCountReward value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NClearCountReward();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.ClearCount = reader.ReadInt32(); break;
				case 2: value.UnitType = reader.ReadInt32(); break;
				case 3: value.ShopItemId = reader.ReadUInt32(); break;
				case 4: value.Count = reader.ReadInt32(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NClearCountReward();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes the eight NCOBJECT fields. The unique id is Fixed64, which always takes eight bytes,
	/// and the id is Fixed32; the rest are varints.
	/// </summary>
	private static void Write(NCOBJECT value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCOBJECT))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCOBJECT), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(value.CobjectUniqueId, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.CobjectId, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// Signed Int32 values go out as plain varints, so a negative position such as PosX = -1 is
		// sign-extended to 64 bits and takes ten bytes.
		ProtoWriter.WriteInt32(value.PosX, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.PosY, writer);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.CobjectDirection, writer);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.Location, writer);
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.Category, writer);
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.Theme, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Mirrors the NCOBJECT Write: field numbers 1 to 8 map to the same properties, in the same
	/// order.
	/// </summary>
	private static NCOBJECT Read(NCOBJECT value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCOBJECT();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.CobjectUniqueId = reader.ReadUInt64(); break;
				case 2: value.CobjectId = reader.ReadUInt32(); break;
				case 3: value.PosX = reader.ReadInt32(); break;
				case 4: value.PosY = reader.ReadInt32(); break;
				case 5: value.CobjectDirection = reader.ReadInt32(); break;
				case 6: value.Location = reader.ReadInt32(); break;
				case 7: value.Category = reader.ReadInt32(); break;
				case 8: value.Theme = reader.ReadInt32(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCOBJECT();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes only the unique id, the id and the Exception value of an NCobjectInfo.
	/// </summary>
	private static void Write(NCobjectInfo value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCobjectInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCobjectInfo), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(value.CobjectUniqueId, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.CobjectId, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// Exception is a signed varint like the other Int32 fields here, so zero takes one byte
		// after its header.
		ProtoWriter.WriteInt32(value.Exception, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads NCobjectInfo fields 1 to 3; a message with no fields still yields a new instance.
	/// </summary>
	private static NCobjectInfo Read(NCobjectInfo value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCobjectInfo();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.CobjectUniqueId = reader.ReadUInt64(); break;
				case 2: value.CobjectId = reader.ReadUInt32(); break;
				case 3: value.Exception = reader.ReadInt32(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCobjectInfo();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// NCobjectLocation carries position, direction, inventory state, category and size. Its field
	/// numbers differ from those in NCOBJECT for similar properties, for example PosX is 2 here but
	/// 3 there.
	/// </summary>
	private static void Write(NCobjectLocation value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCobjectLocation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCobjectLocation), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(value.CobjectUniqueId, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.PosX, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.PosY, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.CobjectDirection, writer);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		// The Boolean goes out as a varint, one byte holding 0 or 1.
		ProtoWriter.WriteBoolean(value.IsInventoried, writer);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.Category, writer);
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.SizeX, writer);
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.SizeY, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads NCobjectLocation fields 1 to 8. Only the unique id arrives as a 64-bit value; the
	/// remaining numbers are read as Int32 or Boolean.
	/// </summary>
	private static NCobjectLocation Read(NCobjectLocation value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCobjectLocation();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.CobjectUniqueId = reader.ReadUInt64(); break;
				case 2: value.PosX = reader.ReadInt32(); break;
				case 3: value.PosY = reader.ReadInt32(); break;
				case 4: value.CobjectDirection = reader.ReadInt32(); break;
				case 5: value.IsInventoried = reader.ReadBoolean(); break;
				case 6: value.Category = reader.ReadInt32(); break;
				case 7: value.SizeX = reader.ReadInt32(); break;
				case 8: value.SizeY = reader.ReadInt32(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCobjectLocation();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Option messages pair a Fixed32 key with a double. The double uses the Fixed64 wire type, so
	/// it always takes eight bytes.
	/// </summary>
	private static void Write(NCobjectOption value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCobjectOption))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCobjectOption), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.OptionType, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
		ProtoWriter.WriteDouble(value.Value, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 fills OptionType and field 2 fills Value; any other field number becomes extension
	/// data.
	/// </summary>
	private static NCobjectOption Read(NCobjectOption value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCobjectOption();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.OptionType = reader.ReadUInt32(); break;
				// ReadDouble reads the eight-byte Fixed64 value written by the matching Write.
				case 2: value.Value = reader.ReadDouble(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCobjectOption();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Same layout as NCobjectOption, with ThemeId as the Fixed32 key in field 1.
	/// </summary>
	private static void Write(NCobjectOptionCobjectTheme value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCobjectOptionCobjectTheme))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCobjectOptionCobjectTheme), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.ThemeId, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
		ProtoWriter.WriteDouble(value.Value, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads ThemeId from field 1 and the double Value from field 2.
	/// </summary>
	private static NCobjectOptionCobjectTheme Read(NCobjectOptionCobjectTheme value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCobjectOptionCobjectTheme();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.ThemeId = reader.ReadUInt32(); break;
				case 2: value.Value = reader.ReadDouble(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCobjectOptionCobjectTheme();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Same two-field layout, keyed by Category in field 1.
	/// </summary>
	private static void Write(NCobjectOptionRecipeCategory value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCobjectOptionRecipeCategory))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCobjectOptionRecipeCategory), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.Category, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
		ProtoWriter.WriteDouble(value.Value, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads Category from field 1 and Value from field 2.
	/// </summary>
	private static NCobjectOptionRecipeCategory Read(NCobjectOptionRecipeCategory value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCobjectOptionRecipeCategory();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.Category = reader.ReadUInt32(); break;
				case 2: value.Value = reader.ReadDouble(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCobjectOptionRecipeCategory();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Same two-field layout as NCobjectOptionRecipeCategory; only the message type differs.
	/// </summary>
	private static void Write(NCobjectOptionRecipeFoodCategory value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCobjectOptionRecipeFoodCategory))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCobjectOptionRecipeFoodCategory), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(value.Category, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
		ProtoWriter.WriteDouble(value.Value, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads Category from field 1 and Value from field 2 into a NCobjectOptionRecipeFoodCategory.
	/// </summary>
	private static NCobjectOptionRecipeFoodCategory Read(NCobjectOptionRecipeFoodCategory value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new NCobjectOptionRecipeFoodCategory();
				ProtoReader.NoteObject(value, reader);
			}
			switch (field)
			{
				case 1: value.Category = reader.ReadUInt32(); break;
				case 2: value.Value = reader.ReadDouble(); break;
				default: reader.AppendExtensionData(value); break;
			}
		}
		if (value == null)
		{
			value = new NCobjectOptionRecipeFoodCategory();
			ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Writes CollectionType and then IdList as a repeated field that is not packed.
	/// </summary>
	private static void Write(NCollectionData value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NCollectionData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NCollectionData), value.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value.CollectionType, writer);
		// A null IdList writes nothing for field 2, so readers see it the same as an empty list.
		List<uint> idList = value.IdList;
		if (idList != null)
		{
			// Each element gets its own field-2 header, so three ids take 3 × (1 header byte + 4
			// bytes) = 15 bytes. The elements keep their list order in the stream.
			foreach (uint id in idList)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
		}
		// Extension data follows the repeated ids, after all known fields.
		ProtoWriter.AppendExtensionData(value, writer);
	}
}
