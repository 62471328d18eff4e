/*
 * Converts a set of game response messages to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader directly rather than reflection. Each Write overload
 * rejects subclasses, then emits every scalar field unconditionally in ascending field-number
 * order. Nested message lists are framed with StartSubItem/EndSubItem and delegate to the element
 * type's own Write or Read overload on this model. Each Read overload loops over field headers
 * until the reader reports end of message, creates the instance lazily on the first field,
 * dispatches on field number and keeps unrecognised fields as extension data. The writer or reader
 * is the only shared state, so every StartSubItem token must be closed by its matching EndSubItem
 * before the next field is processed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes fields 1 to 5 in order, then any preserved extension data. Scalars are written even
    /// when zero, so Result = 0 still produces the bytes 0x08 0x00 rather than being omitted.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetChallengeClearCountRewardList value, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact runtime type is accepted; a derived instance throws here instead of being
        // written with this layout. A null value fails on GetType before anything reaches the
        // writer.
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetChallengeClearCountRewardList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetChallengeClearCountRewardList), ((object)value).GetType());
        int result = value.Result;
        // Header byte is (field << 3) | wire type, so field 1 as Variant is 0x08; a Result of 1
        // encodes as 0x08 0x01, while a negative Int32 takes ten varint bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        ulong challengeSettingUniqueId = value.ChallengeSettingUniqueId;
        // Fixed64 always costs eight little-endian bytes after the header 0x19 ((3 << 3) | 1),
        // whatever the id's magnitude, and Read must pair it with ReadUInt64.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(challengeSettingUniqueId, writer);
        int clearCount = value.ClearCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(clearCount, writer);
        List<global::GameProtocol.NClearCountReward> rewardList = value.ClearCountRewardItemList;
        // A null list writes nothing, so on the wire it looks the same as an empty list.
        if(rewardList != null)
        {
            foreach(global::GameProtocol.NClearCountReward item in rewardList)
            {
                // Each element gets its own field-5 header (0x2A, length-delimited), so the list
                // is written as repeated fields, not as a packed block.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                // The token marks where the length prefix goes; the nested Write must finish
                // before EndSubItem so the element's byte length can be filled in.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields captured by Read are written back after the known ones, so data from a
        // newer sender survives a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
    /// <summary>
    /// Accepts an existing instance to merge into, or null to build a fresh one. Returns the
    /// populated object; a message with no fields still yields a new empty instance rather than
    /// null.
    /// </summary>
    private static global::GameProtocol.Res_GetChallengeClearCountRewardList Read(global::GameProtocol.Res_GetChallengeClearCountRewardList value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop.
        while((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation is deferred to the first field so a caller-supplied instance is reused and
            // only a null one is replaced.
            if(value == null)
            {
                value = new global::GameProtocol.Res_GetChallengeClearCountRewardList();
                // Registers the new object with the reader before its fields are filled, in case
                // reference tracking needs it.
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            // Scalar fields simply overwrite, so if a field number appears twice the later value
            // wins.
            if(field == 1)
            {
                value.Result = reader.ReadInt32();
            }
            else if(field == 2)
            {
                value.ProtocolSeq = reader.ReadInt32();
            }
            else if(field == 3)
            {
                value.ChallengeSettingUniqueId = reader.ReadUInt64();
            }
            else if(field == 4)
            {
                value.ClearCount = reader.ReadInt32();
            }
            else if(field == 5)
            {
                // The list is taken from the property, with a new List created only when the
                // property is null.
                List<global::GameProtocol.NClearCountReward> rewardList = value.ClearCountRewardItemList;
                if(rewardList == null)
                {
                    rewardList = new List<global::GameProtocol.NClearCountReward>();
                }
                // The current field number is captured so the do-while below consumes only
                // consecutive repeats of field 5 and leaves any other field for the outer loop.
                int fieldNumber = reader.FieldNumber;
                // The first element's header was already read by the outer loop, so the body runs
                // once before TryReadFieldHeader is consulted; TryReadFieldHeader consumes the
                // next header only when it matches.
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the element Read construct a new NClearCountReward, even
                    // for an empty sub-message.
                    global::GameProtocol.NClearCountReward item = Read((global::GameProtocol.NClearCountReward)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    rewardList.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Any field number not handled above, such as 9, is stored as raw extension data
                // on the object instead of failing the parse.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
        }
        // Reached when the stream held no fields at all, so the caller never receives null from an
        // empty message.
        if(value == null)
        {
            value = new global::GameProtocol.Res_GetChallengeClearCountRewardList();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same framing as the other Write overloads: Result, ProtocolSeq, a flag, then a repeated
    /// NChallengeData list as field 4, and finally extension data.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetChallengeList value, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetChallengeList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetChallengeList), ((object)value).GetType());
        int result = value.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        bool isDisplayEventHunter = value.IsDisplayEventHunter;
        // WriteBoolean sends a single varint byte, 0 or 1, after header 0x18.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(isDisplayEventHunter, writer);
        List<global::GameProtocol.NChallengeData> challengeList = value.ChallengeDataList;
        if(challengeList != null)
        {
            foreach(global::GameProtocol.NChallengeData item in challengeList)
            {
                // Field 4 uses wire type String for each element, giving header 0x22 per item; a
                // list of three challenges emits three separate headers.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extensions are appended last, after all known fields, which matches where Read would
        // have collected them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
    /// <summary>
    /// Parses fields 1 to 4 into a Res_GetChallengeList, creating it on first field or at the end
    /// if the message was empty.
    /// </summary>
    private static global::GameProtocol.Res_GetChallengeList Read(global::GameProtocol.Res_GetChallengeList value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(value == null)
            {
                value = new global::GameProtocol.Res_GetChallengeList();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            if(field == 1)
            {
                value.Result = reader.ReadInt32();
            }
            else if(field == 2)
            {
                value.ProtocolSeq = reader.ReadInt32();
            }
            else if(field == 3)
            {
                // ReadBoolean treats any nonzero varint as true.
                value.IsDisplayEventHunter = reader.ReadBoolean();
            }
            else if(field == 4)
            {
                List<global::GameProtocol.NChallengeData> challengeList = value.ChallengeDataList;
                if(challengeList == null)
                {
                    challengeList = new List<global::GameProtocol.NChallengeData>();
                }
                // Only a run of consecutive field-4 elements is read by the loop below; a field-4
                // element appearing later re-enters this branch through the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::GameProtocol.NChallengeData item = Read((global::GameProtocol.NChallengeData)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    challengeList.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
        }
        if(value == null)
        {
            value = new global::GameProtocol.Res_GetChallengeList();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes six scalar fields with no nested messages; the two tick counts are 64-bit varints
    /// while the other counters are 32-bit.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetChargeTime value, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetChargeTime)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetChargeTime), ((object)value).GetType());
        int result = value.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        int vital = value.Vital;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(vital, writer);
        int cookPoint = value.CookPoint;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cookPoint, writer);
        // Int64 as Variant costs one byte for values below 128 and up to ten bytes for negative
        // values, so a large positive count costs more than the Int32 fields.
        long vitalRemainedTicks = value.VitalRemainedTicks;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(vitalRemainedTicks, writer);
        long cookPointRemainedTicks = value.CookPointRemainedTicks;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(cookPointRemainedTicks, writer);
        // Even this flat message carries extension data through, so unknown fields from Read are
        // not lost on re-send.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
    /// <summary>
    /// Reads fields 1 to 6 in any order; because each branch assigns directly, a field that is
    /// absent keeps whatever value the instance already had or its type default.
    /// </summary>
    private static global::GameProtocol.Res_GetChargeTime Read(global::GameProtocol.Res_GetChargeTime value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(value == null)
            {
                value = new global::GameProtocol.Res_GetChargeTime();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            if(field == 1)
            {
                value.Result = reader.ReadInt32();
            }
            else if(field == 2)
            {
                value.ProtocolSeq = reader.ReadInt32();
            }
            else if(field == 3)
            {
                value.Vital = reader.ReadInt32();
            }
            else if(field == 4)
            {
                value.CookPoint = reader.ReadInt32();
            }
            else if(field == 5)
            {
                // Must stay ReadInt64 to match WriteInt64; reading with ReadInt32 would fail or
                // truncate once a value exceeds Int32 range.
                value.VitalRemainedTicks = reader.ReadInt64();
            }
            else if(field == 6)
            {
                value.CookPointRemainedTicks = reader.ReadInt64();
            }
            else
            {
                // Fields 7 and above land here and are preserved for later writes.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
        }
        if(value == null)
        {
            value = new global::GameProtocol.Res_GetChargeTime();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Result and ProtocolSeq followed by each NChefInfo as its own length-delimited field
    /// 3.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetChefList value, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetChefList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetChefList), ((object)value).GetType());
        int result = value.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        List<global::GameProtocol.NChefInfo> chefList = value.ChefInfoList;
        if(chefList != null)
        {
            foreach(global::GameProtocol.NChefInfo item in chefList)
            {
                // Header for field 3 length-delimited is 0x1A, written once per chef entry.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
    /// <summary>
    /// Parses a Res_GetChefList, reading each consecutive run of field-3 elements through the
    /// NChefInfo Read overload.
    /// </summary>
    private static global::GameProtocol.Res_GetChefList Read(global::GameProtocol.Res_GetChefList value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(value == null)
            {
                value = new global::GameProtocol.Res_GetChefList();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            if(field == 1)
            {
                value.Result = reader.ReadInt32();
            }
            else if(field == 2)
            {
                value.ProtocolSeq = reader.ReadInt32();
            }
            else if(field == 3)
            {
                List<global::GameProtocol.NChefInfo> chefList = value.ChefInfoList;
                if(chefList == null)
                {
                    chefList = new List<global::GameProtocol.NChefInfo>();
                }
                // Captured before the loop because reader.FieldNumber changes whenever
                // TryReadFieldHeader advances.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::GameProtocol.NChefInfo item = Read((global::GameProtocol.NChefInfo)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    chefList.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
        }
        if(value == null)
        {
            value = new global::GameProtocol.Res_GetChefList();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a type code and an unsigned id list; ids use Fixed32 so each costs exactly four bytes
    /// plus its header.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetCollection value, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetCollection)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetCollection), ((object)value).GetType());
        int result = value.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        int collectionType = value.CollectionType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(collectionType, writer);
        // A null IdList writes no field-4 entries at all.
        List<uint> idList = value.IdList;
        if(idList != null)
        {
            foreach(uint id in idList)
            {
                // Unpacked layout: for ids {7, 9} the output is 0x25 07 00 00 00 0x25 09 00 00 00,
                // with one header per id.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
    /// <summary>
    /// Parses a Res_GetCollection, accepting field 4 either packed or unpacked, since a protobuf
    /// reader must handle both layouts for repeated scalars.
    /// </summary>
    private static global::GameProtocol.Res_GetCollection Read(global::GameProtocol.Res_GetCollection value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(value == null)
            {
                value = new global::GameProtocol.Res_GetCollection();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            if(field == 1)
            {
                value.Result = reader.ReadInt32();
            }
            else if(field == 2)
            {
                value.ProtocolSeq = reader.ReadInt32();
            }
            else if(field == 3)
            {
                value.CollectionType = reader.ReadInt32();
            }
            else if(field == 4)
            {
                List<uint> idList = value.IdList;
                if(idList == null)
                {
                    idList = new List<uint>();
                }
                // Wire type String on a scalar field means a packed block: one header and length,
                // then raw four-byte values back to back.
                if(reader.WireType == global::ProtoBuf.WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // HasSubValue checks whether bytes remain inside the packed block, so a block
                    // of length 8 yields exactly two ids.
                    while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
                    {
                        idList.Add(reader.ReadUInt32());
                    }
                    // Closing the token restores the outer message's limit, so the next header is
                    // read from the right position.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    // Unpacked case matching what Write emits: the first value follows the header
                    // already read, and later values each carry their own field-4 header.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        idList.Add(reader.ReadUInt32());
                    } while(reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
        }
        if(value == null)
        {
            value = new global::GameProtocol.Res_GetCollection();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes two separate NTotalGoods lists, field 5 first and then field 6, each element framed
    /// as its own sub-message.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetCollectionSlotRward value, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetCollectionSlotRward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetCollectionSlotRward), ((object)value).GetType());
        int result = value.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        int collectionType = value.CollectionType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(collectionType, writer);
        int slot = value.Slot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
        // Elements here use header 0x2A (field 5, length-delimited).
        List<global::GameProtocol.NTotalGoods> newGoodsList = value.NewGoodsList;
        if(newGoodsList != null)
        {
            foreach(global::GameProtocol.NTotalGoods item in newGoodsList)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The second list uses header 0x32 (field 6), so a reader can tell the two lists apart
        // although both hold NTotalGoods.
        List<global::GameProtocol.NTotalGoods> totalGoodsList = value.TotalGoodsList;
        if(totalGoodsList != null)
        {
            foreach(global::GameProtocol.NTotalGoods item in totalGoodsList)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
    /// <summary>
    /// Parses a Res_GetCollectionSlotRward, sharing one branch for both goods lists since they have
    /// the same element type.
    /// </summary>
    private static global::GameProtocol.Res_GetCollectionSlotRward Read(global::GameProtocol.Res_GetCollectionSlotRward value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(value == null)
            {
                value = new global::GameProtocol.Res_GetCollectionSlotRward();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            if(field == 1)
            {
                value.Result = reader.ReadInt32();
            }
            else if(field == 2)
            {
                value.ProtocolSeq = reader.ReadInt32();
            }
            else if(field == 3)
            {
                value.CollectionType = reader.ReadInt32();
            }
            else if(field == 4)
            {
                value.Slot = reader.ReadInt32();
            }
            else if(field == 5 || field == 6)
            {
                // The field number picks the target list: 5 reads into NewGoodsList and 6 into
                // TotalGoodsList.
                List<global::GameProtocol.NTotalGoods> goodsList = field == 5 ? value.NewGoodsList : value.TotalGoodsList;
                if(goodsList == null)
                {
                    goodsList = new List<global::GameProtocol.NTotalGoods>();
                }
                // Because the repeat check uses the captured number, a field-5 run stops at the
                // first field-6 header, which the outer loop then routes to the other list.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is built fresh by the NTotalGoods Read overload inside its own
                    // length-bounded sub-item.
                    global::GameProtocol.NTotalGoods item = Read((global::GameProtocol.NTotalGoods)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    goodsList.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
        }
        if(value == null)
        {
            value = new global::GameProtocol.Res_GetCollectionSlotRward();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Result and ProtocolSeq, then the challenge list as field 3, and only after the list
    /// the scalar BoardRewardCount as field 4, so field order on the wire follows field number.
    /// </summary>
    private static void Write(global::GameProtocol.Res_GetCompleteChallengeList value, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)((object)value).GetType() != (object)typeof(global::GameProtocol.Res_GetCompleteChallengeList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetCompleteChallengeList), ((object)value).GetType());
        int result = value.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int protocolSeq = value.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
        // A null list is skipped, so the message then goes straight from field 2 to field 4.
        List<global::GameProtocol.NChallengeData> challengeList = value.ChallengeDataList;
        if(challengeList != null)
        {
            foreach(global::GameProtocol.NChallengeData item in challengeList)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Written unconditionally after the list; a count of 0 still emits 0x20 0x00.
        int boardRewardCount = value.BoardRewardCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(boardRewardCount, writer);
        // Unknown fields are appended after field 4, as in the other Write overloads.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
}
