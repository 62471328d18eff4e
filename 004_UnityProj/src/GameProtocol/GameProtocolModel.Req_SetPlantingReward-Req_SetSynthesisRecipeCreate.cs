/*
 * Converts a group of request messages to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader, using one static Write or Read overload per message type. Each
 * Write rejects subclasses, emits fields in ascending field-number order, skips null strings and
 * null lists but always writes numeric fields, and finishes by appending any retained unknown
 * fields. Each Read loops over field headers until the reader reports 0. It creates the instance
 * lazily on the first field, overwrites scalar members, accumulates repeated fields and keeps
 * unrecognised field numbers as extension data. Nested list elements are handed to their own
 * type's overload inside a length-prefixed sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// Decodes fields 1 to 4 into instance, or into a new object when instance is null. Passing an
    /// existing object merges the stream into it, and later values replace earlier ones. An empty
    /// stream still returns a fresh default instance from the block after the loop, never null.
    /// </summary>
    private static GameProtocol.Req_SetPlantingReward Read(GameProtocol.Req_SetPlantingReward instance, ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns the next field number, or 0 when the message or the enclosing
      // sub-item is used up, and 0 is what ends the loop.
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            // The object is created only when the first field arrives, and NoteObject registers it
            // with the reader before any member is set. Every case repeats this guard because any
            // field number may come first on the wire.
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingReward req_SetPlantingReward = new GameProtocol.Req_SetPlantingReward();
              ProtoReader.NoteObject((object) req_SetPlantingReward, source);
              instance = req_SetPlantingReward;
            }
            // Field 1 arrives as header byte 0x08 followed by a varint, so 08 05 sets UserId to 5.
            // If the same field appears twice, the last value wins because each pass simply
            // overwrites.
            instance.UserId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingReward req_SetPlantingReward = new GameProtocol.Req_SetPlantingReward();
              ProtoReader.NoteObject((object) req_SetPlantingReward, source);
              instance = req_SetPlantingReward;
            }
            // A null result leaves the current AuthToken untouched rather than clearing it. This
            // matters when merging into an instance that already has a token.
            string str = source.ReadString();
            if (str != null)
            {
              instance.AuthToken = str;
              continue;
            }
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingReward req_SetPlantingReward = new GameProtocol.Req_SetPlantingReward();
              ProtoReader.NoteObject((object) req_SetPlantingReward, source);
              instance = req_SetPlantingReward;
            }
            // Header byte 0x18 (field 3, varint); handled exactly like UserId.
            instance.ProtocolSeq = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingReward req_SetPlantingReward = new GameProtocol.Req_SetPlantingReward();
              ProtoReader.NoteObject((object) req_SetPlantingReward, source);
              instance = req_SetPlantingReward;
            }
            // In this file the writer for the matching Check message emits field 4 as fixed32,
            // header byte 0x25 followed by four little-endian bytes. ReadUInt32 decodes according
            // to the wire type carried in the header.
            instance.PlantationId = source.ReadUInt32();
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingReward req_SetPlantingReward = new GameProtocol.Req_SetPlantingReward();
              ProtoReader.NoteObject((object) req_SetPlantingReward, source);
              instance = req_SetPlantingReward;
            }
            // Any other field number is kept as extension data on the instance instead of being
            // dropped. An example is field 5, IsJackpot, when a Req_SetPlantingRewardCheck payload
            // is read as this type. A writer's AppendExtensionData call can later re-emit it.
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      // Reached only when the stream contained no fields at all; the caller still receives an
      // object with default values.
      if (instance == null)
      {
        GameProtocol.Req_SetPlantingReward req_SetPlantingReward = new GameProtocol.Req_SetPlantingReward();
        ProtoReader.NoteObject((object) req_SetPlantingReward, source);
        instance = req_SetPlantingReward;
      }
      return instance;
    }

    /// <summary>
    /// Serializes the five fields of Req_SetPlantingRewardCheck. Only the exact type is accepted:
    /// an instance of a subclass is rejected through ThrowUnexpectedSubtype, because this layout
    /// covers only the declared type's members.
    /// </summary>
    private static void Write(GameProtocol.Req_SetPlantingRewardCheck instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetPlantingRewardCheck))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetPlantingRewardCheck), instance.GetType());
      int userId = instance.UserId;
      // UserId is always written, even when 0. The header 0x08 is followed by the varint, so 5
      // becomes 08 05. A negative value takes ten bytes because int32 varints are sign-extended to
      // 64 bits.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(userId, dest);
      string authToken = instance.AuthToken;
      // A null token is omitted entirely. An empty string is still written, as header 0x12
      // followed by length 0.
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(authToken, dest);
      }
      int protocolSeq = instance.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      // ProtocolSeq is also unconditional, header 0x18 plus varint, so a reader always sees field
      // 3 from this writer.
      ProtoWriter.WriteInt32(protocolSeq, dest);
      uint plantationId = instance.PlantationId;
      // Fixed32 always costs four little-endian bytes after header 0x25, whatever the value, so
      // PlantationId 1 still takes five bytes in total.
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
      ProtoWriter.WriteUInt32(plantationId, dest);
      bool isJackpot = instance.IsJackpot;
      // Header 0x28, then a single byte: 01 for true and 00 for false. The flag is written in both
      // cases.
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(isJackpot, dest);
      // Re-emits unknown fields captured by an earlier Read, after all known ones, so a message
      // decoded and re-encoded keeps fields this code does not understand.
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Follows the same pattern as the Req_SetPlantingReward reader with one extra field. A payload
    /// of that shorter message decodes here with IsJackpot left at its default.
    /// </summary>
    private static GameProtocol.Req_SetPlantingRewardCheck Read(GameProtocol.Req_SetPlantingRewardCheck instance, ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
              ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
              instance = protocolSetPlantingRewardCheck;
            }
            instance.UserId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
              ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
              instance = protocolSetPlantingRewardCheck;
            }
            string str = source.ReadString();
            if (str != null)
            {
              instance.AuthToken = str;
              continue;
            }
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
              ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
              instance = protocolSetPlantingRewardCheck;
            }
            instance.ProtocolSeq = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
              ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
              instance = protocolSetPlantingRewardCheck;
            }
            instance.PlantationId = source.ReadUInt32();
            continue;
          case 5:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
              ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
              instance = protocolSetPlantingRewardCheck;
            }
            // Field 5 is the only member absent from the shorter Req_SetPlantingReward layout.
            instance.IsJackpot = source.ReadBoolean();
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
              ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
              instance = protocolSetPlantingRewardCheck;
            }
            // Unknown numbers, such as a field 6 from a longer sender, are stored here rather than
            // failing the read.
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        GameProtocol.Req_SetPlantingRewardCheck protocolSetPlantingRewardCheck = new GameProtocol.Req_SetPlantingRewardCheck();
        ProtoReader.NoteObject((object) protocolSetPlantingRewardCheck, source);
        instance = protocolSetPlantingRewardCheck;
      }
      return instance;
    }

    /// <summary>
    /// Writes the three common fields, then each NRecipeProtection as its own length-delimited
    /// field 4. The field repeats once per element and is not packed.
    /// </summary>
    private static void Write(GameProtocol.Req_SetProtectionRecipe instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetProtectionRecipe))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetProtectionRecipe), instance.GetType());
      int userId = instance.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(userId, dest);
      string authToken = instance.AuthToken;
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(authToken, dest);
      }
      int protocolSeq = instance.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(protocolSeq, dest);
      List<GameProtocol.NRecipeProtection> protectionList = instance.RecipeProtectionList;
      // A null list writes nothing for field 4, and an empty list writes nothing as well. A reader
      // cannot tell the two apart.
      if (protectionList != null)
      {
        using (List<GameProtocol.NRecipeProtection>.Enumerator enumerator = protectionList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            GameProtocol.NRecipeProtection recipeProtection = enumerator.Current;
            // Header 0x22 (field 4, length-delimited) precedes every element. StartSubItem opens
            // the length prefix, the nested Write fills the body, and EndSubItem completes the
            // prefix. The three calls must stay paired and in this order for the bytes to frame
            // correctly.
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object) recipeProtection, dest);
            GameProtocolModel.Write(recipeProtection, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      // Extension data follows the repeated elements, keeping unknown fields after all known ones.
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads the three common fields plus any number of field-4 NRecipeProtection elements. Unknown
    /// fields are kept as extension data.
    /// </summary>
    private static GameProtocol.Req_SetProtectionRecipe Read(GameProtocol.Req_SetProtectionRecipe instance, ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              GameProtocol.Req_SetProtectionRecipe req_SetProtectionRecipe = new GameProtocol.Req_SetProtectionRecipe();
              ProtoReader.NoteObject((object) req_SetProtectionRecipe, source);
              instance = req_SetProtectionRecipe;
            }
            instance.UserId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetProtectionRecipe req_SetProtectionRecipe = new GameProtocol.Req_SetProtectionRecipe();
              ProtoReader.NoteObject((object) req_SetProtectionRecipe, source);
              instance = req_SetProtectionRecipe;
            }
            string str = source.ReadString();
            if (str != null)
            {
              instance.AuthToken = str;
              continue;
            }
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetProtectionRecipe req_SetProtectionRecipe = new GameProtocol.Req_SetProtectionRecipe();
              ProtoReader.NoteObject((object) req_SetProtectionRecipe, source);
              instance = req_SetProtectionRecipe;
            }
            instance.ProtocolSeq = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              GameProtocol.Req_SetProtectionRecipe req_SetProtectionRecipe = new GameProtocol.Req_SetProtectionRecipe();
              ProtoReader.NoteObject((object) req_SetProtectionRecipe, source);
              instance = req_SetProtectionRecipe;
            }
            // When the instance already holds a list, elements are appended to it. Merging into an
            // existing object therefore adds to its entries rather than replacing them.
            List<GameProtocol.NRecipeProtection> nrecipeProtectionList = instance.RecipeProtectionList ?? new List<GameProtocol.NRecipeProtection>();
            // fieldNumber records 4 so the do-while can consume a run of consecutive field-4
            // entries in one pass. TryReadFieldHeader advances only when the next header carries
            // that same number; otherwise it leaves the header for the outer loop.
            int fieldNumber = source.FieldNumber;
            do
            {
              List<GameProtocol.NRecipeProtection> nrecipeProtectionList1 = nrecipeProtectionList;
              // Each element is length-prefixed. StartSubItem limits the reader to that length,
              // the nested Read stops when its field headers run out, and EndSubItem moves past
              // the element. Passing null makes the nested Read create a fresh NRecipeProtection
              // for every element.
              SubItemToken subItem = ProtoReader.StartSubItem(source);
              GameProtocol.NRecipeProtection nrecipeProtection = GameProtocolModel.Read((GameProtocol.NRecipeProtection) null, source);
              ProtoReader.EndSubItem(subItem, source);
              // Field-4 entries that are not consecutive, for example 4, 1, 4, re-enter this case
              // later and keep adding to the same list.
              nrecipeProtectionList1.Add(nrecipeProtection);
            }
            while (source.TryReadFieldHeader(fieldNumber));
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetProtectionRecipe req_SetProtectionRecipe = new GameProtocol.Req_SetProtectionRecipe();
              ProtoReader.NoteObject((object) req_SetProtectionRecipe, source);
              instance = req_SetProtectionRecipe;
            }
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        GameProtocol.Req_SetProtectionRecipe req_SetProtectionRecipe = new GameProtocol.Req_SetProtectionRecipe();
        ProtoReader.NoteObject((object) req_SetProtectionRecipe, source);
        instance = req_SetProtectionRecipe;
      }
      return instance;
    }

    /// <summary>
    /// This message carries no UserId, AuthToken or ProtocolSeq. Its fields are key (1), useridlist
    /// (2) and message (3), and only the two strings are skipped when null.
    /// </summary>
    private static void Write(GameProtocol.Req_SetPushNotification instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetPushNotification))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetPushNotification), instance.GetType());
      string path = instance.key;
      if (path != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(path, dest);
      }
      List<int> useridlist = instance.useridlist;
      if (useridlist != null)
      {
        using (List<int>.Enumerator enumerator = useridlist.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            int num = enumerator.Current;
            // Each id is written as its own field-2 varint rather than packed, so [1, 2, 300]
            // becomes 10 01 10 02 10 AC 02.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
          }
        }
      }
      string text = instance.message;
      if (text != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        // Header 0x1A (field 3, length-delimited); an empty message string is still written with
        // length 0.
        ProtoWriter.WriteString(text, dest);
      }
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads key, the user id list and message. The list accepts both the unpacked and the packed
    /// encoding of field 2.
    /// </summary>
    private static GameProtocol.Req_SetPushNotification Read(GameProtocol.Req_SetPushNotification instance, ProtoReader source)
    {
      int num1;
      while ((num1 = source.ReadFieldHeader()) > 0)
      {
        switch (num1)
        {
          case 1:
            if (instance == null)
            {
              GameProtocol.Req_SetPushNotification pushNotification = new GameProtocol.Req_SetPushNotification();
              ProtoReader.NoteObject((object) pushNotification, source);
              instance = pushNotification;
            }
            string str = source.ReadString();
            if (str != null)
            {
              instance.key = str;
              continue;
            }
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetPushNotification pushNotification = new GameProtocol.Req_SetPushNotification();
              ProtoReader.NoteObject((object) pushNotification, source);
              instance = pushNotification;
            }
            // Ids are appended to an existing list when the instance already has one, so merged
            // streams accumulate ids.
            List<int> useridlist = instance.useridlist ?? new List<int>();
            // A non-length-delimited wire type means separate varint entries, as the writer above
            // produces. They are consumed in a run just like the sub-message list.
            if (source.WireType != WireType.String)
            {
              int fieldNumber = source.FieldNumber;
              do
              {
                useridlist.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(fieldNumber));
              continue;
            }
            // Packed form: [1, 2, 300] arrives as 12 04 01 02 AC 02. The loop reads varints until
            // HasSubValue reports the four-byte block used up, and EndSubItem then returns to the
            // outer message.
            SubItemToken subItem = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source))
              useridlist.Add(source.ReadInt32());
            ProtoReader.EndSubItem(subItem, source);
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetPushNotification pushNotification = new GameProtocol.Req_SetPushNotification();
              ProtoReader.NoteObject((object) pushNotification, source);
              instance = pushNotification;
            }
            string str1 = source.ReadString();
            if (str1 != null)
            {
              instance.message = str1;
              continue;
            }
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetPushNotification pushNotification = new GameProtocol.Req_SetPushNotification();
              ProtoReader.NoteObject((object) pushNotification, source);
              instance = pushNotification;
            }
            // Unknown fields are kept so they survive a later re-encode.
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        GameProtocol.Req_SetPushNotification pushNotification = new GameProtocol.Req_SetPushNotification();
        ProtoReader.NoteObject((object) pushNotification, source);
        instance = pushNotification;
      }
      return instance;
    }

    /// <summary>
    /// Writes the three common fields, then MailUniqueId as fixed64. The id always takes eight
    /// bytes after header 0x21, regardless of its magnitude.
    /// </summary>
    private static void Write(GameProtocol.Req_SetRecipeMailOpen instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetRecipeMailOpen))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetRecipeMailOpen), instance.GetType());
      int userId = instance.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(userId, dest);
      string authToken = instance.AuthToken;
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(authToken, dest);
      }
      int protocolSeq = instance.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(protocolSeq, dest);
      ulong mailUniqueId = instance.MailUniqueId;
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
      ProtoWriter.WriteUInt64(mailUniqueId, dest);
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads the three common fields and MailUniqueId, and keeps unknown numbers as extension data.
    /// An empty stream yields a default instance.
    /// </summary>
    private static GameProtocol.Req_SetRecipeMailOpen Read(GameProtocol.Req_SetRecipeMailOpen instance, ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpen recipeMailOpen = new GameProtocol.Req_SetRecipeMailOpen();
              ProtoReader.NoteObject((object) recipeMailOpen, source);
              instance = recipeMailOpen;
            }
            instance.UserId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpen recipeMailOpen = new GameProtocol.Req_SetRecipeMailOpen();
              ProtoReader.NoteObject((object) recipeMailOpen, source);
              instance = recipeMailOpen;
            }
            string str = source.ReadString();
            if (str != null)
            {
              instance.AuthToken = str;
              continue;
            }
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpen recipeMailOpen = new GameProtocol.Req_SetRecipeMailOpen();
              ProtoReader.NoteObject((object) recipeMailOpen, source);
              instance = recipeMailOpen;
            }
            instance.ProtocolSeq = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpen recipeMailOpen = new GameProtocol.Req_SetRecipeMailOpen();
              ProtoReader.NoteObject((object) recipeMailOpen, source);
              instance = recipeMailOpen;
            }
            // Field 4 is 64-bit here, unlike the 32-bit field 4 of the planting messages, so the
            // same number maps to a different width per message type.
            instance.MailUniqueId = source.ReadUInt64();
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpen recipeMailOpen = new GameProtocol.Req_SetRecipeMailOpen();
              ProtoReader.NoteObject((object) recipeMailOpen, source);
              instance = recipeMailOpen;
            }
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        GameProtocol.Req_SetRecipeMailOpen recipeMailOpen = new GameProtocol.Req_SetRecipeMailOpen();
        ProtoReader.NoteObject((object) recipeMailOpen, source);
        instance = recipeMailOpen;
      }
      return instance;
    }

    /// <summary>
    /// Writes the three common fields, then SelectedCount as a varint under header 0x20 and
    /// LastMailUniqueId as fixed64 under header 0x29. Both are written even when zero.
    /// </summary>
    private static void Write(GameProtocol.Req_SetRecipeMailOpenAll instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetRecipeMailOpenAll))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetRecipeMailOpenAll), instance.GetType());
      int userId = instance.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(userId, dest);
      string authToken = instance.AuthToken;
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(authToken, dest);
      }
      int protocolSeq = instance.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(protocolSeq, dest);
      int selectedCount = instance.SelectedCount;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(selectedCount, dest);
      ulong lastMailUniqueId = instance.LastMailUniqueId;
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, dest);
      ProtoWriter.WriteUInt64(lastMailUniqueId, dest);
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads the five fields of Req_SetRecipeMailOpenAll and keeps unknown numbers as extension
    /// data. Repeated scalars keep the last value seen.
    /// </summary>
    private static GameProtocol.Req_SetRecipeMailOpenAll Read(GameProtocol.Req_SetRecipeMailOpenAll instance, ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
              ProtoReader.NoteObject((object) recipeMailOpenAll, source);
              instance = recipeMailOpenAll;
            }
            instance.UserId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
              ProtoReader.NoteObject((object) recipeMailOpenAll, source);
              instance = recipeMailOpenAll;
            }
            string str = source.ReadString();
            if (str != null)
            {
              instance.AuthToken = str;
              continue;
            }
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
              ProtoReader.NoteObject((object) recipeMailOpenAll, source);
              instance = recipeMailOpenAll;
            }
            instance.ProtocolSeq = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
              ProtoReader.NoteObject((object) recipeMailOpenAll, source);
              instance = recipeMailOpenAll;
            }
            instance.SelectedCount = source.ReadInt32();
            continue;
          case 5:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
              ProtoReader.NoteObject((object) recipeMailOpenAll, source);
              instance = recipeMailOpenAll;
            }
            // Field 5 is read as an unsigned 64-bit value, matching the fixed64 encoding used by
            // the writer above.
            instance.LastMailUniqueId = source.ReadUInt64();
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
              ProtoReader.NoteObject((object) recipeMailOpenAll, source);
              instance = recipeMailOpenAll;
            }
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        GameProtocol.Req_SetRecipeMailOpenAll recipeMailOpenAll = new GameProtocol.Req_SetRecipeMailOpenAll();
        ProtoReader.NoteObject((object) recipeMailOpenAll, source);
        instance = recipeMailOpenAll;
      }
      return instance;
    }

    /// <summary>
    /// Writes the three common fields, then MaterialId as fixed32 (header 0x25) and SaleQty as a
    /// varint (header 0x28). SaleQty 3 encodes as 28 03, and a negative SaleQty would take ten
    /// bytes after its header.
    /// </summary>
    private static void Write(GameProtocol.Req_SetSaleMaterial instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetSaleMaterial))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetSaleMaterial), instance.GetType());
      int userId = instance.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(userId, dest);
      string authToken = instance.AuthToken;
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(authToken, dest);
      }
      int protocolSeq = instance.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(protocolSeq, dest);
      uint materialId = instance.MaterialId;
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
      ProtoWriter.WriteUInt32(materialId, dest);
      int saleQty = instance.SaleQty;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(saleQty, dest);
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads the five fields of Req_SetSaleMaterial. A missing field keeps its default or the value
    /// already on a passed-in instance.
    /// </summary>
    private static GameProtocol.Req_SetSaleMaterial Read(GameProtocol.Req_SetSaleMaterial instance, ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
              ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
              instance = reqSetSaleMaterial;
            }
            instance.UserId = source.ReadInt32();
            continue;
          case 2:
            if (instance == null)
            {
              GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
              ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
              instance = reqSetSaleMaterial;
            }
            string str = source.ReadString();
            if (str != null)
            {
              instance.AuthToken = str;
              continue;
            }
            continue;
          case 3:
            if (instance == null)
            {
              GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
              ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
              instance = reqSetSaleMaterial;
            }
            instance.ProtocolSeq = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
              ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
              instance = reqSetSaleMaterial;
            }
            instance.MaterialId = source.ReadUInt32();
            continue;
          case 5:
            if (instance == null)
            {
              GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
              ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
              instance = reqSetSaleMaterial;
            }
            // SaleQty is signed, so the sign-extended ten-byte varint written for negatives
            // decodes back to the same negative value.
            instance.SaleQty = source.ReadInt32();
            continue;
          default:
            if (instance == null)
            {
              GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
              ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
              instance = reqSetSaleMaterial;
            }
            source.AppendExtensionData((IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        GameProtocol.Req_SetSaleMaterial reqSetSaleMaterial = new GameProtocol.Req_SetSaleMaterial();
        ProtoReader.NoteObject((object) reqSetSaleMaterial, source);
        instance = reqSetSaleMaterial;
      }
      return instance;
    }

    /// <summary>
    /// Writes the three common fields, SynthesisId as fixed32, and then two repeated fields: recipe
    /// unique ids as field 5 and material quantities as field 6. Null lists are skipped.
    /// </summary>
    private static void Write(GameProtocol.Req_SetSynthesisRecipeCreate instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (GameProtocol.Req_SetSynthesisRecipeCreate))
        TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetSynthesisRecipeCreate), instance.GetType());
      int userId = instance.UserId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(userId, dest);
      string authToken = instance.AuthToken;
      if (authToken != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(authToken, dest);
      }
      int protocolSeq = instance.ProtocolSeq;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(protocolSeq, dest);
      uint synthesisId = instance.SynthesisId;
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
      ProtoWriter.WriteUInt32(synthesisId, dest);
      List<ulong> recipeUniqueIdList = instance.UseRecipeUniqueIdList;
      if (recipeUniqueIdList != null)
      {
        using (List<ulong>.Enumerator enumerator = recipeUniqueIdList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            ulong num = enumerator.Current;
            // Each id becomes a separate field-5 entry, header 0x29 plus eight bytes, so three ids
            // cost 27 bytes. The list is not packed.
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, dest);
            ProtoWriter.WriteUInt64(num, dest);
          }
        }
      }
      List<GameProtocol.NMaterialQtyInfo> quantityList = instance.UseMaterialQuantityList;
      if (quantityList != null)
      {
        using (List<GameProtocol.NMaterialQtyInfo>.Enumerator enumerator = quantityList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            GameProtocol.NMaterialQtyInfo materialQtyInfo = enumerator.Current;
            // Header 0x32 precedes every element. The NMaterialQtyInfo body is written by its own
            // overload between StartSubItem and EndSubItem, which supply the length prefix.
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object) materialQtyInfo, dest);
            GameProtocolModel.Write(materialQtyInfo, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      // Extension data is appended last, after both repeated fields, matching every other writer
      // in this class.
      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }
}
