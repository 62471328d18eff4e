/*
 * Serializes and deserializes a group of request messages with protobuf-net's low-level
 * ProtoReader and ProtoWriter, using one static Write and one static Read per message type inside
 * the partial GameProtocolModel type model. Each Write emits field 1 (UserId), field 2 (AuthToken,
 * only when not null) and field 3 (ProtocolSeq). The map-screenshot and plantation requests also
 * emit field 4. Each Write then replays any extension data kept from an earlier read. Each Read
 * loops over field headers until the reader reports the end, creates the target object on the
 * first field it sees, and stores field numbers that have no case in the object's extension data.
 * A Read followed by the matching Write therefore round-trips both known and unknown fields.
 */
using GameProtocol;
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// Decodes a Req_GetHelpFriendChallengeList. If the caller passes a non-null instance, the
    /// stream is merged into it: only fields present on the wire are overwritten and the rest keep
    /// their values. The method returns that same object, or a new one when null was passed.
    /// </summary>
    private static GameProtocol.Req_GetHelpFriendChallengeList Read(GameProtocol.Req_GetHelpFriendChallengeList instance, ProtoBuf.ProtoReader source)
    {
        // num holds the field number of the most recent header. The reader also keeps the wire
        // type from that header, and the ReadInt32 and ReadString calls below decode according to
        // it.
        int num;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. If a field
        // number appears twice on the wire, it is simply read again and the later value wins.
        // Example: header byte 0x08 decodes to field 1 with wire type varint, since 0x08 = (1 <<
        // 3) | 0.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is only built once a field is actually seen, and every case
                    // repeats this check, so a caller may pass null and still get an object from
                    // whichever field arrives first.
                    if (instance == null)
                    {
                        Req_GetHelpFriendChallengeList created = new Req_GetHelpFriendChallengeList();
                        // NoteObject tells the reader about the new object as soon as it exists,
                        // before any field is assigned to it.
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Reads a varint as a signed 32-bit value. A negative UserId takes ten bytes
                    // on the wire, because protobuf sign-extends negative int32 values to 64 bits.
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetHelpFriendChallengeList created = new Req_GetHelpFriendChallengeList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // ReadString consumes the length prefix and the UTF-8 bytes of a
                    // length-delimited field.
                    string authToken = source.ReadString();
                    // A null result leaves any AuthToken already on a passed-in instance as it
                    // was, instead of clearing it.
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetHelpFriendChallengeList created = new Req_GetHelpFriendChallengeList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // ProtocolSeq arrives with header byte 0x18, which is (3 << 3) | 0.
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            // This point is reached only for field numbers without a case, because every known
            // case ends in continue. The object is created here as well, so a message made only of
            // unknown fields still yields an instance to hold them.
            if (instance == null)
            {
                Req_GetHelpFriendChallengeList created = new Req_GetHelpFriendChallengeList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Copies the whole unknown field, header and payload, into the instance's extension
            // storage and moves the reader past it. The next ReadFieldHeader then starts at the
            // following field.
            source.AppendExtensionData(instance);
        }
        // An empty message with a null instance still returns a new default object. UserId and
        // ProtocolSeq are 0, and AuthToken is whatever the constructor sets.
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetHelpFriendChallengeList();
            // Here NoteObject comes after the assignment, since no fields remain to be filled.
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes REQ_GETINVENTORYLIST as fields 1, 2 and 3 in ascending order. The Read counterpart
    /// accepts these fields in any order.
    /// </summary>
    private static void Write(GameProtocol.REQ_GETINVENTORYLIST instance, ProtoBuf.ProtoWriter dest)
    {
        // Checks for the exact type. A derived instance could carry members this method does not
        // write, so it is rejected with an exception instead of being sent as the base type.
        if (instance.GetType() != typeof(GameProtocol.REQ_GETINVENTORYLIST))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.REQ_GETINVENTORYLIST), instance.GetType());
        }
        // UserId is written even when it is 0. Example: 150 goes out as 0x08 0x96 0x01, which is
        // the header for field 1 followed by the two-byte varint.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        // A null AuthToken is left off the wire entirely, so the receiver's AuthToken stays as its
        // constructor set it. A non-null value gets header 0x12, which is (2 << 3) | 2, followed
        // by its length and UTF-8 bytes.
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        // ProtocolSeq, like UserId, has no default-value check, so it is always written.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // Replays the fields an earlier Read stored as extension data, after the known fields.
        // This lets unknown fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes REQ_GETINVENTORYLIST with the same loop as the help-friend request. Field numbers 1
    /// to 3 map to UserId, AuthToken and ProtocolSeq, and any other number is kept as extension
    /// data.
    /// </summary>
    private static GameProtocol.REQ_GETINVENTORYLIST Read(GameProtocol.REQ_GETINVENTORYLIST instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // A stream that sends field 3 before field 1 is accepted, because each case assigns its
        // property without regard to order.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // If the caller supplied an instance, it is kept, so decoding merges into it
                    // rather than replacing it.
                    if (instance == null)
                    {
                        REQ_GETINVENTORYLIST created = new REQ_GETINVENTORYLIST();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        REQ_GETINVENTORYLIST created = new REQ_GETINVENTORYLIST();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // If a field 2 arrives with a varint wire type instead of a length-delimited
                    // one, it is ReadString that reacts to the mismatch. This method does not
                    // check it first.
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        REQ_GETINVENTORYLIST created = new REQ_GETINVENTORYLIST();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            // Example: a stream with field 1 = 7 and an unknown field 9 sets UserId to 7 and
            // stores field 9 as extension data. A later Write then emits fields 1 and 3, and field
            // 9 again after them.
            if (instance == null)
            {
                REQ_GETINVENTORYLIST created = new REQ_GETINVENTORYLIST();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Fields kept this way are not checked or decoded here. They are held only so that
            // Write can pass them on.
            source.AppendExtensionData(instance);
        }
        // This also covers a stream containing no fields at all.
        if (instance == null)
        {
            instance = new GameProtocol.REQ_GETINVENTORYLIST();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetItemCountList with the same three-field layout as the inventory request. The
    /// field numbers and wire types must stay in step with the Read overload for this type.
    /// </summary>
    private static void Write(GameProtocol.Req_GetItemCountList instance, ProtoBuf.ProtoWriter dest)
    {
        // GetType is called on instance without a null check, so a null argument fails with a
        // NullReferenceException before anything is written.
        if (instance.GetType() != typeof(GameProtocol.Req_GetItemCountList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetItemCountList), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        // Because a null AuthToken is omitted rather than written, reading the result back gives
        // whatever AuthToken the new object's constructor sets.
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // Extension data goes out last, after field 3, so on the wire known fields come before
        // replayed unknown ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetItemCountList field by field until the end-of-message header value 0, merging
    /// into the instance if one was passed.
    /// </summary>
    private static GameProtocol.Req_GetItemCountList Read(GameProtocol.Req_GetItemCountList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetItemCountList created = new Req_GetItemCountList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // A later field 1 in the same stream overwrites this value.
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetItemCountList created = new Req_GetItemCountList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    // Only a non-null string replaces the current AuthToken.
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetItemCountList created = new Req_GetItemCountList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            // Any field number outside 1 to 3 takes this path, including numbers that are valid in
            // other message types.
            if (instance == null)
            {
                Req_GetItemCountList created = new Req_GetItemCountList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // The result is never null: an empty stream still produces a default Req_GetItemCountList.
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetItemCountList();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetLimitList as UserId, optional AuthToken and ProtocolSeq, followed by any
    /// extension data from an earlier decode.
    /// </summary>
    private static void Write(GameProtocol.Req_GetLimitList instance, ProtoBuf.ProtoWriter dest)
    {
        // This rejects a subtype, but it is not needed for a null check, since GetType would
        // already have thrown.
        if (instance.GetType() != typeof(GameProtocol.Req_GetLimitList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetLimitList), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        // The null test is the only condition on any field here. The two integers go out on every
        // call, even when they are 0.
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetLimitList. Each case creates the object on demand, so whichever known field
    /// comes first in the stream triggers construction.
    /// </summary>
    private static GameProtocol.Req_GetLimitList Read(GameProtocol.Req_GetLimitList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetLimitList created = new Req_GetLimitList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetLimitList created = new Req_GetLimitList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The decoded string is assigned directly, with no length limit applied here.
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetLimitList created = new Req_GetLimitList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            if (instance == null)
            {
                Req_GetLimitList created = new Req_GetLimitList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Keeping unknown fields here means a message with more fields than this type declares
            // can be passed back intact by the Write above.
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetLimitList();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetLoginBonusList with the three-field layout. An empty stream read back gives
    /// the same values only if the defaults match, since 0 integers are still written explicitly.
    /// </summary>
    private static void Write(GameProtocol.Req_GetLoginBonusList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetLoginBonusList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetLoginBonusList), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // If nothing was stored as extension data, nothing extra is written after field 3.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetLoginBonusList, merging into a supplied instance or building a new one.
    /// </summary>
    private static GameProtocol.Req_GetLoginBonusList Read(GameProtocol.Req_GetLoginBonusList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetLoginBonusList created = new Req_GetLoginBonusList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetLoginBonusList created = new Req_GetLoginBonusList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    // A stream without field 2, or one where ReadString yields null, keeps the
                    // instance's existing AuthToken.
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetLoginBonusList created = new Req_GetLoginBonusList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            if (instance == null)
            {
                Req_GetLoginBonusList created = new Req_GetLoginBonusList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Each unknown field is added to the extension storage one at a time as the loop
            // reaches it.
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetLoginBonusList();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetMailboxList with the same three fields, in ascending order.
    /// </summary>
    private static void Write(GameProtocol.Req_GetMailboxList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetMailboxList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetMailboxList), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        // An empty but non-null AuthToken is still written, as a header with a length prefix.
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetMailboxList. Because of the continue statements, a known field never reaches
    /// the extension-data step.
    /// </summary>
    private static GameProtocol.Req_GetMailboxList Read(GameProtocol.Req_GetMailboxList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetMailboxList created = new Req_GetMailboxList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetMailboxList created = new Req_GetMailboxList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetMailboxList created = new Req_GetMailboxList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // ProtocolSeq is assigned exactly as read, with no range or sequence check at
                    // this layer.
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            if (instance == null)
            {
                Req_GetMailboxList created = new Req_GetMailboxList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // The new object is created and noted here only when the loop saw no field at all.
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetMailboxList();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetMailStatus using the same field numbers as the other list requests, so the
    /// bytes differ only in the values.
    /// </summary>
    private static void Write(GameProtocol.Req_GetMailStatus instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetMailStatus))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetMailStatus), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // Any extension data is written after the known fields, in the order the earlier Read
        // appended it.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetMailStatus with the shared loop. Its known field set is 1 to 3.
    /// </summary>
    private static GameProtocol.Req_GetMailStatus Read(GameProtocol.Req_GetMailStatus instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetMailStatus created = new Req_GetMailStatus();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetMailStatus created = new Req_GetMailStatus();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetMailStatus created = new Req_GetMailStatus();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            // Example: a stream carrying field 4 = 2 has no matching case here, so field 4 is
            // stored as extension data instead of being dropped.
            if (instance == null)
            {
                Req_GetMailStatus created = new Req_GetMailStatus();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetMailStatus();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetMapScreenShot, which adds Location as field 4 after the three shared fields.
    /// </summary>
    private static void Write(GameProtocol.Req_GetMapScreenShot instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetMapScreenShot))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetMapScreenShot), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // Location uses header byte 0x20, which is (4 << 3) | 0. Like the other integers, it is
        // always written, including when it is 0.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.Location, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetMapScreenShot. Fields 1 to 4 map to properties, and any other number goes to
    /// extension data.
    /// </summary>
    private static GameProtocol.Req_GetMapScreenShot Read(GameProtocol.Req_GetMapScreenShot instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetMapScreenShot created = new Req_GetMapScreenShot();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetMapScreenShot created = new Req_GetMapScreenShot();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetMapScreenShot created = new Req_GetMapScreenShot();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
                // Without this case, a field 4 would fall through to extension data and Location
                // would stay unchanged. A later Write would then emit field 4 twice: once from
                // Location and once from the extension data.
                case 4:
                {
                    if (instance == null)
                    {
                        Req_GetMapScreenShot created = new Req_GetMapScreenShot();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.Location = source.ReadInt32();
                    continue;
                }
            }
            // Only field 5 and above reach this point for this type.
            if (instance == null)
            {
                Req_GetMapScreenShot created = new Req_GetMapScreenShot();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // A new instance returned from an empty stream has Location 0 unless its constructor sets
        // something else.
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetMapScreenShot();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetMaterialList with the three shared fields and no field 4.
    /// </summary>
    private static void Write(GameProtocol.Req_GetMaterialList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetMaterialList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetMaterialList), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // Extension data is written through the same writer, so it becomes part of the same
        // message body.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetMaterialList, stopping when ReadFieldHeader returns 0.
    /// </summary>
    private static GameProtocol.Req_GetMaterialList Read(GameProtocol.Req_GetMaterialList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetMaterialList created = new Req_GetMaterialList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetMaterialList created = new Req_GetMaterialList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetMaterialList created = new Req_GetMaterialList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Like the other integer cases, this reads the varint at the reader's current
                    // position and assigns it directly.
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
            }
            if (instance == null)
            {
                Req_GetMaterialList created = new Req_GetMaterialList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Without this call, the unknown field's payload would be left unread.
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetMaterialList();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetPlantationList, which sends Specialty as field 4 after the three shared
    /// fields.
    /// </summary>
    private static void Write(GameProtocol.Req_GetPlantationList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetPlantationList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetPlantationList), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // Specialty is written unconditionally. Example: 3 goes out as 0x20 0x03.
        ProtoWriter.WriteInt32(instance.Specialty, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes Req_GetPlantationList, mapping field 4 to Specialty and fields 1 to 3 as in the
    /// other requests.
    /// </summary>
    private static GameProtocol.Req_GetPlantationList Read(GameProtocol.Req_GetPlantationList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        Req_GetPlantationList created = new Req_GetPlantationList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.UserId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        Req_GetPlantationList created = new Req_GetPlantationList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string authToken = source.ReadString();
                    if (authToken != null)
                    {
                        instance.AuthToken = authToken;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        Req_GetPlantationList created = new Req_GetPlantationList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.ProtocolSeq = source.ReadInt32();
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        Req_GetPlantationList created = new Req_GetPlantationList();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Example: header 0x20 followed by varint 0x03 sets Specialty to 3.
                    instance.Specialty = source.ReadInt32();
                    continue;
                }
            }
            if (instance == null)
            {
                Req_GetPlantationList created = new Req_GetPlantationList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // A field 4 is never stored here, because case 4 handles it. Only numbers from 5
            // upward, and any other number without a case, land in extension data.
            source.AppendExtensionData(instance);
        }
        // The returned object is non-null in every path through this method.
        if (instance == null)
        {
            instance = new GameProtocol.Req_GetPlantationList();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes Req_GetPlayerName with the shared three-field layout: UserId, AuthToken when not
    /// null, and ProtocolSeq.
    /// </summary>
    private static void Write(GameProtocol.Req_GetPlayerName instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.Req_GetPlayerName))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetPlayerName), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.UserId, dest);
        string authToken = instance.AuthToken;
        // Omitting a null AuthToken keeps field 2 off the wire completely, so the message gets
        // shorter by the header and length bytes.
        if (authToken != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(authToken, dest);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.ProtocolSeq, dest);
        // Appends any extension data kept on the instance, so unknown fields it holds from an
        // earlier decode are sent again.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
