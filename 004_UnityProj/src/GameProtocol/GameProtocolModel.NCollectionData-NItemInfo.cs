/*
 * Converts a set of protocol message classes to and from the Protocol Buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter. Each Write method first checks that the object is
 * exactly the expected class. It then writes every field in ascending field-number order and
 * finishes with any extension data the object carries. Each Read method loops over field headers
 * until the reader reports the end of the message, assigning known field numbers to properties and
 * storing unknown ones as extension data. A Read either fills the instance it was given or builds
 * one on first need, and it returns a non-null object even for an empty message.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes an NCollectionData from the current message. Field 1 is an int32 collection type and
    /// field 2 is a repeated uint32 id list, accepted in both packed and unpacked form. If a
    /// non-null instance is passed in, values from the stream are merged into it, and any field
    /// absent from the stream keeps its previous value.
    /// </summary>
    private static GameProtocol.NCollectionData Read(GameProtocol.NCollectionData instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-message being read, which
        // ends the loop. Fields may arrive in any order, and a scalar field number seen twice is
        // simply assigned twice, so the last value wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // The object is created only when the first field is actually reached, so a
                    // caller passing null gets a fresh instance, while a caller passing an
                    // existing object has it updated in place.
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NCollectionData created = new GameProtocol.NCollectionData();
                        // NoteObject registers the new object with the reader before any fields
                        // are filled in, which lets protobuf-net resolve references to an object
                        // that is still being built.
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // Int32 values are read according to the header's wire type; a varint-encoded
                    // negative number arrives as ten bytes but decodes back to the original signed
                    // value.
                    int value = source.ReadInt32();
                    instanceBeingRead.CollectionType = value;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NCollectionData created = new GameProtocol.NCollectionData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // The loaded values are appended after any ids already present rather than
                    // replacing them, so merging two messages concatenates their id lists.
                    System.Collections.Generic.List<uint> list = instanceBeingRead.IdList;
                    if (((object)list) == null)
                    {
                        list = new System.Collections.Generic.List<uint>();
                    }
                    // Protobuf lets a repeated scalar arrive either as one length-delimited block
                    // (wire type String, the packed form) or as separate tagged entries
                    // (unpacked). This branch accepts both, so senders using either encoding
                    // interoperate.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // In the unpacked form, count holds the current field number (2), not a
                        // number of elements. TryReadFieldHeader(count) consumes the next header
                        // only when it carries that same number. For example, three back-to-back
                        // field-2 entries are all taken by this one do/while, while an entry with
                        // a different field number ends the loop and is left for the outer loop.
                        int count = source.FieldNumber;
                        do
                        {
                            // ReadUInt32 decodes the element using the wire type of the header
                            // just read, so Fixed32 and varint entries are both handled.
                            list.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(count));
                    }
                    else
                    {
                        // In the packed form, StartSubItem limits the reader to the block's
                        // declared length, and the returned token must be passed back to
                        // EndSubItem.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Elements are consumed as Fixed32 until the block is exhausted, so an
                        // 8-byte block yields exactly two ids and an empty block yields none.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list.Add(source.ReadUInt32());
                        }
                        // EndSubItem restores the outer message's position. Skipping it would
                        // leave the reader confined to the finished block and corrupt every later
                        // field header.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
            }
            // This point is reached only for field numbers without a case above. The instance is
            // still created first so the unknown data has an object to attach to.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NCollectionData created = new GameProtocol.NCollectionData();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            // The unknown field is kept as extension data instead of being discarded, so an object
            // read here and written back out by its Write method still carries fields this model
            // does not know.
            source.AppendExtensionData(instanceBeingRead);
        }
        // A message with no fields at all, or a zero-length sub-message, never enters the loop.
        // This fallback still returns a newly noted default instance, so callers never receive
        // null.
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NCollectionData created = new GameProtocol.NCollectionData();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NDistributeFood as field 1, a fixed 64-bit food id, then field 2, an int32
    /// remaining amount. Both fields are written even when they hold zero.
    /// </summary>
    private static void Write(GameProtocol.NDistributeFood instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact class is accepted. A derived instance is rejected through
        // ThrowUnexpectedSubtype rather than being written silently without its extra members.
        if (((object)instance.GetType()) != typeof(GameProtocol.NDistributeFood))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NDistributeFood), instance.GetType());
        }
        ulong foodUniqueId = instance.FoodUniqueId;
        // Fixed64 always costs 8 bytes plus the tag, whatever the value. Any change here must be
        // matched by the reader on the other side, because a varint-encoded id would not decode
        // the same way.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(foodUniqueId, dest);
        int remainedAmount = instance.RemainedAmount;
        // Variant stores an int32 as a varint, so 5 takes one byte while -1 takes ten, because
        // negative int32 values are sign-extended to 64 bits on the wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(remainedAmount, dest);
        // Any fields kept from an earlier Read are emitted after the known fields, so unknown data
        // round-trips through this model.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NDistributeFood by mapping field 1 to FoodUniqueId and field 2 to RemainedAmount.
    /// It follows the same create-on-first-field and merge rules as the NCollectionData reader
    /// above.
    /// </summary>
    private static GameProtocol.NDistributeFood Read(GameProtocol.NDistributeFood instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NDistributeFood created = new GameProtocol.NDistributeFood();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // The 64-bit id is read as unsigned, so values above long.MaxValue keep their
                    // full range.
                    ulong value = source.ReadUInt64();
                    instanceBeingRead.FoodUniqueId = value;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NDistributeFood created = new GameProtocol.NDistributeFood();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.RemainedAmount = value;
                    continue;
                }
            }
            // Field numbers other than 1 and 2 end up here and are preserved as extension data,
            // not dropped.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NDistributeFood created = new GameProtocol.NDistributeFood();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        // An empty NDistributeFood message still returns a default object with both fields at
        // zero.
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NDistributeFood created = new GameProtocol.NDistributeFood();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NExpertExpData as two int32 varint fields, 1 for the recipe food category and 2
    /// for the experience value, followed by any kept extension data.
    /// </summary>
    private static void Write(GameProtocol.NExpertExpData instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NExpertExpData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NExpertExpData), instance.GetType());
        }
        int recipeFoodCategory = instance.RecipeFoodCategory;
        // Both fields are always written, so a zero category is sent explicitly rather than
        // omitted.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(recipeFoodCategory, dest);
        int exp = instance.Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NExpertExpData. Field 1 is assigned to RecipeFoodCategory and field 2 to Exp, and
    /// unknown numbers go to extension data.
    /// </summary>
    private static GameProtocol.NExpertExpData Read(GameProtocol.NExpertExpData instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // A single local is shared by both cases because both fields are int32. Each case
            // assigns it before use, so no value leaks from one field to the next.
            int value;
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NExpertExpData created = new GameProtocol.NExpertExpData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    value = source.ReadInt32();
                    instanceBeingRead.RecipeFoodCategory = value;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NExpertExpData created = new GameProtocol.NExpertExpData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    value = source.ReadInt32();
                    instanceBeingRead.Exp = value;
                    continue;
                }
            }
            // Unrecognised fields still force creation of the instance, so the returned object is
            // never null even if only unknown data arrived.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NExpertExpData created = new GameProtocol.NExpertExpData();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NExpertExpData created = new GameProtocol.NExpertExpData();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NFoodDistributeResult as six fields written in numeric order: three 64-bit ids as
    /// Fixed64 (fields 1, 2 and 4), the recipe id as Fixed32 (field 3), and food state and amount
    /// as int32 varints (fields 5 and 6).
    /// </summary>
    private static void Write(GameProtocol.NFoodDistributeResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NFoodDistributeResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NFoodDistributeResult), instance.GetType());
        }
        ulong foodUniqueId = instance.FoodUniqueId;
        // Each Fixed64 id costs a constant 8 bytes. Three of them, plus one Fixed32 and two small
        // varints, put a message with all-small values at roughly 38 bytes including tags.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(foodUniqueId, dest);
        ulong cobjectUniqueId = instance.CobjectUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(cobjectUniqueId, dest);
        uint recipeId = instance.RecipeId;
        // The recipe id uses a fixed 4-byte encoding, unlike the varint ints that follow. The
        // reader side decodes it with ReadUInt32, which follows whichever wire type the header
        // declares.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(recipeId, dest);
        ulong recipeUniqueId = instance.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, dest);
        int foodState = instance.FoodState;
        // The food state is sent as a raw int32. This method applies no range check, so any
        // integer value is written as-is.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(foodState, dest);
        int amount = instance.Amount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(amount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NFoodDistributeResult by assigning fields 1 to 6 to their matching properties.
    /// Absent fields keep whatever value the passed-in or newly constructed instance already had.
    /// </summary>
    private static GameProtocol.NFoodDistributeResult Read(GameProtocol.NFoodDistributeResult instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // Field 1 fills FoodUniqueId and field 2 fills CobjectUniqueId. Both are
                    // unsigned 64-bit, so a swap of field numbers would go unnoticed by the type
                    // system and silently exchange the ids.
                    ulong value = source.ReadUInt64();
                    instanceBeingRead.FoodUniqueId = value;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    ulong value = source.ReadUInt64();
                    instanceBeingRead.CobjectUniqueId = value;
                    continue;
                }
                case 3:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // The recipe id is the one 32-bit unsigned field in this message; the others
                    // in the same message are either 64-bit ids or signed ints.
                    uint value = source.ReadUInt32();
                    instanceBeingRead.RecipeId = value;
                    continue;
                }
                case 4:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    ulong value = source.ReadUInt64();
                    instanceBeingRead.RecipeUniqueId = value;
                    continue;
                }
                case 5:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.FoodState = value;
                    continue;
                }
                case 6:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.Amount = value;
                    continue;
                }
            }
            // Any field number above 6 or below 1 is stored as extension data for later
            // re-emission by Write.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        // A zero-length NFoodDistributeResult produces a default object, so every id reads as
        // zero.
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NFoodDistributeResult created = new GameProtocol.NFoodDistributeResult();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NGacha2Info as seven fields: a Fixed32 gacha id in field 1, followed by type,
    /// bonus type and count first for the single draw (fields 2 to 4) and then for the ten draw
    /// (fields 5 to 7), all as int32 varints.
    /// </summary>
    private static void Write(GameProtocol.NGacha2Info instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NGacha2Info))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NGacha2Info), instance.GetType());
        }
        uint gachaId = instance.GachaId;
        // The gacha id is always written as four fixed bytes, so even an id of 0 is present on the
        // wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(gachaId, dest);
        int oneAbleType = instance.OneAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(oneAbleType, dest);
        int oneBonusAbleType = instance.OneBonusAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(oneBonusAbleType, dest);
        int oneAbleCount = instance.OneAbleCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(oneAbleCount, dest);
        int tenAbleType = instance.TenAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tenAbleType, dest);
        int tenBonusAbleType = instance.TenBonusAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tenBonusAbleType, dest);
        int tenAbleCount = instance.TenAbleCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tenAbleCount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NGacha2Info, mapping field numbers 1 to 7 in the same order as the writer.
    /// Unknown numbers, including ones another message layout might use, are kept as extension
    /// data.
    /// </summary>
    private static GameProtocol.NGacha2Info Read(GameProtocol.NGacha2Info instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Declared outside the switch but assigned only in case 1 before use. The other cases
            // each use their own int local.
            uint gachaId;
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    gachaId = source.ReadUInt32();
                    instanceBeingRead.GachaId = gachaId;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    // Field 2 holds the single-draw type and field 5 the ten-draw type. Keeping
                    // these numbers aligned with the writer is what makes a written object read
                    // back unchanged.
                    instanceBeingRead.OneAbleType = value;
                    continue;
                }
                case 3:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.OneBonusAbleType = value;
                    continue;
                }
                case 4:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.OneAbleCount = value;
                    continue;
                }
                case 5:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.TenAbleType = value;
                    continue;
                }
                case 6:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.TenBonusAbleType = value;
                    continue;
                }
                case 7:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.TenAbleCount = value;
                    continue;
                }
            }
            // Anything past field 7 is preserved rather than rejected, so a newer sender's extra
            // fields survive a read and rewrite.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NGacha2Info created = new GameProtocol.NGacha2Info();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NGachaInfo. Compared with NGacha2Info it adds a double remaining-time field to
    /// each group, so the single-draw group occupies fields 2 to 5 and the ten-draw group fields 6
    /// to 9. Because the numbers differ, the two message layouts cannot be read with each other's
    /// reader.
    /// </summary>
    private static void Write(GameProtocol.NGachaInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NGachaInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NGachaInfo), instance.GetType());
        }
        uint gachaId = instance.GachaId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(gachaId, dest);
        int oneAbleType = instance.OneAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(oneAbleType, dest);
        int oneBonusAbleType = instance.OneBonusAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(oneBonusAbleType, dest);
        double oneSaleRemainedTime = instance.OneSaleRemainedTime;
        // A double always travels as Fixed64, 8 bytes of IEEE 754 data, so fractional values and
        // special values such as NaN or infinity pass through unchanged.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteDouble(oneSaleRemainedTime, dest);
        int oneAbleCount = instance.OneAbleCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(oneAbleCount, dest);
        int tenAbleType = instance.TenAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tenAbleType, dest);
        int tenBonusAbleType = instance.TenBonusAbleType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tenBonusAbleType, dest);
        double tenSaleRemainedTime = instance.TenSaleRemainedTime;
        // Field 8 is the ten-draw remaining time. It sits between the ten-draw bonus type (7) and
        // the ten-draw count (9), so the group order matches the single-draw one.
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteDouble(tenSaleRemainedTime, dest);
        int tenAbleCount = instance.TenAbleCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tenAbleCount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NGachaInfo for fields 1 to 9, following the writer's numbering. Remaining times
    /// are read as doubles and all other non-id fields as int32.
    /// </summary>
    private static GameProtocol.NGachaInfo Read(GameProtocol.NGachaInfo instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    uint gachaId = source.ReadUInt32();
                    instanceBeingRead.GachaId = gachaId;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.OneAbleType = value;
                    continue;
                }
                case 3:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.OneBonusAbleType = value;
                    continue;
                }
                case 4:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // ReadDouble decodes the 8-byte field 4 into OneSaleRemainedTime. No unit
                    // conversion or clamping happens here.
                    double remainedTime = source.ReadDouble();
                    instanceBeingRead.OneSaleRemainedTime = remainedTime;
                    continue;
                }
                case 5:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.OneAbleCount = value;
                    continue;
                }
                case 6:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.TenAbleType = value;
                    continue;
                }
                case 7:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.TenBonusAbleType = value;
                    continue;
                }
                case 8:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // Field 8 maps to TenSaleRemainedTime. Mixing up fields 4 and 8 would swap the
                    // two sale timers without any decoding error.
                    double remainedTime = source.ReadDouble();
                    instanceBeingRead.TenSaleRemainedTime = remainedTime;
                    continue;
                }
                case 9:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int value = source.ReadInt32();
                    instanceBeingRead.TenAbleCount = value;
                    continue;
                }
            }
            // Field numbers outside 1 to 9 are kept as extension data on the instance.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NGachaInfo created = new GameProtocol.NGachaInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NGuestBook as an int32 user id in field 1 and three optional strings: user name
    /// (2), contents (3) and regdate (4). The id is always written, but a string field is written
    /// only when it is non-null.
    /// </summary>
    private static void Write(GameProtocol.NGuestBook instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NGuestBook))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NGuestBook), instance.GetType());
        }
        int userId = instance.userId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        string userName = instance.userName;
        // Null strings are skipped entirely instead of being written as empty strings. A null name
        // therefore produces no field 2 at all, while an empty name produces a tag with a zero
        // length.
        if (userName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(userName, dest);
        }
        string contents = instance.contents;
        if (contents != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(contents, dest);
        }
        string regdate = instance.regdate;
        if (regdate != null)
        {
            // Regdate is carried as an unparsed string. No date parsing or format check happens in
            // this method.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(regdate, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NGuestBook. Field 1 sets userId, and fields 2 to 4 set the string members only
    /// when ReadString yields a value.
    /// </summary>
    private static GameProtocol.NGuestBook Read(GameProtocol.NGuestBook instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGuestBook created = new GameProtocol.NGuestBook();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    int userId = source.ReadInt32();
                    instanceBeingRead.userId = userId;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGuestBook created = new GameProtocol.NGuestBook();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // The null check means a null result leaves the current userName untouched,
                    // which preserves an existing value when merging into a supplied instance.
                    string value = source.ReadString();
                    if (value != null)
                    {
                        instanceBeingRead.userName = value;
                    }
                    continue;
                }
                case 3:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGuestBook created = new GameProtocol.NGuestBook();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // Contents follow the same rule, where only a non-null string overwrites the
                    // member. A zero-length field sets an empty string, not null.
                    string value = source.ReadString();
                    if (value != null)
                    {
                        instanceBeingRead.contents = value;
                    }
                    continue;
                }
                case 4:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NGuestBook created = new GameProtocol.NGuestBook();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    string value = source.ReadString();
                    if (value != null)
                    {
                        instanceBeingRead.regdate = value;
                    }
                    continue;
                }
            }
            // Unknown guest-book fields are preserved as extension data.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NGuestBook created = new GameProtocol.NGuestBook();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NGuestBook created = new GameProtocol.NGuestBook();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NItemData as four fields: unit type as an int32 varint (1), reference id as
    /// Fixed32 (2), and item count and bonus count as int32 varints (3 and 4).
    /// </summary>
    private static void Write(GameProtocol.NItemData instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NItemData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NItemData), instance.GetType());
        }
        int unitType = instance.UnitType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(unitType, dest);
        uint referenceId = instance.ReferenceId;
        // The reference id is the only fixed-width field here, so it costs 4 bytes even for small
        // ids, while the varint counts below 128 take one byte each.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(referenceId, dest);
        int itemCount = instance.ItemCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(itemCount, dest);
        int bonusCount = instance.BonusCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(bonusCount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an NItemData. Fields 1, 3 and 4 share one int local, and field 2 is read as an
    /// unsigned 32-bit reference id.
    /// </summary>
    private static GameProtocol.NItemData Read(GameProtocol.NItemData instanceBeingRead, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Shared by the three int32 cases, each of which assigns it immediately before use.
            int value;
            switch (fieldNumber)
            {
                case 1:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NItemData created = new GameProtocol.NItemData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    value = source.ReadInt32();
                    instanceBeingRead.UnitType = value;
                    continue;
                }
                case 2:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NItemData created = new GameProtocol.NItemData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    // Reading the reference id as unsigned keeps values at or above 2^31 positive.
                    uint referenceId = source.ReadUInt32();
                    instanceBeingRead.ReferenceId = referenceId;
                    continue;
                }
                case 3:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NItemData created = new GameProtocol.NItemData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    value = source.ReadInt32();
                    instanceBeingRead.ItemCount = value;
                    continue;
                }
                case 4:
                {
                    if (((object)instanceBeingRead) == null)
                    {
                        GameProtocol.NItemData created = new GameProtocol.NItemData();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instanceBeingRead = created;
                    }
                    value = source.ReadInt32();
                    instanceBeingRead.BonusCount = value;
                    continue;
                }
            }
            // Unrecognised item-data fields are appended as extension data so Write can emit them
            // again.
            if (((object)instanceBeingRead) == null)
            {
                GameProtocol.NItemData created = new GameProtocol.NItemData();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instanceBeingRead = created;
            }
            source.AppendExtensionData(instanceBeingRead);
        }
        // An empty NItemData message yields a default object with every count and id at zero.
        if (((object)instanceBeingRead) == null)
        {
            GameProtocol.NItemData created = new GameProtocol.NItemData();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instanceBeingRead = created;
        }
        return instanceBeingRead;
    }
    /// <summary>
    /// Encodes an NItemInfo as a Fixed32 item id in field 1, an int32 count in field 2, and an
    /// int32 Exception value in field 3, then appends any kept extension data.
    /// </summary>
    private static void Write(GameProtocol.NItemInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType()) != typeof(GameProtocol.NItemInfo))
        {
            // As with every writer here, a derived instance is rejected rather than being written
            // as its base type.
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NItemInfo), instance.GetType());
        }
        uint itemId = instance.ItemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(itemId, dest);
        int count = instance.Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(count, dest);
        // Exception is an int32 member of NItemInfo and is written as a varint like the count. All
        // three fields are written even when zero.
        int exception = instance.Exception;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(exception, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
