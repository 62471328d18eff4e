/*
 * Converts two response messages, Res_LikeSocial and Res_LoadMap, to and from the protobuf wire
 * format inside a protobuf-net TypeModel. Each Write emits a field header and then its value, in
 * field-number order, and finishes with any stored extension data. Each Read loops over incoming
 * field headers, creates the object on the first field it sees, and stores unknown fields as
 * extension data so a later Write can emit them again. Res_LoadMap holds lists of NUserFoodInfo
 * and NCOBJECT sub-messages. These are handled by the Write and Read overloads for those types,
 * each wrapped in a StartSubItem/EndSubItem token pair.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Rejects derived types by comparing the exact runtime type, because only the four declared
	/// fields would be encoded. All four ints are written even when zero, so a default-valued
	/// object still produces four varint fields.
	/// </summary>
	private static void Write(GameProtocol.Res_LikeSocial obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(GameProtocol.Res_LikeSocial)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_LikeSocial), obj.GetType());
		}
		int value = obj.Result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		int value0 = obj.ProtocolSeq;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
		int value1 = obj.SocialUserId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
		int value2 = obj.Like;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
		// Emits the unknown fields that Read kept on this object, so a message that passes through
		// read and write keeps fields this model does not declare.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static GameProtocol.Res_LikeSocial Read(GameProtocol.Res_LikeSocial obj, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Fields may arrive in any order, and a repeated scalar field overwrites the earlier
		// value.
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
		case 1:
			// The object is created only when a field arrives. NoteObject registers the new
			// instance with the reader before its fields are filled.
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LikeSocial(), reader);
			int value = reader.ReadInt32();
			obj.Result = value;
			break;
		case 2:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LikeSocial(), reader);
			int value0 = reader.ReadInt32();
			obj.ProtocolSeq = value0;
			break;
		case 3:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LikeSocial(), reader);
			int value1 = reader.ReadInt32();
			obj.SocialUserId = value1;
			break;
		case 4:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LikeSocial(), reader);
			int value2 = reader.ReadInt32();
			obj.Like = value2;
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LikeSocial(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
		// An empty message has no fields, so the loop never runs. This line still returns a new
		// default instance instead of null.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LikeSocial(), reader);
		return obj;
	}
	private static void Write(GameProtocol.Res_LoadMap obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(GameProtocol.Res_LoadMap)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_LoadMap), obj.GetType());
		}
		int value = obj.Result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		int value0 = obj.ProtocolSeq;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
		int value1 = obj.Slot;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
		string value2 = obj.SaveDate;
		// A null SaveDate is left out entirely rather than written as an empty string. A reader
		// then sees field 4 as absent.
		if (value2 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(value2, writer);
		}
		System.Collections.Generic.List<GameProtocol.NUserFoodInfo> list = obj.FoodList;
		if (list != null) {
			// Each element gets its own field-5 header and a length-delimited body. StartSubItem
			// and EndSubItem must pair around the nested Write so the length prefix matches the
			// bytes written.
			foreach (GameProtocol.NUserFoodInfo item in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		System.Collections.Generic.List<GameProtocol.NCOBJECT> list0 = obj.CobjectList;
		if (list0 != null) {
			foreach (GameProtocol.NCOBJECT item0 in list0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
				Write(item0, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
			}
		}
		System.Collections.Generic.List<uint> list1 = obj.DeleteCobjectIdList;
		if (list1 != null) {
			// Each id is written unpacked, with its own field-7 header and four fixed bytes. Three
			// ids therefore take three headers plus 12 value bytes.
			foreach (uint item1 in list1) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(item1, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static GameProtocol.Res_LoadMap Read(GameProtocol.Res_LoadMap obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
		case 1:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			int value = reader.ReadInt32();
			obj.Result = value;
			break;
		case 2:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			int value0 = reader.ReadInt32();
			obj.ProtocolSeq = value0;
			break;
		case 3:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			int value1 = reader.ReadInt32();
			obj.Slot = value1;
			break;
		case 4:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			string value2 = reader.ReadString();
			// A null string leaves any existing SaveDate unchanged.
			if (value2 != null) obj.SaveDate = value2;
			break;
		case 5:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			System.Collections.Generic.List<GameProtocol.NUserFoodInfo> list = obj.FoodList;
			if (list == null) list = new System.Collections.Generic.List<GameProtocol.NUserFoodInfo>();
			// Repeated elements usually arrive one after another. TryReadFieldHeader consumes the
			// next header only if it has the same field number, which lets the do-while read a
			// whole run in one case.
			field = reader.FieldNumber;
			do {
				System.Collections.Generic.List<GameProtocol.NUserFoodInfo> item = list;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Passing null makes the element Read create a fresh instance, bounded by the
				// sub-item token.
				GameProtocol.NUserFoodInfo food = Read((GameProtocol.NUserFoodInfo)null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				item.Add(food);
			} while (reader.TryReadFieldHeader(field));
			break;
		case 6:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			System.Collections.Generic.List<GameProtocol.NCOBJECT> list0 = obj.CobjectList;
			if (list0 == null) list0 = new System.Collections.Generic.List<GameProtocol.NCOBJECT>();
			field = reader.FieldNumber;
			do {
				System.Collections.Generic.List<GameProtocol.NCOBJECT> item0 = list0;
				ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
				GameProtocol.NCOBJECT cobject = Read((GameProtocol.NCOBJECT)null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token0, reader);
				item0.Add(cobject);
			} while (reader.TryReadFieldHeader(field));
			break;
		case 7:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			System.Collections.Generic.List<uint> list1 = obj.DeleteCobjectIdList;
			if (list1 == null) list1 = new System.Collections.Generic.List<uint>();
			// Field 7 accepts both encodings. A String wire type means a packed block, so with 12
			// payload bytes HasSubValue yields three fixed32 values before the sub-item ends.
			// Otherwise each value carries its own header and is read by the loop below.
			if (reader.WireType == ProtoBuf.WireType.String) {
				ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
				while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
					list1.Add(reader.ReadUInt32());
				ProtoBuf.ProtoReader.EndSubItem(token1, reader);
			} else {
				field = reader.FieldNumber;
				do {
					list1.Add(reader.ReadUInt32());
				} while (reader.TryReadFieldHeader(field));
			}
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
			// Any field number outside 1 to 7 is kept as extension data rather than dropped, so
			// the Write above emits it again.
			reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GameProtocol.Res_LoadMap(), reader);
		return obj;
	}
}
