/*
 * Converts a set of request messages to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, with one static Read or Write overload per message type. Most
 * requests start with a common header of UserId (field 1), AuthToken (field 2) and ProtocolSeq
 * (field 3), followed by their own fields; Req_SetAllKick carries only a Key. Every Write rejects
 * subclasses, emits fields in ascending number, skips null strings and finishes by appending
 * stored extension data. Every Read loops over field headers until the reader reports zero and
 * creates the instance on the first field or at the end, so it never returns null. Fields it does
 * not recognise go into extension storage. Req_ServingFood hands each nested NServingFood to that
 * type's overloads in this partial class.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// Decodes a Req_RunChefFeverTime carrying only the common header. A non-null value passed in
    /// is updated in place: fields present in the stream overwrite its properties and absent ones
    /// keep their current values. A null value causes a new instance to be created.
    /// </summary>
    private static Req_RunChefFeverTime Read(Req_RunChefFeverTime value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. A
        // positive result is the field number, and the reader keeps the matching wire type for the
        // read calls that follow.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily and registered with the reader through NoteObject
            // before any property is assigned, so the reader's object tracking sees it from its
            // first field.
            if (value == null)
            {
                value = new Req_RunChefFeverTime();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                {
                    string authToken = reader.ReadString();
                    // A null from ReadString leaves the existing AuthToken untouched instead of
                    // clearing it.
                    if (authToken != null)
                    {
                        value.AuthToken = authToken;
                    }
                    break;
                }
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    // Unknown field numbers are not discarded. The raw field is copied into the
                    // message's extension storage, and the matching Write replays it through
                    // AppendExtensionData, so it survives a read-then-write round trip.
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // This branch is reached when the stream held no fields at all, for example an empty,
        // zero-byte message. Creating the instance here guarantees callers a non-null result.
        if (value == null)
        {
            value = new Req_RunChefFeverTime();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_SaleWaiter. Numeric fields are written unconditionally, so even zero values take
    /// space: UserId 0 costs two bytes, the header 0x08 plus a single 0x00 varint byte.
    /// </summary>
    private static void Write(Req_SaleWaiter value, ProtoWriter writer)
    {
        // The writer handles only this exact type. A derived instance could carry fields unknown
        // here, so ThrowUnexpectedSubtype throws instead of producing a partial message.
        if (value.GetType() != typeof(Req_SaleWaiter))
        {
            ThrowUnexpectedSubtype(typeof(Req_SaleWaiter), value.GetType());
        }
        // A header byte is (field << 3) | wire type, so field 1 as Variant is 0x08. As a varint,
        // an Int32 of 300 becomes 0xAC 0x02, while a negative Int32 is sign-extended and takes ten
        // bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        // A null AuthToken is left out entirely, which a reader sees as an absent field rather
        // than as an empty string.
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        // Fixed64 always writes eight little-endian bytes whatever the magnitude. The header for
        // field 4 with this wire type is (4 << 3) | 1 = 0x21, so the field takes nine bytes in
        // total.
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(value.CharacterUniqueId, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Price, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.GoodsType, writer);
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Decodes Req_SaleWaiter. The field numbers and types must stay aligned with the Write above;
    /// reading field 4 as an Int32 would misread the eight fixed bytes.
    /// </summary>
    private static Req_SaleWaiter Read(Req_SaleWaiter value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Req_SaleWaiter();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                {
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        value.AuthToken = authToken;
                    }
                    break;
                }
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    // ReadUInt64 decodes according to the wire type on the current header, which
                    // Write sets to Fixed64 for this field.
                    value.CharacterUniqueId = reader.ReadUInt64();
                    break;
                case 5:
                    value.Price = reader.ReadInt32();
                    break;
                case 6:
                    value.GoodsType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new Req_SaleWaiter();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_SaveMap: the common header plus Slot (field 4) and Location (field 5), both
    /// plain varint Int32 values with no range check on either side.
    /// </summary>
    private static void Write(Req_SaveMap value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Req_SaveMap))
        {
            ThrowUnexpectedSubtype(typeof(Req_SaveMap), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Slot, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Location, writer);
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Decodes Req_SaveMap with the same field numbering as its Write, leaving absent fields at
    /// their current values.
    /// </summary>
    private static Req_SaveMap Read(Req_SaveMap value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Req_SaveMap();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                {
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        value.AuthToken = authToken;
                    }
                    break;
                }
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    value.Slot = reader.ReadInt32();
                    break;
                case 5:
                    value.Location = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new Req_SaveMap();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_SaveBribevelInfo, whose two extra strings are each written only when non-null.
    /// For example, BribevelId "ab" becomes 0x2A (field 5, String), a length byte of 0x02, then the
    /// two UTF-8 bytes.
    /// </summary>
    private static void Write(Req_SaveBribevelInfo value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Req_SaveBribevelInfo))
        {
            ThrowUnexpectedSubtype(typeof(Req_SaveBribevelInfo), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        string bribevelToken = value.BribevelToken;
        if (bribevelToken != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(bribevelToken, writer);
        }
        string bribevelId = value.BribevelId;
        if (bribevelId != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(bribevelId, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static Req_SaveBribevelInfo Read(Req_SaveBribevelInfo value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Req_SaveBribevelInfo();
                ProtoReader.NoteObject(value, reader);
            }
            // One local is shared by the three string cases, and each case null-checks it before
            // assigning, so a null read leaves that case's own property as it was.
            string text;
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.AuthToken = text;
                    }
                    break;
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.BribevelToken = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.BribevelId = text;
                    }
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new Req_SaveBribevelInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_SaveTutorial: the common header plus Chapter as a varint at field 4, always
    /// written even when zero.
    /// </summary>
    private static void Write(Req_SaveTutorial value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Req_SaveTutorial))
        {
            ThrowUnexpectedSubtype(typeof(Req_SaveTutorial), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Chapter, writer);
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static Req_SaveTutorial Read(Req_SaveTutorial value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Req_SaveTutorial();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                {
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        value.AuthToken = authToken;
                    }
                    break;
                }
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    value.Chapter = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new Req_SaveTutorial();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes REQ_SELLCOBJECT with its ids as an unpacked repeated field, one header per element.
    /// Three ids produce three 0x21 headers, each followed by eight bytes, 27 bytes in all. A null
    /// list and an empty list both write nothing, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(REQ_SELLCOBJECT value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(REQ_SELLCOBJECT))
        {
            ThrowUnexpectedSubtype(typeof(REQ_SELLCOBJECT), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        List<ulong> uniqueIds = value.CobjectUniqueIdList;
        if (uniqueIds != null)
        {
            foreach (ulong uniqueId in uniqueIds)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
                ProtoWriter.WriteUInt64(uniqueId, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static REQ_SELLCOBJECT Read(REQ_SELLCOBJECT value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new REQ_SELLCOBJECT();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                {
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        value.AuthToken = authToken;
                    }
                    break;
                }
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                {
                    // The ids are collected into the list returned by CobjectUniqueIdList, or into
                    // a new list when that is null.
                    List<ulong> uniqueIds = value.CobjectUniqueIdList;
                    if (uniqueIds == null)
                    {
                        uniqueIds = new List<ulong>();
                    }
                    // Both encodings of a repeated field are accepted. A String wire type means
                    // packed form, with one length prefix followed by the values back to back; any
                    // other wire type means each value has its own header, as Write produces.
                    if (reader.WireType != WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        // The do-while reads the current value, then TryReadFieldHeader consumes
                        // the next header only if it carries the same field number. Any other
                        // header is left for the outer loop to dispatch.
                        do
                        {
                            uniqueIds.Add(reader.ReadUInt64());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. HasSubValue returns false once they are used up, and EndSubItem
                        // returns the reader to the enclosing message. A 16-byte packed block
                        // therefore yields two ids.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Fixed64, reader))
                        {
                            uniqueIds.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new REQ_SELLCOBJECT();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_ServingFood. Each NServingFood is written as a length-delimited sub-message
    /// under field 4, and InvalidCount follows as a varint at field 5 after the whole list.
    /// </summary>
    private static void Write(Req_ServingFood value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Req_ServingFood))
        {
            ThrowUnexpectedSubtype(typeof(Req_ServingFood), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        List<NServingFood> servingFoods = value.ServingFoodList;
        if (servingFoods != null)
        {
            foreach (NServingFood servingFood in servingFoods)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so that the length prefix
                // can be filled in once the nested message's size is known.
                SubItemToken token = ProtoWriter.StartSubItem(servingFood, writer);
                // Overload resolution on the NServingFood argument selects that type's writer in
                // this partial class.
                Write(servingFood, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.InvalidCount, writer);
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static Req_ServingFood Read(Req_ServingFood value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Req_ServingFood();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserId = reader.ReadInt32();
                    break;
                case 2:
                {
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        value.AuthToken = authToken;
                    }
                    break;
                }
                case 3:
                    value.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                {
                    // Elements are collected into the list returned by ServingFoodList, or into a
                    // new list when that is null.
                    List<NServingFood> servingFoods = value.ServingFoodList;
                    if (servingFoods == null)
                    {
                        servingFoods = new List<NServingFood>();
                    }
                    // Nested messages arrive only as length-delimited entries, so there is no
                    // packed branch here. The do-while reads every consecutive field-4 entry
                    // before returning to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing a typed null makes the nested reader allocate a new NServingFood
                        // for each element, and the cast selects the NServingFood overload.
                        NServingFood servingFood = Read((NServingFood)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        servingFoods.Add(servingFood);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                    value.InvalidCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new Req_ServingFood();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_SetAllKick, which has no common header and only a Key string at field 1. With a
    /// null Key and no extension data, the encoded message is zero bytes long.
    /// </summary>
    private static void Write(Req_SetAllKick value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Req_SetAllKick))
        {
            ThrowUnexpectedSubtype(typeof(Req_SetAllKick), value.GetType());
        }
        string key = value.Key;
        if (key != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static Req_SetAllKick Read(Req_SetAllKick value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Req_SetAllKick();
                ProtoReader.NoteObject(value, reader);
            }
            // With only one known field, an if takes the place of a switch, and every other field
            // number goes to extension storage.
            if (field == 1)
            {
                string key = reader.ReadString();
                if (key != null)
                {
                    value.Key = key;
                }
            }
            else
            {
                reader.AppendExtensionData((IExtensible)value);
            }
        }
        if (value == null)
        {
            value = new Req_SetAllKick();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes Req_SetBuyTool: the common header plus ToolStoreId as Fixed32. That field is always
    /// five bytes, the header (4 &lt;&lt; 3) | 5 = 0x25 followed by four little-endian bytes,
    /// however small the id.
    /// </summary>
    private static void Write(Req_SetBuyTool value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Req_SetBuyTool))
        {
            ThrowUnexpectedSubtype(typeof(Req_SetBuyTool), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.UserId, writer);
        string authToken = value.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(authToken, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ProtocolSeq, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteUInt32(value.ToolStoreId, writer);
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }
}
