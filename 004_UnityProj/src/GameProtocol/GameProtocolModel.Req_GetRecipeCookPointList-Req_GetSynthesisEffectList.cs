/*
 * Hand-written protobuf encoders and decoders for a set of request messages, as Write and Read
 * pairs on the shared type model. All the messages here start with the same three fields: 1 is
 * UserId as a varint, 2 is AuthToken as a length-prefixed string, and 3 is ProtocolSeq as a
 * varint. Some messages add fields from 4 upward. Each Write checks the exact runtime type, then
 * emits each field as a header followed by its value, in ascending field-number order, and finally
 * appends any stored extension data. Each Read loops over field headers until the reader reports
 * 0, and only creates the target object once the first field arrives or the message turns out to
 * be empty.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    #region Messages
    /// <summary>
    /// Decodes a Req_GetRecipeCookPointList. When a non-null obj is passed in, the read merges into
    /// it, so any field absent from the stream keeps its existing value. The result is never null.
    /// </summary>
    private static GameProtocol.Req_GetRecipeCookPointList Read(GameProtocol.Req_GetRecipeCookPointList obj, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or
        // sub-message. That 0 is what ends the loop.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily, so a caller that passes null gets a fresh object.
            // NoteObject registers it with the reader right after construction, before any of its
            // fields are set.
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetRecipeCookPointList();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    // If field 1 appears more than once, each occurrence overwrites the last, so
                    // the final value in the stream wins.
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    // Only a non-null string replaces AuthToken, so a null result leaves any
                    // earlier value in place.
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    // Field numbers outside 1 to 3, for example 7, are kept as extension data on
                    // obj instead of being dropped. A later Write of the same object can then pass
                    // them through unchanged.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Runs when the stream held no fields at all. In that case the loop body never executed,
        // and a default instance is built here so the caller still receives an object.
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetRecipeCookPointList();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetRecipeList using the same three-field layout that the Read for this type
    /// below expects.
    /// </summary>
    private static void Write(GameProtocol.Req_GetRecipeList obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would carry members this method does
        // not know about, so ThrowUnexpectedSubtype is called instead of writing a partial
        // message.
        if (obj.GetType() != typeof(GameProtocol.Req_GetRecipeList))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRecipeList), obj.GetType());
        }
        // UserId is written even when it is 0, so the output always starts with this field. For
        // example, UserId 0 encodes as key byte 8, which is (1 << 3) | 0, followed by value byte
        // 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        // When AuthToken is null, field 2 is left out entirely. The matching Read then never sees
        // field 2 and leaves AuthToken at whatever the target already held. For a non-null token
        // the key byte is 18, which is (2 << 3) | 2, followed by the length and the UTF-8 bytes.
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        // Unknown fields captured during an earlier Read are appended after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetRecipeList. Fields 1 to 3 must use the same wire types that Write above
    /// emits: varint, string and varint.
    /// </summary>
    private static GameProtocol.Req_GetRecipeList Read(GameProtocol.Req_GetRecipeList obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetRecipeList();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetRecipeList();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetRewardChallengeClearCount. It adds two 64-bit identifiers and a flag after
    /// the three common fields.
    /// </summary>
    private static void Write(GameProtocol.Req_GetRewardChallengeClearCount obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetRewardChallengeClearCount))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRewardChallengeClearCount), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        // Fixed64 always takes 8 bytes after the key, whatever the value, so 0 and UInt64.MaxValue
        // encode to the same size. The key byte is 33, which is (4 << 3) | 1.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(obj.ChallengeUniqueId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(obj.ChallengeSettingUniqueId, writer);
        // The boolean is written as a varint of 0 or 1 under key byte 48, which is (6 << 3) | 0.
        // False is still emitted, not skipped.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(obj.IsAll, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetRewardChallengeClearCount. Fields 4 and 5 are read back as 64-bit unsigned
    /// values to match the Fixed64 encoding used by Write.
    /// </summary>
    private static GameProtocol.Req_GetRewardChallengeClearCount Read(GameProtocol.Req_GetRewardChallengeClearCount obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetRewardChallengeClearCount();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    // ReadUInt64 decodes according to the wire type in the header just read, which
                    // Write sets to Fixed64 for this field.
                    obj.ChallengeUniqueId = reader.ReadUInt64();
                    break;
                case 5:
                    obj.ChallengeSettingUniqueId = reader.ReadUInt64();
                    break;
                case 6:
                    // Any header for field 6 sets IsAll. A message without field 6 leaves IsAll as
                    // it was on the target.
                    obj.IsAll = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetRewardChallengeClearCount();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetRewardQuest, whose only extra member is QuestId in field 4.
    /// </summary>
    private static void Write(GameProtocol.Req_GetRewardQuest obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetRewardQuest))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRewardQuest), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        // QuestId uses Fixed32, so it always occupies 4 bytes under key byte 37, which is (4 << 3)
        // | 5.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(obj.QuestId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetRewardQuest. QuestId is read as unsigned 32-bit to mirror the Fixed32
    /// write.
    /// </summary>
    private static GameProtocol.Req_GetRewardQuest Read(GameProtocol.Req_GetRewardQuest obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetRewardQuest();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    obj.QuestId = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetRewardQuest();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetRubyInfo, which carries only the three common fields.
    /// </summary>
    private static void Write(GameProtocol.Req_GetRubyInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetRubyInfo))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRubyInfo), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetRubyInfo. Any field numbered 4 or above goes to extension data.
    /// </summary>
    private static GameProtocol.Req_GetRubyInfo Read(GameProtocol.Req_GetRubyInfo obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetRubyInfo();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetRubyInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetSocialList, which adds SocialType as field 4.
    /// </summary>
    private static void Write(GameProtocol.Req_GetSocialList obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetSocialList))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetSocialList), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        // SocialType is a signed Int32 sent as a plain varint. A negative value therefore takes 10
        // bytes, while 0 to 127 takes 1.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.SocialType, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetSocialList. SocialType is field 4, and anything else beyond field 3 is
    /// preserved as extension data.
    /// </summary>
    private static GameProtocol.Req_GetSocialList Read(GameProtocol.Req_GetSocialList obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetSocialList();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    obj.SocialType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetSocialList();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetSocialSlotReward, which adds SocialType as field 4 and Slot as field 5,
    /// both written unconditionally as varints.
    /// </summary>
    private static void Write(GameProtocol.Req_GetSocialSlotReward obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetSocialSlotReward))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetSocialSlotReward), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.SocialType, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.Slot, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetSocialSlotReward. Field 5 is Slot here, unlike
    /// Req_GetSocialUserDisposeList, where field 5 is Location, so field numbers only have meaning
    /// per message type.
    /// </summary>
    private static GameProtocol.Req_GetSocialSlotReward Read(GameProtocol.Req_GetSocialSlotReward obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetSocialSlotReward();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    obj.SocialType = reader.ReadInt32();
                    break;
                case 5:
                    obj.Slot = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetSocialSlotReward();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetSocialUserDisposeList, which adds SocialUserId as field 4 and Location as
    /// field 5.
    /// </summary>
    private static void Write(GameProtocol.Req_GetSocialUserDisposeList obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetSocialUserDisposeList))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetSocialUserDisposeList), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        // Field 4 here is SocialUserId, not SocialType, even though both are Int32 varints under
        // the same key byte 32.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.SocialUserId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.Location, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetSocialUserDisposeList. The later value wins if field 4 or 5 repeats.
    /// </summary>
    private static GameProtocol.Req_GetSocialUserDisposeList Read(GameProtocol.Req_GetSocialUserDisposeList obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetSocialUserDisposeList();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    obj.SocialUserId = reader.ReadInt32();
                    break;
                case 5:
                    obj.Location = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetSocialUserDisposeList();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a Req_GetSynthesisEffectList, which carries only the three common fields.
    /// </summary>
    private static void Write(GameProtocol.Req_GetSynthesisEffectList obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GameProtocol.Req_GetSynthesisEffectList))
        {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetSynthesisEffectList), obj.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.UserId, writer);
        string authToken = obj.AuthToken;
        if (authToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Req_GetSynthesisEffectList with the same loop, lazy creation and extension
    /// handling as the other Read methods.
    /// </summary>
    private static GameProtocol.Req_GetSynthesisEffectList Read(GameProtocol.Req_GetSynthesisEffectList obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new GameProtocol.Req_GetSynthesisEffectList();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                    break;
                case 3:
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still produces a registered default instance, so the caller never
        // receives null.
        if (obj == null)
        {
            obj = new GameProtocol.Req_GetSynthesisEffectList();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion
}
