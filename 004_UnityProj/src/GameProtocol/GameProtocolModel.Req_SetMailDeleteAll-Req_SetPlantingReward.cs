/*
 * Encodes and decodes a group of request messages with protobuf-net's ProtoWriter and ProtoReader,
 * as part of a partial TypeModel. Each message type has a static Write and, except the last, a
 * static Read. Every message starts with the same three fields: UserId as field 1, AuthToken as
 * field 2 and ProtocolSeq as field 3. Write emits fields in ascending number order and then
 * re-emits any unknown fields kept from an earlier Read. Read accepts fields in any order, creates
 * the instance only when needed, registers it with NoteObject, and never returns null.
 */
using System.Collections.Generic;

namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes UserId, then AuthToken when it is set, then ProtocolSeq, then each entry of
  /// SelectedUniqueIdList in list order, and finally any kept unknown fields.
  /// </summary>
  private static void Write(GameProtocol.Req_SetMailDeleteAll a, ProtoBuf.ProtoWriter b)
  {
    // The exact runtime type must match, so a derived instance goes to ThrowUnexpectedSubtype
    // instead of being written with this layout. The argument must not be null, because GetType on
    // null throws before any byte is written.
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetMailDeleteAll))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetMailDeleteAll), ((object) a).GetType());
    int userId = a.UserId;
    // Field 1 with varint wire type gives the single header byte 0x08. UserId 150 becomes 08 96
    // 01. There is no default-value check, so 0 is still written as 08 00, and a negative value
    // takes the full ten varint bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    // A null AuthToken is left out completely, with no header and no length. Read then leaves the
    // target's AuthToken untouched. Otherwise the header is 0x12, followed by a length prefix and
    // the UTF-8 bytes.
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    // ProtocolSeq is always written as field 3 with header 0x18, including when it is 0.
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    List<ulong> selectedUniqueIdList = a.SelectedUniqueIdList;
    // A null list and an empty list both write nothing, so the encoded message cannot tell these
    // two cases apart.
    if (selectedUniqueIdList != null)
    {
      foreach (ulong num in selectedUniqueIdList)
      {
        // Each id gets its own 0x21 header and eight little-endian bytes; the list is not packed.
        // Three ids therefore cost 3 × 9 = 27 bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, b);
        ProtoBuf.ProtoWriter.WriteUInt64(num, b);
      }
    }
    // Fields that Read did not recognise were stored on the instance. They are appended here after
    // the known fields, so a read-then-write cycle keeps them.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Reads fields into the given instance, or into a new one if the argument is null. When a scalar
  /// field appears more than once, the last occurrence wins because each branch simply overwrites
  /// the property.
  /// </summary>
  private static GameProtocol.Req_SetMailDeleteAll Read(GameProtocol.Req_SetMailDeleteAll a, ProtoBuf.ProtoReader b)
  {
    int num1;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which ends
    // the loop. Any positive value is a field number, matched by the nested checks below.
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      if (num1 != 1)
      {
        if (num1 != 2)
        {
          if (num1 != 3)
          {
            if (num1 != 4)
            {
              // Any field number other than 1 to 4 still needs an instance, because the raw field
              // is stored on it as extension data for Write to re-emit.
              if (a == null)
              {
                GameProtocol.Req_SetMailDeleteAll instance = new GameProtocol.Req_SetMailDeleteAll();
                // NoteObject hands the new instance to the reader as soon as it exists, before any
                // field is assigned. Every creation branch in these Read methods repeats this
                // step.
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              b.AppendExtensionData((ProtoBuf.IExtensible) a);
            }
            else
            {
              if (a == null)
              {
                GameProtocol.Req_SetMailDeleteAll instance = new GameProtocol.Req_SetMailDeleteAll();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              // Ids are appended to the list already held in SelectedUniqueIdList, so merging into
              // an existing instance adds to its entries instead of replacing them.
              List<ulong> uInt64List = a.SelectedUniqueIdList;
              if (uInt64List == null)
                uInt64List = new List<ulong>();
              // Field 4 may arrive in either of two encodings. It can come as separate entries,
              // each with wire type Fixed64, as Write produces. It can also come as one packed,
              // length-delimited block, which has wire type String.
              if (b.WireType != ProtoBuf.WireType.String)
              {
                // The current field number is remembered so that a run of back-to-back entries for
                // the same field is read in one pass.
                int num2 = b.FieldNumber;
                do
                {
                  uInt64List.Add(b.ReadUInt64());
                }
                while (b.TryReadFieldHeader(num2));
              }
              else
              {
                // StartSubItem reads the length prefix and limits reading to that block.
                // HasSubValue stays true while bytes remain, and each value uses 8 bytes, so a
                // 16-byte block yields exactly two ids.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, b))
                  uInt64List.Add(b.ReadUInt64());
                // EndSubItem closes the packed block and returns reading to the enclosing message.
                // It needs the token from StartSubItem.
                ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
              }
            }
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetMailDeleteAll instance = new GameProtocol.Req_SetMailDeleteAll();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            // ProtocolSeq is read as a varint Int32, matching how Write encodes field 3.
            int num2 = b.ReadInt32();
            a.ProtocolSeq = num2;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetMailDeleteAll instance = new GameProtocol.Req_SetMailDeleteAll();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          // The result of ReadString is assigned only when it is non-null, so a null result leaves
          // any AuthToken already on the instance in place.
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetMailDeleteAll instance = new GameProtocol.Req_SetMailDeleteAll();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num2 = b.ReadInt32();
        // UserId is assigned from the varint on every occurrence of field 1, so a repeated field 1
        // leaves its last value.
        a.UserId = num2;
      }
    }
    // If the input held no fields at all, such as a zero-length message with no target given, a
    // default instance is created here. The caller always receives a non-null result.
    if (a == null)
    {
      GameProtocol.Req_SetMailDeleteAll instance = new GameProtocol.Req_SetMailDeleteAll();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes the three shared fields and then MailUniqueId. There is no default-value check, so
  /// every call emits all of these except a null AuthToken.
  /// </summary>
  private static void Write(GameProtocol.Req_SetMailOpen a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetMailOpen))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetMailOpen), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    ulong mailUniqueId = a.MailUniqueId;
    // MailUniqueId uses header 0x21 and a fixed eight-byte body, so this field always takes 9
    // bytes, even when the value is 0 or small.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, b);
    ProtoBuf.ProtoWriter.WriteUInt64(mailUniqueId, b);
    // Unknown fields kept by Read are written back after field 4.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Decodes the shared fields 1 to 3 and MailUniqueId as field 4, storing any other field number
  /// as extension data.
  /// </summary>
  private static GameProtocol.Req_SetMailOpen Read(GameProtocol.Req_SetMailOpen a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            if (num != 4)
            {
              // Field numbers above 4 land here and are kept on the instance instead of being
              // dropped.
              if (a == null)
              {
                GameProtocol.Req_SetMailOpen instance = new GameProtocol.Req_SetMailOpen();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              b.AppendExtensionData((ProtoBuf.IExtensible) a);
            }
            else
            {
              if (a == null)
              {
                GameProtocol.Req_SetMailOpen instance = new GameProtocol.Req_SetMailOpen();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              // MailUniqueId is read as a UInt64, matching the Fixed64 encoding Write uses for
              // field 4.
              ulong uint64 = b.ReadUInt64();
              a.MailUniqueId = uint64;
            }
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetMailOpen instance = new GameProtocol.Req_SetMailOpen();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            int num1 = b.ReadInt32();
            a.ProtocolSeq = num1;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetMailOpen instance = new GameProtocol.Req_SetMailOpen();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetMailOpen instance = new GameProtocol.Req_SetMailOpen();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num1 = b.ReadInt32();
        a.UserId = num1;
      }
    }
    // An empty input still produces a fresh instance with default values.
    if (a == null)
    {
      GameProtocol.Req_SetMailOpen instance = new GameProtocol.Req_SetMailOpen();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes the shared fields, then SelectedCount as field 4 and LastMailUniqueId as field 5,
  /// always in that order.
  /// </summary>
  private static void Write(GameProtocol.Req_SetMailOpenAll a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetMailOpenAll))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetMailOpenAll), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    int selectedCount = a.SelectedCount;
    // SelectedCount uses header 0x20 with a varint body, so a count of 3 encodes as 20 03. A
    // negative count would take ten body bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(selectedCount, b);
    ulong uniqueId = a.LastMailUniqueId;
    // LastMailUniqueId uses header 0x29 followed by eight little-endian bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, b);
    ProtoBuf.ProtoWriter.WriteUInt64(uniqueId, b);
    // Unknown fields kept from an earlier Read follow field 5.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Decodes the five known fields of this message, accepting them in any order; any field number
  /// above 5 goes to extension data.
  /// </summary>
  private static GameProtocol.Req_SetMailOpenAll Read(GameProtocol.Req_SetMailOpenAll a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            if (num != 4)
            {
              // Field 5 is LastMailUniqueId. Only numbers other than 1 to 5 fall through to
              // extension data.
              if (num != 5)
              {
                if (a == null)
                {
                  GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
                  ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                  a = instance;
                }
                b.AppendExtensionData((ProtoBuf.IExtensible) a);
              }
              else
              {
                if (a == null)
                {
                  GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
                  ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                  a = instance;
                }
                // LastMailUniqueId is read as a UInt64, matching field 5 as Write encodes it.
                ulong uint64 = b.ReadUInt64();
                a.LastMailUniqueId = uint64;
              }
            }
            else
            {
              if (a == null)
              {
                GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              // SelectedCount is stored exactly as read, with no range check, so a zero or
              // negative count passes through unchanged.
              int num1 = b.ReadInt32();
              a.SelectedCount = num1;
            }
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            int num1 = b.ReadInt32();
            a.ProtocolSeq = num1;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num1 = b.ReadInt32();
        a.UserId = num1;
      }
    }
    // If no field arrived, a default instance is still returned instead of null.
    if (a == null)
    {
      GameProtocol.Req_SetMailOpenAll instance = new GameProtocol.Req_SetMailOpenAll();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes only the three shared fields. With UserId 1, no token and ProtocolSeq 1, the whole
  /// message is 08 01 18 01, which is four bytes.
  /// </summary>
  private static void Write(GameProtocol.Req_SetMaxMaterialInventoryUpgrade a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetMaxMaterialInventoryUpgrade))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetMaxMaterialInventoryUpgrade), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    // Unknown fields kept from an earlier Read are still appended, even though this message has no
    // fields of its own.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Decodes only fields 1 to 3; any other field number is kept as extension data for a later
  /// Write.
  /// </summary>
  private static GameProtocol.Req_SetMaxMaterialInventoryUpgrade Read(GameProtocol.Req_SetMaxMaterialInventoryUpgrade a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            // Every field number except 1, 2 and 3 reaches this branch.
            if (a == null)
            {
              GameProtocol.Req_SetMaxMaterialInventoryUpgrade instance = new GameProtocol.Req_SetMaxMaterialInventoryUpgrade();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            b.AppendExtensionData((ProtoBuf.IExtensible) a);
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetMaxMaterialInventoryUpgrade instance = new GameProtocol.Req_SetMaxMaterialInventoryUpgrade();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            int num1 = b.ReadInt32();
            a.ProtocolSeq = num1;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetMaxMaterialInventoryUpgrade instance = new GameProtocol.Req_SetMaxMaterialInventoryUpgrade();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetMaxMaterialInventoryUpgrade instance = new GameProtocol.Req_SetMaxMaterialInventoryUpgrade();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num1 = b.ReadInt32();
        a.UserId = num1;
      }
    }
    // An empty input yields a default instance, so the caller always receives a non-null result.
    if (a == null)
    {
      GameProtocol.Req_SetMaxMaterialInventoryUpgrade instance = new GameProtocol.Req_SetMaxMaterialInventoryUpgrade();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes the shared fields and then PlantationId as field 4.
  /// </summary>
  private static void Write(GameProtocol.Req_SetOpenPlantation a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetOpenPlantation))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetOpenPlantation), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    uint plantationId = a.PlantationId;
    // PlantationId is a uint written with header 0x25 and a fixed four-byte body, so it always
    // costs 5 bytes, whatever its value.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
    ProtoBuf.ProtoWriter.WriteUInt32(plantationId, b);
    // Unknown fields kept from an earlier Read are written after PlantationId.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Decodes fields 1 to 4 of this message, with field 4 holding PlantationId; any other field
  /// number is stored as extension data.
  /// </summary>
  private static GameProtocol.Req_SetOpenPlantation Read(GameProtocol.Req_SetOpenPlantation a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            if (num != 4)
            {
              if (a == null)
              {
                GameProtocol.Req_SetOpenPlantation instance = new GameProtocol.Req_SetOpenPlantation();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              b.AppendExtensionData((ProtoBuf.IExtensible) a);
            }
            else
            {
              if (a == null)
              {
                GameProtocol.Req_SetOpenPlantation instance = new GameProtocol.Req_SetOpenPlantation();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              // PlantationId is read as a UInt32, matching the Fixed32 encoding of field 4.
              uint uint32 = b.ReadUInt32();
              a.PlantationId = uint32;
            }
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetOpenPlantation instance = new GameProtocol.Req_SetOpenPlantation();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            int num1 = b.ReadInt32();
            a.ProtocolSeq = num1;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetOpenPlantation instance = new GameProtocol.Req_SetOpenPlantation();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetOpenPlantation instance = new GameProtocol.Req_SetOpenPlantation();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num1 = b.ReadInt32();
        a.UserId = num1;
      }
    }
    // If no field was present, a default instance is created so the result is never null.
    if (a == null)
    {
      GameProtocol.Req_SetOpenPlantation instance = new GameProtocol.Req_SetOpenPlantation();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes the shared fields, then PlantationId, ToolId and ChefUniqueId as fields 4, 5 and 6.
  /// Because none of these is skipped, the last three always add 5 + 5 + 9 = 19 bytes.
  /// </summary>
  private static void Write(GameProtocol.Req_SetPlantingBegin a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetPlantingBegin))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetPlantingBegin), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    uint plantationId = a.PlantationId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
    ProtoBuf.ProtoWriter.WriteUInt32(plantationId, b);
    uint toolId = a.ToolId;
    // ToolId is a uint sent with header 0x2D and a fixed four-byte body, just like PlantationId.
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, b);
    ProtoBuf.ProtoWriter.WriteUInt32(toolId, b);
    ulong uniqueId = a.ChefUniqueId;
    // ChefUniqueId uses header 0x31 followed by eight little-endian bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed64, b);
    ProtoBuf.ProtoWriter.WriteUInt64(uniqueId, b);
    // Unknown fields kept from an earlier Read come after field 6.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Decodes six known fields, each branch overwriting its property. Any number other than 1 to 6
  /// is kept as extension data.
  /// </summary>
  private static GameProtocol.Req_SetPlantingBegin Read(GameProtocol.Req_SetPlantingBegin a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            if (num != 4)
            {
              if (num != 5)
              {
                if (num != 6)
                {
                  if (a == null)
                  {
                    GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                    a = instance;
                  }
                  b.AppendExtensionData((ProtoBuf.IExtensible) a);
                }
                else
                {
                  if (a == null)
                  {
                    GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                    a = instance;
                  }
                  // ChefUniqueId is read as a UInt64, matching field 6.
                  ulong uint64 = b.ReadUInt64();
                  a.ChefUniqueId = uint64;
                }
              }
              else
              {
                if (a == null)
                {
                  GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
                  ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                  a = instance;
                }
                // ToolId is read as a UInt32, matching the Fixed32 encoding of field 5.
                uint uint32 = b.ReadUInt32();
                a.ToolId = uint32;
              }
            }
            else
            {
              if (a == null)
              {
                GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              // PlantationId is read as a UInt32 from field 4.
              uint uint32 = b.ReadUInt32();
              a.PlantationId = uint32;
            }
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            int num1 = b.ReadInt32();
            a.ProtocolSeq = num1;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num1 = b.ReadInt32();
        a.UserId = num1;
      }
    }
    // An empty input still yields a default instance.
    if (a == null)
    {
      GameProtocol.Req_SetPlantingBegin instance = new GameProtocol.Req_SetPlantingBegin();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes the shared fields, then PlantationId as field 4 and Ruby as field 5.
  /// </summary>
  private static void Write(GameProtocol.Req_SetPlantingImmediatelyComplete a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetPlantingImmediatelyComplete))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetPlantingImmediatelyComplete), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    uint plantationId = a.PlantationId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
    ProtoBuf.ProtoWriter.WriteUInt32(plantationId, b);
    int ruby = a.Ruby;
    // Ruby uses header 0x28 with a varint body, so 0 encodes as 28 00 and 300 encodes as 28 AC 02.
    // A negative amount would take ten body bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(ruby, b);
    // Unknown fields kept from an earlier Read are appended after Ruby.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }

  /// <summary>
  /// Decodes fields 1 to 5 of this message, sending any other field number to extension data.
  /// </summary>
  private static GameProtocol.Req_SetPlantingImmediatelyComplete Read(GameProtocol.Req_SetPlantingImmediatelyComplete a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            if (num != 4)
            {
              if (num != 5)
              {
                if (a == null)
                {
                  GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
                  ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                  a = instance;
                }
                b.AppendExtensionData((ProtoBuf.IExtensible) a);
              }
              else
              {
                if (a == null)
                {
                  GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
                  ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                  a = instance;
                }
                // Ruby is stored as read, with no range check, so any Int32 value, including a
                // negative one, is accepted here.
                int num1 = b.ReadInt32();
                a.Ruby = num1;
              }
            }
            else
            {
              if (a == null)
              {
                GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
                ProtoBuf.ProtoReader.NoteObject((object) instance, b);
                a = instance;
              }
              // PlantationId is read as a UInt32, matching how field 4 is written.
              uint uint32 = b.ReadUInt32();
              a.PlantationId = uint32;
            }
          }
          else
          {
            if (a == null)
            {
              GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
              ProtoBuf.ProtoReader.NoteObject((object) instance, b);
              a = instance;
            }
            int num1 = b.ReadInt32();
            a.ProtocolSeq = num1;
          }
        }
        else
        {
          if (a == null)
          {
            GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
            a.AuthToken = str;
        }
      }
      else
      {
        if (a == null)
        {
          GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
          ProtoBuf.ProtoReader.NoteObject((object) instance, b);
          a = instance;
        }
        int num1 = b.ReadInt32();
        a.UserId = num1;
      }
    }
    // With no fields in the input, a default instance is returned instead of null.
    if (a == null)
    {
      GameProtocol.Req_SetPlantingImmediatelyComplete instance = new GameProtocol.Req_SetPlantingImmediatelyComplete();
      ProtoBuf.ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Writes the shared fields and then PlantationId as field 4. This is the same wire layout as
  /// Req_SetOpenPlantation, so identical values give identical bytes.
  /// </summary>
  private static void Write(GameProtocol.Req_SetPlantingReward a, ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (GameProtocol.Req_SetPlantingReward))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameProtocol.Req_SetPlantingReward), ((object) a).GetType());
    int userId = a.UserId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(userId, b);
    if (a.AuthToken != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(a.AuthToken, b);
    }
    int protocolSeq = a.ProtocolSeq;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, b);
    uint plantationId = a.PlantationId;
    // PlantationId goes out with header 0x25 and a fixed four-byte body, even when it is 0.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
    ProtoBuf.ProtoWriter.WriteUInt32(plantationId, b);
    // Unknown fields held on the instance are written last, after PlantationId.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
  }
}
