/*
 * Converts a set of game request objects to and from the protobuf wire format using protobuf-net.
 * Each Write method emits an object's properties as numbered fields in ascending order, and each
 * matching Read method walks the incoming field headers and assigns the values onto an instance.
 * Every message shown uses fields 1 to 3 for UserId, AuthToken and ProtocolSeq, then adds its own
 * fields. Read creates its instance lazily on the first field, or after the loop if the input is
 * empty, and registers it with the reader through NoteObject. Unrecognized field numbers are kept
 * as extension data, which Write re-emits after the known fields, so unknown content survives a
 * read-then-write round trip. Lists of nested messages are read by wrapping a recursive Read call
 * in StartSubItem and EndSubItem.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a create-recipe request from the current message body. If the caller passes an
    /// existing obj, the fields are merged into it; otherwise a new instance is built. The loop
    /// stops when ReadFieldHeader returns 0 at the end of the message. Dispatch is a chain of !=
    /// tests, so field 1 lands in the outermost else and field 6 in the innermost, and any other
    /// number falls through to extension data. Scalars are last-one-wins: a UserId sent twice keeps
    /// the second value.
    /// </summary>
    private static GameProtocol.Req_SetSynthesisRecipeCreate Read(GameProtocol.Req_SetSynthesisRecipeCreate obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                if ((num != 6))
                                {
                                    // This is the unknown-field branch. The instance must exist
                                    // before AppendExtensionData can attach the raw field bytes to
                                    // it, so it is created here if this is the first field seen.
                                    if ((obj == null))
                                    {
                                        GameProtocol.Req_SetSynthesisRecipeCreate prototype = new GameProtocol.Req_SetSynthesisRecipeCreate();
                                        // NoteObject registers the fresh instance with the reader,
                                        // which protobuf-net uses for object tracking. Every
                                        // creation site in this method repeats the same create,
                                        // note and assign sequence.
                                        ProtoBuf.ProtoReader.NoteObject(prototype, source);
                                        obj = prototype;
                                    }
                                    // Keeps the unread field on obj so that a later Write can
                                    // replay it through ProtoWriter.AppendExtensionData instead of
                                    // losing it.
                                    source.AppendExtensionData(obj);
                                }
                                else
                                {
                                    if ((obj == null))
                                    {
                                        GameProtocol.Req_SetSynthesisRecipeCreate local = new GameProtocol.Req_SetSynthesisRecipeCreate();
                                        ProtoBuf.ProtoReader.NoteObject(local, source);
                                        obj = local;
                                    }
                                    // Field 6 is a repeated embedded message. New elements are
                                    // added after whatever the list already holds, so merging into
                                    // an existing object extends the list rather than replacing
                                    // it.
                                    System.Collections.Generic.List<GameProtocol.NMaterialQtyInfo> x = obj.UseMaterialQuantityList;
                                    if ((x == null))
                                    {
                                        x = new System.Collections.Generic.List<GameProtocol.NMaterialQtyInfo>();
                                    }
                                    // Remembers the current field number so the do-while loop can
                                    // keep consuming consecutive entries of the same repeated
                                    // field without going back to the outer dispatch.
                                    int num4 = source.FieldNumber;
                                    do
                                    {
                                        System.Collections.Generic.List<GameProtocol.NMaterialQtyInfo> list = x;
                                        // Each element is length-delimited. StartSubItem limits
                                        // the reader to that element's bytes, and EndSubItem must
                                        // follow the nested Read to check and restore the outer
                                        // boundary; skipping it would leave the reader out of step
                                        // for the next header.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                        // Passing null makes the nested Read allocate a fresh
                                        // NMaterialQtyInfo for each element, rather than merging
                                        // successive elements into one object.
                                        GameProtocol.NMaterialQtyInfo item = GameProtocolModel.Read((GameProtocol.NMaterialQtyInfo)null, source);
                                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                                        list.Add(item);
                                    }
                                    while (source.TryReadFieldHeader(num4));
                                }
                            }
                            else
                            {
                                // Field 5 is a repeated ulong that may arrive either packed or
                                // unpacked; both encodings are handled below.
                                if ((obj == null))
                                {
                                    GameProtocol.Req_SetSynthesisRecipeCreate local3 = new GameProtocol.Req_SetSynthesisRecipeCreate();
                                    ProtoBuf.ProtoReader.NoteObject(local3, source);
                                    obj = local3;
                                }
                                System.Collections.Generic.List<ulong> list2 = obj.UseRecipeUniqueIdList;
                                if ((list2 == null))
                                {
                                    list2 = new System.Collections.Generic.List<ulong>();
                                }
                                // Unpacked form: each value has its own header, so three ids
                                // arrive as three separate field-5 entries.
                                // TryReadFieldHeader(num3) consumes the next header only while it
                                // still carries field 5, and otherwise leaves it for the outer
                                // loop.
                                if ((source.WireType != ProtoBuf.WireType.String))
                                {
                                    int num3 = source.FieldNumber;
                                    do
                                    {
                                        list2.Add(source.ReadUInt64());
                                    }
                                    while (source.TryReadFieldHeader(num3));
                                }
                                else
                                {
                                    // Packed form (wire type String): one length prefix covers all
                                    // the values. HasSubValue(Fixed64) keeps returning true until
                                    // that length is used up, so a 24-byte block yields three
                                    // ulongs. EndSubItem then checks that the reader stopped
                                    // exactly on the block's end.
                                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                                    while ((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source) != false))
                                    {
                                        list2.Add(source.ReadUInt64());
                                    }
                                    ProtoBuf.ProtoReader.EndSubItem(token3, source);
                                }
                            }
                        }
                        else
                        {
                            // Field 4 fills SynthesisId. ReadUInt32 decodes according to the wire
                            // type in the header just read.
                            if ((obj == null))
                            {
                                GameProtocol.Req_SetSynthesisRecipeCreate local2 = new GameProtocol.Req_SetSynthesisRecipeCreate();
                                ProtoBuf.ProtoReader.NoteObject(local2, source);
                                obj = local2;
                            }
                            uint num2 = source.ReadUInt32();
                            obj.SynthesisId = num2;
                        }
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq as a signed int32.
                        if ((obj == null))
                        {
                            GameProtocol.Req_SetSynthesisRecipeCreate local4 = new GameProtocol.Req_SetSynthesisRecipeCreate();
                            ProtoBuf.ProtoReader.NoteObject(local4, source);
                            obj = local4;
                        }
                        int num5 = source.ReadInt32();
                        obj.ProtocolSeq = num5;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken.
                    if ((obj == null))
                    {
                        GameProtocol.Req_SetSynthesisRecipeCreate local5 = new GameProtocol.Req_SetSynthesisRecipeCreate();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        obj = local5;
                    }
                    string str = source.ReadString();
                    // A null result does not clear an AuthToken already present on a merged
                    // object; only a non-null string overwrites it.
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId, read as an int32.
                if ((obj == null))
                {
                    GameProtocol.Req_SetSynthesisRecipeCreate local6 = new GameProtocol.Req_SetSynthesisRecipeCreate();
                    ProtoBuf.ProtoReader.NoteObject(local6, source);
                    obj = local6;
                }
                int num6 = source.ReadInt32();
                obj.UserId = num6;
            }
        }
        // An empty message body leaves obj null after the loop, so it is created here. Callers
        // therefore get an instance even for zero-length input.
        if ((obj == null))
        {
            GameProtocol.Req_SetSynthesisRecipeCreate local7 = new GameProtocol.Req_SetSynthesisRecipeCreate();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            obj = local7;
        }
        return obj;
    }

    /// <summary>
    /// Writes a level-up request as fields 1 to 5 in ascending order, followed by any extension
    /// data. Scalar fields are written unconditionally, so a zero UserId or TargetRecipeUniqueId
    /// still costs its header and value. Only a null AuthToken and a null or empty id list produce
    /// no bytes.
    /// </summary>
    private static void Write(GameProtocol.Req_SetSynthesisRecipeLevelUp obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass could carry members this method does not
        // know how to write, so ThrowUnexpectedSubtype aborts instead of silently dropping them.
        if ((obj.GetType() != typeof(GameProtocol.Req_SetSynthesisRecipeLevelUp)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_SetSynthesisRecipeLevelUp), obj.GetType());
        }
        int userId = obj.UserId;
        // The header byte for field 1 with the varint wire type is (1 << 3) | 0 = 0x08. A UserId
        // of 150 then encodes as the two bytes 0x96 0x01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string authToken = obj.AuthToken;
        if ((authToken != null))
        {
            // Field 2 uses the length-delimited wire type, with header (2 << 3) | 2 = 0x12,
            // followed by the byte length and then the bytes. An empty string still writes the
            // header and a zero length, unlike null, which writes nothing.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        int protocolSeq = obj.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, dest);
        ulong targetRecipeUniqueId = obj.TargetRecipeUniqueId;
        // Unique ids use Fixed64, so every id costs exactly eight bytes after the one-byte header
        // (4 << 3) | 1 = 0x21, whatever its size.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(targetRecipeUniqueId, dest);
        // The list is written unpacked: each id gets its own field-5 header. A list of three ids
        // therefore costs 3 × (1 + 8) = 27 bytes. Read accepts this form through its
        // TryReadFieldHeader loop.
        System.Collections.Generic.List<ulong> useRecipeUniqueIdList = obj.UseRecipeUniqueIdList;
        if ((useRecipeUniqueIdList != null))
        {
            System.Collections.Generic.List<ulong>.Enumerator enumerator = useRecipeUniqueIdList.GetEnumerator();
            while ((enumerator.MoveNext() != false))
            {
                ulong current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, dest);
                ProtoBuf.ProtoWriter.WriteUInt64(current, dest);
            }
        }
        // Re-emits the unknown fields captured by Read so they survive a round trip. It runs last,
        // after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes a level-up request: fields 1 to 5 go into a lazily created or caller-supplied
    /// instance, and any other field number is kept as extension data. Scalars are last-one-wins,
    /// and the id list grows rather than being replaced.
    /// </summary>
    private static GameProtocol.Req_SetSynthesisRecipeLevelUp Read(GameProtocol.Req_SetSynthesisRecipeLevelUp obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                // The default branch handles unknown field numbers. The instance
                                // is created first so the raw field has somewhere to be stored.
                                if ((obj == null))
                                {
                                    GameProtocol.Req_SetSynthesisRecipeLevelUp prototype = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
                                    ProtoBuf.ProtoReader.NoteObject(prototype, source);
                                    obj = prototype;
                                }
                                source.AppendExtensionData(obj);
                            }
                            else
                            {
                                if ((obj == null))
                                {
                                    GameProtocol.Req_SetSynthesisRecipeLevelUp local = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
                                    ProtoBuf.ProtoReader.NoteObject(local, source);
                                    obj = local;
                                }
                                // Ids are added to the list the object already holds, so reading
                                // into a pre-filled object keeps its existing entries ahead of the
                                // new ones.
                                System.Collections.Generic.List<ulong> list = obj.UseRecipeUniqueIdList;
                                if ((list == null))
                                {
                                    list = new System.Collections.Generic.List<ulong>();
                                }
                                // Both encodings of field 5 are accepted: one header per value
                                // here, or a single packed length-delimited block in the else
                                // branch.
                                if ((source.WireType != ProtoBuf.WireType.String))
                                {
                                    int num3 = source.FieldNumber;
                                    do
                                    {
                                        list.Add(source.ReadUInt64());
                                    }
                                    while (source.TryReadFieldHeader(num3));
                                }
                                else
                                {
                                    // In the packed block, values are read until the sub-item's
                                    // declared length is consumed. A 16-byte block yields two ids.
                                    // EndSubItem then restores the outer message boundary.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                    while ((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source) != false))
                                    {
                                        list.Add(source.ReadUInt64());
                                    }
                                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                                }
                            }
                        }
                        else
                        {
                            // Field 4 fills TargetRecipeUniqueId. A repeated field 4 overwrites
                            // the earlier value.
                            if ((obj == null))
                            {
                                GameProtocol.Req_SetSynthesisRecipeLevelUp local3 = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
                                ProtoBuf.ProtoReader.NoteObject(local3, source);
                                obj = local3;
                            }
                            ulong num2 = source.ReadUInt64();
                            obj.TargetRecipeUniqueId = num2;
                        }
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq.
                        if ((obj == null))
                        {
                            GameProtocol.Req_SetSynthesisRecipeLevelUp local4 = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
                            ProtoBuf.ProtoReader.NoteObject(local4, source);
                            obj = local4;
                        }
                        int num4 = source.ReadInt32();
                        obj.ProtocolSeq = num4;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken. A null read leaves any existing value untouched.
                    if ((obj == null))
                    {
                        GameProtocol.Req_SetSynthesisRecipeLevelUp local5 = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        obj = local5;
                    }
                    string str = source.ReadString();
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId.
                if ((obj == null))
                {
                    GameProtocol.Req_SetSynthesisRecipeLevelUp local6 = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
                    ProtoBuf.ProtoReader.NoteObject(local6, source);
                    obj = local6;
                }
                int num5 = source.ReadInt32();
                obj.UserId = num5;
            }
        }
        // Reached with obj still null only when the input had no fields, so an empty body still
        // yields a new instance.
        if ((obj == null))
        {
            GameProtocol.Req_SetSynthesisRecipeLevelUp local7 = new GameProtocol.Req_SetSynthesisRecipeLevelUp();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            obj = local7;
        }
        return obj;
    }

    /// <summary>
    /// Writes an upgrade request. Unlike the level-up request, field 5 here is a single
    /// UseRecipeUniqueId rather than a list, so exactly one Fixed64 value is written for it, even
    /// when it is zero.
    /// </summary>
    private static void Write(GameProtocol.Req_SetSynthesisRecipeUpgrade obj, ProtoBuf.ProtoWriter dest)
    {
        // Rejects subclasses for the same reason as the other writers: only this exact type's
        // fields are known here.
        if ((obj.GetType() != typeof(GameProtocol.Req_SetSynthesisRecipeUpgrade)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_SetSynthesisRecipeUpgrade), obj.GetType());
        }
        int userId = obj.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string authToken = obj.AuthToken;
        if ((authToken != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        int protocolSeq = obj.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, dest);
        // Fields 4 and 5 are both Fixed64, so these two ids always add 2 × (1 + 8) = 18 bytes to
        // the message.
        ulong targetRecipeUniqueId = obj.TargetRecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(targetRecipeUniqueId, dest);
        ulong useRecipeUniqueId = obj.UseRecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(useRecipeUniqueId, dest);
        // Unknown fields kept from an earlier Read are appended after field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields 1 to 5 of an upgrade request, reading field 5 as a single ulong. If the
    /// sender repeats field 5, only the last value is kept, because each occurrence overwrites
    /// UseRecipeUniqueId.
    /// </summary>
    private static GameProtocol.Req_SetSynthesisRecipeUpgrade Read(GameProtocol.Req_SetSynthesisRecipeUpgrade obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                // Any field number outside 1 to 5, such as a field 6, is kept on
                                // obj as extension data instead of being dropped.
                                if ((obj == null))
                                {
                                    GameProtocol.Req_SetSynthesisRecipeUpgrade prototype = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
                                    ProtoBuf.ProtoReader.NoteObject(prototype, source);
                                    obj = prototype;
                                }
                                source.AppendExtensionData(obj);
                            }
                            else
                            {
                                // Field 5 fills UseRecipeUniqueId as a scalar.
                                if ((obj == null))
                                {
                                    GameProtocol.Req_SetSynthesisRecipeUpgrade local = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
                                    ProtoBuf.ProtoReader.NoteObject(local, source);
                                    obj = local;
                                }
                                ulong num2 = source.ReadUInt64();
                                obj.UseRecipeUniqueId = num2;
                            }
                        }
                        else
                        {
                            // Field 4 fills TargetRecipeUniqueId.
                            if ((obj == null))
                            {
                                GameProtocol.Req_SetSynthesisRecipeUpgrade local3 = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
                                ProtoBuf.ProtoReader.NoteObject(local3, source);
                                obj = local3;
                            }
                            ulong num4 = source.ReadUInt64();
                            obj.TargetRecipeUniqueId = num4;
                        }
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq.
                        if ((obj == null))
                        {
                            GameProtocol.Req_SetSynthesisRecipeUpgrade local4 = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(local4, source);
                            obj = local4;
                        }
                        int num3 = source.ReadInt32();
                        obj.ProtocolSeq = num3;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken, and only a non-null string replaces the current
                    // value.
                    if ((obj == null))
                    {
                        GameProtocol.Req_SetSynthesisRecipeUpgrade local5 = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        obj = local5;
                    }
                    string str = source.ReadString();
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId.
                if ((obj == null))
                {
                    GameProtocol.Req_SetSynthesisRecipeUpgrade local6 = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
                    ProtoBuf.ProtoReader.NoteObject(local6, source);
                    obj = local6;
                }
                int num5 = source.ReadInt32();
                obj.UserId = num5;
            }
        }
        // Guarantees a non-null result when the body was empty.
        if ((obj == null))
        {
            GameProtocol.Req_SetSynthesisRecipeUpgrade local7 = new GameProtocol.Req_SetSynthesisRecipeUpgrade();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            obj = local7;
        }
        return obj;
    }

    /// <summary>
    /// Writes the three shared fields plus QuestType as field 4. All of them are varints except the
    /// optional AuthToken.
    /// </summary>
    private static void Write(GameProtocol.Req_SNSQuest obj, ProtoBuf.ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(GameProtocol.Req_SNSQuest)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_SNSQuest), obj.GetType());
        }
        int userId = obj.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string authToken = obj.AuthToken;
        if ((authToken != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        int protocolSeq = obj.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, dest);
        // QuestType is written even when it is 0, costing two bytes: the header 0x20 ((4 << 3) |
        // 0) and the value 0x00.
        int questType = obj.QuestType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(questType, dest);
        // Extension data from a previous Read goes last.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields 1 to 4 of the quest request. Any other number goes to extension data, and
    /// repeated scalars keep the last value.
    /// </summary>
    private static GameProtocol.Req_SNSQuest Read(GameProtocol.Req_SNSQuest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((obj == null))
                            {
                                GameProtocol.Req_SNSQuest prototype = new GameProtocol.Req_SNSQuest();
                                ProtoBuf.ProtoReader.NoteObject(prototype, source);
                                obj = prototype;
                            }
                            source.AppendExtensionData(obj);
                        }
                        else
                        {
                            // Field 4 fills QuestType. The value is stored as sent, with no range
                            // check here.
                            if ((obj == null))
                            {
                                GameProtocol.Req_SNSQuest local = new GameProtocol.Req_SNSQuest();
                                ProtoBuf.ProtoReader.NoteObject(local, source);
                                obj = local;
                            }
                            int num3 = source.ReadInt32();
                            obj.QuestType = num3;
                        }
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq.
                        if ((obj == null))
                        {
                            GameProtocol.Req_SNSQuest local3 = new GameProtocol.Req_SNSQuest();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            obj = local3;
                        }
                        int num2 = source.ReadInt32();
                        obj.ProtocolSeq = num2;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken, skipped if null.
                    if ((obj == null))
                    {
                        GameProtocol.Req_SNSQuest local4 = new GameProtocol.Req_SNSQuest();
                        ProtoBuf.ProtoReader.NoteObject(local4, source);
                        obj = local4;
                    }
                    string str = source.ReadString();
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId.
                if ((obj == null))
                {
                    GameProtocol.Req_SNSQuest local5 = new GameProtocol.Req_SNSQuest();
                    ProtoBuf.ProtoReader.NoteObject(local5, source);
                    obj = local5;
                }
                int num4 = source.ReadInt32();
                obj.UserId = num4;
            }
        }
        // Creates the instance when no field was present.
        if ((obj == null))
        {
            GameProtocol.Req_SNSQuest local6 = new GameProtocol.Req_SNSQuest();
            ProtoBuf.ProtoReader.NoteObject(local6, source);
            obj = local6;
        }
        return obj;
    }

    /// <summary>
    /// Writes a challenge-start request as nine fields in ascending order. Every scalar is written
    /// unconditionally. Wire types differ by field: HunterId uses Fixed32, ChallengeSettingUniqueId
    /// uses Fixed64, and the other integers use varints.
    /// </summary>
    private static void Write(GameProtocol.Req_StartChallenge obj, ProtoBuf.ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(GameProtocol.Req_StartChallenge)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_StartChallenge), obj.GetType());
        }
        int userId = obj.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string authToken = obj.AuthToken;
        if ((authToken != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        int protocolSeq = obj.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, dest);
        uint hunterId = obj.HunterId;
        // Fixed32 spends four bytes on HunterId whatever its value. The header is (4 << 3) | 5 =
        // 0x25.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(hunterId, dest);
        // ChallengeType, Day, Price and GoodsType are signed int32 varints. Small non-negative
        // values take one byte, but a negative Price such as -1 takes ten bytes, because int32 is
        // sign-extended to 64 bits on the wire.
        int challengeType = obj.ChallengeType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(challengeType, dest);
        int day = obj.Day;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(day, dest);
        int price = obj.Price;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(price, dest);
        int goodsType = obj.GoodsType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(goodsType, dest);
        ulong challengeSettingUniqueId = obj.ChallengeSettingUniqueId;
        // The field 9 header is (9 << 3) | 1 = 0x49, still a single byte, since field numbers up
        // to 15 fit in one header byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(challengeSettingUniqueId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields 1 to 9 through a nine-level != chain: field 1 is handled in the outermost
    /// else, field 9 in the innermost, and the default branch keeps unknown fields. Each value
    /// replaces what obj held, so merging changes only the fields present in the input.
    /// </summary>
    private static GameProtocol.Req_StartChallenge Read(GameProtocol.Req_StartChallenge obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                if ((num != 6))
                                {
                                    if ((num != 7))
                                    {
                                        if ((num != 8))
                                        {
                                            if ((num != 9))
                                            {
                                                // Field numbers above 9, or any unlisted one, are
                                                // preserved as extension data.
                                                if ((obj == null))
                                                {
                                                    GameProtocol.Req_StartChallenge prototype = new GameProtocol.Req_StartChallenge();
                                                    ProtoBuf.ProtoReader.NoteObject(prototype, source);
                                                    obj = prototype;
                                                }
                                                source.AppendExtensionData(obj);
                                            }
                                            else
                                            {
                                                // Field 9 fills ChallengeSettingUniqueId.
                                                if ((obj == null))
                                                {
                                                    GameProtocol.Req_StartChallenge local = new GameProtocol.Req_StartChallenge();
                                                    ProtoBuf.ProtoReader.NoteObject(local, source);
                                                    obj = local;
                                                }
                                                ulong num10 = source.ReadUInt64();
                                                obj.ChallengeSettingUniqueId = num10;
                                            }
                                        }
                                        else
                                        {
                                            // Field 8 fills GoodsType.
                                            if ((obj == null))
                                            {
                                                GameProtocol.Req_StartChallenge local3 = new GameProtocol.Req_StartChallenge();
                                                ProtoBuf.ProtoReader.NoteObject(local3, source);
                                                obj = local3;
                                            }
                                            int num9 = source.ReadInt32();
                                            obj.GoodsType = num9;
                                        }
                                    }
                                    else
                                    {
                                        // Field 7 fills Price. Negative values are accepted as
                                        // sent.
                                        if ((obj == null))
                                        {
                                            GameProtocol.Req_StartChallenge local4 = new GameProtocol.Req_StartChallenge();
                                            ProtoBuf.ProtoReader.NoteObject(local4, source);
                                            obj = local4;
                                        }
                                        int num8 = source.ReadInt32();
                                        obj.Price = num8;
                                    }
                                }
                                else
                                {
                                    // Field 6 fills Day.
                                    if ((obj == null))
                                    {
                                        GameProtocol.Req_StartChallenge local5 = new GameProtocol.Req_StartChallenge();
                                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                                        obj = local5;
                                    }
                                    int num7 = source.ReadInt32();
                                    obj.Day = num7;
                                }
                            }
                            else
                            {
                                // Field 5 fills ChallengeType.
                                if ((obj == null))
                                {
                                    GameProtocol.Req_StartChallenge local6 = new GameProtocol.Req_StartChallenge();
                                    ProtoBuf.ProtoReader.NoteObject(local6, source);
                                    obj = local6;
                                }
                                int num6 = source.ReadInt32();
                                obj.ChallengeType = num6;
                            }
                        }
                        else
                        {
                            // Field 4 fills HunterId. ReadUInt32 follows the wire type in the
                            // header, so the Fixed32 form that Write produces is decoded as sent.
                            if ((obj == null))
                            {
                                GameProtocol.Req_StartChallenge local7 = new GameProtocol.Req_StartChallenge();
                                ProtoBuf.ProtoReader.NoteObject(local7, source);
                                obj = local7;
                            }
                            uint num5 = source.ReadUInt32();
                            obj.HunterId = num5;
                        }
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq.
                        if ((obj == null))
                        {
                            GameProtocol.Req_StartChallenge local8 = new GameProtocol.Req_StartChallenge();
                            ProtoBuf.ProtoReader.NoteObject(local8, source);
                            obj = local8;
                        }
                        int num4 = source.ReadInt32();
                        obj.ProtocolSeq = num4;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken. A null read keeps any value a merged object already
                    // had.
                    if ((obj == null))
                    {
                        GameProtocol.Req_StartChallenge local9 = new GameProtocol.Req_StartChallenge();
                        ProtoBuf.ProtoReader.NoteObject(local9, source);
                        obj = local9;
                    }
                    string str = source.ReadString();
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId.
                if ((obj == null))
                {
                    GameProtocol.Req_StartChallenge local10 = new GameProtocol.Req_StartChallenge();
                    ProtoBuf.ProtoReader.NoteObject(local10, source);
                    obj = local10;
                }
                int num11 = source.ReadInt32();
                obj.UserId = num11;
            }
        }
        // An empty body still produces an instance here.
        if ((obj == null))
        {
            GameProtocol.Req_StartChallenge local11 = new GameProtocol.Req_StartChallenge();
            ProtoBuf.ProtoReader.NoteObject(local11, source);
            obj = local11;
        }
        return obj;
    }

    /// <summary>
    /// Writes the shared fields plus SocialUserId, Location and Count as fields 4 to 6. Each is a
    /// varint int32 and is written even when zero, so these three add at least six bytes.
    /// </summary>
    private static void Write(GameProtocol.Req_StrokeChef obj, ProtoBuf.ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(GameProtocol.Req_StrokeChef)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_StrokeChef), obj.GetType());
        }
        int userId = obj.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string authToken = obj.AuthToken;
        if ((authToken != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        int protocolSeq = obj.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, dest);
        int socialUserId = obj.SocialUserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(socialUserId, dest);
        int location = obj.Location;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(location, dest);
        int count = obj.Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(count, dest);
        // Unknown fields captured by Read are written after field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields 1 to 6 of the chef request into a new or supplied instance. Other numbers are
    /// kept as extension data.
    /// </summary>
    private static GameProtocol.Req_StrokeChef Read(GameProtocol.Req_StrokeChef obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                if ((num != 6))
                                {
                                    if ((obj == null))
                                    {
                                        GameProtocol.Req_StrokeChef prototype = new GameProtocol.Req_StrokeChef();
                                        ProtoBuf.ProtoReader.NoteObject(prototype, source);
                                        obj = prototype;
                                    }
                                    source.AppendExtensionData(obj);
                                }
                                else
                                {
                                    // Field 6 fills Count. It is taken as sent, so zero or
                                    // negative values reach the object unchanged.
                                    if ((obj == null))
                                    {
                                        GameProtocol.Req_StrokeChef local = new GameProtocol.Req_StrokeChef();
                                        ProtoBuf.ProtoReader.NoteObject(local, source);
                                        obj = local;
                                    }
                                    int num6 = source.ReadInt32();
                                    obj.Count = num6;
                                }
                            }
                            else
                            {
                                // Field 5 fills Location.
                                if ((obj == null))
                                {
                                    GameProtocol.Req_StrokeChef local3 = new GameProtocol.Req_StrokeChef();
                                    ProtoBuf.ProtoReader.NoteObject(local3, source);
                                    obj = local3;
                                }
                                int num5 = source.ReadInt32();
                                obj.Location = num5;
                            }
                        }
                        else
                        {
                            // Field 4 fills SocialUserId.
                            if ((obj == null))
                            {
                                GameProtocol.Req_StrokeChef local4 = new GameProtocol.Req_StrokeChef();
                                ProtoBuf.ProtoReader.NoteObject(local4, source);
                                obj = local4;
                            }
                            int num4 = source.ReadInt32();
                            obj.SocialUserId = num4;
                        }
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq.
                        if ((obj == null))
                        {
                            GameProtocol.Req_StrokeChef local5 = new GameProtocol.Req_StrokeChef();
                            ProtoBuf.ProtoReader.NoteObject(local5, source);
                            obj = local5;
                        }
                        int num3 = source.ReadInt32();
                        obj.ProtocolSeq = num3;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken, skipped if null.
                    if ((obj == null))
                    {
                        GameProtocol.Req_StrokeChef local6 = new GameProtocol.Req_StrokeChef();
                        ProtoBuf.ProtoReader.NoteObject(local6, source);
                        obj = local6;
                    }
                    string str = source.ReadString();
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId.
                if ((obj == null))
                {
                    GameProtocol.Req_StrokeChef local7 = new GameProtocol.Req_StrokeChef();
                    ProtoBuf.ProtoReader.NoteObject(local7, source);
                    obj = local7;
                }
                int num7 = source.ReadInt32();
                obj.UserId = num7;
            }
        }
        // Creates the result when the input had no fields.
        if ((obj == null))
        {
            GameProtocol.Req_StrokeChef local8 = new GameProtocol.Req_StrokeChef();
            ProtoBuf.ProtoReader.NoteObject(local8, source);
            obj = local8;
        }
        return obj;
    }

    /// <summary>
    /// Writes only the three shared fields. For example, UserId 5, a null AuthToken and ProtocolSeq
    /// 1 encode as 08 05 18 01, followed by any extension data.
    /// </summary>
    private static void Write(GameProtocol.Req_StrokeStick obj, ProtoBuf.ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(GameProtocol.Req_StrokeStick)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_StrokeStick), obj.GetType());
        }
        int userId = obj.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string authToken = obj.AuthToken;
        if ((authToken != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(authToken, dest);
        }
        int protocolSeq = obj.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields 1 to 3. Every other field number, including ones the other requests use, is
    /// treated as unknown and kept as extension data.
    /// </summary>
    private static GameProtocol.Req_StrokeStick Read(GameProtocol.Req_StrokeStick obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        // Anything past field 3 lands here and is stored on the instance for a
                        // later Write to replay.
                        if ((obj == null))
                        {
                            GameProtocol.Req_StrokeStick prototype = new GameProtocol.Req_StrokeStick();
                            ProtoBuf.ProtoReader.NoteObject(prototype, source);
                            obj = prototype;
                        }
                        source.AppendExtensionData(obj);
                    }
                    else
                    {
                        // Field 3 fills ProtocolSeq.
                        if ((obj == null))
                        {
                            GameProtocol.Req_StrokeStick local = new GameProtocol.Req_StrokeStick();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            obj = local;
                        }
                        int num2 = source.ReadInt32();
                        obj.ProtocolSeq = num2;
                    }
                }
                else
                {
                    // Field 2 fills AuthToken. A null string leaves the existing value in place.
                    if ((obj == null))
                    {
                        GameProtocol.Req_StrokeStick local3 = new GameProtocol.Req_StrokeStick();
                        ProtoBuf.ProtoReader.NoteObject(local3, source);
                        obj = local3;
                    }
                    string str = source.ReadString();
                    if ((str != null))
                    {
                        obj.AuthToken = str;
                    }
                }
            }
            else
            {
                // Field 1 fills UserId.
                if ((obj == null))
                {
                    GameProtocol.Req_StrokeStick local4 = new GameProtocol.Req_StrokeStick();
                    ProtoBuf.ProtoReader.NoteObject(local4, source);
                    obj = local4;
                }
                int num3 = source.ReadInt32();
                obj.UserId = num3;
            }
        }
        // With no fields read, obj is still null, so a fresh instance is created and registered
        // before returning.
        if ((obj == null))
        {
            GameProtocol.Req_StrokeStick local5 = new GameProtocol.Req_StrokeStick();
            ProtoBuf.ProtoReader.NoteObject(local5, source);
            obj = local5;
        }
        return obj;
    }
}
