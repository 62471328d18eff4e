/*
 * Serializes and deserializes seven request messages in the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each message gets a Write/Read pair. Write emits
 * fields in ascending field-number order and then appends any unknown fields kept from an earlier
 * read. Read loops over field headers, creates the target object on first need, and stores
 * unrecognised fields as extension data so they survive a round trip. Every message starts with
 * fields 1 to 3: UserId, AuthToken and ProtocolSeq. Repeated nested messages are written as one
 * length-prefixed sub-item per element, using the Write/Read overloads for the element type.
 */
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::System.Collections.Generic;
namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel {
	/// <summary>
	/// Writes a Req_Tutorial7 as fields 1 to 5. The two ints and two ulongs are written even when
	/// they are zero, so the output never depends on default-value skipping.
	/// </summary>
	private static void Write(global::GameProtocol.Req_Tutorial7 obj, ProtoWriter writer) {
		// Only the exact type is accepted. An instance of any derived type throws rather than
		// being written with this layout, which has no subtype field.
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_Tutorial7)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_Tutorial7), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		// The header packs the field number and wire type into one varint: (1 << 3) | 0 gives the
		// byte 0x08. A negative int32 written as a varint takes 10 bytes.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		// A null AuthToken omits field 2 entirely. An empty string is still written as a header
		// plus a zero length, so the reader sees "" rather than leaving the property at its
		// default.
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		ulong var_ChallengeUniqueId = obj.ChallengeUniqueId;
		// Fixed64 always takes 8 bytes after the header (0x21 for field 4), whatever the value.
		// For example, an id of 5 costs the same as ulong.MaxValue.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(var_ChallengeUniqueId, writer);
		ulong var_RecipeUniqueId = obj.RecipeUniqueId;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(var_RecipeUniqueId, writer);
		// Re-emits unknown fields stored on the object by an earlier Read. Without this, fields
		// from a newer schema would be lost when a message is relayed.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads fields until the current message or sub-item ends. The passed obj is filled in place;
	/// a null obj makes the method create one. Fields that are absent keep whatever the constructor
	/// set.
	/// </summary>
	private static global::GameProtocol.Req_Tutorial7 Read(global::GameProtocol.Req_Tutorial7 obj, ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the data or of the enclosing sub-item, which
		// ends the loop. Fields may arrive in any order, and a repeated scalar field overwrites
		// the earlier value.
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				// The object is created lazily in every case and registered with the reader
				// through NoteObject before any property is set.
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
				string var_AuthToken = reader.ReadString();
				// ReadString gives "" for a zero-length field. The check keeps an existing
				// AuthToken only if a null were returned.
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
				ulong var_ChallengeUniqueId = reader.ReadUInt64();
				obj.ChallengeUniqueId = var_ChallengeUniqueId;
				continue;
			case 5:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
				ulong var_RecipeUniqueId = reader.ReadUInt64();
				obj.RecipeUniqueId = var_RecipeUniqueId;
				continue;
			// Any field number not listed, such as 6 from a longer schema, is captured whole as
			// extension data. The break leaves only the switch, so the while loop goes on to the
			// next header.
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields at all still yields a new, registered instance, so callers
		// never get null back.
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial7(), reader);
		return obj;
	}
	/// <summary>
	/// Same layout as Req_Tutorial7, except that fields 4 and 5 map to TargetRecipeUniqueId and
	/// UseRecipeUniqueId. Both are still Fixed64.
	/// </summary>
	private static void Write(global::GameProtocol.Req_Tutorial8 obj, ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_Tutorial8)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_Tutorial8), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		ulong var_TargetRecipeUniqueId = obj.TargetRecipeUniqueId;
		// Field 4 header byte is (4 << 3) | 1 = 0x21, followed by the 8 value bytes.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(var_TargetRecipeUniqueId, writer);
		ulong var_UseRecipeUniqueId = obj.UseRecipeUniqueId;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(var_UseRecipeUniqueId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Mirror of the Write above. The field numbers in the switch must stay in step with the
	/// numbers Write emits.
	/// </summary>
	private static global::GameProtocol.Req_Tutorial8 Read(global::GameProtocol.Req_Tutorial8 obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
				string var_AuthToken = reader.ReadString();
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
				ulong var_TargetRecipeUniqueId = reader.ReadUInt64();
				obj.TargetRecipeUniqueId = var_TargetRecipeUniqueId;
				continue;
			case 5:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
				ulong var_UseRecipeUniqueId = reader.ReadUInt64();
				obj.UseRecipeUniqueId = var_UseRecipeUniqueId;
				continue;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial8(), reader);
		return obj;
	}
	/// <summary>
	/// Field for field, this has the same wire layout as Req_Tutorial7, so bytes written by one
	/// decode as the other.
	/// </summary>
	private static void Write(global::GameProtocol.Req_Tutorial9 obj, ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_Tutorial9)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_Tutorial9), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		ulong var_ChallengeUniqueId = obj.ChallengeUniqueId;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(var_ChallengeUniqueId, writer);
		ulong var_RecipeUniqueId = obj.RecipeUniqueId;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(var_RecipeUniqueId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Same reading loop as Req_Tutorial7, filling ChallengeUniqueId from field 4 and
	/// RecipeUniqueId from field 5.
	/// </summary>
	private static global::GameProtocol.Req_Tutorial9 Read(global::GameProtocol.Req_Tutorial9 obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
				string var_AuthToken = reader.ReadString();
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
				ulong var_ChallengeUniqueId = reader.ReadUInt64();
				obj.ChallengeUniqueId = var_ChallengeUniqueId;
				continue;
			case 5:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
				ulong var_RecipeUniqueId = reader.ReadUInt64();
				obj.RecipeUniqueId = var_RecipeUniqueId;
				continue;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_Tutorial9(), reader);
		return obj;
	}
	/// <summary>
	/// Req_UpdateGameOption carries a single int GameOption as field 4, after the three common
	/// fields.
	/// </summary>
	private static void Write(global::GameProtocol.Req_UpdateGameOption obj, ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_UpdateGameOption)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_UpdateGameOption), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		// GameOption goes out as a varint even when it is 0. A value of 3 costs one byte after the
		// header 0x20.
		int var_GameOption = obj.GameOption;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_GameOption, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads the three common fields plus GameOption. An absent field 4 leaves GameOption at its
	/// constructed value.
	/// </summary>
	private static global::GameProtocol.Req_UpdateGameOption Read(global::GameProtocol.Req_UpdateGameOption obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateGameOption(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateGameOption(), reader);
				string var_AuthToken = reader.ReadString();
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateGameOption(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateGameOption(), reader);
				val = reader.ReadInt32();
				obj.GameOption = val;
				continue;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateGameOption(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateGameOption(), reader);
		return obj;
	}
	/// <summary>
	/// Req_UpdatePlayerName adds Name as string field 4, using the same null rule as AuthToken.
	/// </summary>
	private static void Write(global::GameProtocol.Req_UpdatePlayerName obj, ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_UpdatePlayerName)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_UpdatePlayerName), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		string var_Name = obj.Name;
		// A null Name omits field 4. On read, the property then keeps its initial value instead of
		// becoming null or "".
		if(var_Name != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(var_Name, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads the common fields and Name. Unknown fields go to extension data as in the other
	/// readers.
	/// </summary>
	private static global::GameProtocol.Req_UpdatePlayerName Read(global::GameProtocol.Req_UpdatePlayerName obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdatePlayerName(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdatePlayerName(), reader);
				string var_AuthToken = reader.ReadString();
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdatePlayerName(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdatePlayerName(), reader);
				string var_Name = reader.ReadString();
				if((object)var_Name != null) obj.Name = var_Name;
				continue;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdatePlayerName(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdatePlayerName(), reader);
		return obj;
	}
	/// <summary>
	/// Writes each NRecipeLocationInfo in RecipeLocationInfoList as its own occurrence of field 4.
	/// A null list and an empty list both produce no field 4 at all.
	/// </summary>
	private static void Write(global::GameProtocol.Req_UpdateRecipeLocation obj, ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_UpdateRecipeLocation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_UpdateRecipeLocation), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		List<global::GameProtocol.NRecipeLocationInfo> var_RecipeLocationInfoList = obj.RecipeLocationInfoList;
		if(var_RecipeLocationInfoList != null) {
			List<global::GameProtocol.NRecipeLocationInfo>.Enumerator enumerator = var_RecipeLocationInfoList.GetEnumerator();
			while (enumerator.MoveNext()) {
				global::GameProtocol.NRecipeLocationInfo current = enumerator.Current;
				// Elements are not packed together. Each one repeats the header (0x22 for field 4,
				// length-delimited), so a list of three elements writes three headers.
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				// StartSubItem reserves room for the length prefix and EndSubItem fills it in
				// after the nested Write. The two calls must stay paired around each element.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads the common fields and then gathers every field-4 occurrence into a list of
	/// NRecipeLocationInfo.
	/// </summary>
	private static global::GameProtocol.Req_UpdateRecipeLocation Read(global::GameProtocol.Req_UpdateRecipeLocation obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateRecipeLocation(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateRecipeLocation(), reader);
				string var_AuthToken = reader.ReadString();
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateRecipeLocation(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateRecipeLocation(), reader);
				// Items are added to the list the object already holds. A new list is made only
				// when that property is null.
				List<global::GameProtocol.NRecipeLocationInfo> var_RecipeLocationInfoList = obj.RecipeLocationInfoList;
				if(var_RecipeLocationInfoList == null) var_RecipeLocationInfoList = new List<global::GameProtocol.NRecipeLocationInfo>();
				// The field number is saved so the inner loop can recognise the next header as
				// another element of the same field.
				int num_of_RecipeLocationInfoList = reader.FieldNumber;
				// Each pass reads one length-delimited element with a null target, so Read makes a
				// fresh NRecipeLocationInfo. TryReadFieldHeader consumes the next header only if
				// it is field 4 again, so three adjacent elements are read in one case visit. An
				// element further away re-enters case 4 and appends to the same property list.
				do {
					List<global::GameProtocol.NRecipeLocationInfo> lst = var_RecipeLocationInfoList;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::GameProtocol.NRecipeLocationInfo newItem = Read((global::GameProtocol.NRecipeLocationInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					lst.Add(newItem);
				} while (reader.TryReadFieldHeader(num_of_RecipeLocationInfoList));
				continue;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateRecipeLocation(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateRecipeLocation(), reader);
		return obj;
	}
	/// <summary>
	/// Req_UpdateSocialState has seven fields: the three common ones, SocialState (4), a repeated
	/// NSocialStateData list (5), FriendCode (6) and lsGraduation (7).
	/// </summary>
	private static void Write(global::GameProtocol.Req_UpdateSocialState obj, ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::GameProtocol.Req_UpdateSocialState)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_UpdateSocialState), ((object)obj).GetType());
		int var_UserId = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_UserId, writer);
		string var_AuthToken = obj.AuthToken;
		if(var_AuthToken != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var_AuthToken, writer);
		}
		int var_ProtocolSeq = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_ProtocolSeq, writer);
		int var_SocialState = obj.SocialState;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var_SocialState, writer);
		List<global::GameProtocol.NSocialStateData> var_SocialStateDataList = obj.SocialStateDataList;
		// Each list element gets its own field-5 header and length prefix. Nothing is written for
		// a null or empty list.
		if(var_SocialStateDataList != null) {
			List<global::GameProtocol.NSocialStateData>.Enumerator enumerator = var_SocialStateDataList.GetEnumerator();
			while (enumerator.MoveNext()) {
				global::GameProtocol.NSocialStateData current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			
		}
		// FriendCode follows the same rule as AuthToken: omitted when null, written when empty.
		string var_FriendCode = obj.FriendCode;
		if(var_FriendCode != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(var_FriendCode, writer);
		}
		// The bool is always written as a varint 0 or 1 after header 0x38, so false is sent
		// explicitly rather than left out.
		bool var_lsGraduation = obj.lsGraduation;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(var_lsGraduation, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads all seven fields. The list case gathers runs of field 5 the same way
	/// Req_UpdateRecipeLocation gathers field 4.
	/// </summary>
	private static global::GameProtocol.Req_UpdateSocialState Read(global::GameProtocol.Req_UpdateSocialState obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			int val;
			switch (num) {
			case 1:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				val = reader.ReadInt32();
				obj.UserId = val;
				continue;
			case 2:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				string var_AuthToken = reader.ReadString();
				if((object)var_AuthToken != null) obj.AuthToken = var_AuthToken;
				continue;
			case 3:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				val = reader.ReadInt32();
				obj.ProtocolSeq = val;
				continue;
			case 4:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				val = reader.ReadInt32();
				obj.SocialState = val;
				continue;
			case 5:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				List<global::GameProtocol.NSocialStateData> var_SocialStateDataList = obj.SocialStateDataList;
				if(var_SocialStateDataList == null) var_SocialStateDataList = new List<global::GameProtocol.NSocialStateData>();
				// The field number is captured as 5 so the do-while below keeps taking elements
				// only while the next header is field 5 again.
				int num_of_SocialStateDataList = reader.FieldNumber;
				do {
					List<global::GameProtocol.NSocialStateData> lst = var_SocialStateDataList;
					// The sub-item token limits the nested Read to this element's bytes; its loop
					// ends at the element boundary. EndSubItem then returns the reader to the
					// outer message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::GameProtocol.NSocialStateData newItem = Read((global::GameProtocol.NSocialStateData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					lst.Add(newItem);
				} while (reader.TryReadFieldHeader(num_of_SocialStateDataList));
				continue;
			case 6:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				string var_FriendCode = reader.ReadString();
				if((object)var_FriendCode != null) obj.FriendCode = var_FriendCode;
				continue;
			case 7:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				// ReadBoolean reads the varint; with the usual protobuf rule, any non-zero value
				// reads as true.
				bool var_lsGraduation = reader.ReadBoolean();
				obj.lsGraduation = var_lsGraduation;
				continue;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty Req_UpdateSocialState payload still returns an instance whose list and strings
		// are left as the constructor set them.
		if(obj == null) ProtoReader.NoteObject(obj = new global::GameProtocol.Req_UpdateSocialState(), reader);
		return obj;
	}
}
