/*
 * Serializes seven response messages to and from the protobuf wire format and back, through a pair
 * of static Write and Read overloads per message, chosen by the message's static type. Write emits
 * each scalar field with its field number and wire type in a fixed order. It nests NTotalGoods and
 * each skill entry as length-prefixed sub-items through the shared overloads, then appends any
 * retained unknown fields. Read loops over field headers until none remain, assigns known fields
 * by number and keeps unknown ones as extension data so a later Write can emit them again. Field
 * numbers differ from message to message, so both directions must keep the same numbering.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fields go out in ascending number order. Scalar fields are written unconditionally, so a
    /// zero Result or a false IsReward still costs a header and a value. TotalGoods and SkillList
    /// are left out entirely when null.
    /// </summary>
    private static void Write(GameProtocol.Res_GiveFoodWaiter message, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. An instance of a derived type is rejected with an
        // exception before any bytes are written, because this hand-listed field set covers only
        // the declared type's members.
        if (message.GetType() != typeof(GameProtocol.Res_GiveFoodWaiter)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GiveFoodWaiter), message.GetType());
        }
        // Variant means varint encoding. A Result of 0 takes a one-byte header plus one byte, but
        // a negative Int32 such as -1 is sign-extended and takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        // Fixed64 spends eight bytes on the id after its header whatever the value, so 1 and
        // ulong.MaxValue both occupy eight bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(message.CharacterUniqueId, writer);
        GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        ProtoBuf.SubItemToken token;
        // The header is written only inside this check, so a null TotalGoods leaves field 4 absent
        // rather than encoding an empty message. Read then leaves the property as it was.
        if (totalGoods != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can produce the
            // length prefix that the String wire type requires. The token must go back to the
            // matching EndSubItem, with the nested Write running between the two calls.
            token = ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Each element gets its own field-5 header and length-prefixed body rather than a packed
        // block, so a null list and an empty list both produce no bytes for field 5.
        System.Collections.Generic.List<GameProtocol.NWaiterSkillInfo> skillList = message.SkillList;
        if (skillList != null) {
            foreach (GameProtocol.NWaiterSkillInfo skill in skillList) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
                Write(skill, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Fields 6 to 8 follow the repeated entries. Their position does not matter to Read, which
        // dispatches on field number, not on order.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.WaiterLevel, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.RemainedWaiterFoodCount, writer);
        // The Boolean goes out as a varint of 0 or 1 after its header.
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(message.IsReward, writer);
        // Unknown fields captured by Read's default branch are written back last. A message read
        // from a peer with extra fields and then re-sent keeps that data.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads into the given instance when one is passed and otherwise creates one. Fields absent
    /// from the stream keep whatever value the instance already held, so a caller can apply a
    /// payload on top of existing state.
    /// </summary>
    private static GameProtocol.Res_GiveFoodWaiter Read(GameProtocol.Res_GiveFoodWaiter message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
        // which ends the loop. Inside a nested read, this is how the sub-item's length bounds the
        // inner fields.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // The instance is created lazily on the first field and registered with NoteObject
            // straight away, before any of its fields are read.
            if (message == null) {
                message = new GameProtocol.Res_GiveFoodWaiter();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    message.CharacterUniqueId = reader.ReadUInt64();
                    break;
                case 4: {
                    // The current TotalGoods is passed to the nested Read as its target. A second
                    // field-4 block is therefore read into the object already present rather than
                    // into a fresh one.
                    GameProtocol.NTotalGoods existing = message.TotalGoods;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The assignment is guarded so that a nested Read yielding null cannot clear a
                    // TotalGoods the message already held.
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                case 5: {
                    System.Collections.Generic.List<GameProtocol.NWaiterSkillInfo> skillList = message.SkillList;
                    if (skillList == null) {
                        skillList = new System.Collections.Generic.List<GameProtocol.NWaiterSkillInfo>();
                    }
                    // The current field number is kept so the do-while can consume further field-5
                    // headers directly. TryReadFieldHeader advances only when the next header
                    // matches, so three consecutive skill entries are read in one pass. A field-5
                    // entry arriving later, after other fields, re-enters this case.
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry starts from null, so every repeated element becomes a new
                        // NWaiterSkillInfo rather than being read into an earlier one.
                        GameProtocol.NWaiterSkillInfo skill = Read((GameProtocol.NWaiterSkillInfo)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        skillList.Add(skill);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 6:
                    message.WaiterLevel = reader.ReadInt32();
                    break;
                case 7:
                    message.RemainedWaiterFoodCount = reader.ReadInt32();
                    break;
                case 8:
                    message.IsReward = reader.ReadBoolean();
                    break;
                default:
                    // Unrecognised field numbers are kept as extension data rather than dropped.
                    // The matching Write overload re-emits them through AppendExtensionData.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // A payload with no fields never enters the loop body, so an empty instance is created
        // here. As a result, Read never returns null.
        if (message == null) {
            message = new GameProtocol.Res_GiveFoodWaiter();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Follows the same pattern as Res_GiveFoodWaiter but with its own numbering: ProtocolSeq is
    /// field 5 here, not 2, and TotalGoods at field 4 is written only when non-null.
    /// </summary>
    private static void Write(GameProtocol.Res_HeatUpFood message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Res_HeatUpFood)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_HeatUpFood), message.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(message.FoodUniqueId, writer);
        // EndTimeTicks is a signed 64-bit varint. A positive value takes at most nine bytes after
        // its header, and a negative one always takes ten.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.EndTimeTicks, writer);
        GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// The switch numbers must match the Write overload above exactly. Field 3 is the Int64 tick
    /// count and field 5 the sequence number; a mismatch would store one value in the other's
    /// property.
    /// </summary>
    private static GameProtocol.Res_HeatUpFood Read(GameProtocol.Res_HeatUpFood message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new GameProtocol.Res_HeatUpFood();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.FoodUniqueId = reader.ReadUInt64();
                    break;
                case 3:
                    message.EndTimeTicks = reader.ReadInt64();
                    break;
                case 4: {
                    GameProtocol.NTotalGoods existing = message.TotalGoods;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                case 5:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new GameProtocol.Res_HeatUpFood();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// The plainest shape here: three scalar fields plus extension data, with no nested or optional
    /// members, so every written message carries all three headers.
    /// </summary>
    private static void Write(GameProtocol.Res_HelpFriendChallenge message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Res_HelpFriendChallenge)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_HelpFriendChallenge), message.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        // ChallengeUniqueId is fixed 64-bit, eight bytes after its header for any value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(message.ChallengeUniqueId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// With no nested members, each known field is a plain assignment and every other number goes
    /// to extension data.
    /// </summary>
    private static GameProtocol.Res_HelpFriendChallenge Read(GameProtocol.Res_HelpFriendChallenge message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new GameProtocol.Res_HelpFriendChallenge();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    message.ChallengeUniqueId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new GameProtocol.Res_HelpFriendChallenge();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Extends the Res_HeatUpFood layout with State at field 4, which moves TotalGoods to 5 and
    /// ProtocolSeq to 6. Numbers must not be copied across from the similar message.
    /// </summary>
    private static void Write(GameProtocol.Res_ImmediatelyCompleteCooking message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Res_ImmediatelyCompleteCooking)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ImmediatelyCompleteCooking), message.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(message.FoodUniqueId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.EndTimeTicks, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.State, writer);
        GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads fields 1 to 6 as written above. State is read as a plain Int32 with no range check, so
    /// whatever value arrives is stored unchanged.
    /// </summary>
    private static GameProtocol.Res_ImmediatelyCompleteCooking Read(GameProtocol.Res_ImmediatelyCompleteCooking message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new GameProtocol.Res_ImmediatelyCompleteCooking();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.FoodUniqueId = reader.ReadUInt64();
                    break;
                case 3:
                    message.EndTimeTicks = reader.ReadInt64();
                    break;
                case 4:
                    message.State = reader.ReadInt32();
                    break;
                case 5: {
                    GameProtocol.NTotalGoods existing = message.TotalGoods;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                case 6:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new GameProtocol.Res_ImmediatelyCompleteCooking();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    private static void Write(GameProtocol.Res_ImmediatelyCompleteQuest message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Res_ImmediatelyCompleteQuest)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ImmediatelyCompleteQuest), message.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        // QuestId is the only Fixed32 field in this set and always occupies four bytes after its
        // header; both 1 and 4000000000 take four.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.QuestId, writer);
        GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Mirrors the writer: QuestId is read back as UInt32, and TotalGoods is left untouched when
    /// field 4 is absent.
    /// </summary>
    private static GameProtocol.Res_ImmediatelyCompleteQuest Read(GameProtocol.Res_ImmediatelyCompleteQuest message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new GameProtocol.Res_ImmediatelyCompleteQuest();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    message.QuestId = reader.ReadUInt32();
                    break;
                case 4: {
                    GameProtocol.NTotalGoods existing = message.TotalGoods;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new GameProtocol.Res_ImmediatelyCompleteQuest();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Here the id is field 2 and ProtocolSeq field 3. In Res_KeepWaiter below, ProtocolSeq is
    /// field 2 and the id field 3.
    /// </summary>
    private static void Write(GameProtocol.RES_KEEPCOBJECT message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.RES_KEEPCOBJECT)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_KEEPCOBJECT), message.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(message.CobjectUniqueId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    private static GameProtocol.RES_KEEPCOBJECT Read(GameProtocol.RES_KEEPCOBJECT message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new GameProtocol.RES_KEEPCOBJECT();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.CobjectUniqueId = reader.ReadUInt64();
                    break;
                case 3:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new GameProtocol.RES_KEEPCOBJECT();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Same three-field layout as Res_HelpFriendChallenge, with the character id at field 3 as a
    /// fixed 64-bit value.
    /// </summary>
    private static void Write(GameProtocol.Res_KeepWaiter message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(GameProtocol.Res_KeepWaiter)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_KeepWaiter), message.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(message.CharacterUniqueId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Assignments are keyed by number, so if a payload repeats field 3, the last CharacterUniqueId
    /// read is the one left in the message.
    /// </summary>
    private static GameProtocol.Res_KeepWaiter Read(GameProtocol.Res_KeepWaiter message, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new GameProtocol.Res_KeepWaiter();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (fieldNumber) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    message.CharacterUniqueId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new GameProtocol.Res_KeepWaiter();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
}
