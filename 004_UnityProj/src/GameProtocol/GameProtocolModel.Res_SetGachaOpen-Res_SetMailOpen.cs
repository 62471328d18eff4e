/*
 * Converts four server reply messages to and from the protobuf wire format using protobuf-net's
 * reader and writer: a gacha-open reply (read only) and three mail replies (delete, delete-all,
 * open), each with a Write and a Read. Each Write checks that the runtime type is exact, emits its
 * fields in ascending field-number order with fixed wire types, and then appends any unknown
 * fields that were stored earlier. Each Read loops over field headers, creates the message when
 * its first field arrives, and dispatches on the field number. Unrecognised fields are kept as
 * extension data so a later Write can echo them. Nested messages go to other Read and Write
 * overloads of the model, wrapped in sub-item tokens that bound their length.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges a serialized gacha-open reply into message, or builds a new one when message is null,
    /// and returns the populated instance. Scalar fields overwrite, list fields read runs of
    /// sub-messages, and field 8 merges into any GachaInfo already present.
    /// </summary>
    private static GameProtocol.Res_SetGachaOpen Read(GameProtocol.Res_SetGachaOpen message, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the next field number, or 0 when the current message or sub-item
        // has no more data, which ends the loop. Fields may arrive in any order, and each branch
        // handles one number.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // number is shared scratch space: it holds the decoded int32 in the scalar branches
            // and the remembered field number in the list branches.
            int number;
            if (field == 1)
            {
                // The message is created only when the first field arrives, so an instance the
                // caller supplies is merged into rather than replaced. NoteObject registers the
                // new instance with the reader before any field is set on it.
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 1 is a plain assignment, so if field 1 appears twice in the stream the
                // last value wins.
                number = reader.ReadInt32();
                message.Result = number;
            }
            else if (field == 2)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
            }
            else if (field == 3)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // GachaId is decoded as an unsigned 32-bit varint, so values above int.MaxValue
                // come through intact.
                uint gachaId = reader.ReadUInt32();
                message.GachaId = gachaId;
            }
            else if (field == 4)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Entries are added after whatever NewItemList already holds, so merging into a
                // populated message appends rather than replaces.
                System.Collections.Generic.List<GameProtocol.NItemInfo> newItemList = message.NewItemList;
                if (newItemList == null)
                {
                    newItemList = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                }
                // Remembers the field number so TryReadFieldHeader can keep consuming consecutive
                // field-4 entries in one pass. For example, three back-to-back items give three
                // StartSubItem/Read/EndSubItem cycles. The do-while stops at the first header with
                // a different number, and that header is left for the outer loop.
                number = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<GameProtocol.NItemInfo> list = newItemList;
                    // Each list element is a length-delimited sub-message. StartSubItem limits the
                    // reader to that element's bytes, so the nested Read's header loop stops at
                    // the element's end. EndSubItem checks the bound and returns to the outer
                    // message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null asks the nested Read for a new instance per entry instead of
                    // merging into a previous element.
                    GameProtocol.NItemInfo item = Read((GameProtocol.NItemInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(number));
            }
            else if (field == 5)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Same run-reading pattern as field 4, applied to NewCobjectList. Field-5 entries
                // that are not consecutive are picked up again on a later pass of the outer loop.
                System.Collections.Generic.List<GameProtocol.NCobjectInfo> newCobjectList = message.NewCobjectList;
                if (newCobjectList == null)
                {
                    newCobjectList = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                }
                number = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<GameProtocol.NCobjectInfo> list = newCobjectList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NCobjectInfo info = Read((GameProtocol.NCobjectInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(info);
                }
                while (reader.TryReadFieldHeader(number));
            }
            else if (field == 6)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Recipe entries on field 6 follow the same sub-item cycle, one nested Read per
                // length-delimited element.
                System.Collections.Generic.List<GameProtocol.NRecipeInfo> newRecipeList = message.NewRecipeList;
                if (newRecipeList == null)
                {
                    newRecipeList = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                }
                number = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<GameProtocol.NRecipeInfo> list = newRecipeList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NRecipeInfo info = Read((GameProtocol.NRecipeInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(info);
                }
                while (reader.TryReadFieldHeader(number));
            }
            else if (field == 7)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 7 is a list of NTotalGoods in this reply, whereas the mail-open reply
                // carries a single NTotalGoods at field 15.
                System.Collections.Generic.List<GameProtocol.NTotalGoods> totalGoods = message.TotalGoods;
                if (totalGoods == null)
                {
                    totalGoods = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                }
                number = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<GameProtocol.NTotalGoods> list = totalGoods;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NTotalGoods goods = Read((GameProtocol.NTotalGoods)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(goods);
                }
                while (reader.TryReadFieldHeader(number));
            }
            else if (field == 8)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Unlike the list fields, the current GachaInfo is passed into the nested Read so
                // incoming fields are merged into it. A second field-8 occurrence therefore
                // updates the first instance rather than starting over.
                GameProtocol.NGachaInfo gachaInfo = message.GachaInfo;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NGachaInfo info = Read(gachaInfo, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NGachaInfo readGachaInfo = info;
                // The property is assigned only when the nested Read returns an instance, so an
                // existing GachaInfo is otherwise left as it was.
                if (readGachaInfo != null)
                {
                    message.GachaInfo = readGachaInfo;
                }
            }
            else if (field == 9)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.TotalPlayerLevel = number;
            }
            else if (field == 10)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadUInt64 accepts the full unsigned 64-bit range; a value written as a negative
                // int64 would come back as a very large number.
                ulong totalPlayerExp = reader.ReadUInt64();
                message.TotalPlayerExp = totalPlayerExp;
            }
            else if (field == 11)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Material entries on field 11 reuse the same remembered-number loop.
                System.Collections.Generic.List<GameProtocol.NMaterialInfo> newMaterialList = message.NewMaterialList;
                if (newMaterialList == null)
                {
                    newMaterialList = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                }
                number = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<GameProtocol.NMaterialInfo> list = newMaterialList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NMaterialInfo info = Read((GameProtocol.NMaterialInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(info);
                }
                while (reader.TryReadFieldHeader(number));
            }
            else if (field == 12)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Tool entries on field 12 are the last known list. Any higher field number falls
                // through to the extension branch below.
                System.Collections.Generic.List<GameProtocol.NToolInfo> newToolList = message.NewToolList;
                if (newToolList == null)
                {
                    newToolList = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                }
                number = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<GameProtocol.NToolInfo> list = newToolList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GameProtocol.NToolInfo info = Read((GameProtocol.NToolInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(info);
                }
                while (reader.TryReadFieldHeader(number));
            }
            else
            {
                // A field number outside 1 to 12 is not an error; it is kept with its wire type so
                // it can be written back unchanged.
                if (message == null)
                {
                    GameProtocol.Res_SetGachaOpen created = new GameProtocol.Res_SetGachaOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // AppendExtensionData consumes the field's payload as well as storing it, which
                // keeps the header loop aligned with the next field.
                reader.AppendExtensionData(message);
            }
        }
        // An empty payload with no field headers still yields a new, registered default instance.
        // If the caller passed an instance and nothing was read, that same instance is returned
        // unchanged.
        if (message == null)
        {
            GameProtocol.Res_SetGachaOpen empty = new GameProtocol.Res_SetGachaOpen();
            ProtoBuf.ProtoReader.NoteObject(empty, reader);
            message = empty;
        }
        return message;
    }

    /// <summary>
    /// Writes a mail-delete reply as three always-present fields, followed by any preserved unknown
    /// fields.
    /// </summary>
    private static void Write(GameProtocol.Res_SetMailDelete message, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted; a derived instance is rejected through
        // ThrowUnexpectedSubtype before anything reaches the writer.
        if (message.GetType() != typeof(GameProtocol.Res_SetMailDelete))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetMailDelete), message.GetType());
        }
        // Value fields are written even when zero. A default Result therefore still costs two
        // bytes: header 0x08 (field 1, varint) and one value byte.
        int result = message.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        ulong deleteUnique = message.DeleteUnique;
        // DeleteUnique uses Fixed64, so it always takes eight bytes after the header, whatever its
        // magnitude.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(deleteUnique, writer);
        // Unknown fields captured by an earlier Read are emitted last, after the known fields 1 to
        // 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads a mail-delete reply. The three known fields are scalars that simply overwrite, and
    /// everything else goes to extension data.
    /// </summary>
    private static GameProtocol.Res_SetMailDelete Read(GameProtocol.Res_SetMailDelete message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            if (field == 1)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDelete created = new GameProtocol.Res_SetMailDelete();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.Result = number;
            }
            else if (field == 2)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDelete created = new GameProtocol.Res_SetMailDelete();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
            }
            else if (field == 3)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDelete created = new GameProtocol.Res_SetMailDelete();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 3 arrives as Fixed64. ReadUInt64 decodes according to the wire type in the
                // header just consumed, so it reads the eight bytes as written.
                ulong deleteUnique = reader.ReadUInt64();
                message.DeleteUnique = deleteUnique;
            }
            else
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDelete created = new GameProtocol.Res_SetMailDelete();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        // With no fields read and no instance supplied, a default reply is still created and
        // noted, so the method does not return null.
        if (message == null)
        {
            GameProtocol.Res_SetMailDelete empty = new GameProtocol.Res_SetMailDelete();
            ProtoBuf.ProtoReader.NoteObject(empty, reader);
            message = empty;
        }
        return message;
    }

    /// <summary>
    /// Writes a delete-all reply whose id list goes out unpacked, with one field-3 header per
    /// element.
    /// </summary>
    private static void Write(GameProtocol.Res_SetMailDeleteAll message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(GameProtocol.Res_SetMailDeleteAll))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetMailDeleteAll), message.GetType());
        }
        int result = message.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // A null list and an empty list both write nothing for field 3 and read back as no
        // entries. Example: ids {5, 9} produce two records, each a 0x19 header plus eight
        // little-endian bytes, 18 bytes in total.
        System.Collections.Generic.List<ulong> deleteUniqueList = message.DeleteUniqueList;
        if (deleteUniqueList != null)
        {
            // The enumerator is disposed in finally so it is released even if a write throws
            // partway through the list.
            System.Collections.Generic.IEnumerator<ulong> enumerator = deleteUniqueList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ulong current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
                    ProtoBuf.ProtoWriter.WriteUInt64(current, writer);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a delete-all reply, accepting the id list in either unpacked or packed form.
    /// </summary>
    private static GameProtocol.Res_SetMailDeleteAll Read(GameProtocol.Res_SetMailDeleteAll message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            if (field == 1)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDeleteAll created = new GameProtocol.Res_SetMailDeleteAll();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.Result = number;
            }
            else if (field == 2)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDeleteAll created = new GameProtocol.Res_SetMailDeleteAll();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
            }
            else if (field == 3)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDeleteAll created = new GameProtocol.Res_SetMailDeleteAll();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // New ids are added after any already in DeleteUniqueList, so merging into a
                // populated message extends the list.
                System.Collections.Generic.List<ulong> deleteUniqueList = message.DeleteUniqueList;
                if (deleteUniqueList == null)
                {
                    deleteUniqueList = new System.Collections.Generic.List<ulong>();
                }
                // Any wire type other than String means one id per header, the form Write
                // produces. Consecutive field-3 headers are consumed together in the do-while.
                if (reader.WireType != ProtoBuf.WireType.String)
                {
                    number = reader.FieldNumber;
                    do
                    {
                        // ReadUInt64 follows each header's wire type, so eight-byte Fixed64 ids
                        // and varint-encoded ids are both accepted.
                        deleteUniqueList.Add(reader.ReadUInt64());
                    }
                    while (reader.TryReadFieldHeader(number));
                }
                else
                {
                    // The String wire type marks the packed form: a single length-delimited block
                    // of back-to-back fixed64 values. HasSubValue keeps returning true until the
                    // block's length is used up, so a 24-byte block yields three ids.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, reader))
                    {
                        deleteUniqueList.Add(reader.ReadUInt64());
                    }
                    // EndSubItem checks that the packed block was consumed exactly to its declared
                    // length before reading resumes with the outer fields.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
            }
            else
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailDeleteAll created = new GameProtocol.Res_SetMailDeleteAll();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        if (message == null)
        {
            GameProtocol.Res_SetMailDeleteAll empty = new GameProtocol.Res_SetMailDeleteAll();
            ProtoBuf.ProtoReader.NoteObject(empty, reader);
            message = empty;
        }
        return message;
    }

    /// <summary>
    /// Writes a mail-open reply. The value fields 1 to 4 and 12 to 14 are always emitted, while the
    /// string and each nested message are skipped when null.
    /// </summary>
    private static void Write(GameProtocol.Res_SetMailOpen message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(GameProtocol.Res_SetMailOpen))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetMailOpen), message.GetType());
        }
        int result = message.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = message.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        ulong deleteUnique = message.DeleteUnique;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(deleteUnique, writer);
        int attachedType = message.AttachedType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(attachedType, writer);
        // A null Content writes no field 5, whereas an empty string writes a header and a zero
        // length. On reading, the first leaves Content untouched and the second sets it to an
        // empty string.
        string content = message.Content;
        if (content != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(content, writer);
        }
        GameProtocol.NItemInfo newItem = message.NewItem;
        if (newItem != null)
        {
            // Nested messages use the String (length-delimited) wire type. StartSubItem and
            // EndSubItem wrap the nested Write so its body is emitted behind a length prefix.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newItem, writer);
            Write(newItem, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        GameProtocol.NCobjectInfo newCobject = message.NewCobject;
        if (newCobject != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newCobject, writer);
            Write(newCobject, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Chef, waiter, material and tool attachments follow the same skip-when-null pattern on
        // fields 8 to 11, so only the non-null ones appear in the output.
        GameProtocol.NChefInfo newChef = message.NewChef;
        if (newChef != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newChef, writer);
            Write(newChef, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        GameProtocol.NWaiterInfo newWaiter = message.NewWaiter;
        if (newWaiter != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newWaiter, writer);
            Write(newWaiter, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        GameProtocol.NMaterialInfo newMaterial = message.NewMaterial;
        if (newMaterial != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newMaterial, writer);
            Write(newMaterial, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        GameProtocol.NToolInfo newTool = message.NewTool;
        if (newTool != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newTool, writer);
            Write(newTool, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // PremiumEndTimeTicks is a signed 64-bit varint: zero takes one byte after the header, and
        // any negative value takes ten.
        long premiumEndTimeTicks = message.PremiumEndTimeTicks;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(premiumEndTimeTicks, writer);
        int totalPlayerLevel = message.TotalPlayerLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalPlayerLevel, writer);
        // In this reply TotalPlayerExp is written as an int32 varint, not the uint64 that the
        // gacha reply reads at its field 10.
        int totalPlayerExp = message.TotalPlayerExp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalPlayerExp, writer);
        GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
        if (totalGoods != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(totalGoods, writer);
            Write(totalGoods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Preserved unknown fields are appended after field 15, the highest known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a mail-open reply. Scalar fields overwrite, and each nested attachment merges into any
    /// instance the message already holds.
    /// </summary>
    private static GameProtocol.Res_SetMailOpen Read(GameProtocol.Res_SetMailOpen message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            if (field == 1)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.Result = number;
            }
            else if (field == 2)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.ProtocolSeq = number;
            }
            else if (field == 3)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ulong deleteUnique = reader.ReadUInt64();
                message.DeleteUnique = deleteUnique;
            }
            else if (field == 4)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.AttachedType = number;
            }
            else if (field == 5)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Only a non-null string replaces Content; an empty string on the wire still
                // replaces it, with an empty value.
                string str = reader.ReadString();
                if (str != null)
                {
                    message.Content = str;
                }
            }
            else if (field == 6)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The existing NewItem is passed in, so repeated or merged field-6 data updates
                // that object. The property is reassigned only when a non-null result comes back.
                GameProtocol.NItemInfo newItem = message.NewItem;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NItemInfo info = Read(newItem, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NItemInfo readItem = info;
                if (readItem != null)
                {
                    message.NewItem = readItem;
                }
            }
            else if (field == 7)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Fields 7 to 11 and 15 repeat this merge-then-assign pattern, each for its own
                // attachment type.
                GameProtocol.NCobjectInfo newCobject = message.NewCobject;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NCobjectInfo info = Read(newCobject, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NCobjectInfo readCobject = info;
                if (readCobject != null)
                {
                    message.NewCobject = readCobject;
                }
            }
            else if (field == 8)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                GameProtocol.NChefInfo newChef = message.NewChef;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NChefInfo info = Read(newChef, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NChefInfo readChef = info;
                if (readChef != null)
                {
                    message.NewChef = readChef;
                }
            }
            else if (field == 9)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                GameProtocol.NWaiterInfo newWaiter = message.NewWaiter;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NWaiterInfo info = Read(newWaiter, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NWaiterInfo readWaiter = info;
                if (readWaiter != null)
                {
                    message.NewWaiter = readWaiter;
                }
            }
            else if (field == 10)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                GameProtocol.NMaterialInfo newMaterial = message.NewMaterial;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NMaterialInfo info = Read(newMaterial, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NMaterialInfo readMaterial = info;
                if (readMaterial != null)
                {
                    message.NewMaterial = readMaterial;
                }
            }
            else if (field == 11)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                GameProtocol.NToolInfo newTool = message.NewTool;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NToolInfo info = Read(newTool, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NToolInfo readTool = info;
                if (readTool != null)
                {
                    message.NewTool = readTool;
                }
            }
            else if (field == 12)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadInt64 restores the signed tick count that Write emits with WriteInt64 at
                // field 12.
                long premiumEndTimeTicks = reader.ReadInt64();
                message.PremiumEndTimeTicks = premiumEndTimeTicks;
            }
            else if (field == 13)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                message.TotalPlayerLevel = number;
            }
            else if (field == 14)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                // Field 14 is read as int32, matching how Write emits TotalPlayerExp in this
                // reply.
                message.TotalPlayerExp = number;
            }
            else if (field == 15)
            {
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                GameProtocol.NTotalGoods totalGoods = message.TotalGoods;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                GameProtocol.NTotalGoods info = Read(totalGoods, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                GameProtocol.NTotalGoods readGoods = info;
                if (readGoods != null)
                {
                    message.TotalGoods = readGoods;
                }
            }
            else
            {
                // Any field number other than 1 to 15 is stored as extension data, which Write
                // appends after field 15.
                if (message == null)
                {
                    GameProtocol.Res_SetMailOpen created = new GameProtocol.Res_SetMailOpen();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        // A stream with no fields, read with no instance supplied, still produces a default
        // registered reply.
        if (message == null)
        {
            GameProtocol.Res_SetMailOpen empty = new GameProtocol.Res_SetMailOpen();
            ProtoBuf.ProtoReader.NoteObject(empty, reader);
            message = empty;
        }
        return message;
    }
}
