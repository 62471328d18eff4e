/*
 * Converts nine request message types to and from the protobuf wire format, with one Write and one
 * Read overload per type. Each message carries a user id as varint field 1 and an optional token
 * as length-delimited field 2. A sequence number follows as field 3, except in the bookmark recipe
 * request, where it is field 4. Zero to two type-specific fields come after these. Write emits the
 * known fields in ascending number order, then appends any unknown fields kept from an earlier
 * read. Read accepts fields in any order, creates the target object when first needed, and stores
 * unrecognized field numbers on the object as extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
namespace GameProtocol
{
  public sealed partial class GameProtocolModel : TypeModel
  {
    /// <summary>
    /// Encodes the bookmark recipe request as fields 1 to 4. Unlike the other requests here, Slot
    /// takes field 3 and ProtocolSeq moves to field 4, so the Read overload below must use the same
    /// numbering or values will land in the wrong members.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetBookmarkRecipeList obj, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact declared type is encoded. A subclass instance makes this throw instead of
      // being written as its base type.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetBookmarkRecipeList))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetBookmarkRecipeList), ((object) obj).GetType());
      int userId = obj.UserId;
      // The header packs field number and wire type as (1 << 3) | 0 = 0x08. With UserId 150, the
      // bytes are 0x08, 0x96, 0x01. The value is written even when it is zero, so the stream
      // always contains field 1.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // A null token is left out of the stream completely. A reader then leaves AuthToken at
      // whatever value the target object already holds.
      if (authToken != null)
      {
        // Length-delimited header (2 << 3) | 2 = 0x12, followed by the string's byte length and
        // its bytes.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int slot = obj.Slot;
      // A varint int32 takes 1 to 5 bytes for non-negative values. Per the protobuf standard, a
      // negative value takes 10 bytes.
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(slot, writer);
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      // Unknown fields captured by an earlier Read on this object are re-emitted after the known
      // ones. A message received with extra fields can therefore be written again without losing
      // them.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null. Callers must use the
    /// returned object, because it may differ from the argument.
    /// </summary>
    private static global::GameProtocol.Req_GetBookmarkRecipeList Read(global::GameProtocol.Req_GetBookmarkRecipeList obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // ReadFieldHeader yields the next field number, or 0 when the message ends. Fields may come
      // in any order, and a field number seen twice overwrites the earlier value.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          // The instance is created lazily on the first field, so a non-null obj passed in is
          // merged into rather than replaced.
          if (obj == null)
          {
            global::GameProtocol.Req_GetBookmarkRecipeList instance = new global::GameProtocol.Req_GetBookmarkRecipeList();
            // The fresh instance is registered with the reader before any of its members are read.
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Field 1 is decoded as an int32 varint, matching WriteInt32 in the Write overload.
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetBookmarkRecipeList instance = new global::GameProtocol.Req_GetBookmarkRecipeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // The assignment happens only when the read returns non-null, so otherwise the current
          // AuthToken is kept.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetBookmarkRecipeList instance = new global::GameProtocol.Req_GetBookmarkRecipeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          // Field 3 carries Slot for this type only. In every other request in this group, field 3
          // is ProtocolSeq.
          obj.Slot = num2;
        }
        else if (num1 == 4)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetBookmarkRecipeList instance = new global::GameProtocol.Req_GetBookmarkRecipeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          // ProtocolSeq arrives as field 4 here, mirroring the Write overload above.
          obj.ProtocolSeq = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetBookmarkRecipeList instance = new global::GameProtocol.Req_GetBookmarkRecipeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Any other field number is stored on the object through IExtensible instead of raising
          // an error. Write later re-emits it.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // For an empty message the loop never runs. This block still produces a default instance, so
      // the method never returns null.
      if (obj == null)
      {
        global::GameProtocol.Req_GetBookmarkRecipeList instance = new global::GameProtocol.Req_GetBookmarkRecipeList();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the challenge board info request using only the shared fields: UserId as 1,
    /// AuthToken as 2 and ProtocolSeq as 3.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetChallengeBoardInfo obj, ProtoBuf.ProtoWriter writer)
    {
      // The exact-type check throws for a subclass instance, as in every Write in this group.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetChallengeBoardInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetChallengeBoardInfo), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // A null token writes nothing. A non-null token writes header 0x12, its byte length, then
      // its bytes.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      // Header (3 << 3) | 0 = 0x18. The sequence number is written even when zero.
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      // Replays extension data held on the object after the three known fields.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes the three shared fields. Any other number becomes extension data, so a sender with
    /// more fields does not break this reader.
    /// </summary>
    private static global::GameProtocol.Req_GetChallengeBoardInfo Read(global::GameProtocol.Req_GetChallengeBoardInfo obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // The loop stops when ReadFieldHeader returns 0, which marks the end of this message.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardInfo instance = new global::GameProtocol.Req_GetChallengeBoardInfo();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardInfo instance = new global::GameProtocol.Req_GetChallengeBoardInfo();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // A null string result leaves AuthToken unchanged.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardInfo instance = new global::GameProtocol.Req_GetChallengeBoardInfo();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardInfo instance = new global::GameProtocol.Req_GetChallengeBoardInfo();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Unknown field numbers are kept on the object rather than skipped, so a later Write can
          // send them again.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // Guarantees a non-null result even when the stream held no fields.
      if (obj == null)
      {
        global::GameProtocol.Req_GetChallengeBoardInfo instance = new global::GameProtocol.Req_GetChallengeBoardInfo();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the challenge board list request: the shared fields 1 to 3 plus IsRefresh as field
    /// 4.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetChallengeBoardList obj, ProtoBuf.ProtoWriter writer)
    {
      // Rejects subclass instances by throwing, so only fields known to this type reach the
      // stream.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetChallengeBoardList))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetChallengeBoardList), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // Only a non-null token is written. Otherwise field 2 is absent from the output.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      bool isRefresh = obj.IsRefresh;
      // A bool goes out as a one-byte varint, 0 or 1, after header (4 << 3) | 0 = 0x20. False is
      // still written, so field 4 is always present.
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isRefresh, writer);
      // Unknown fields from an earlier Read are appended last.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 4 in any order into obj, creating it on first need.
    /// </summary>
    private static global::GameProtocol.Req_GetChallengeBoardList Read(global::GameProtocol.Req_GetChallengeBoardList obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // Each pass handles one field. A header of 0 ends the loop.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardList instance = new global::GameProtocol.Req_GetChallengeBoardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardList instance = new global::GameProtocol.Req_GetChallengeBoardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // Keeps the existing AuthToken when the read result is null.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardList instance = new global::GameProtocol.Req_GetChallengeBoardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else if (num1 == 4)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardList instance = new global::GameProtocol.Req_GetChallengeBoardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Decoded with ReadBoolean to mirror WriteBoolean. A repeated field 4 leaves the last
          // value.
          bool flag = reader.ReadBoolean();
          obj.IsRefresh = flag;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeBoardList instance = new global::GameProtocol.Req_GetChallengeBoardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Numbers beyond 4 are preserved as extension data.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // An empty payload still yields a default object.
      if (obj == null)
      {
        global::GameProtocol.Req_GetChallengeBoardList instance = new global::GameProtocol.Req_GetChallengeBoardList();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the challenge clear count reward request: the shared fields 1 to 3 plus a 64-bit
    /// unsigned id as field 4.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetChallengeClearCountRewardList obj, ProtoBuf.ProtoWriter writer)
    {
      // Throws for any runtime type other than the exact request type.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetChallengeClearCountRewardList))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetChallengeClearCountRewardList), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // A null token is omitted. Otherwise header 0x12 and the length-prefixed bytes are written.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      ulong settingUniqueId = obj.ChallengeSettingUniqueId;
      // Fixed64 always uses eight little-endian bytes after header (4 << 3) | 1 = 0x21, so this
      // field adds nine bytes whatever the id's size. An id of 1 costs the same as one near
      // ulong.MaxValue.
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(settingUniqueId, writer);
      // Extension data kept on the object is written after field 4.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 4. Field 4 is decoded as an unsigned 64-bit value.
    /// </summary>
    private static global::GameProtocol.Req_GetChallengeClearCountRewardList Read(global::GameProtocol.Req_GetChallengeClearCountRewardList obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // Field order in the stream does not matter here, because each number is matched
      // independently.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeClearCountRewardList instance = new global::GameProtocol.Req_GetChallengeClearCountRewardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeClearCountRewardList instance = new global::GameProtocol.Req_GetChallengeClearCountRewardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // AuthToken is set only when the result is non-null.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeClearCountRewardList instance = new global::GameProtocol.Req_GetChallengeClearCountRewardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else if (num1 == 4)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeClearCountRewardList instance = new global::GameProtocol.Req_GetChallengeClearCountRewardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // ReadUInt64 reads the value back to pair with WriteUInt64 over the Fixed64 wire type,
          // so the full unsigned range round-trips without sign change.
          ulong num2 = reader.ReadUInt64();
          obj.ChallengeSettingUniqueId = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeClearCountRewardList instance = new global::GameProtocol.Req_GetChallengeClearCountRewardList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Unrecognized numbers are kept on the object for later re-emission.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // Ensures a default instance is returned for an empty message.
      if (obj == null)
      {
        global::GameProtocol.Req_GetChallengeClearCountRewardList instance = new global::GameProtocol.Req_GetChallengeClearCountRewardList();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the challenge list request with the three shared fields only.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetChallengeList obj, ProtoBuf.ProtoWriter writer)
    {
      // Subclass instances are refused by throwing rather than being written partially.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetChallengeList))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetChallengeList), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // The token field is skipped entirely when null.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      // ProtocolSeq is written unconditionally, so a value of 0 still appears as bytes 0x18, 0x00.
      ProtoWriter.WriteInt32(protocolSeq, writer);
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 3 into obj, which is created on demand if null.
    /// </summary>
    private static global::GameProtocol.Req_GetChallengeList Read(global::GameProtocol.Req_GetChallengeList obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // Reading continues until the reader reports field number 0.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeList instance = new global::GameProtocol.Req_GetChallengeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeList instance = new global::GameProtocol.Req_GetChallengeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // A null read leaves AuthToken as it was.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeList instance = new global::GameProtocol.Req_GetChallengeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChallengeList instance = new global::GameProtocol.Req_GetChallengeList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Any field besides 1 to 3 goes into extension data.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // Even a message with no fields produces an object here.
      if (obj == null)
      {
        global::GameProtocol.Req_GetChallengeList instance = new global::GameProtocol.Req_GetChallengeList();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the charge time request with the three shared fields only.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetChargeTime obj, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact request type is accepted. Anything derived from it throws.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetChargeTime))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetChargeTime), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // The token appears in the output only when it is non-null.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      // Previously captured unknown fields are appended after field 3.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes the three shared fields. Its structure matches the other three-field readers in this
    /// group.
    /// </summary>
    private static global::GameProtocol.Req_GetChargeTime Read(global::GameProtocol.Req_GetChargeTime obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // A header of 0 ends the message and the loop.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChargeTime instance = new global::GameProtocol.Req_GetChargeTime();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChargeTime instance = new global::GameProtocol.Req_GetChargeTime();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // The existing AuthToken survives a null read.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChargeTime instance = new global::GameProtocol.Req_GetChargeTime();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChargeTime instance = new global::GameProtocol.Req_GetChargeTime();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Other field numbers are stored as extension data, not discarded.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // Returns a default instance when no field was read.
      if (obj == null)
      {
        global::GameProtocol.Req_GetChargeTime instance = new global::GameProtocol.Req_GetChargeTime();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the chef list request with the three shared fields only.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetChefList obj, ProtoBuf.ProtoWriter writer)
    {
      // Throws for a subclass, keeping the output limited to this type's fields.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetChefList))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetChefList), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // Field 2 is written only for a non-null token.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      // Unknown fields captured earlier are re-emitted at the end.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 3 and keeps everything else as extension data.
    /// </summary>
    private static global::GameProtocol.Req_GetChefList Read(global::GameProtocol.Req_GetChefList obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // Loops field by field until ReadFieldHeader returns 0.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChefList instance = new global::GameProtocol.Req_GetChefList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChefList instance = new global::GameProtocol.Req_GetChefList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // AuthToken is assigned only from a non-null result.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChefList instance = new global::GameProtocol.Req_GetChefList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetChefList instance = new global::GameProtocol.Req_GetChefList();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Field numbers other than 1 to 3 are retained on the object for round-tripping.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // The null-object case after the loop covers an empty message.
      if (obj == null)
      {
        global::GameProtocol.Req_GetChefList instance = new global::GameProtocol.Req_GetChefList();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the collection request: the shared fields 1 to 3 plus CollectionType as int32 field
    /// 4.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetCollection obj, ProtoBuf.ProtoWriter writer)
    {
      // The exact-type check throws when given a subclass.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetCollection))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetCollection), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // The token is left out when null.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      int collectionType = obj.CollectionType;
      // Header (4 << 3) | 0 = 0x20. With CollectionType 2, this field is the two bytes 0x20, 0x02.
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(collectionType, writer);
      // Extension data from a prior Read follows the four known fields.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 4 into obj, creating it when first needed.
    /// </summary>
    private static global::GameProtocol.Req_GetCollection Read(global::GameProtocol.Req_GetCollection obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // Each header read returns a field number, and 0 ends the message.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollection instance = new global::GameProtocol.Req_GetCollection();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollection instance = new global::GameProtocol.Req_GetCollection();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // A null result does not overwrite AuthToken.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollection instance = new global::GameProtocol.Req_GetCollection();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else if (num1 == 4)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollection instance = new global::GameProtocol.Req_GetCollection();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Field 4 is read as int32, matching the varint written by the Write overload.
          int num2 = reader.ReadInt32();
          obj.CollectionType = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollection instance = new global::GameProtocol.Req_GetCollection();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Numbers above 4 are saved as extension data.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // A message with no fields still returns a default instance.
      if (obj == null)
      {
        global::GameProtocol.Req_GetCollection instance = new global::GameProtocol.Req_GetCollection();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }

    /// <summary>
    /// Encodes the collection slot reward request: the shared fields 1 to 3, CollectionType as
    /// field 4 and Slot as field 5.
    /// </summary>
    private static void Write(global::GameProtocol.Req_GetCollectionSlotRward obj, ProtoBuf.ProtoWriter writer)
    {
      // Throws for any type other than the exact request type.
      if (((object) obj).GetType() != typeof (global::GameProtocol.Req_GetCollectionSlotRward))
        TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Req_GetCollectionSlotRward), ((object) obj).GetType());
      int userId = obj.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(userId, writer);
      string authToken = obj.AuthToken;
      // Omits field 2 entirely when the token is null.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(authToken, writer);
      }
      int protocolSeq = obj.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(protocolSeq, writer);
      int collectionType = obj.CollectionType;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      // CollectionType is always written, even when zero.
      ProtoWriter.WriteInt32(collectionType, writer);
      int slot = obj.Slot;
      // Header (5 << 3) | 0 = 0x28. With Slot 3, the field is 0x28, 0x03.
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(slot, writer);
      // Unknown fields held on the object are appended after field 5.
      ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 5 in any order, creating obj on first need and returning it.
    /// </summary>
    private static global::GameProtocol.Req_GetCollectionSlotRward Read(global::GameProtocol.Req_GetCollectionSlotRward obj, ProtoBuf.ProtoReader reader)
    {
      int num1;
      // The loop ends when ReadFieldHeader reports 0.
      while ((num1 = reader.ReadFieldHeader()) > 0)
      {
        if (num1 == 1)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.UserId = num2;
        }
        else if (num1 == 2)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          string str = reader.ReadString();
          // AuthToken changes only on a non-null read.
          if (str != null)
            obj.AuthToken = str;
        }
        else if (num1 == 3)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          obj.ProtocolSeq = num2;
        }
        else if (num1 == 4)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          // CollectionType comes from field 4 here, as in the collection request above.
          obj.CollectionType = num2;
        }
        else if (num1 == 5)
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          int num2 = reader.ReadInt32();
          // Slot is field 5 here, whereas the bookmark recipe request carries Slot as field 3.
          obj.Slot = num2;
        }
        else
        {
          if (obj == null)
          {
            global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
            ProtoReader.NoteObject((object) instance, reader);
            obj = instance;
          }
          // Any number other than 1 to 5 is stored as extension data for a later Write.
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
        }
      }
      // Ensures a non-null object is returned even for an empty message.
      if (obj == null)
      {
        global::GameProtocol.Req_GetCollectionSlotRward instance = new global::GameProtocol.Req_GetCollectionSlotRward();
        ProtoReader.NoteObject((object) instance, reader);
        obj = instance;
      }
      return obj;
    }
  }
}
