/*
 * Converts a group of request messages to and from the protobuf wire format inside a protobuf-net
 * TypeModel, with static Write and Read methods picked by overload on the message type. Each Write
 * first requires the exact runtime type. It then emits its known fields in ascending field-number
 * order, each with a fixed wire type, and finishes by re-emitting any unknown fields stored on the
 * message. Each Read loops over field headers until the reader has none left and routes each field
 * number to one property. It creates the message only when first needed and keeps unrecognised
 * fields as extension data, so a later Write can send them out again. The field numbers and wire
 * types used by a type's Write and Read must stay in step, or values land in the wrong property.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads a Req_DisposeFood by merging fields into the given instance, or into a new one when
    /// message is null, so properties absent from the input keep whatever the passed instance
    /// already held. Fields 1 and 3 are int32, field 2 is a string, fields 4 and 5 are unsigned
    /// 64-bit ids and field 6 is a boolean. The method never returns null: empty input still yields
    /// a default instance.
    /// </summary>
    private static GameProtocol.Req_DisposeFood Read(GameProtocol.Req_DisposeFood message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader gives the number of the next field; a result of zero or less means this
        // message's data is used up and ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                // The instance is built only when the first field arrives, and NoteObject
                // registers it with the reader before any property is set; the same guard sits in
                // every branch because any field may be the first one in the input.
                if (message == null) {
                    GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // If field 1 appears more than once in the input, each occurrence overwrites the
                // previous one, so the last value wins.
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            string text;
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                // The null guard keeps an AuthToken already present on a passed-in instance
                // instead of overwriting it with null.
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            ulong uniqueId;
            if (field != 4) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The uniqueId local is shared by fields 4 and 5; only one branch runs per loop
                // pass, so reusing it cannot mix the two values.
                uniqueId = reader.ReadUInt64();
                message.FoodUniqueId = uniqueId;
                continue;
            }
            if (field != 5) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uniqueId = reader.ReadUInt64();
                message.CobjectUniqueID = uniqueId;
                continue;
            }
            if (field != 6) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 6 is decoded as a boolean and stored on the message directly.
                bool flag = reader.ReadBoolean();
                message.IsValidDistributeOnFood = flag;
                continue;
            }
            // Any field number not matched above ends up here; the message is still created so the
            // skipped data has an instance to belong to.
            if (message == null) {
                GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Keeps the unknown field's raw data on the message rather than dropping it, which
            // lets a matching Write append it again unchanged.
            reader.AppendExtensionData(message);
        }
        // Reached when the input held no fields at all; a fresh default instance is returned
        // rather than null.
        if (message == null) {
            GameProtocol.Req_DisposeFood created = new GameProtocol.Req_DisposeFood();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_DisposeRestaurantChef as five fields: UserId, AuthToken, ProtocolSeq,
    /// DisposeCharacterUniqueId and Location, numbered 1 to 5, followed by any stored extension
    /// data.
    /// </summary>
    private static void Write(GameProtocol.Req_DisposeRestaurantChef message, ProtoBuf.ProtoWriter writer) {
        // Only an object whose runtime type is exactly Req_DisposeRestaurantChef passes; any
        // derived type is passed to ThrowUnexpectedSubtype.
        if (message.GetType() != typeof(GameProtocol.Req_DisposeRestaurantChef)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_DisposeRestaurantChef), message.GetType());
        }
        // Field 1 is written even when zero. Its header is (1 << 3) | 0 = 0x08, and a UserId of
        // 300 follows as the varint bytes 0xAC 0x02.
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        // A null token omits field 2 entirely, so a reader leaves AuthToken at its default;
        // otherwise the header (2 << 3) | 2 = 0x12 is followed by a length prefix and the UTF-8
        // bytes.
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // Fixed64 always takes eight bytes whatever the value; the header for field 4 is (4 << 3)
        // | 1 = 0x21.
        ulong characterUniqueId = message.DisposeCharacterUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(characterUniqueId, writer);
        int location = message.Location;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(location, writer);
        // Unknown fields kept from an earlier Read go out after all known fields, so they survive
        // a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_DisposeRestaurantChef using the same numbering as the Write above: 1 UserId, 2
    /// AuthToken, 3 ProtocolSeq, 4 DisposeCharacterUniqueId, 5 Location.
    /// </summary>
    private static GameProtocol.Req_DisposeRestaurantChef Read(GameProtocol.Req_DisposeRestaurantChef message, ProtoBuf.ProtoReader reader) {
        int field;
        // The loop stops on a non-positive header; until then each field is handled by exactly one
        // branch or by the extension fallback.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // A string read from field 2 replaces AuthToken only when it is not null.
                string text = reader.ReadString();
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            if (field != 4) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 4 was written as Fixed64, and here it is read back into the 64-bit
                // unsigned id.
                ulong uniqueId = reader.ReadUInt64();
                message.DisposeCharacterUniqueId = uniqueId;
                continue;
            }
            if (field != 5) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.Location = number;
                continue;
            }
            // A field number outside 1 to 5 still creates the message if needed and is then kept
            // as extension data.
            if (message == null) {
                GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // An empty input yields a new default Req_DisposeRestaurantChef, so callers never receive
        // null.
        if (message == null) {
            GameProtocol.Req_DisposeRestaurantChef created = new GameProtocol.Req_DisposeRestaurantChef();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_DisposeWaiter with the same field numbers and wire types as
    /// Req_DisposeRestaurantChef; only the property behind field 4 is CharacterUniqueId. Bytes
    /// written for one of these two types therefore decode field by field as the other.
    /// </summary>
    private static void Write(GameProtocol.Req_DisposeWaiter message, ProtoBuf.ProtoWriter writer) {
        // Rejects any runtime type other than Req_DisposeWaiter itself.
        if (message.GetType() != typeof(GameProtocol.Req_DisposeWaiter)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_DisposeWaiter), message.GetType());
        }
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        // ProtocolSeq is always written as field 3, so a zero sequence still costs two bytes: the
        // header 0x18 and the varint 0x00.
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // Field 4 has a fixed width of eight bytes, which Read decodes back with ReadUInt64.
        ulong characterUniqueId = message.CharacterUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(characterUniqueId, writer);
        int location = message.Location;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(location, writer);
        // Appended last, after field 5, so unknown data follows all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_DisposeWaiter into the passed instance, or into one created on first use, and
    /// maps fields 1 to 5 onto the same properties that Write emits.
    /// </summary>
    private static GameProtocol.Req_DisposeWaiter Read(GameProtocol.Req_DisposeWaiter message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // AuthToken is assigned only for a non-null string, so an existing token on a
                // reused instance is not cleared.
                string text = reader.ReadString();
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            if (field != 4) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The 64-bit value of field 4 is stored as CharacterUniqueId.
                ulong uniqueId = reader.ReadUInt64();
                message.CharacterUniqueId = uniqueId;
                continue;
            }
            if (field != 5) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.Location = number;
                continue;
            }
            // Fields this type does not know about are kept rather than skipped.
            if (message == null) {
                GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // With no fields in the input the loop body never ran; a default instance is created here.
        if (message == null) {
            GameProtocol.Req_DisposeWaiter created = new GameProtocol.Req_DisposeWaiter();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_DistributeFood as six fields: three common header fields, two 64-bit unique
    /// ids, and a 32-bit RecipeId, in that numeric order.
    /// </summary>
    private static void Write(GameProtocol.Req_DistributeFood message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Req_DistributeFood)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_DistributeFood), message.GetType());
        }
        // Fields 1 and 3 are varints: small positive values take one byte, while a negative int32
        // is sign-extended and takes ten.
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // Fields 4 and 5 are both Fixed64, each eight bytes plus a one-byte header (0x21 and
        // 0x29).
        ulong foodUniqueId = message.FoodUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(foodUniqueId, writer);
        ulong recipeUniqueId = message.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, writer);
        // RecipeId uses Fixed32, so it always takes four bytes after the header (6 << 3) | 5 =
        // 0x35, even for small values.
        uint recipeId = message.RecipeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(recipeId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_DistributeFood. Field 4 sets FoodUniqueId, field 5 RecipeUniqueId and field 6
    /// RecipeId; the rest follow the common 1 to 3 layout.
    /// </summary>
    private static GameProtocol.Req_DistributeFood Read(GameProtocol.Req_DistributeFood message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            string text;
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            // The uniqueId local is shared by fields 4 and 5 because a single iteration assigns at
            // most one of them.
            ulong uniqueId;
            if (field != 4) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uniqueId = reader.ReadUInt64();
                message.FoodUniqueId = uniqueId;
                continue;
            }
            if (field != 5) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uniqueId = reader.ReadUInt64();
                message.RecipeUniqueId = uniqueId;
                continue;
            }
            if (field != 6) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 6 is read as an unsigned 32-bit value, matching the Fixed32 encoding Write
                // uses for it.
                uint recipeId = reader.ReadUInt32();
                message.RecipeId = recipeId;
                continue;
            }
            // Any other field number is kept as extension data on the message.
            if (message == null) {
                GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // A default instance is returned when no field at all was read.
        if (message == null) {
            GameProtocol.Req_DistributeFood created = new GameProtocol.Req_DistributeFood();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_DistributionAPI, which carries only two string fields, user_id as 1 and itemno
    /// as 2, and none of the UserId, AuthToken or ProtocolSeq fields the other requests share.
    /// </summary>
    private static void Write(GameProtocol.Req_DistributionAPI message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Req_DistributionAPI)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_DistributionAPI), message.GetType());
        }
        string userId = message.user_id;
        // Each string is optional on the wire: a null value writes nothing, so an instance with
        // both null produces only its extension data, possibly zero bytes.
        if (userId == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(userId, writer);
        }
        // itemno is field 2 with header 0x12, followed by its length and bytes.
        string itemNo = message.itemno;
        if (itemNo == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(itemNo, writer);
        }
        // Any unknown fields kept on the message are appended after the two strings.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_DistributionAPI. Both known fields are strings, and a zero-byte input gives a
    /// new instance with both left at their defaults, matching what Write emits for two null
    /// strings.
    /// </summary>
    private static GameProtocol.Req_DistributionAPI Read(GameProtocol.Req_DistributionAPI message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // One text local serves both string branches, because only one branch runs each pass.
            string text;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributionAPI created = new GameProtocol.Req_DistributionAPI();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                // user_id is replaced only by a non-null string.
                if (text != null) {
                    message.user_id = text;
                }
                continue;
            }
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DistributionAPI created = new GameProtocol.Req_DistributionAPI();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                // itemno is likewise left unchanged when the reader gives back null.
                if (text != null) {
                    message.itemno = text;
                }
                continue;
            }
            // Fields other than 1 and 2 are kept as extension data.
            if (message == null) {
                GameProtocol.Req_DistributionAPI created = new GameProtocol.Req_DistributionAPI();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            GameProtocol.Req_DistributionAPI created = new GameProtocol.Req_DistributionAPI();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_DoCooking. Its numbering differs from the other requests: the ids take fields 3
    /// and 4, and ProtocolSeq moves to field 5, which is why it is written last.
    /// </summary>
    private static void Write(GameProtocol.Req_DoCooking message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Req_DoCooking)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_DoCooking), message.GetType());
        }
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        // RecipeUniqueId is field 3 as Fixed64, header (3 << 3) | 1 = 0x19, followed by eight
        // bytes.
        ulong recipeUniqueId = message.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, writer);
        ulong objectUniqueId = message.CobjectUniqueID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(objectUniqueId, writer);
        // ProtocolSeq as field 5 gets the header (5 << 3) | 0 = 0x28; Read maps field 5 back to
        // ProtocolSeq for this type only.
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_DoCooking, mapping 3 to RecipeUniqueId, 4 to CobjectUniqueID and 5 to
    /// ProtocolSeq, unlike the requests that keep ProtocolSeq at 3.
    /// </summary>
    private static GameProtocol.Req_DoCooking Read(GameProtocol.Req_DoCooking message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            string text;
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            ulong uniqueId;
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The 64-bit id of field 3 is stored as RecipeUniqueId, and the same local is
                // reused for field 4 below.
                uniqueId = reader.ReadUInt64();
                message.RecipeUniqueId = uniqueId;
                continue;
            }
            if (field != 4) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                uniqueId = reader.ReadUInt64();
                message.CobjectUniqueID = uniqueId;
                continue;
            }
            if (field != 5) {
            } else {
                if (message == null) {
                    GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ProtocolSeq is read from field 5 here, consistent with this type's Write.
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            // Unrecognised fields go to extension data so that a Write can send them out again.
            if (message == null) {
                GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // Empty input still gives a default Req_DoCooking.
        if (message == null) {
            GameProtocol.Req_DoCooking created = new GameProtocol.Req_DoCooking();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_EattingFoodBySocial: the three common fields, SocialUserId as an int32 varint
    /// in field 4, and RecipeId as Fixed32 in field 5.
    /// </summary>
    private static void Write(GameProtocol.Req_EattingFoodBySocial message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Req_EattingFoodBySocial)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_EattingFoodBySocial), message.GetType());
        }
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // SocialUserId uses header (4 << 3) | 0 = 0x20; like the other ints, it is written even
        // when zero.
        int socialUserId = message.SocialUserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(socialUserId, writer);
        // RecipeId in field 5 gets header (5 << 3) | 5 = 0x2D and always takes four bytes.
        uint recipeId = message.RecipeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(recipeId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_EattingFoodBySocial by field number, with the number local shared by the three
    /// int32 fields 1, 3 and 4.
    /// </summary>
    private static GameProtocol.Req_EattingFoodBySocial Read(GameProtocol.Req_EattingFoodBySocial message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            if (field != 4) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 4 is stored as SocialUserId.
                number = reader.ReadInt32();
                message.SocialUserId = number;
                continue;
            }
            if (field != 5) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 5 is decoded as an unsigned 32-bit RecipeId, in step with the Fixed32 used
                // by Write.
                uint recipeId = reader.ReadUInt32();
                message.RecipeId = recipeId;
                continue;
            }
            // Anything past field 5 or not listed is kept as extension data.
            if (message == null) {
                GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            GameProtocol.Req_EattingFoodBySocial created = new GameProtocol.Req_EattingFoodBySocial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_EattingFoodStick, which has only the three common fields. With a null AuthToken
    /// and zero values its body is four bytes: 0x08 0x00 0x18 0x00, plus any extension data.
    /// </summary>
    private static void Write(GameProtocol.Req_EattingFoodStick message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Req_EattingFoodStick)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_EattingFoodStick), message.GetType());
        }
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // Any stored unknown fields follow field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a Req_EattingFoodStick; only fields 1 to 3 are known, and every other field number is
    /// kept as extension data.
    /// </summary>
    private static GameProtocol.Req_EattingFoodStick Read(GameProtocol.Req_EattingFoodStick message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int number;
            if (field != 1) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodStick created = new GameProtocol.Req_EattingFoodStick();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.UserId = number;
                continue;
            }
            if (field != 2) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodStick created = new GameProtocol.Req_EattingFoodStick();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // A null string leaves AuthToken as it was on the target instance.
                string text = reader.ReadString();
                if (text != null) {
                    message.AuthToken = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (message == null) {
                    GameProtocol.Req_EattingFoodStick created = new GameProtocol.Req_EattingFoodStick();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
                continue;
            }
            // The fallback branch still creates the message, so unknown data is never left without
            // an owner.
            if (message == null) {
                GameProtocol.Req_EattingFoodStick created = new GameProtocol.Req_EattingFoodStick();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // When no field was present, a new default Req_EattingFoodStick is created and returned.
        if (message == null) {
            GameProtocol.Req_EattingFoodStick created = new GameProtocol.Req_EattingFoodStick();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a Req_ExpandMap as seven fields. After the three common ones, MapSize, Price,
    /// GoodsType and Location take fields 4 to 7, all as int32 varints.
    /// </summary>
    private static void Write(GameProtocol.Req_ExpandMap message, ProtoBuf.ProtoWriter writer) {
        // Exact-type check; a derived class is rejected before any bytes are written.
        if (message.GetType() != typeof(GameProtocol.Req_ExpandMap)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_ExpandMap), message.GetType());
        }
        int userId = message.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string authToken = message.AuthToken;
        if (authToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // MapSize is field 4 with header 0x20; a value such as 2 takes a single byte.
        int mapSize = message.MapSize;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mapSize, writer);
        // A negative Price would be sign-extended to 64 bits and take ten varint bytes after the
        // header 0x28.
        int price = message.Price;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(price, writer);
        int goodsType = message.GoodsType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(goodsType, writer);
        // Location is field 7, header (7 << 3) | 0 = 0x38.
        int location = message.Location;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(location, writer);
        // Extension data goes out last, after field 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
