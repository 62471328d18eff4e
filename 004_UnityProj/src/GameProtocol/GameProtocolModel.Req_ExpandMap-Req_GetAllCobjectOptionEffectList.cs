/*
 * Converts a set of game request messages to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside a TypeModel. Each Write emits every integer
 * field with its number and wire type, skips null strings, and then re-emits any unknown fields
 * kept from an earlier read. Each Read loops over field headers, dispatches on the field number,
 * and stores unrecognised fields as extension data so they survive a round trip. Most request
 * types start with UserId as field 1 and AuthToken as field 2, and usually ProtocolSeq as field 3.
 * Field numbers in a Write must match its Read and the other end of the connection, or values land
 * in the wrong members without any error.
 */
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills instance from the reader, or a new object when instance is null, mapping field
        /// numbers 1 through 7 to UserId, AuthToken, ProtocolSeq, MapSize, Price, GoodsType and
        /// Location. The result is never null.
        /// </summary>
        private static GameProtocol.Req_ExpandMap Read(GameProtocol.Req_ExpandMap instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // current sub-message, which ends the loop. A field number seen twice is assigned
            // again, so its last occurrence wins.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The object is created only once a field actually arrives, so an instance passed
                // in by the caller is merged into rather than replaced.
                if (instance == null)
                {
                    instance = new GameProtocol.Req_ExpandMap();
                    // NoteObject registers the new object with the reader for protobuf-net's
                    // reference tracking before any field is stored into it.
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                switch (num)
                {
                    case 1:
                        // ReadInt32 decodes according to the wire type of the header just read;
                        // for example, the varint bytes 0xAC 0x02 give 300.
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        string authToken = reader.ReadString();
                        // A null result leaves the existing AuthToken untouched instead of
                        // overwriting it with null.
                        if (authToken != null)
                            instance.AuthToken = authToken;
                        break;
                    case 3:
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    case 4:
                        instance.MapSize = reader.ReadInt32();
                        break;
                    case 5:
                        instance.Price = reader.ReadInt32();
                        break;
                    case 6:
                        instance.GoodsType = reader.ReadInt32();
                        break;
                    case 7:
                        instance.Location = reader.ReadInt32();
                        break;
                    default:
                        // Any field number other than 1 to 7 is stored on the instance as
                        // extension data rather than rejected. The Write methods here pass such
                        // data back out through AppendExtensionData, so it survives a read-write
                        // round trip.
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            // Reached only when the message had no fields at all. An empty payload still yields a
            // default-constructed, registered object, so callers never have to handle null.
            if (instance == null)
            {
                instance = new GameProtocol.Req_ExpandMap();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Serialises Req_ExpandRecipeStoreSlot as five numbered fields. instance must not be null,
        /// because GetType on a null reference throws before anything is written.
        /// </summary>
        private static void Write(GameProtocol.Req_ExpandRecipeStoreSlot instance, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact type comparison rejects derived classes, because this method writes only
            // the members of the declared type.
            if (instance.GetType() != typeof(GameProtocol.Req_ExpandRecipeStoreSlot))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_ExpandRecipeStoreSlot), instance.GetType());
            }
            // Integer fields are written unconditionally, even when zero. For example, UserId 0
            // costs the header byte 0x08, which is (1<<3)|0, plus one 0x00 byte. A negative value
            // is sign-extended and takes ten varint bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.UserId, writer);
            // Strings are omitted when null. When field 2 is absent, Read leaves AuthToken at
            // whatever value the constructor set. When present, it is written as header 0x12,
            // which is (2<<3)|2, followed by length-prefixed UTF-8.
            if (instance.AuthToken != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.AuthToken, writer);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ProtocolSeq, writer);
            // Here GoodsType is field 4 and Price is field 5, the reverse of Req_ExpandWaiterSlot.
            // The Read below uses the same numbering, and the peer must use it too.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.GoodsType, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Price, writer);
            // Appended after the known fields, so unknown fields captured by Read are re-emitted
            // in their stored form.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Uses the same lazy-create loop as the Req_ExpandMap reader, mapping field 4 to GoodsType
        /// and field 5 to Price to mirror the Write above.
        /// </summary>
        private static GameProtocol.Req_ExpandRecipeStoreSlot Read(GameProtocol.Req_ExpandRecipeStoreSlot instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_ExpandRecipeStoreSlot();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                switch (num)
                {
                    case 1:
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        string authToken = reader.ReadString();
                        if (authToken != null)
                            instance.AuthToken = authToken;
                        break;
                    case 3:
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    case 4:
                        instance.GoodsType = reader.ReadInt32();
                        break;
                    case 5:
                        instance.Price = reader.ReadInt32();
                        break;
                    default:
                        // Any field number above 5 lands here and is kept as extension data
                        // instead of causing an error.
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message still produces a default Req_ExpandRecipeStoreSlot.
            if (instance == null)
            {
                instance = new GameProtocol.Req_ExpandRecipeStoreSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Serialises Req_ExpandWaiterSlot with the same layout as Req_ExpandRecipeStoreSlot,
        /// except that Price takes field 4 and GoodsType takes field 5.
        /// </summary>
        private static void Write(GameProtocol.Req_ExpandWaiterSlot instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GameProtocol.Req_ExpandWaiterSlot))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_ExpandWaiterSlot), instance.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.UserId, writer);
            if (instance.AuthToken != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.AuthToken, writer);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ProtocolSeq, writer);
            // Decoders match fields by number, not position, so swapping the order of these two
            // writes without changing their numbers would still decode into the same members.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Price, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.GoodsType, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Reads fields 1 to 5 with Price as 4 and GoodsType as 5. The lazy creation, null-string
        /// handling and extension-data fallback are the same as in the other readers.
        /// </summary>
        private static GameProtocol.Req_ExpandWaiterSlot Read(GameProtocol.Req_ExpandWaiterSlot instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_ExpandWaiterSlot();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                switch (num)
                {
                    case 1:
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        string authToken = reader.ReadString();
                        if (authToken != null)
                            instance.AuthToken = authToken;
                        break;
                    case 3:
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    case 4:
                        // Field 4 is Price here. A payload encoded with the recipe-store numbering
                        // would therefore load its GoodsType value into Price.
                        instance.Price = reader.ReadInt32();
                        break;
                    case 5:
                        instance.GoodsType = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            // Returns a default Req_ExpandWaiterSlot when no fields were present.
            if (instance == null)
            {
                instance = new GameProtocol.Req_ExpandWaiterSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes seven optional string fields, with no user id, token or sequence number. Each
        /// null member is omitted entirely, so an all-null instance produces only whatever
        /// extension data it carries.
        /// </summary>
        private static void Write(GameProtocol.Req_ExternalRewardAPI instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GameProtocol.Req_ExternalRewardAPI))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_ExternalRewardAPI), instance.GetType());
            }
            if (instance.action_id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.action_id, writer);
            }
            if (instance.guid != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.guid, writer);
            }
            // points is carried as a string, not an integer, so its text goes on the wire
            // length-delimited exactly as set.
            if (instance.points != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.points, writer);
            }
            if (instance.user_action_id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.user_action_id, writer);
            }
            if (instance.vc_id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.vc_id, writer);
            }
            if (instance.offer_name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.offer_name, writer);
            }
            if (instance.app_name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.app_name, writer);
            }
            // Unknown fields captured on read follow the seven known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Reads fields 1 to 7 as strings into the matching members. The shared local text is safe
        /// to reuse because each branch assigns it before testing it.
        /// </summary>
        private static GameProtocol.Req_ExternalRewardAPI Read(GameProtocol.Req_ExternalRewardAPI instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_ExternalRewardAPI();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                string text;
                switch (num)
                {
                    case 1:
                        text = reader.ReadString();
                        // As with AuthToken in the other readers, a null read keeps the member's
                        // prior value; the same rule holds for every case below.
                        if (text != null)
                            instance.action_id = text;
                        break;
                    case 2:
                        text = reader.ReadString();
                        if (text != null)
                            instance.guid = text;
                        break;
                    case 3:
                        text = reader.ReadString();
                        if (text != null)
                            instance.points = text;
                        break;
                    case 4:
                        text = reader.ReadString();
                        if (text != null)
                            instance.user_action_id = text;
                        break;
                    case 5:
                        text = reader.ReadString();
                        if (text != null)
                            instance.vc_id = text;
                        break;
                    case 6:
                        text = reader.ReadString();
                        if (text != null)
                            instance.offer_name = text;
                        break;
                    case 7:
                        text = reader.ReadString();
                        if (text != null)
                            instance.app_name = text;
                        break;
                    default:
                        // Field numbers above 7 are kept as extension data.
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            {
                instance = new GameProtocol.Req_ExternalRewardAPI();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes the common fields 1 to 3, plus Name as field 4; Name is omitted when null.
        /// </summary>
        private static void Write(GameProtocol.Req_FilterPlayerName instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GameProtocol.Req_FilterPlayerName))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_FilterPlayerName), instance.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.UserId, writer);
            if (instance.AuthToken != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.AuthToken, writer);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ProtocolSeq, writer);
            if (instance.Name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Name, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Maps field 4 to Name. Otherwise it follows the same pattern as the other readers,
        /// including creating a default instance when the payload is empty.
        /// </summary>
        private static GameProtocol.Req_FilterPlayerName Read(GameProtocol.Req_FilterPlayerName instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_FilterPlayerName();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                string text;
                switch (num)
                {
                    case 1:
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        text = reader.ReadString();
                        if (text != null)
                            instance.AuthToken = text;
                        break;
                    case 3:
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    case 4:
                        text = reader.ReadString();
                        // A later non-null Name in the same payload replaces an earlier one.
                        if (text != null)
                            instance.Name = text;
                        break;
                    default:
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            {
                instance = new GameProtocol.Req_FilterPlayerName();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Places FoodUniqueId at field 3 and moves ProtocolSeq to field 4, unlike the other
        /// requests here that keep ProtocolSeq at field 3.
        /// </summary>
        private static void Write(GameProtocol.Req_FinishEat instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GameProtocol.Req_FinishEat))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_FinishEat), instance.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.UserId, writer);
            if (instance.AuthToken != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.AuthToken, writer);
            }
            // Fixed64 writes the ulong as exactly eight little-endian bytes after header 0x19,
            // which is (3<<3)|1, whatever the value. So id 1 and id 2^64-1 both cost nine bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.FoodUniqueId, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ProtocolSeq, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Reads FoodUniqueId from field 3 and ProtocolSeq from field 4, matching the Write above.
        /// </summary>
        private static GameProtocol.Req_FinishEat Read(GameProtocol.Req_FinishEat instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_FinishEat();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                switch (num)
                {
                    case 1:
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        string authToken = reader.ReadString();
                        if (authToken != null)
                            instance.AuthToken = authToken;
                        break;
                    case 3:
                        // ReadUInt64 follows the wire type in the field header, so it accepts the
                        // Fixed64 encoding written above.
                        instance.FoodUniqueId = reader.ReadUInt64();
                        break;
                    case 4:
                        // ProtocolSeq sits at field 4 in this message only, so code that copies
                        // another reader must renumber it.
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            {
                instance = new GameProtocol.Req_FinishEat();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Carries only the three common fields. With a null AuthToken and no extension data, the
        /// payload for UserId 5 and ProtocolSeq 1 is the four bytes 08 05 18 01.
        /// </summary>
        private static void Write(GameProtocol.Req_GetAbleBuyFishingTool instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GameProtocol.Req_GetAbleBuyFishingTool))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetAbleBuyFishingTool), instance.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.UserId, writer);
            if (instance.AuthToken != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.AuthToken, writer);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ProtocolSeq, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Accepts fields 1 to 3; every other field number goes to extension data.
        /// </summary>
        private static GameProtocol.Req_GetAbleBuyFishingTool Read(GameProtocol.Req_GetAbleBuyFishingTool instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_GetAbleBuyFishingTool();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                switch (num)
                {
                    case 1:
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        string authToken = reader.ReadString();
                        if (authToken != null)
                            instance.AuthToken = authToken;
                        break;
                    case 3:
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            {
                instance = new GameProtocol.Req_GetAbleBuyFishingTool();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Never null: an empty payload yields a fresh default object.
            return instance;
        }

        /// <summary>
        /// Encodes the same three common fields as Req_GetAbleBuyFishingTool. For equal values and
        /// no extension data the two payloads are byte-for-byte alike, so only the type the caller
        /// deserialises into tells them apart.
        /// </summary>
        private static void Write(GameProtocol.Req_GetAllCobjectOptionEffectList instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GameProtocol.Req_GetAllCobjectOptionEffectList))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetAllCobjectOptionEffectList), instance.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.UserId, writer);
            if (instance.AuthToken != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(instance.AuthToken, writer);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ProtocolSeq, writer);
            // Emits any unknown fields previously captured on this instance.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Reads the three common fields with the shared lazy-create loop.
        /// </summary>
        private static GameProtocol.Req_GetAllCobjectOptionEffectList Read(GameProtocol.Req_GetAllCobjectOptionEffectList instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (instance == null)
                {
                    instance = new GameProtocol.Req_GetAllCobjectOptionEffectList();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                switch (num)
                {
                    case 1:
                        instance.UserId = reader.ReadInt32();
                        break;
                    case 2:
                        string authToken = reader.ReadString();
                        if (authToken != null)
                            instance.AuthToken = authToken;
                        break;
                    case 3:
                        instance.ProtocolSeq = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message still returns a registered default
            // Req_GetAllCobjectOptionEffectList.
            if (instance == null)
            {
                instance = new GameProtocol.Req_GetAllCobjectOptionEffectList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
    }
}
