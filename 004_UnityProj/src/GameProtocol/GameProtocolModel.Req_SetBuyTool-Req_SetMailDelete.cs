/*
 * Serializes and deserializes a group of request messages in the protobuf wire format for a
 * protobuf-net type model. The Write overloads emit each message's fields in ascending
 * field-number order and finish with any stored extension data. The Read overloads loop over field
 * headers, create the target instance only when first needed, and fill whichever fields arrive, in
 * any order. The messages share fields 1 to 3 (UserId, AuthToken, ProtocolSeq) and put their own
 * ids at field 4 onward. The three gacha requests embed an NTotalGoods as a length-delimited
 * sub-message, handled through the NTotalGoods Read and Write overloads of the same model.
 * Unrecognised fields are captured as extension data on read and written back after the known
 * fields.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Rebuilds a Req_SetBuyTool from the reader, merging into obj when one is passed in. A null
    /// obj is created on the first field header or at end of input, so an empty message still
    /// returns a fresh default instance rather than null.
    /// </summary>
    private static global::GameProtocol.Req_SetBuyTool Read(global::GameProtocol.Req_SetBuyTool obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader yields the next field number, and zero or less once the message or the
        // enclosing length-limited sub-item is used up. Fields may come in any order, and a field
        // number seen twice simply overwrites the earlier value.
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetBuyTool();
                    // The new instance is registered with the reader before any field is assigned
                    // to it; every branch below repeats this create-then-note pair so the object
                    // exists before it is written to.
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // ReadInt32 decodes according to the wire type of the header just read, so the
                // varint that the Write overloads emit for field 1 decodes directly.
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetBuyTool();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                // Assigning only a non-null result means that, when merging into an existing obj,
                // its AuthToken is left alone unless the stream supplies one.
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetBuyTool();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetBuyTool();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // ToolStoreId is decoded as an unsigned 32-bit value; ReadUInt32 follows the wire
                // type of the header, so the value is read in whatever encoding the header
                // declares.
                uint val_ToolStoreId = reader.ReadUInt32();
                obj.ToolStoreId = (uint)val_ToolStoreId;
                continue;
            }
            // Any field number other than 1 to 4 lands here, and AppendExtensionData keeps that
            // field's raw bytes on obj so they survive a round trip instead of being dropped.
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetBuyTool();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        // Reached when the input held no fields at all, for example a zero-length sub-item, so
        // callers always get an instance back.
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetBuyTool();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a Req_SetFoodMailOpen as fields 1 to 4 in ascending order. The numeric fields are
    /// always emitted, even when zero, and only a null AuthToken is skipped.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SetFoodMailOpen obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. An instance of a derived class is rejected through
        // ThrowUnexpectedSubtype, since this overload writes only the fields it knows.
        if((object)obj.GetType() != typeof(global::GameProtocol.Req_SetFoodMailOpen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SetFoodMailOpen), obj.GetType());
        int val_UserId = (int)obj.UserId;
        // Field 1 as a varint has the header byte (1<<3)|0 = 0x08, so UserId 5 becomes 0x08 0x05.
        // Under protobuf varint rules, a negative value takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_UserId, writer);
        string token_AuthToken = obj.AuthToken;
        // Header (2<<3)|2 = 0x12, then a length prefix and the string's UTF-8 bytes. An empty
        // string is still written; only null is left out.
        if((object)token_AuthToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(token_AuthToken, writer);
        }
        int val_ProtocolSeq = (int)obj.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_ProtocolSeq, writer);
        ulong val_FoodUniqueId = (ulong)obj.FoodUniqueId;
        // Fixed64 means the header (4<<3)|1 = 0x21 is followed by exactly eight little-endian
        // bytes whatever the value, so the Read overload has to use ReadUInt64 for field 4.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val_FoodUniqueId, writer);
        // Unknown fields captured by an earlier Read are re-emitted after the known ones, keeping
        // them in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Write overload above: fields 1 to 4 map back onto UserId, AuthToken, ProtocolSeq
    /// and FoodUniqueId, and each branch creates obj on demand before assigning to it.
    /// </summary>
    private static global::GameProtocol.Req_SetFoodMailOpen Read(global::GameProtocol.Req_SetFoodMailOpen obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Reads the eight-byte value that Write emits as Fixed64 for field 4; the full
                // unsigned 64-bit range round-trips unchanged.
                ulong val_FoodUniqueId = reader.ReadUInt64();
                obj.FoodUniqueId = (ulong)val_FoodUniqueId;
                continue;
            }
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetFoodMailOpen();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Any other field number is kept as extension data so that Write can emit it again.
            reader.AppendExtensionData(obj);
        }
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetFoodMailOpen();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Works like the single-item variant, but field 4 is a repeated list written unpacked: one
    /// Fixed64 header and one value per element, in list order.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SetFoodMailOpenAll obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != typeof(global::GameProtocol.Req_SetFoodMailOpenAll)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SetFoodMailOpenAll), obj.GetType());
        int val_UserId = (int)obj.UserId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_UserId, writer);
        string token_AuthToken = obj.AuthToken;
        if((object)token_AuthToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(token_AuthToken, writer);
        }
        int val_ProtocolSeq = (int)obj.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_ProtocolSeq, writer);
        global::System.Collections.Generic.List<ulong> list_FoodUniqueIdList = obj.FoodUniqueIdList;
        // A null list writes nothing for field 4, and so does an empty list, so after a round trip
        // the two cases look the same to the reader.
        if(list_FoodUniqueIdList != null) {
            global::System.Collections.Generic.List<ulong>.Enumerator enumerator = list_FoodUniqueIdList.GetEnumerator();
            while(enumerator.MoveNext()) {
                ulong val_FoodUniqueIdList = (ulong)enumerator.Current;
                // For the list [7, 9] this emits 0x21, eight bytes of 7, 0x21 and eight bytes of
                // 9, for 18 bytes in total.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt64(val_FoodUniqueIdList, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 as in the other requests and gathers every field-4 occurrence, whether
    /// packed or unpacked, into the id list; occurrences separated by other fields are all added.
    /// </summary>
    private static global::GameProtocol.Req_SetFoodMailOpenAll Read(global::GameProtocol.Req_SetFoodMailOpenAll obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpenAll();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpenAll();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpenAll();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetFoodMailOpenAll();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // Values are added to the list already held in FoodUniqueIdList when there is one,
                // so merging into an existing message extends its list instead of replacing it.
                global::System.Collections.Generic.List<ulong> val_FoodUniqueIdList = obj.FoodUniqueIdList;
                if(val_FoodUniqueIdList == null) val_FoodUniqueIdList = new global::System.Collections.Generic.List<ulong>();
                // repeated uint64
                if(reader.WireType == global::ProtoBuf.WireType.String) {
                    // Packed form: the field arrives once as a length-delimited block.
                    // StartSubItem limits reading to that length, and HasSubValue keeps taking
                    // eight-byte values until it is used up, so a 16-byte block yields two ids.
                    // EndSubItem then restores the outer limit.
                    global::ProtoBuf.SubItemToken token_FoodUniqueIdList = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, reader))
                        val_FoodUniqueIdList.Add(reader.ReadUInt64());
                    global::ProtoBuf.ProtoReader.EndSubItem(token_FoodUniqueIdList, reader);
                } else {
                    // Unpacked form: the value for the current header is read first.
                    // TryReadFieldHeader then consumes the next header only if it carries the same
                    // field number, so a run of adjacent field-4 entries is taken in one pass and
                    // any other header is left for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do val_FoodUniqueIdList.Add(reader.ReadUInt64()); while(reader.TryReadFieldHeader(fieldNumber));
                }
                continue;
            }
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetFoodMailOpenAll();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetFoodMailOpenAll();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a Req_SetGacha2OneOpen: the shared fields 1 to 3, GachaId and TickeId as Fixed32,
    /// OneAbleType as a varint, and Goods as an embedded message at field 7 when it is not null.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SetGacha2OneOpen obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != typeof(global::GameProtocol.Req_SetGacha2OneOpen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SetGacha2OneOpen), obj.GetType());
        int val_UserId = (int)obj.UserId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_UserId, writer);
        string token_AuthToken = obj.AuthToken;
        if((object)token_AuthToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(token_AuthToken, writer);
        }
        int val_ProtocolSeq = (int)obj.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_ProtocolSeq, writer);
        uint val_GachaId = (uint)obj.GachaId;
        // Fixed32 always costs four bytes after the header (4<<3)|5 = 0x25, whatever GachaId
        // holds, so small ids take no less space than large ones.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val_GachaId, writer);
        int val_OneAbleType = (int)obj.OneAbleType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_OneAbleType, writer);
        uint val_TickeId = (uint)obj.TickeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val_TickeId, writer);
        global::GameProtocol.NTotalGoods val_Goods = obj.Goods;
        if((object)val_Goods != null) {
            // Header (7<<3)|2 = 0x3A. StartSubItem opens a length-prefixed region, the NTotalGoods
            // Write overload fills it, and EndSubItem closes it so the prefix matches the bytes
            // written. The three calls must stay paired in this order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_Goods = global::ProtoBuf.ProtoWriter.StartSubItem(val_Goods, writer);
            Write(val_Goods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Goods, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Inverse of the Write above: fields 4 and 6 come back as unsigned 32-bit values, field 5 as
    /// signed, and field 7 as a nested NTotalGoods.
    /// </summary>
    private static global::GameProtocol.Req_SetGacha2OneOpen Read(global::GameProtocol.Req_SetGacha2OneOpen obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                uint val_GachaId = reader.ReadUInt32();
                obj.GachaId = (uint)val_GachaId;
                continue;
            } else if(num == 5) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_OneAbleType = reader.ReadInt32();
                obj.OneAbleType = (int)val_OneAbleType;
                continue;
            } else if(num == 6) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                uint val_TickeId = reader.ReadUInt32();
                obj.TickeId = (uint)val_TickeId;
                continue;
            } else if(num == 7) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // The existing Goods is passed to the NTotalGoods Read overload so incoming data
                // merges into it. StartSubItem bounds that call to the sub-message length, so its
                // own field loop stops at the sub-message's end rather than the outer message's.
                global::GameProtocol.NTotalGoods prefix_Goods = obj.Goods;
                global::ProtoBuf.SubItemToken token_Goods = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::GameProtocol.NTotalGoods val_Goods = Read(prefix_Goods, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_Goods, reader);
                // A null result leaves Goods as it was, so an empty or absent sub-message never
                // clears a value that is already set.
                if(val_Goods != null) {
                    obj.Goods = val_Goods;
                }
                continue;
            }
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetGacha2OneOpen();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetGacha2OneOpen();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same layout as the one-open request, but with TenAbleType at field 5 and no ticket field, so
    /// Goods moves to field 6 with header (6&lt;&lt;3)|2 = 0x32. The Read overload below must use
    /// the same numbers.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SetGacha2TenOpen obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != typeof(global::GameProtocol.Req_SetGacha2TenOpen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SetGacha2TenOpen), obj.GetType());
        int val_UserId = (int)obj.UserId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_UserId, writer);
        string token_AuthToken = obj.AuthToken;
        if((object)token_AuthToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(token_AuthToken, writer);
        }
        int val_ProtocolSeq = (int)obj.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_ProtocolSeq, writer);
        uint val_GachaId = (uint)obj.GachaId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val_GachaId, writer);
        int val_TenAbleType = (int)obj.TenAbleType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_TenAbleType, writer);
        global::GameProtocol.NTotalGoods val_Goods = obj.Goods;
        if((object)val_Goods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_Goods = global::ProtoBuf.ProtoWriter.StartSubItem(val_Goods, writer);
            Write(val_Goods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Goods, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Inverse of the Write above. Field 6 here is the embedded Goods, whereas in
    /// Req_SetGacha2OneOpen field 6 is TickeId, so field numbers are not interchangeable between
    /// these gacha requests.
    /// </summary>
    private static global::GameProtocol.Req_SetGacha2TenOpen Read(global::GameProtocol.Req_SetGacha2TenOpen obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                uint val_GachaId = reader.ReadUInt32();
                obj.GachaId = (uint)val_GachaId;
                continue;
            } else if(num == 5) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_TenAbleType = reader.ReadInt32();
                obj.TenAbleType = (int)val_TenAbleType;
                continue;
            } else if(num == 6) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // As in the other gacha requests, the bytes merge into any Goods already present,
                // and the reader's position is restored by EndSubItem before the outer loop
                // resumes.
                global::GameProtocol.NTotalGoods prefix_Goods = obj.Goods;
                global::ProtoBuf.SubItemToken token_Goods = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::GameProtocol.NTotalGoods val_Goods = Read(prefix_Goods, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_Goods, reader);
                if(val_Goods != null) {
                    obj.Goods = val_Goods;
                }
                continue;
            }
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetGacha2TenOpen();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetGacha2TenOpen();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 3 as elsewhere, then GachaId and TickeId as Fixed32 at 4 and 5, and Goods
    /// at 6 only when it is set.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SetGachaOpen obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != typeof(global::GameProtocol.Req_SetGachaOpen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SetGachaOpen), obj.GetType());
        int val_UserId = (int)obj.UserId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_UserId, writer);
        string token_AuthToken = obj.AuthToken;
        if((object)token_AuthToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(token_AuthToken, writer);
        }
        int val_ProtocolSeq = (int)obj.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_ProtocolSeq, writer);
        uint val_GachaId = (uint)obj.GachaId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val_GachaId, writer);
        uint val_TickeId = (uint)obj.TickeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val_TickeId, writer);
        global::GameProtocol.NTotalGoods val_Goods = obj.Goods;
        if((object)val_Goods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_Goods = global::ProtoBuf.ProtoWriter.StartSubItem(val_Goods, writer);
            Write(val_Goods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Goods, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GachaId, TickeId and Goods as well as the shared fields. Field 5 is read as
    /// unsigned, matching the Fixed32 TickeId that the Write overload produces.
    /// </summary>
    private static global::GameProtocol.Req_SetGachaOpen Read(global::GameProtocol.Req_SetGachaOpen obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGachaOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGachaOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGachaOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGachaOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                uint val_GachaId = reader.ReadUInt32();
                obj.GachaId = (uint)val_GachaId;
                continue;
            } else if(num == 5) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGachaOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                uint val_TickeId = reader.ReadUInt32();
                obj.TickeId = (uint)val_TickeId;
                continue;
            } else if(num == 6) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetGachaOpen();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // The header has already been read by the loop; StartSubItem must follow it and
                // precede the nested Read, and EndSubItem must come after, or the reader's
                // position and limits fall out of step.
                global::GameProtocol.NTotalGoods prefix_Goods = obj.Goods;
                global::ProtoBuf.SubItemToken token_Goods = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::GameProtocol.NTotalGoods val_Goods = Read(prefix_Goods, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_Goods, reader);
                if(val_Goods != null) {
                    obj.Goods = val_Goods;
                }
                continue;
            }
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetGachaOpen();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetGachaOpen();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a Req_SetMailDelete with MailUniqueId as Fixed64 at field 4. With UserId 5,
    /// ProtocolSeq 1, a null AuthToken and no extension data, the output is 2 + 2 + 9 = 13 bytes.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SetMailDelete obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != typeof(global::GameProtocol.Req_SetMailDelete)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SetMailDelete), obj.GetType());
        int val_UserId = (int)obj.UserId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_UserId, writer);
        string token_AuthToken = obj.AuthToken;
        if((object)token_AuthToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(token_AuthToken, writer);
        }
        int val_ProtocolSeq = (int)obj.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_ProtocolSeq, writer);
        ulong val_MailUniqueId = (ulong)obj.MailUniqueId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val_MailUniqueId, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 4. If field 4 is absent, MailUniqueId keeps whatever the new or
    /// passed-in obj already held.
    /// </summary>
    private static global::GameProtocol.Req_SetMailDelete Read(global::GameProtocol.Req_SetMailDelete obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetMailDelete();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_UserId = reader.ReadInt32();
                obj.UserId = (int)val_UserId;
                continue;
            } else if(num == 2) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetMailDelete();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                string token_AuthToken = reader.ReadString();
                if((object)token_AuthToken != null)
                    obj.AuthToken = token_AuthToken;
                continue;
            } else if(num == 3) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetMailDelete();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                int val_ProtocolSeq = reader.ReadInt32();
                obj.ProtocolSeq = (int)val_ProtocolSeq;
                continue;
            } else if(num == 4) {
                if(obj == null) {
                    obj = new global::GameProtocol.Req_SetMailDelete();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ulong val_MailUniqueId = reader.ReadUInt64();
                obj.MailUniqueId = (ulong)val_MailUniqueId;
                continue;
            }
            if(obj == null) {
                obj = new global::GameProtocol.Req_SetMailDelete();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Unrecognised field numbers are stored on obj by AppendExtensionData and emitted
            // again by the matching Write overload.
            reader.AppendExtensionData(obj);
        }
        // An input with no fields still produces a default Req_SetMailDelete rather than null.
        if(obj == null) {
            obj = new global::GameProtocol.Req_SetMailDelete();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
