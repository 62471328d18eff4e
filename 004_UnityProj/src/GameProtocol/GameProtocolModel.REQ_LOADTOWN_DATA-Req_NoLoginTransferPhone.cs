/*
 * Converts several request messages to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write or Read overload per message type. Each Write
 * emits its fields in ascending field-number order and then appends any extension data stored on
 * the object. Each Read loops over field headers until the reader reports none left, and switches
 * on the field number. The target object is created lazily and registered with NoteObject, so an
 * empty message still yields a new instance and a passed-in instance is filled in place. Unknown
 * field numbers are kept as extension data so that a later Write sends them again.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills an existing REQ_LOADTOWN_DATA or builds a new one from the current message. Fields
    /// that are absent from the input are not assigned, so they keep whatever value the object
    /// already had or its constructor set.
    /// </summary>
    private static GameProtocol.REQ_LOADTOWN_DATA Read(GameProtocol.REQ_LOADTOWN_DATA value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
      // Fields may arrive in any order, and a repeated scalar field simply overwrites the earlier
      // value.
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            // The instance is created only once the first field arrives. NoteObject registers it
            // with the reader so that reference tracking can resolve it, and it must run before
            // any nested reads.
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOADTOWN_DATA();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.UserId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOADTOWN_DATA();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            // A null string leaves AuthToken as it was. An empty string on the wire (tag 0x12
            // followed by length 0) is stored as "", which is not the same as null.
            if (__x1 != null) value.AuthToken = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOADTOWN_DATA();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.ProtocolSeq = __x1;
            break;
          }
          // Unrecognized field numbers are not skipped and lost. AppendExtensionData copies their
          // raw bytes onto the object through IExtensible, so the object must implement that
          // interface or the cast throws.
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOADTOWN_DATA();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      // Reached when the input held no fields at all. The caller still receives a new registered
      // instance rather than null.
      if ((object) value == null)
      {
        GameProtocol.REQ_LOADTOWN_DATA __newItem = new GameProtocol.REQ_LOADTOWN_DATA();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }

    /// <summary>
    /// Writes a REQ_LOGIN as fields 1 to 4. value must be non-null, because GetType is called on it
    /// before anything is written.
    /// </summary>
    private static void Write(GameProtocol.REQ_LOGIN value, ProtoBuf.ProtoWriter dest)
    {
      // Derived types are rejected by ThrowUnexpectedSubtype. This method only knows the base
      // type's fields, so writing a subclass here would silently drop the subclass's fields.
      if (value.GetType() != typeof(GameProtocol.REQ_LOGIN)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.REQ_LOGIN), value.GetType());
      {
        var __val = value.PhoneId;
        // A null PhoneId is omitted entirely, and Read then leaves the property untouched. Field 1
        // as a string gets the tag byte (1<<3)|2 = 0x0A.
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        var __val = value.OS;
        // Integer fields are written even when they are zero, so a default OS of 0 still costs two
        // bytes: tag 0x10 and value 0x00. As a standard protobuf int32, a negative value is
        // written as a 10-byte varint.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.BuildStamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.NoahId;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      // Extension data is written last, after the known fields, so unknown fields captured by Read
      // are sent on unchanged.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, dest);
    }

    /// <summary>
    /// Mirrors the REQ_LOGIN Write. Strings in fields 1 and 4 are assigned only when non-null, and
    /// int32 varints in fields 2 and 3 are always assigned when present.
    /// </summary>
    private static GameProtocol.REQ_LOGIN Read(GameProtocol.REQ_LOGIN value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOGIN();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.PhoneId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOGIN();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.OS = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOGIN();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.BuildStamp = __x1;
            break;
          }
          case 4: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOGIN();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.NoahId = __x1;
            break;
          }
          // Any field number other than 1 to 4 falls through to here and is kept as extension
          // data.
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_LOGIN();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      if ((object) value == null)
      {
        GameProtocol.REQ_LOGIN __newItem = new GameProtocol.REQ_LOGIN();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }

    /// <summary>
    /// Writes a REQ_MOVECOBJECT in field order 1 to 7. Position, direction and sequence values are
    /// always emitted as varints, and only AuthToken can be left out when it is null.
    /// </summary>
    private static void Write(GameProtocol.REQ_MOVECOBJECT value, ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(GameProtocol.REQ_MOVECOBJECT)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.REQ_MOVECOBJECT), value.GetType());
      {
        var __val = value.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.AuthToken;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        var __val = value.CobjectUniqueId;
        // CobjectUniqueId uses Fixed64, so it always takes 8 bytes after its tag (3<<3)|1 = 0x19,
        // which is 9 bytes in total even when the id is 1. The Read side must use the matching
        // ReadUInt64 for this wire type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(__val, dest);
      }
      {
        var __val = value.PosX;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.PosY;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.CobjectDirection;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, dest);
    }

    /// <summary>
    /// Rebuilds a REQ_MOVECOBJECT field by field. Each case creates the instance if needed and then
    /// assigns a single property.
    /// </summary>
    private static GameProtocol.REQ_MOVECOBJECT Read(GameProtocol.REQ_MOVECOBJECT value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.UserId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.AuthToken = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            // ReadUInt64 consumes the 8 little-endian bytes written by WriteUInt64 under the
            // Fixed64 header.
            ulong __x1 = source.ReadUInt64();
            value.CobjectUniqueId = __x1;
            break;
          }
          case 4: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.PosX = __x1;
            break;
          }
          case 5: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.PosY = __x1;
            break;
          }
          case 6: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.CobjectDirection = __x1;
            break;
          }
          case 7: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.ProtocolSeq = __x1;
            break;
          }
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MOVECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      if ((object) value == null)
      {
        GameProtocol.REQ_MOVECOBJECT __newItem = new GameProtocol.REQ_MOVECOBJECT();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }

    /// <summary>
    /// Writes a REQ_MULTIDISPOSECOBJECT, mixing scalar fields, a list of nested NCobjectLocation
    /// messages in field 4, and two lists of 64-bit ids in fields 5 and 8. Null lists are skipped,
    /// and an empty list writes nothing for its field.
    /// </summary>
    private static void Write(GameProtocol.REQ_MULTIDISPOSECOBJECT value, ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(GameProtocol.REQ_MULTIDISPOSECOBJECT)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.REQ_MULTIDISPOSECOBJECT), value.GetType());
      {
        var __val = value.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.AuthToken;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        var __val = value.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        // Each NCobjectLocation is written as its own length-delimited field 4 entry. StartSubItem
        // reserves the length prefix, the NCobjectLocation overload of Write fills in the body,
        // and EndSubItem patches in the final length using the returned token. These three calls
        // must stay paired and in this order.
        var __set = value.CobjectList;
        if (__set != null)
        {
          foreach (var val in __set)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            var token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      {
        var __set = value.FoodUniqueIdList;
        if (__set != null)
        {
          foreach (var val in __set)
          {
            // Ids are written unpacked, one header per element. Three ids therefore cost 3 × (1
            // tag byte + 8 bytes) = 27 bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
          }
        }
      }
      {
        // ValidChairCount and Location sit between the two id lists in field order, and they are
        // always written, even when zero.
        var __val = value.ValidChairCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.Location;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __set = value.FoodUniqueIdTrueList;
        if (__set != null)
        {
          foreach (var val in __set)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed64, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
          }
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, dest);
    }

    /// <summary>
    /// Reads a REQ_MULTIDISPOSECOBJECT. Repeated fields are gathered through a loop that keeps
    /// consuming entries as long as the next header has the same field number.
    /// </summary>
    private static GameProtocol.REQ_MULTIDISPOSECOBJECT Read(GameProtocol.REQ_MULTIDISPOSECOBJECT value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.UserId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.AuthToken = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.ProtocolSeq = __x1;
            break;
          }
          case 4: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = value.CobjectList;
            if (__x1 == null) __x1 = new System.Collections.Generic.List<GameProtocol.NCobjectLocation>();
            // The current field number is saved so that TryReadFieldHeader can keep reading
            // consecutive field 4 entries in this inner loop. The first entry that has a different
            // number ends the loop and is left for the outer switch.
            int fieldNumber_x1 = source.FieldNumber;
            do {{
              // Each element is a length-delimited sub-message. StartSubItem limits the reader to
              // that element's bytes, Read with a null target builds a fresh NCobjectLocation, and
              // EndSubItem moves the reader past the element.
              var val = ProtoBuf.ProtoReader.StartSubItem(source);
              GameProtocol.NCobjectLocation __newItem = Read((GameProtocol.NCobjectLocation) null, source);
              ProtoBuf.ProtoReader.EndSubItem(val, source);
              __x1.Add(__newItem);
            }} while (source.TryReadFieldHeader(fieldNumber_x1));
            break;
          }
          case 5: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = value.FoodUniqueIdList;
            if (__x1 == null) __x1 = new System.Collections.Generic.List<ulong>();
            // Both encodings of a repeated fixed64 field are accepted. A non-String wire type
            // means unpacked elements, each with its own header, like the ones Write produces. A
            // String wire type means a packed block: one header, a length, then the raw 8-byte
            // values.
            if (source.WireType != ProtoBuf.WireType.String) {
              int fieldNumber_x1 = source.FieldNumber;
              do {{
                ulong __x2 = source.ReadUInt64();
                __x1.Add(__x2);
              }} while (source.TryReadFieldHeader(fieldNumber_x1));
            } else {
              // In the packed form, HasSubValue keeps returning true while bytes remain in the
              // block. For example, a 24-byte block yields exactly three ids.
              var val = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source)) {{
                ulong __x2 = source.ReadUInt64();
                __x1.Add(__x2);
              }}
              ProtoBuf.ProtoReader.EndSubItem(val, source);
            }
            break;
          }
          case 6: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.ValidChairCount = __x1;
            break;
          }
          case 7: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.Location = __x1;
            break;
          }
          case 8: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            // FoodUniqueIdTrueList is read exactly like field 5, including support for both the
            // packed and the unpacked encoding.
            var __x1 = value.FoodUniqueIdTrueList;
            if (__x1 == null) __x1 = new System.Collections.Generic.List<ulong>();
            if (source.WireType != ProtoBuf.WireType.String) {
              int fieldNumber_x1 = source.FieldNumber;
              do {{
                ulong __x2 = source.ReadUInt64();
                __x1.Add(__x2);
              }} while (source.TryReadFieldHeader(fieldNumber_x1));
            } else {
              var val = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source)) {{
                ulong __x2 = source.ReadUInt64();
                __x1.Add(__x2);
              }}
              ProtoBuf.ProtoReader.EndSubItem(val, source);
            }
            break;
          }
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      if ((object) value == null)
      {
        GameProtocol.REQ_MULTIDISPOSECOBJECT __newItem = new GameProtocol.REQ_MULTIDISPOSECOBJECT();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }

    /// <summary>
    /// Writes a Req_NikuzumeGuide as UserId, AuthToken, ProtocolSeq and PlaceTypeNo in fields 1 to
    /// 4. Only AuthToken is skipped when it is null.
    /// </summary>
    private static void Write(GameProtocol.Req_NikuzumeGuide value, ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(GameProtocol.Req_NikuzumeGuide)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_NikuzumeGuide), value.GetType());
      {
        var __val = value.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.AuthToken;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        var __val = value.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.PlaceTypeNo;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, dest);
    }

    /// <summary>
    /// Reads a Req_NikuzumeGuide. Fields 1, 3 and 4 are int32 varints and field 2 is a string, and
    /// any other field number is preserved as extension data.
    /// </summary>
    private static GameProtocol.Req_NikuzumeGuide Read(GameProtocol.Req_NikuzumeGuide value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuide();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.UserId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuide();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.AuthToken = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuide();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.ProtocolSeq = __x1;
            break;
          }
          case 4: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuide();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.PlaceTypeNo = __x1;
            break;
          }
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuide();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      if ((object) value == null)
      {
        GameProtocol.Req_NikuzumeGuide __newItem = new GameProtocol.Req_NikuzumeGuide();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }

    /// <summary>
    /// Writes a Req_NikuzumeGuideDownloadApp. It uses the same first three fields as the other user
    /// requests and adds a 32-bit unsigned id in field 4.
    /// </summary>
    private static void Write(GameProtocol.Req_NikuzumeGuideDownloadApp value, ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(GameProtocol.Req_NikuzumeGuideDownloadApp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_NikuzumeGuideDownloadApp), value.GetType());
      {
        var __val = value.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.AuthToken;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        var __val = value.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
      }
      {
        var __val = value.ObbemexGuideId;
        // ObbemexGuideId is Fixed32, so it is always 4 bytes after the tag (4<<3)|5 = 0x25,
        // whatever its value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(__val, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, dest);
    }

    /// <summary>
    /// Reads a Req_NikuzumeGuideDownloadApp. Field 4 must arrive under the Fixed32 wire type to
    /// match ReadUInt32 as written by the paired Write.
    /// </summary>
    private static GameProtocol.Req_NikuzumeGuideDownloadApp Read(GameProtocol.Req_NikuzumeGuideDownloadApp value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuideDownloadApp();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.UserId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuideDownloadApp();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.AuthToken = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuideDownloadApp();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadInt32();
            value.ProtocolSeq = __x1;
            break;
          }
          case 4: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuideDownloadApp();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            // ReadUInt32 reads back the 4-byte value written under the Fixed32 header.
            uint __x1 = source.ReadUInt32();
            value.ObbemexGuideId = __x1;
            break;
          }
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NikuzumeGuideDownloadApp();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      if ((object) value == null)
      {
        GameProtocol.Req_NikuzumeGuideDownloadApp __newItem = new GameProtocol.Req_NikuzumeGuideDownloadApp();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }

    /// <summary>
    /// Writes a Req_NoLoginTransferPhone as three optional strings. Any property that is null is
    /// left off the wire completely.
    /// </summary>
    private static void Write(GameProtocol.Req_NoLoginTransferPhone value, ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(GameProtocol.Req_NoLoginTransferPhone)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_NoLoginTransferPhone), value.GetType());
      {
        var __val = value.PhoneId;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        // An empty SecurityCode is still written, as tag 0x12 followed by length 0. Only null
        // suppresses the field.
        var __val = value.SecurityCode;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      {
        var __val = value.Password;
        if (__val != null)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, dest);
    }

    /// <summary>
    /// Reads a Req_NoLoginTransferPhone. Each of the three strings is assigned only when present
    /// and non-null, so missing fields keep their prior values.
    /// </summary>
    private static GameProtocol.Req_NoLoginTransferPhone Read(GameProtocol.Req_NoLoginTransferPhone value, ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NoLoginTransferPhone();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.PhoneId = __x1;
            break;
          }
          case 2: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NoLoginTransferPhone();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            var __x1 = source.ReadString();
            if (__x1 != null) value.SecurityCode = __x1;
            break;
          }
          case 3: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NoLoginTransferPhone();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            // Field 3 fills Password. If it appears more than once, the last occurrence wins.
            var __x1 = source.ReadString();
            if (__x1 != null) value.Password = __x1;
            break;
          }
          default: {
            if ((object) value == null)
            {
              value = new GameProtocol.Req_NoLoginTransferPhone();
              ProtoBuf.ProtoReader.NoteObject((object) value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) value);
            break;
          }
        }
      }
      // A message with no fields at all still produces an empty registered instance rather than
      // null.
      if ((object) value == null)
      {
        GameProtocol.Req_NoLoginTransferPhone __newItem = new GameProtocol.Req_NoLoginTransferPhone();
        ProtoBuf.ProtoReader.NoteObject((object) __newItem, source);
        value = __newItem;
      }
      return value;
    }
}
