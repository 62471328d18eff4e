/*
 * Reads the TRankingData and TRankingDetailData protobuf messages, writes TRankingDetailData, and
 * maps a Type to an integer key for this type model. Each Read method reads field headers until
 * the reader reports the end of the message. It creates the object lazily on the first field it
 * sees, registers it with NoteObject, and assigns known fields by number. Unknown field numbers go
 * into the object's extension data. Write rejects subtypes, emits fields 1 to 5 in order, and then
 * appends that stored extension data, so unknown fields read earlier go back out. GetKeyImpl looks
 * the type up in the shared knownTypes map.
 */
using System;
using System.Collections.Concurrent;
using GameProtocol;
using ProtoBuf;

namespace GameProtocol;
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the instance the caller passes in, or builds one when it receives null. Every path
    /// returns a non-null object, so a message with no fields yields a TRankingData holding its
    /// defaults.
    /// </summary>
    private static global::GameProtocol.TRankingData Read(global::GameProtocol.TRankingData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
        // arrive in any order. If a field number repeats, the later value overwrites the earlier
        // one, because each case simply assigns the property.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Creation happens inside each case so an object exists before the first value
                    // is stored. NoteObject registers the new object with the reader right after
                    // construction, before any field is assigned to it.
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 1 is decoded as an unsigned 64-bit varint, so values above
                    // long.MaxValue come through intact.
                    ulong __ctuRankingUniqueId = source.ReadUInt64();
                    instance.RankingUniqueId = __ctuRankingUniqueId;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuRankingType = source.ReadInt32();
                    instance.RankingType = __ctuRankingType;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuRankingSizeType = source.ReadInt32();
                    instance.RankingSizeType = __ctuRankingSizeType;
                    continue;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuSpecialty = source.ReadInt32();
                    instance.Specialty = __ctuSpecialty;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The start and end values (fields 5 and 6) are stored as raw 64-bit integers.
                    // No conversion to a date takes place in this method.
                    long __ctuStartDateTicks = source.ReadInt64();
                    instance.StartDateTicks = __ctuStartDateTicks;
                    continue;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    long __ctuEndDateTicks = source.ReadInt64();
                    instance.EndDateTicks = __ctuEndDateTicks;
                    continue;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuDelegateResourceName = source.ReadString();
                    // A null from ReadString leaves the property's current value untouched. An
                    // empty string is still assigned, so it replaces any prior value.
                    if (__ctuDelegateResourceName != null)
                        instance.DelegateResourceName = __ctuDelegateResourceName;
                    continue;
                case 8:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuDescriptionResourceName = source.ReadString();
                    if (__ctuDescriptionResourceName != null)
                        instance.DescriptionResourceName = __ctuDescriptionResourceName;
                    continue;
                case 9:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuDecoResourceName = source.ReadString();
                    if (__ctuDecoResourceName != null)
                        instance.DecoResourceName = __ctuDecoResourceName;
                    continue;
                case 10:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuDescriptionURL = source.ReadString();
                    if (__ctuDescriptionURL != null)
                        instance.DescriptionURL = __ctuDescriptionURL;
                    continue;
                case 11:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuPointRewardURL = source.ReadString();
                    if (__ctuPointRewardURL != null)
                        instance.PointRewardURL = __ctuPointRewardURL;
                    continue;
                case 12:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuRankRewardURL = source.ReadString();
                    if (__ctuRankRewardURL != null)
                        instance.RankRewardURL = __ctuRankRewardURL;
                    continue;
                case 13:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 13 is read as an unsigned 32-bit varint, unlike the signed int fields
                    // around it.
                    uint __ctuStartScript = source.ReadUInt32();
                    instance.StartScript = __ctuStartScript;
                    continue;
                case 14:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 14 is a varint read as a boolean: zero gives false and any other value
                    // gives true.
                    bool __ctuIsNew = source.ReadBoolean();
                    instance.IsNew = __ctuIsNew;
                    continue;
                case 15:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuPopUpUIURL = source.ReadString();
                    if (__ctuPopUpUIURL != null)
                        instance.PopUpUIURL = __ctuPopUpUIURL;
                    continue;
                case 16:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuPlantationType = source.ReadInt32();
                    instance.PlantationType = __ctuPlantationType;
                    continue;
                // Unknown field numbers are not skipped and lost. AppendExtensionData copies the
                // raw field into the instance's extension data, so a newer sender's extra fields
                // are kept on the object.
                default:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            } // switch

        } // while

        // The loop body never ran when the message had no fields, so a null passed in is still
        // null here. Creating the object now keeps the result from ever being null.
        if (instance == null)
        {
            instance = new global::GameProtocol.TRankingData();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a TRankingDetailData using the same field numbers that the TRankingDetailData
    /// Read method expects: 1 Name, 2 UserId, 3 Point, 4 Team, 5 Rank.
    /// </summary>
    private static void Write(global::GameProtocol.TRankingDetailData instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The check is for the exact type, so an instance of a derived class throws instead of
        // being written with only these five fields.
        if (instance.GetType() != typeof(global::GameProtocol.TRankingDetailData))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.TRankingDetailData), instance.GetType());
        string __ctuName = instance.Name;
        // Name is left off the wire when it is null. A reader then keeps its own default, which
        // matches the Read method's null check.
        if (__ctuName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__ctuName, dest);
        }
        int __ctuUserId = instance.UserId;
        // Numeric fields are written even when they are zero. For example, UserId 0 costs the
        // header byte 0x10 ((2 << 3) | 0 for a varint) plus one 0x00 byte.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Under the protobuf int32 encoding, a negative value is sign-extended to a 10-byte
        // varint. For example, a Rank of -1 takes ten bytes after its header.
        global::ProtoBuf.ProtoWriter.WriteInt32(__ctuUserId, dest);
        long __ctuPoint = instance.Point;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(__ctuPoint, dest);
        int __ctuTeam = instance.Team;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__ctuTeam, dest);
        int __ctuRank = instance.Rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__ctuRank, dest);
        // Extension data captured by Read is written after the known fields. Unknown fields
        // therefore round-trip, placed after field 5 in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write method above: fields 1 to 5 are decoded with the same wire types, and any
    /// other number is kept as extension data.
    /// </summary>
    private static global::GameProtocol.TRankingDetailData Read(global::GameProtocol.TRankingDetailData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The loop stops when ReadFieldHeader returns 0 at the message end. A repeated field
        // number makes the later value replace the earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingDetailData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string __ctuName = source.ReadString();
                    // A null from ReadString keeps the existing Name. This matches Write, which
                    // leaves out a null Name entirely.
                    if (__ctuName != null)
                        instance.Name = __ctuName;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingDetailData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuUserId = source.ReadInt32();
                    instance.UserId = __ctuUserId;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingDetailData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    long __ctuPoint = source.ReadInt64();
                    instance.Point = __ctuPoint;
                    continue;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingDetailData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuTeam = source.ReadInt32();
                    instance.Team = __ctuTeam;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingDetailData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int __ctuRank = source.ReadInt32();
                    instance.Rank = __ctuRank;
                    continue;
                // Extra fields land in extension data, where Write's AppendExtensionData will emit
                // them again.
                default:
                    if (instance == null)
                    {
                        instance = new global::GameProtocol.TRankingDetailData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            } // switch

        } // while

        // This covers an empty message with no instance passed in. It guarantees callers a
        // non-null TRankingDetailData.
        if (instance == null)
        {
            instance = new global::GameProtocol.TRankingDetailData();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Returns the integer key registered for the given Type in knownTypes, or -1 when that type is
    /// not registered.
    /// </summary>
    protected override int GetKeyImpl(global::System.Type type)
    {
        int key;
        if (knownTypes.TryGetValue(type, out key))
        { return key; }

        // TryGetValue sets key to 0 on a miss, and 0 may be a real key. The explicit -1 is what
        // tells an unknown type apart from the type registered under key 0.
        return -1;
    }
}
