/*
 * Converts a set of game response messages between objects and protocol buffer bytes as part of a
 * protobuf-net TypeModel. Each Write accepts only the exact message type, emits its numbered
 * fields in ascending order, wraps any nested NTotalGoods in a length-delimited block, and ends
 * with the unknown fields the instance is carrying. Each Read walks field headers until the reader
 * reports 0 and creates the message only when it is first needed. It assigns known field numbers
 * to properties and stores unknown ones as extension data, so a Read followed by a Write keeps
 * them. Read and Write are overloads chosen by the static type of the message argument, and nested
 * messages are decoded by calling the overload for their own type.
 */
using ProtoBuf.Meta;
#pragma warning disable 1591, 0612, 0618 // 未定義要素, 廃止参照に関する警告を無視する

namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills or creates a Res_DoCooking from the reader's current message and returns it. A null
    /// argument means no instance exists yet, while a non-null one is updated in place, so reading
    /// two payloads into the same object lets the second overwrite only the fields it contains.
    /// </summary>
    private static global::GameProtocol.Res_DoCooking Read(global::GameProtocol.Res_DoCooking message, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader gives the next field number and returns 0 once the current message or
        // sub-item is used up, so the loop stops at the end of this message's bytes even when it
        // is nested inside a larger stream.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The instance is created when the first field arrives, and NoteObject
                    // registers it with the reader before any property is set; every case repeats
                    // this guard because any field number can come first.
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // Scalar cases assign rather than accumulate, so a field number that appears
                    // twice keeps its last value: field 1 arriving as 3 and then 7 leaves Result
                    // at 7.
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // RecipeUniqueId here, and FoodUniqueId and CobjectUniqueID in fields 8 and 9,
                    // are unsigned 64-bit. ReadUInt64 decodes them using the wire type from the
                    // header just read, so the value must have been sent under these numbers.
                    message.RecipeUniqueId = reader.ReadUInt64();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // ProtocolSeq is field 3 in this message, field 2 in most of the messages
                    // below, and field 5 in Res_FinishEat, so field numbers cannot be copied from
                    // one message type to another.
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // TotalVital and PlayerCookPoint in field 5 are signed 32-bit varints, so a
                    // negative value sent by the other side decodes as negative instead of
                    // wrapping to a large positive number.
                    message.TotalVital = reader.ReadInt32();
                    break;
                case 5:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.PlayerCookPoint = reader.ReadInt32();
                    break;
                case 6:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // Fields 6 and 7 use ReadInt64, so they keep the full signed 64-bit range,
                    // unlike the 32-bit counters around them.
                    message.FoodEndTimeTicks = reader.ReadInt64();
                    break;
                case 7:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.FreshEndTimeTicks = reader.ReadInt64();
                    break;
                case 8:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.FoodUniqueId = reader.ReadUInt64();
                    break;
                case 9:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.CobjectUniqueID = reader.ReadUInt64();
                    break;
                // Field 10 holds a length-delimited NChallengeData. The braces give the case its
                // own scope for the existing and token locals.
                case 10: {
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // The current ChallengeData is passed to the nested Read, so a second field 10
                    // in the same payload merges into the object the first one built instead of
                    // starting over.
                    global::GameProtocol.NChallengeData existing = message.ChallengeData;
                    // StartSubItem limits the reader to the nested message's length, so the inner
                    // loop's ReadFieldHeader returns 0 at that boundary. EndSubItem must follow
                    // the inner Read to restore the outer limit; without it, fields 11 and later
                    // would be read with the wrong bounds.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::GameProtocol.NChallengeData challengeData = Read(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // If the nested Read returns null, the property keeps its previous reference.
                    // Otherwise the returned object is stored, which matters when existing was
                    // null and a new NChallengeData had to be created.
                    if (challengeData != null) {
                        message.ChallengeData = challengeData;
                    }
                    break;
                }
                case 11:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // ExpertAddQuantity is the highest mapped number in this message. A field 12
                    // or above falls through to the default case below and is not lost.
                    message.ExpertAddQuantity = reader.ReadInt32();
                    break;
                // Any number not listed above is copied into extension data through the
                // IExtensible cast instead of being skipped. The message type must therefore
                // implement IExtensible, and a later Write puts those bytes back through
                // AppendExtensionData.
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_DoCooking();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // An empty body leaves message null after the loop. This creates a default instance so the
        // caller always gets an object: a zero-length payload yields a Res_DoCooking whose
        // properties all hold their constructor values.
        if (message == null) {
            message = new global::GameProtocol.Res_DoCooking();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes the five Res_EattingFoodBySocial integers unconditionally and in ascending field
    /// order. A zero value still costs two bytes, one for the header and one for the 0 varint.
    /// </summary>
    private static void Write(global::GameProtocol.Res_EattingFoodBySocial message, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact declared type is accepted. An instance of a derived class goes to
        // ThrowUnexpectedSubtype instead of being written with just these five fields.
        if (message.GetType() != typeof(global::GameProtocol.Res_EattingFoodBySocial)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_EattingFoodBySocial), message.GetType());
        }
        // A header encodes (field << 3) | wire type. Field 1 as Variant is (1 << 3) | 0 = 8, a
        // single byte placed before the value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Int32 values go out as varints. Values 0 to 127 take one byte, while a negative Result
        // such as -1 is sign-extended to 64 bits and takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.SocialUserId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.SocialUserAddAcquiredGachaPoint, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.TotalGachaPoint, writer);
        // Emits, after the mapped fields, any unknown fields a previous Read stored on this
        // instance. This lets numbers this class has no property for survive a read followed by a
        // write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 5 back onto the same properties the Write above emits, so writing a
    /// message and reading it back reproduces all five values. Creation is lazy and a repeated
    /// field keeps its last value, as in the Res_DoCooking reader.
    /// </summary>
    private static global::GameProtocol.Res_EattingFoodBySocial Read(global::GameProtocol.Res_EattingFoodBySocial message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodBySocial();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodBySocial();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodBySocial();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // SocialUserId is read as a signed 32-bit varint to match WriteInt32 on field
                    // 3. Reading it as unsigned would turn a negative id into a large positive
                    // one.
                    message.SocialUserId = reader.ReadInt32();
                    break;
                case 4:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodBySocial();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.SocialUserAddAcquiredGachaPoint = reader.ReadInt32();
                    break;
                case 5:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodBySocial();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.TotalGachaPoint = reader.ReadInt32();
                    break;
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodBySocial();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // An unmapped number such as a field 6, which this type has no property for,
                    // is kept as extension data rather than failing the read.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // This point is reached only when the body had no fields at all. A default instance is
        // returned so the result is never null.
        if (message == null) {
            message = new global::GameProtocol.Res_EattingFoodBySocial();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Uses the same five-integer layout as the social variant, but RemainedItemCount and
    /// EattingSocialUserCount take fields 3 and 5, and TotalGachaPoint moves from field 5 to field
    /// 4. Bytes written for one of these two types therefore decode wrongly as the other.
    /// </summary>
    private static void Write(global::GameProtocol.Res_EattingFoodStick message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::GameProtocol.Res_EattingFoodStick)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_EattingFoodStick), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        // RemainedItemCount is written even when zero, so a reader cannot tell "sent as 0" apart
        // from "never set".
        global::ProtoBuf.ProtoWriter.WriteInt32(message.RemainedItemCount, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.TotalGachaPoint, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.EattingSocialUserCount, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// The number-to-property mapping here must stay aligned with the Write above. Swapping fields
    /// 3 and 5 would still decode without error but would put the two counts into the wrong
    /// properties.
    /// </summary>
    private static global::GameProtocol.Res_EattingFoodStick Read(global::GameProtocol.Res_EattingFoodStick message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodStick();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodStick();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodStick();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.RemainedItemCount = reader.ReadInt32();
                    break;
                case 4:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodStick();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // TotalGachaPoint is field 4 in this type, so it must stay in step with the
                    // field 4 header in the Write above rather than with field 5 of
                    // Res_EattingFoodBySocial.
                    message.TotalGachaPoint = reader.ReadInt32();
                    break;
                case 5:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodStick();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.EattingSocialUserCount = reader.ReadInt32();
                    break;
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_EattingFoodStick();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // The default case stores unknown fields here too, so this type must implement
                    // IExtensible for the cast to succeed.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // A payload with no fields still yields a fresh instance, which is registered with the
        // reader like every other new instance.
        if (message == null) {
            message = new global::GameProtocol.Res_EattingFoodStick();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes three integers and then, only when TotalGoods is set, the nested NTotalGoods as field
    /// 4. A null TotalGoods leaves field 4 out of the output.
    /// </summary>
    private static void Write(global::GameProtocol.Res_ExpandMap message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::GameProtocol.Res_ExpandMap)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_ExpandMap), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.MapSize, writer);
        // The property is read once into a local, so the null check and the nested write use the
        // same reference.
        global::GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null) {
            // String is the length-delimited wire type used for nested messages. Field 4 with it
            // makes the header (4 << 3) | 2 = 34.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-prefixed block, and EndSubItem closes it with the
            // length of the bytes the nested Write emitted in between. These three calls must stay
            // in this order and must not be split up.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            // The call resolves to the NTotalGoods overload of Write through the static type of
            // totalGoods.
            Write(totalGoods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 as integers and field 4 as a nested NTotalGoods. Any other number goes
    /// to extension data.
    /// </summary>
    private static global::GameProtocol.Res_ExpandMap Read(global::GameProtocol.Res_ExpandMap message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandMap();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandMap();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandMap();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.MapSize = reader.ReadInt32();
                    break;
                case 4: {
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandMap();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // Passing the current TotalGoods lets a repeated field 4 merge into one
                    // object. When it is null, the nested Read receives null, just as this method
                    // does from its own callers.
                    global::GameProtocol.NTotalGoods existing = message.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    // Restores the outer message's bounds before the loop reads the next header.
                    // Leaving this out would make the outer loop stop at the nested message's end.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result leaves any earlier TotalGoods in place, so a field 4 never
                    // clears the property.
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandMap();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // A Res_ExpandMap with no fields on the wire comes back as a default instance, and
        // TotalGoods stays unassigned by this method.
        if (message == null) {
            message = new global::GameProtocol.Res_ExpandMap();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Has the same shape as the Res_ExpandMap writer, with SlotCount in field 3 and an optional
    /// nested NTotalGoods in field 4.
    /// </summary>
    private static void Write(global::GameProtocol.Res_ExpandRecipeStoreSlot message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::GameProtocol.Res_ExpandRecipeStoreSlot)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_ExpandRecipeStoreSlot), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.SlotCount, writer);
        // When TotalGoods is null, nothing is written for field 4. The matching Read then never
        // touches the property.
        global::GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // The nested block is opened for this exact totalGoods instance, and its length is set
            // at EndSubItem.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Mirrors the writer above: fields 1 to 3 as integers and field 4 merged into the existing
    /// TotalGoods through the sub-item bracket.
    /// </summary>
    private static global::GameProtocol.Res_ExpandRecipeStoreSlot Read(global::GameProtocol.Res_ExpandRecipeStoreSlot message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandRecipeStoreSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandRecipeStoreSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandRecipeStoreSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.SlotCount = reader.ReadInt32();
                    break;
                case 4: {
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandRecipeStoreSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // The existing TotalGoods is passed in so repeated occurrences of field 4
                    // accumulate in one object.
                    global::GameProtocol.NTotalGoods existing = message.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    // This must run after the nested Read and before the next header is read, so
                    // the outer loop resumes at the right position.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandRecipeStoreSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // An empty payload produces a default Res_ExpandRecipeStoreSlot instead of null.
        if (message == null) {
            message = new global::GameProtocol.Res_ExpandRecipeStoreSlot();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes WaiterSlotCount in field 3 and an optional NTotalGoods in field 4, following the same
    /// pattern as the two slot and map writers before it.
    /// </summary>
    private static void Write(global::GameProtocol.Res_ExpandWaiterSlot message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::GameProtocol.Res_ExpandWaiterSlot)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_ExpandWaiterSlot), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.WaiterSlotCount, writer);
        global::GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        // A null TotalGoods omits field 4, so on the wire it looks the same as a message that
        // never carried one.
        if (totalGoods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Decodes the waiter slot response, merging a nested NTotalGoods in field 4 into the current
    /// value and keeping unknown fields as extension data.
    /// </summary>
    private static global::GameProtocol.Res_ExpandWaiterSlot Read(global::GameProtocol.Res_ExpandWaiterSlot message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandWaiterSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandWaiterSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandWaiterSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.WaiterSlotCount = reader.ReadInt32();
                    break;
                case 4: {
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandWaiterSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // The existing reference keeps repeated field 4 payloads merging into a single
                    // NTotalGoods rather than replacing it.
                    global::GameProtocol.NTotalGoods existing = message.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::GameProtocol.NTotalGoods totalGoods = Read(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (totalGoods != null) {
                        message.TotalGoods = totalGoods;
                    }
                    break;
                }
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_ExpandWaiterSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // Reached only when no field header was read. It returns a registered default instance.
        if (message == null) {
            message = new global::GameProtocol.Res_ExpandWaiterSlot();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes three fields, Result, IsSuccess and ProtocolSeq, all unconditionally, followed by the
    /// extension data.
    /// </summary>
    private static void Write(global::GameProtocol.Res_FilterPlayerName message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::GameProtocol.Res_FilterPlayerName)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_FilterPlayerName), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // WriteBoolean emits a one-byte varint, 1 for true and 0 for false. A false value is still
        // written because no field in this method is skipped.
        global::ProtoBuf.ProtoWriter.WriteBoolean(message.IsSuccess, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        // ProtocolSeq is field 3 here because IsSuccess takes field 2.
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Maps field 2 to IsSuccess and field 3 to ProtocolSeq, matching the writer above, and creates
    /// the message lazily like the other readers.
    /// </summary>
    private static global::GameProtocol.Res_FilterPlayerName Read(global::GameProtocol.Res_FilterPlayerName message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message == null) {
                        message = new global::GameProtocol.Res_FilterPlayerName();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    if (message == null) {
                        message = new global::GameProtocol.Res_FilterPlayerName();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // The boolean is taken from the varint written under field 2, so the other
                    // side must send it with Variant wire type.
                    message.IsSuccess = reader.ReadBoolean();
                    break;
                case 3:
                    if (message == null) {
                        message = new global::GameProtocol.Res_FilterPlayerName();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    if (message == null) {
                        message = new global::GameProtocol.Res_FilterPlayerName();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // A body with no fields returns a default Res_FilterPlayerName, with IsSuccess left at its
        // constructor value.
        if (message == null) {
            message = new global::GameProtocol.Res_FilterPlayerName();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Mixes unconditional and optional fields: Result and ProtocolSeq are always written,
    /// FoodUniqueId always uses fixed-width encoding, and AuthToken and TotalGoods are written only
    /// when non-null.
    /// </summary>
    private static void Write(global::GameProtocol.Res_FinishEat message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::GameProtocol.Res_FinishEat)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_FinishEat), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        // A null AuthToken omits field 2 entirely, so a reader sees the token as not sent rather
        // than as some string value.
        string authToken = message.AuthToken;
        if (authToken != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        // Field 3 is declared Fixed64, so WriteUInt64 emits FoodUniqueId as eight little-endian
        // bytes instead of a varint. The header is (3 << 3) | 1 = 25, and an id of 1 still costs
        // eight bytes. A reader must expect this wire type for field 3.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(message.FoodUniqueId, writer);
        // The local holds one reference for both the null check and the nested write.
        global::GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // The nested NTotalGoods is bracketed so its length prefix matches the bytes the inner
            // Write produces.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // ProtocolSeq is field 5 here and is written after the optional nested block, which keeps
        // the header numbers in ascending order.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.ProtocolSeq, writer);
        // The unknown fields from an earlier Read are appended last, after every mapped field, so
        // they follow fields 1 to 5 in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
}
#pragma warning restore 1591, 0612, 0618
