/*
 * Converts a set of game message objects to and from the protobuf wire format through the ProtoBuf
 * reader and writer, as static Write and Read methods on the model. Each Write method first checks
 * that the object is exactly the declared type. It then emits every scalar field in ascending
 * field-number order, each with a fixed wire type, and emits string and list fields only when they
 * are non-null. Last, it appends any extension data the object carries. Each Read method loops
 * over incoming field headers and creates the target object lazily on the first field, registering
 * it with the reader. It routes unknown field numbers into the object's extension data, so a
 * decode followed by an encode keeps fields this code does not know about. No state is shared
 * between methods beyond the reader or writer passed in.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes an NItemInfo from the reader's current message. When obj is non-null the decoded
    /// values are merged into that instance, and fields absent from the stream keep their previous
    /// values. The method returns obj, or a new instance if obj was null.
    /// </summary>
    private static global::GameProtocol.NItemInfo Read(global::GameProtocol.NItemInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the current message or group is
        // finished. Each pass consumes exactly one field, so fields may arrive in any order. A
        // field that repeats is assigned again, and the last value wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is built only when the first field arrives, so a caller that
                    // passes an existing object gets it filled in place rather than replaced. This
                    // same guard is repeated in every case because any field can be the first one
                    // on the wire.
                    if (obj == null)
                    {
                        global::GameProtocol.NItemInfo val = new global::GameProtocol.NItemInfo();
                        // Registers the freshly built instance with the reader before any value is
                        // stored on it. Every creation path in these Read methods does the same.
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    // ReadUInt32 decodes according to the wire type of the header just read. A
                    // Fixed32 header takes 4 little-endian bytes and a varint header takes a
                    // varint, so the value decodes correctly with either encoding.
                    uint itemId = source.ReadUInt32();
                    obj.ItemId = itemId;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NItemInfo val2 = new global::GameProtocol.NItemInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    // Field 2 is a varint int32. For example, Count = 300 arrives as the bytes
                    // 0xAC 0x02 after the header 0x10 ((2 << 3) | 0). Under the protobuf int32
                    // encoding, a negative count arrives sign-extended to 10 bytes.
                    int count = source.ReadInt32();
                    obj.Count = count;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::GameProtocol.NItemInfo val3 = new global::GameProtocol.NItemInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                        obj = val3;
                    }
                    // Field 3 holds an int32 that is stored as it is decoded. It is not thrown,
                    // and nothing else is done with it here.
                    int exception = source.ReadInt32();
                    obj.Exception = exception;
                    break;
                // Any field number other than those handled above lands here, including field
                // numbers a newer sender may add, so decoding does not fail on unknown input.
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NItemInfo val4 = new global::GameProtocol.NItemInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                            obj = val4;
                        }
                        // Copies the raw bytes of the current unknown field into obj's extension
                        // store. The matching Write appends them back after the known fields,
                        // which keeps the unknown data through a round trip.
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Reached when the stream held no fields at all, for example a zero-length embedded
        // message, and no instance was passed in. Returning a new registered object means callers
        // never receive null from Read.
        if (obj == null)
        {
            global::GameProtocol.NItemInfo val5 = new global::GameProtocol.NItemInfo();
            global::ProtoBuf.ProtoReader.NoteObject(val5, source);
            return val5;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NLikeFoodCategoryData as field 1 (uint32, fixed 4 bytes) and field 2 (double,
    /// fixed 8 bytes), followed by any stored extension data. Both fields are written even when
    /// zero, so the message is never empty.
    /// </summary>
    private static void Write(global::GameProtocol.NLikeFoodCategoryData obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance causes ThrowUnexpectedSubtype,
        // because its extra members would be lost silently. obj must be non-null, because calling
        // GetType on null throws before this check can run.
        if (((object)obj).GetType() != typeof(global::GameProtocol.NLikeFoodCategoryData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NLikeFoodCategoryData), ((object)obj).GetType());
        }
        // The header byte is (1 << 3) | 5 = 0x0D, followed by 4 little-endian bytes. For example,
        // LikeFoodCategory = 7 encodes as 0D 07 00 00 00, a fixed 5 bytes regardless of magnitude.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.LikeFoodCategory, dest);
        // The header byte is (2 << 3) | 1 = 0x11, followed by the 8-byte IEEE 754 value. For
        // example, Point = 1.5 encodes as 11 00 00 00 00 00 00 F8 3F.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(obj.Point, dest);
        // Writes back any unknown fields captured by Read, after the known ones. Field order does
        // not matter to the reader, which dispatches on each header.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NLikeFoodCategoryData. Field 1 fills LikeFoodCategory, field 2 fills Point, and
    /// every other field number is kept as extension data.
    /// </summary>
    private static global::GameProtocol.NLikeFoodCategoryData Read(global::GameProtocol.NLikeFoodCategoryData obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeFoodCategoryData val = new global::GameProtocol.NLikeFoodCategoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    uint likeFoodCategory = source.ReadUInt32();
                    obj.LikeFoodCategory = likeFoodCategory;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeFoodCategoryData val2 = new global::GameProtocol.NLikeFoodCategoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    // ReadDouble consumes 8 bytes for the Fixed64 header that the Write above
                    // emits. Values such as NaN or infinity pass through unchanged, because no
                    // range check is applied.
                    double point = source.ReadDouble();
                    obj.Point = point;
                    break;
                // Unknown fields, such as a field 3 from a longer message, are retained on the
                // object and not dropped.
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NLikeFoodCategoryData val3 = new global::GameProtocol.NLikeFoodCategoryData();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // An empty message still yields a registered default instance, with LikeFoodCategory 0 and
        // Point equal to the type's initial value.
        if (obj == null)
        {
            global::GameProtocol.NLikeFoodCategoryData val4 = new global::GameProtocol.NLikeFoodCategoryData();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NLikeMainCategoryData with the same layout as the food-category record: uint32 in
    /// fixed 4 bytes as field 1, and a double as field 2. Field numbers and wire types here must
    /// stay in step with the Read method below.
    /// </summary>
    private static void Write(global::GameProtocol.NLikeMainCategoryData obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NLikeMainCategoryData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NLikeMainCategoryData), ((object)obj).GetType());
        }
        // The Fixed32 encoding costs 4 bytes even for small ids. Changing it to Variant would
        // alter the bytes on the wire, although ReadUInt32 would still decode either form.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.LikeMainCategory, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(obj.Point, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NLikeMainCategoryData by field number, merging into obj if one is passed. A
    /// stream that repeats field 2 leaves Point at the last value read.
    /// </summary>
    private static global::GameProtocol.NLikeMainCategoryData Read(global::GameProtocol.NLikeMainCategoryData obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeMainCategoryData val = new global::GameProtocol.NLikeMainCategoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    // The id is stored as received, with no lookup or validation in this method.
                    uint likeMainCategory = source.ReadUInt32();
                    obj.LikeMainCategory = likeMainCategory;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeMainCategoryData val2 = new global::GameProtocol.NLikeMainCategoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    double point = source.ReadDouble();
                    obj.Point = point;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NLikeMainCategoryData val3 = new global::GameProtocol.NLikeMainCategoryData();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NLikeMainCategoryData val4 = new global::GameProtocol.NLikeMainCategoryData();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NLikeRecipeData as field 1 (LikeRecipeId, uint32 fixed 4 bytes) and field 2
    /// (Point, fixed 8-byte double). The layout is identical to the two category records above.
    /// </summary>
    private static void Write(global::GameProtocol.NLikeRecipeData obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NLikeRecipeData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NLikeRecipeData), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.LikeRecipeId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(obj.Point, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NLikeRecipeData. Because assignment happens per header, a stream with the fields
    /// reversed (2 then 1) produces the same object as one in write order.
    /// </summary>
    private static global::GameProtocol.NLikeRecipeData Read(global::GameProtocol.NLikeRecipeData obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeRecipeData val = new global::GameProtocol.NLikeRecipeData();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    uint likeRecipeId = source.ReadUInt32();
                    obj.LikeRecipeId = likeRecipeId;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeRecipeData val2 = new global::GameProtocol.NLikeRecipeData();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    double point = source.ReadDouble();
                    obj.Point = point;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NLikeRecipeData val3 = new global::GameProtocol.NLikeRecipeData();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Zero fields read and no input object means a new default NLikeRecipeData is returned.
        if (obj == null)
        {
            global::GameProtocol.NLikeRecipeData val4 = new global::GameProtocol.NLikeRecipeData();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NLikeThemeData. Unlike the other Like records, its id field is a signed int32
    /// sent as a varint rather than a fixed 4-byte uint32, so the Read below must use ReadInt32 to
    /// match.
    /// </summary>
    private static void Write(global::GameProtocol.NLikeThemeData obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NLikeThemeData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NLikeThemeData), ((object)obj).GetType());
        }
        // The varint header is 0x08. For example, LikeThemeId = 5 is sent as 08 05, while
        // LikeThemeId = -1 is sign-extended to a 10-byte varint under the protobuf int32 encoding.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.LikeThemeId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(obj.Point, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NLikeThemeData. Field 1 is a varint int32 and field 2 an 8-byte double, and
    /// unknown fields go to extension data.
    /// </summary>
    private static global::GameProtocol.NLikeThemeData Read(global::GameProtocol.NLikeThemeData obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeThemeData val = new global::GameProtocol.NLikeThemeData();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    // ReadInt32 turns the sign-extended varint back into the original negative
                    // value, so -1 written by the Write above reads back as -1.
                    int likeThemeId = source.ReadInt32();
                    obj.LikeThemeId = likeThemeId;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NLikeThemeData val2 = new global::GameProtocol.NLikeThemeData();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    double point = source.ReadDouble();
                    obj.Point = point;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NLikeThemeData val3 = new global::GameProtocol.NLikeThemeData();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NLikeThemeData val4 = new global::GameProtocol.NLikeThemeData();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NLimitInfo as four varint fields: ContentType (1), LimitLevel (2),
    /// LimitEndTimeTicks as int64 (3) and Exception (4). All four are written unconditionally, so
    /// zero values still cost a header plus one byte each.
    /// </summary>
    private static void Write(global::GameProtocol.NLimitInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NLimitInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NLimitInfo), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.ContentType, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.LimitLevel, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // The header is (3 << 3) | 0 = 0x18. A long varint uses 7 bits per byte. For example, 1000
        // is sent as E8 07, while a large positive value can take up to 9 bytes and a negative one
        // 10.
        global::ProtoBuf.ProtoWriter.WriteInt64(obj.LimitEndTimeTicks, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Exception, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NLimitInfo. Field 3 is read into a long, so the full 64-bit range written by
    /// WriteInt64 round-trips.
    /// </summary>
    private static global::GameProtocol.NLimitInfo Read(global::GameProtocol.NLimitInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NLimitInfo val = new global::GameProtocol.NLimitInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    int contentType = source.ReadInt32();
                    obj.ContentType = contentType;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NLimitInfo val2 = new global::GameProtocol.NLimitInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    int limitLevel = source.ReadInt32();
                    obj.LimitLevel = limitLevel;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::GameProtocol.NLimitInfo val3 = new global::GameProtocol.NLimitInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                        obj = val3;
                    }
                    // ReadInt64 consumes the whole varint. Storing it in an int would truncate
                    // values above Int32.MaxValue.
                    long limitEndTimeTicks = source.ReadInt64();
                    obj.LimitEndTimeTicks = limitEndTimeTicks;
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::GameProtocol.NLimitInfo val4 = new global::GameProtocol.NLimitInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                        obj = val4;
                    }
                    // Field 4 is the last known field. Any higher field number falls through to
                    // the default branch below.
                    int exception = source.ReadInt32();
                    obj.Exception = exception;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NLimitInfo val5 = new global::GameProtocol.NLimitInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val5, source);
                            obj = val5;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NLimitInfo val6 = new global::GameProtocol.NLimitInfo();
            global::ProtoBuf.ProtoReader.NoteObject(val6, source);
            return val6;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NMapInfo as three varint int32 fields: Location (1), MapSlotCount (2) and MapSize
    /// (3), followed by extension data.
    /// </summary>
    private static void Write(global::GameProtocol.NMapInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NMapInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NMapInfo), ((object)obj).GetType());
        }
        // Headers for fields 1 to 3 are 0x08, 0x10 and 0x18. For example, Location 2, MapSlotCount
        // 5 and MapSize 0 encode as 08 02 10 05 18 00, 6 bytes in all.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Location, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.MapSlotCount, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.MapSize, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NMapInfo, merging into obj when one is supplied. A field missing from the stream
    /// leaves that member at its existing or default value.
    /// </summary>
    private static global::GameProtocol.NMapInfo Read(global::GameProtocol.NMapInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapInfo val = new global::GameProtocol.NMapInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    int location = source.ReadInt32();
                    obj.Location = location;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapInfo val2 = new global::GameProtocol.NMapInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    int mapSlotCount = source.ReadInt32();
                    obj.MapSlotCount = mapSlotCount;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapInfo val3 = new global::GameProtocol.NMapInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                        obj = val3;
                    }
                    int mapSize = source.ReadInt32();
                    obj.MapSize = mapSize;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NMapInfo val4 = new global::GameProtocol.NMapInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                            obj = val4;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NMapInfo val5 = new global::GameProtocol.NMapInfo();
            global::ProtoBuf.ProtoReader.NoteObject(val5, source);
            return val5;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NMapScreenShot. Slot (1) and Location (5) are varint int32, SkyObjectId (3) and
    /// IslandObjectId (4) are fixed 4-byte uint32, and SaveDate (2) is a length-prefixed string
    /// written only when non-null.
    /// </summary>
    private static void Write(global::GameProtocol.NMapScreenShot obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NMapScreenShot))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NMapScreenShot), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Slot, dest);
        // A null SaveDate writes no field 2 at all, so the reader sees nothing for that field and
        // leaves the member as it was. An empty string, by contrast, is written as header 0x12
        // followed by length 0.
        if (obj.SaveDate != null)
        {
            // The header is (2 << 3) | 2 = 0x12, followed by the UTF-8 byte length as a varint and
            // then the bytes. For example, a 10-character ASCII date costs 1 + 1 + 10 = 12 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.SaveDate, dest);
        }
        // The header for field 3 Fixed32 is 0x1D, and for field 4 it is 0x25. Each id then takes
        // exactly 4 bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.SkyObjectId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.IslandObjectId, dest);
        // Location is field 5 here, but field 1 in NMapInfo. The numbers are per message type and
        // are not shared between types.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Location, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NMapScreenShot from up to five known fields plus extension data.
    /// </summary>
    private static global::GameProtocol.NMapScreenShot Read(global::GameProtocol.NMapScreenShot obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapScreenShot val = new global::GameProtocol.NMapScreenShot();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    int slot = source.ReadInt32();
                    obj.Slot = slot;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapScreenShot val2 = new global::GameProtocol.NMapScreenShot();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    // The null check leaves any existing SaveDate on obj untouched if the reader
                    // yields null. Otherwise the decoded string replaces it.
                    string saveDate = source.ReadString();
                    if (saveDate != null)
                    {
                        obj.SaveDate = saveDate;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapScreenShot val3 = new global::GameProtocol.NMapScreenShot();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                        obj = val3;
                    }
                    uint skyObjectId = source.ReadUInt32();
                    obj.SkyObjectId = skyObjectId;
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapScreenShot val4 = new global::GameProtocol.NMapScreenShot();
                        global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                        obj = val4;
                    }
                    uint islandObjectId = source.ReadUInt32();
                    obj.IslandObjectId = islandObjectId;
                    break;
                case 5:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapScreenShot val5 = new global::GameProtocol.NMapScreenShot();
                        global::ProtoBuf.ProtoReader.NoteObject(val5, source);
                        obj = val5;
                    }
                    int location = source.ReadInt32();
                    obj.Location = location;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NMapScreenShot val6 = new global::GameProtocol.NMapScreenShot();
                            global::ProtoBuf.ProtoReader.NoteObject(val6, source);
                            obj = val6;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NMapScreenShot val7 = new global::GameProtocol.NMapScreenShot();
            global::ProtoBuf.ProtoReader.NoteObject(val7, source);
            return val7;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NMapSize as two varint int32 fields: Floor (1) and Size (2). For example, Floor 1
    /// and Size 64 encode as 08 01 10 40.
    /// </summary>
    private static void Write(global::GameProtocol.NMapSize obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NMapSize))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NMapSize), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Floor, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Size, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NMapSize. Fields 1 and 2 are each read as int32, so a negative Floor written as a
    /// 10-byte varint reads back negative.
    /// </summary>
    private static global::GameProtocol.NMapSize Read(global::GameProtocol.NMapSize obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapSize val = new global::GameProtocol.NMapSize();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    int floor = source.ReadInt32();
                    obj.Floor = floor;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NMapSize val2 = new global::GameProtocol.NMapSize();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    int size = source.ReadInt32();
                    obj.Size = size;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NMapSize val3 = new global::GameProtocol.NMapSize();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // With no fields present, the result is a new NMapSize with both members at their initial
        // values.
        if (obj == null)
        {
            global::GameProtocol.NMapSize val4 = new global::GameProtocol.NMapSize();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NMaterialInfo: MaterialId as a fixed 4-byte uint32 (1), then Qty, MaxSize,
    /// TotalSize and Exception as varint int32 fields 2 to 5. Nothing here checks that Qty fits
    /// within MaxSize or TotalSize, so the values go out exactly as set.
    /// </summary>
    private static void Write(global::GameProtocol.NMaterialInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NMaterialInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NMaterialInfo), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.MaterialId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Qty, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.MaxSize, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.TotalSize, dest);
        // The header for field 5 is (5 << 3) | 0 = 0x28. An Exception of 0 still costs two bytes,
        // 28 00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Exception, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NMaterialInfo. Each of the five known fields is assigned as it is read, with no
    /// cross-field validation between quantity and the size fields.
    /// </summary>
    private static global::GameProtocol.NMaterialInfo Read(global::GameProtocol.NMaterialInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialInfo val = new global::GameProtocol.NMaterialInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    uint materialId = source.ReadUInt32();
                    obj.MaterialId = materialId;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialInfo val2 = new global::GameProtocol.NMaterialInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    int qty = source.ReadInt32();
                    obj.Qty = qty;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialInfo val3 = new global::GameProtocol.NMaterialInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                        obj = val3;
                    }
                    int maxSize = source.ReadInt32();
                    obj.MaxSize = maxSize;
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialInfo val4 = new global::GameProtocol.NMaterialInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                        obj = val4;
                    }
                    int totalSize = source.ReadInt32();
                    obj.TotalSize = totalSize;
                    break;
                case 5:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialInfo val5 = new global::GameProtocol.NMaterialInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val5, source);
                        obj = val5;
                    }
                    // The Exception value is stored as received, like every other field here. It
                    // does not affect how the rest of the message is decoded.
                    int exception = source.ReadInt32();
                    obj.Exception = exception;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NMaterialInfo val6 = new global::GameProtocol.NMaterialInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val6, source);
                            obj = val6;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NMaterialInfo val7 = new global::GameProtocol.NMaterialInfo();
            global::ProtoBuf.ProtoReader.NoteObject(val7, source);
            return val7;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NMaterialQtyInfo using only the first two fields of the NMaterialInfo layout:
    /// MaterialId as a fixed uint32 (1) and Qty as a varint (2). For example, id 7 with Qty 3
    /// encodes as 0D 07 00 00 00 10 03.
    /// </summary>
    private static void Write(global::GameProtocol.NMaterialQtyInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NMaterialQtyInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NMaterialQtyInfo), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.MaterialId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.Qty, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes an NMaterialQtyInfo. If a full NMaterialInfo message were decoded through this
    /// method, its fields 3 to 5 would land in extension data rather than being lost.
    /// </summary>
    private static global::GameProtocol.NMaterialQtyInfo Read(global::GameProtocol.NMaterialQtyInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialQtyInfo val = new global::GameProtocol.NMaterialQtyInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    uint materialId = source.ReadUInt32();
                    obj.MaterialId = materialId;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::GameProtocol.NMaterialQtyInfo val2 = new global::GameProtocol.NMaterialQtyInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    int qty = source.ReadInt32();
                    obj.Qty = qty;
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            global::GameProtocol.NMaterialQtyInfo val3 = new global::GameProtocol.NMaterialQtyInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            global::GameProtocol.NMaterialQtyInfo val4 = new global::GameProtocol.NMaterialQtyInfo();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes an NObbemexGuideInfo. Id is a fixed 4-byte uint32 (field 1), followed by Title (2),
    /// each Contents entry (3), Download (4) and TitleString (5) as length-prefixed strings, each
    /// skipped when null.
    /// </summary>
    private static void Write(global::GameProtocol.NObbemexGuideInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::GameProtocol.NObbemexGuideInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NObbemexGuideInfo), ((object)obj).GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(obj.Id, dest);
        // The header for field 2 is 0x12. For example, Title "abc" encodes as 12 03 61 62 63.
        if (obj.Title != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.Title, dest);
        }
        // A null list writes nothing, and so does an empty list. On the wire the two cases cannot
        // be told apart.
        if (obj.Contents != null)
        {
            System.Collections.Generic.List<string> contents = obj.Contents;
            // Each entry gets its own field 3 header (0x1A), in list order, so the list is sent as
            // repeated entries and not as one packed block. For example, two entries "a" and "bc"
            // encode as 1A 01 61 1A 02 62 63.
            foreach (string item in contents)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        // The header for field 4 is 0x22, and it is emitted only for a non-null Download.
        if (obj.Download != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.Download, dest);
        }
        // The header for field 5 is 0x2A. TitleString is a separate field from Title, and each one
        // is omitted independently when null.
        if (obj.TitleString != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.TitleString, dest);
        }
        // Any unknown fields kept from an earlier Read of this type are appended here, after all
        // known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
