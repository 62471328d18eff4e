/*
 * Serializes and deserializes game request messages to and from the protobuf wire format for a
 * hand-written protobuf-net TypeModel, with one Write and one Read method per message type. Every
 * message type starts with the same three fields: 1 UserId, 2 AuthToken and 3 ProtocolSeq. Fields
 * 4 and up carry the data specific to each request. Each Write emits fields in ascending number
 * order and then re-emits any unknown fields it kept. Each Read loops over field headers until the
 * reader reports the end, creating the target object lazily and stashing unrecognised fields so a
 * later Write can send them back out.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel {
		/// <summary>
		/// Fills obj from the reader, or creates a new instance if obj is null, and returns it.
		/// When a caller passes an existing object, incoming fields are merged over its current
		/// values. If the same scalar field appears twice, the last value wins, because each case
		/// simply assigns again.
		/// </summary>
		private static GameProtocol.Req_AddBookmarkRecipe Read(GameProtocol.Req_AddBookmarkRecipe obj, ProtoReader reader) {
			int fieldNumber;
			// ReadFieldHeader returns 0 once the current message or sub-message has no more data,
			// which ends the loop. Each case ends with continue, so control goes back to read the
			// next header rather than falling out of the switch.
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						// The object is created on the first field rather than up front, so a
						// caller-supplied obj is never replaced. NoteObject registers the new
						// instance with the reader so reference tracking can resolve it; it has to
						// run before any field is assigned.
						if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						// A null result leaves any existing AuthToken untouched instead of
						// clearing it.
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					case 4:
						if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Slot = intValue;
					continue;
					case 5:
						if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						// Repeated field 5 appends to the existing list, so values from several
						// occurrences of the field accumulate rather than replace one another.
						List<System.UInt64> list = obj.CurrentRecipeList;
						if(list == null) {list = new List<System.UInt64>();}
						// Wire type String (length-delimited) means the packed encoding: a single
						// field 5 header, for example (5<<3)|2 = 0x2A, followed by a byte length
						// and then back-to-back 8-byte values. For instance, three ids give a
						// length of 24.
						if(reader.WireType == WireType.String) {
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// HasSubValue reports whether bytes remain inside the length-delimited
							// block, and each ReadUInt64 consumes exactly 8 of them as Fixed64.
							while(ProtoReader.HasSubValue(WireType.Fixed64, reader)) {
								list.Add(reader.ReadUInt64());
							}
							// EndSubItem must be paired with the token from StartSubItem so the
							// reader pops back to the enclosing message's bounds.
							ProtoReader.EndSubItem(token, reader);
						} else {
							// In the unpacked form, every element carries its own field 5 header.
							// The field number is saved so the loop below can recognise further
							// elements of the same field.
							intValue = reader.FieldNumber;
							do {
								list.Add(reader.ReadUInt64());
							} while(reader.TryReadFieldHeader(intValue));
						}
					continue;
					default:
						if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						// An unknown field number is kept as extension data on obj instead of
						// being dropped, which lets ProtoWriter.AppendExtensionData write it back
						// out later.
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			// An empty payload never enters the loop, so this creates the object here. As a result
			// Read never returns null, even for zero bytes of input.
			if(obj == null) {GameProtocol.Req_AddBookmarkRecipe created = new GameProtocol.Req_AddBookmarkRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes REQ_ALLKEEPCOBJECT as fields 1 to 4 in order, followed by any retained unknown
		/// fields.
		/// </summary>
		private static void Write(GameProtocol.REQ_ALLKEEPCOBJECT obj, ProtoWriter writer) {
			// The serializer handles only this exact type. A subclass instance throws here,
			// because its extra members would otherwise be silently lost.
			if(obj.GetType() != typeof(GameProtocol.REQ_ALLKEEPCOBJECT)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.REQ_ALLKEEPCOBJECT), obj.GetType()); }
			int userId = obj.UserId;
			// Field header is (field<<3)|wiretype, so field 1 as Variant is the single byte 0x08.
			// A UserId of 150 is then written as the varint bytes 0x96 0x01. The int fields are
			// written even when zero, so a default value still costs bytes on the wire.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			// AuthToken is the only field skipped when absent. A null token produces no field 2 at
			// all, whereas an empty string still writes header 0x12 and length 0.
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			int location = obj.Location;
			// Location goes out as a Variant. A negative int32 is sign-extended under that
			// encoding and occupies 10 bytes.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(location, writer);
			// Unknown fields captured by a previous Read are appended after the known ones, so a
			// message that is read and then rewritten keeps them.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads REQ_ALLKEEPCOBJECT using the same field numbers 1 to 4 that its Write emits. A
		/// field number outside that range goes to extension data.
		/// </summary>
		private static GameProtocol.REQ_ALLKEEPCOBJECT Read(GameProtocol.REQ_ALLKEEPCOBJECT obj, ProtoReader reader) {
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						if(obj == null) {GameProtocol.REQ_ALLKEEPCOBJECT created = new GameProtocol.REQ_ALLKEEPCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.REQ_ALLKEEPCOBJECT created = new GameProtocol.REQ_ALLKEEPCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.REQ_ALLKEEPCOBJECT created = new GameProtocol.REQ_ALLKEEPCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					case 4:
						if(obj == null) {GameProtocol.REQ_ALLKEEPCOBJECT created = new GameProtocol.REQ_ALLKEEPCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Location = intValue;
					continue;
					default:
						if(obj == null) {GameProtocol.REQ_ALLKEEPCOBJECT created = new GameProtocol.REQ_ALLKEEPCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			if(obj == null) {GameProtocol.REQ_ALLKEEPCOBJECT created = new GameProtocol.REQ_ALLKEEPCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes only the three shared fields, UserId, AuthToken and ProtocolSeq, since this
		/// request carries no data of its own.
		/// </summary>
		private static void Write(GameProtocol.Req_AllRewardChallenge obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(GameProtocol.Req_AllRewardChallenge)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_AllRewardChallenge), obj.GetType()); }
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			// Also preserves unknown fields, so a newer sender's extra fields survive a read/write
			// round trip through this type.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Mirror of the Write above for the three shared fields, with all other numbers kept as
		/// extension data.
		/// </summary>
		private static GameProtocol.Req_AllRewardChallenge Read(GameProtocol.Req_AllRewardChallenge obj, ProtoReader reader) {
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						if(obj == null) {GameProtocol.Req_AllRewardChallenge created = new GameProtocol.Req_AllRewardChallenge(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.Req_AllRewardChallenge created = new GameProtocol.Req_AllRewardChallenge(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.Req_AllRewardChallenge created = new GameProtocol.Req_AllRewardChallenge(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					default:
						if(obj == null) {GameProtocol.Req_AllRewardChallenge created = new GameProtocol.Req_AllRewardChallenge(); ProtoReader.NoteObject(created, reader); obj = created;}
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			if(obj == null) {GameProtocol.Req_AllRewardChallenge created = new GameProtocol.Req_AllRewardChallenge(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes REQ_BUYCOBJECT as fields 1 to 7. CobjectId is fixed-width and the other numbers
		/// are varints.
		/// </summary>
		private static void Write(GameProtocol.REQ_BUYCOBJECT obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(GameProtocol.REQ_BUYCOBJECT)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.REQ_BUYCOBJECT), obj.GetType()); }
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			uint cobjectId = obj.CobjectId;
			// Fixed32 always takes 4 little-endian bytes after header (4<<3)|5 = 0x25. That is
			// regardless of value, which suits ids that are often large, where a varint would need
			// up to 5 bytes.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer); ProtoWriter.WriteUInt32(cobjectId, writer);
			int price = obj.Price;
			// Price, GoodsType and Count are written unconditionally as Variant, in the order 5,
			// 6, 7 that the Read switch expects by number.
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(price, writer);
			int goodsType = obj.GoodsType;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(goodsType, writer);
			int count = obj.Count;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(count, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads REQ_BUYCOBJECT. Case order does not matter here, because dispatch is by field
		/// number, so fields sent in any order are accepted.
		/// </summary>
		private static GameProtocol.REQ_BUYCOBJECT Read(GameProtocol.REQ_BUYCOBJECT obj, ProtoReader reader) {
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					case 4:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						// ReadUInt32 decodes field 4 as the unsigned 32-bit value the Write side
						// emits with Fixed32.
						uint uintValue = reader.ReadUInt32();
						obj.CobjectId = uintValue;
					continue;
					case 5:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Price = intValue;
					continue;
					case 6:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.GoodsType = intValue;
					continue;
					case 7:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Count = intValue;
					continue;
					default:
						if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			if(obj == null) {GameProtocol.REQ_BUYCOBJECT created = new GameProtocol.REQ_BUYCOBJECT(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes Req_BuyMapSlot. Field 4 here is Slot and field 7 is Location, so these numbers
		/// must not be assumed to mean the same thing across message types.
		/// </summary>
		private static void Write(GameProtocol.Req_BuyMapSlot obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(GameProtocol.Req_BuyMapSlot)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_BuyMapSlot), obj.GetType()); }
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			int slot = obj.Slot;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(slot, writer);
			int price = obj.Price;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(price, writer);
			int goodsType = obj.GoodsType;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(goodsType, writer);
			int location = obj.Location;
			// Location is the last known field. Any field number above 7 on input is handled by
			// the default case of the Read below.
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(location, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads Req_BuyMapSlot fields 1 to 7 back into the same properties that Write takes them
		/// from.
		/// </summary>
		private static GameProtocol.Req_BuyMapSlot Read(GameProtocol.Req_BuyMapSlot obj, ProtoReader reader) {
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					case 4:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Slot = intValue;
					continue;
					case 5:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Price = intValue;
					continue;
					case 6:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.GoodsType = intValue;
					continue;
					case 7:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Location = intValue;
					continue;
					default:
						if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			if(obj == null) {GameProtocol.Req_BuyMapSlot created = new GameProtocol.Req_BuyMapSlot(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes Req_BuyPiyopiCobject: the shared header fields plus a single fixed-width ShopId
		/// as field 4.
		/// </summary>
		private static void Write(GameProtocol.Req_BuyPiyopiCobject obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(GameProtocol.Req_BuyPiyopiCobject)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_BuyPiyopiCobject), obj.GetType()); }
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			uint shopId = obj.ShopId;
			// Header byte 0x25 is followed by exactly 4 bytes, so a ShopId of 1 is encoded as 0x25
			// 0x01 0x00 0x00 0x00.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer); ProtoWriter.WriteUInt32(shopId, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads Req_BuyPiyopiCobject. A ShopId that never arrives keeps whatever value the new or
		/// passed-in object already had.
		/// </summary>
		private static GameProtocol.Req_BuyPiyopiCobject Read(GameProtocol.Req_BuyPiyopiCobject obj, ProtoReader reader) {
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						if(obj == null) {GameProtocol.Req_BuyPiyopiCobject created = new GameProtocol.Req_BuyPiyopiCobject(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.Req_BuyPiyopiCobject created = new GameProtocol.Req_BuyPiyopiCobject(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.Req_BuyPiyopiCobject created = new GameProtocol.Req_BuyPiyopiCobject(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					case 4:
						if(obj == null) {GameProtocol.Req_BuyPiyopiCobject created = new GameProtocol.Req_BuyPiyopiCobject(); ProtoReader.NoteObject(created, reader); obj = created;}
						uint uintValue = reader.ReadUInt32();
						obj.ShopId = uintValue;
					continue;
					default:
						if(obj == null) {GameProtocol.Req_BuyPiyopiCobject created = new GameProtocol.Req_BuyPiyopiCobject(); ProtoReader.NoteObject(created, reader); obj = created;}
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			if(obj == null) {GameProtocol.Req_BuyPiyopiCobject created = new GameProtocol.Req_BuyPiyopiCobject(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes Req_BuyRecipe. Here ShopId sits at field 6 after GoodsType and Price, unlike the
		/// field 4 it occupies in the other shop requests.
		/// </summary>
		private static void Write(GameProtocol.Req_BuyRecipe obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(GameProtocol.Req_BuyRecipe)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_BuyRecipe), obj.GetType()); }
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			int goodsType = obj.GoodsType;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(goodsType, writer);
			int price = obj.Price;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(price, writer);
			uint shopId = obj.ShopId;
			// Field 6 as Fixed32 gives header (6<<3)|5 = 0x35, then 4 bytes.
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer); ProtoWriter.WriteUInt32(shopId, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads Req_BuyRecipe, matching the 4 GoodsType, 5 Price and 6 ShopId layout of its Write.
		/// </summary>
		private static GameProtocol.Req_BuyRecipe Read(GameProtocol.Req_BuyRecipe obj, ProtoReader reader) {
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int intValue;
				switch(fieldNumber) {
					case 1:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.UserId = intValue;
					continue;
					case 2:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						string text = reader.ReadString();
						if(text != null) { obj.AuthToken = text;}
					continue;
					case 3:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.ProtocolSeq = intValue;
					continue;
					case 4:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.GoodsType = intValue;
					continue;
					case 5:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						intValue = reader.ReadInt32();
						obj.Price = intValue;
					continue;
					case 6:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						// ShopId is read as an unsigned 32-bit value to match the Fixed32 form
						// written for field 6.
						uint uintValue = reader.ReadUInt32();
						obj.ShopId = uintValue;
					continue;
					default:
						if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
						reader.AppendExtensionData(obj);
					continue;
				}
			}
			if(obj == null) {GameProtocol.Req_BuyRecipe created = new GameProtocol.Req_BuyRecipe(); ProtoReader.NoteObject(created, reader); obj = created;}
			return obj;
		}
		/// <summary>
		/// Writes Req_BuyShopItem with the same layout as Req_BuyPiyopiCobject: shared fields 1 to
		/// 3 plus a Fixed32 ShopId at field 4.
		/// </summary>
		private static void Write(GameProtocol.Req_BuyShopItem obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(GameProtocol.Req_BuyShopItem)) {TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_BuyShopItem), obj.GetType()); }
			int userId = obj.UserId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(userId, writer);
			string authToken = obj.AuthToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(authToken, writer);
			}
			int protocolSeq = obj.ProtocolSeq;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(protocolSeq, writer);
			uint shopId = obj.ShopId;
			// ShopId is written even when 0, so the receiver always sees field 4 for this request.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer); ProtoWriter.WriteUInt32(shopId, writer);
			// Retained unknown fields follow the known ones, in keeping with every other Write
			// here.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
}
