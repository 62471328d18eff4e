/*
 * Converts six game response messages to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Five of the messages get a Write and Read pair, and Res_DoCooking
 * gets only a Write. Each Write rejects an object whose runtime type is not exactly the message
 * type. It then emits fields in ascending field-number order, writing scalars always and
 * reference-typed fields only when non-null, and finishes by replaying the object's unknown
 * fields. Each Read loops over field headers, creates the target lazily, stores known fields and
 * keeps unknown ones as extension data, so it never returns null. Nested NTotalGoods and
 * NChallengeData values go through the overloads of the same partial class named for their types.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// Writes the two int fields as varints and the two ulong ids as fixed 8-byte values under tags
    /// 1 to 4, in that order, with nothing skipped even when a value is zero.
    /// </summary>
    private static void Write(global::GameProtocol.RES_DISPOSECOBJECT obj, ProtoWriter writer)
    {
        // The comparison is on the exact runtime type, so an instance of any subclass throws here
        // instead of being written with only the base fields. Without this check, data held only
        // in a derived type would be dropped silently.
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.RES_DISPOSECOBJECT))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RES_DISPOSECOBJECT), obj.GetType());
        }

        int i;

        // Zero is still written, as header byte 8 (field 1 shifted left 3, wire type 0) followed
        // by byte 0. A negative Result such as -1 is sign-extended and takes ten bytes after the
        // header, because this is a plain varint and not a zigzag encoding.
        i = obj.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.ProtocolSeq;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        ulong u;

        // Fixed64 always uses eight bytes after the header byte 25 (field 3 shifted left 3, plus
        // wire type 1). An id of 1 costs as much as the largest ulong, but the size of the output
        // does not depend on the id's value.
        u = obj.NewCobjectUniqueId;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        u = obj.ExistingCobjectUniqueId;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        // Unknown fields captured by an earlier Read are written back after the known ones, so a
        // message that passes through this code keeps fields this model has no property for.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// With a null obj, Read builds a new instance. With an existing obj, Read merges into it, so
    /// properties whose field is absent from the input keep their current values. The caller gets
    /// back the instance that was filled, which is obj itself when it was non-null.
    /// </summary>
    private static global::GameProtocol.RES_DISPOSECOBJECT Read(global::GameProtocol.RES_DISPOSECOBJECT obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the current
        // sub-item when this runs nested, and that ends the loop. Fields may arrive in any order.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int i;

            switch (fieldNumber)
            {
                case 1:
                    {
                        // Every branch repeats this lazy creation so that obj is non-null before a
                        // property is set, whichever field comes first. NoteObject registers the
                        // new instance with the reader before any of its fields are filled.
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.RES_DISPOSECOBJECT();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        // If field 1 occurs more than once, each occurrence overwrites the
                        // previous one, so the last value in the stream wins. The same holds for
                        // every scalar case in these readers.
                        i = reader.ReadInt32();
                        obj.Result = i;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.RES_DISPOSECOBJECT();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ProtocolSeq = i;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.RES_DISPOSECOBJECT();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        u = reader.ReadUInt64();
                        obj.NewCobjectUniqueId = u;
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.RES_DISPOSECOBJECT();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        u = reader.ReadUInt64();
                        obj.ExistingCobjectUniqueId = u;
                        continue;
                    }
                // Any field number other than 1 to 4 lands here.
                default:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.RES_DISPOSECOBJECT();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        // The unread field is copied into the object's extension data rather than
                        // discarded, and this is what lets Write replay it later.
                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        }

        // Input with no fields at all, such as a zero-length payload, still gives back a fresh
        // instance with constructor defaults and not null.
        if ((object)obj == null)
        {
            var newobj = new global::GameProtocol.RES_DISPOSECOBJECT();
            ProtoReader.NoteObject(newobj, reader);
            obj = newobj;
        }

        return obj;
    }

    /// <summary>
    /// Writes ten fields in order. Fields 2 and 4 are ulong ids in fixed 8-byte form, field 10 is a
    /// bool, and the rest are int32 varints. Every field is written on every call, defaults
    /// included.
    /// </summary>
    private static void Write(global::GameProtocol.Res_DisposeFood obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.Res_DisposeFood))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_DisposeFood), obj.GetType());
        }

        int i;
        ulong u;

        i = obj.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // Header byte 17 (field 2 shifted left 3, plus wire type 1) is followed by eight
        // little-endian bytes of the id.
        u = obj.FoodUniqueId;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        // State sits between the two ids as field 3, so on the wire the field numbers do not group
        // values by type. A reader must go by number, not by position.
        i = obj.State;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        u = obj.CobjectUniqueID;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        // ProtocolSeq is field 5 here but field 2 in the other disposal responses in this file.
        // Code that reads the sequence from raw bytes cannot assume one fixed field number across
        // these messages.
        i = obj.ProtocolSeq;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.RecipeCookPoint;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.PlayerExp;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.PlayerLevel;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.ExpertExp;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // A bool is a varint holding 0 or 1 and takes a single byte after header byte 80 (field 10
        // shifted left 3, wire type 0).
        bool b = obj.IsLevelUpExpert;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(b, writer);

        // Extension data goes last, after field 10, matching the other writers in this class.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the ten-field layout of the Write above, mapping field numbers 1 to 10 back to the
    /// same properties. It follows the same merge and lazy-creation rules as every Read in this
    /// class.
    /// </summary>
    private static global::GameProtocol.Res_DisposeFood Read(global::GameProtocol.Res_DisposeFood obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int i;

            switch (fieldNumber)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.Result = i;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        // The cases for the two ulong fields (2 and 4) declare their own local,
                        // because only int i is shared across the switch.
                        ulong u;

                        u = reader.ReadUInt64();
                        obj.FoodUniqueId = u;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.State = i;
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        u = reader.ReadUInt64();
                        obj.CobjectUniqueID = u;
                        continue;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ProtocolSeq = i;
                        continue;
                    }
                case 6:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.RecipeCookPoint = i;
                        continue;
                    }
                case 7:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.PlayerExp = i;
                        continue;
                    }
                case 8:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.PlayerLevel = i;
                        continue;
                    }
                case 9:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ExpertExp = i;
                        continue;
                    }
                case 10:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        // Field 10 is the only bool in this message and is read back into
                        // IsLevelUpExpert.
                        bool b;

                        b = reader.ReadBoolean();
                        obj.IsLevelUpExpert = b;
                        continue;
                    }
                // Field numbers 11 and above, and any others not listed, are kept as extension
                // data.
                default:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        }

        // Reached with a null obj only when the input held no fields, and it yields an all-default
        // instance.
        if ((object)obj == null)
        {
            var newobj = new global::GameProtocol.Res_DisposeFood();
            ProtoReader.NoteObject(newobj, reader);
            obj = newobj;
        }

        return obj;
    }

    /// <summary>
    /// Writes four fields: Result and ProtocolSeq as varints, DisposeCharacterUniqueId as a fixed
    /// 8-byte value, and Location as a varint. This is byte-for-byte the same wire layout that
    /// Res_DisposeWaiter uses.
    /// </summary>
    private static void Write(global::GameProtocol.Res_DisposeRestaurantChef obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.Res_DisposeRestaurantChef))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_DisposeRestaurantChef), obj.GetType());
        }

        int i;
        ulong u;

        i = obj.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.ProtocolSeq;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // Fixed64 header byte 25 is followed by eight bytes, whatever the size of the id.
        u = obj.DisposeCharacterUniqueId;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        // Location is a signed int32 varint under header byte 32 (field 4 shifted left 3, wire
        // type 0). A negative location grows to ten bytes.
        i = obj.Location;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field numbers 1 to 4 map back to the properties written above. Absent fields leave a
    /// passed-in object's values untouched, and unknown fields go to extension data.
    /// </summary>
    private static global::GameProtocol.Res_DisposeRestaurantChef Read(global::GameProtocol.Res_DisposeRestaurantChef obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int i;

            switch (fieldNumber)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeRestaurantChef();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.Result = i;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeRestaurantChef();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ProtocolSeq = i;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeRestaurantChef();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        // For a repeated field 3, the last id read is the one kept.
                        u = reader.ReadUInt64();
                        obj.DisposeCharacterUniqueId = u;
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeRestaurantChef();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.Location = i;
                        continue;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeRestaurantChef();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        }

        // An empty sub-message or payload still produces an instance, so callers never have to
        // check for null.
        if ((object)obj == null)
        {
            var newobj = new global::GameProtocol.Res_DisposeRestaurantChef();
            ProtoReader.NoteObject(newobj, reader);
            obj = newobj;
        }

        return obj;
    }

    /// <summary>
    /// Uses the same four tags and wire types as Res_DisposeRestaurantChef, with CharacterUniqueId
    /// in slot 3. Bytes written by either message therefore parse into the other without error.
    /// </summary>
    private static void Write(global::GameProtocol.Res_DisposeWaiter obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.Res_DisposeWaiter))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_DisposeWaiter), obj.GetType());
        }

        int i;
        ulong u;

        i = obj.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.ProtocolSeq;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // The id goes out as eight fixed bytes under header byte 25.
        u = obj.CharacterUniqueId;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        i = obj.Location;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 4 back into the properties written above. Any other field is kept as
    /// extension data, and the method never returns null.
    /// </summary>
    private static global::GameProtocol.Res_DisposeWaiter Read(global::GameProtocol.Res_DisposeWaiter obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int i;

            switch (fieldNumber)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeWaiter();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.Result = i;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeWaiter();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ProtocolSeq = i;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeWaiter();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        u = reader.ReadUInt64();
                        // As in the other readers, a duplicated field 3 leaves the last id in
                        // place.
                        obj.CharacterUniqueId = u;
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeWaiter();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.Location = i;
                        continue;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DisposeWaiter();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        }

        if ((object)obj == null)
        {
            var newobj = new global::GameProtocol.Res_DisposeWaiter();
            ProtoReader.NoteObject(newobj, reader);
            obj = newobj;
        }

        return obj;
    }

    /// <summary>
    /// Writes nine fields. Varints carry Result, ProtocolSeq, PlayerExp, ReputationPoint and
    /// RemainedAmount, fixed 8 bytes carry the double and the two ulong ids, and TotalGoods is a
    /// length-delimited nested message. TotalGoods is the only field that can be left out.
    /// </summary>
    private static void Write(global::GameProtocol.Res_DistributeFood obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.Res_DistributeFood))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_DistributeFood), obj.GetType());
        }

        int i;
        ulong u;

        i = obj.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.ProtocolSeq;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.PlayerExp;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.ReputationPoint;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // A double on the Fixed64 wire type is its 8-byte IEEE 754 form after header byte 41
        // (field 5 shifted left 3, plus 1), so no precision is lost.
        double d = obj.GuestVisitSec;
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
        ProtoWriter.WriteDouble(d, writer);

        // When TotalGoods is null the whole of field 6 is omitted. A reader then keeps whatever
        // TotalGoods its target already had.
        if (obj.TotalGoods != null)
        {
            global::GameProtocol.NTotalGoods x = obj.TotalGoods;
            // Header byte 50 (field 6 shifted left 3, wire type 2) marks a length-prefixed
            // payload.
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            // The token from StartSubItem is what EndSubItem needs to close the nested message,
            // and it sets the length prefix that goes in front of the bytes written by the
            // NTotalGoods overload of Write. Each StartSubItem must be matched by exactly one
            // EndSubItem with its token, or the output is left unbalanced.
            SubItemToken token = ProtoWriter.StartSubItem(x, writer);
            Write(x, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // Fields 7 to 9 come after the nested message. The reader does not depend on this order,
        // but writing in ascending order keeps the output canonical.
        u = obj.FoodUniqueId;
        ProtoWriter.WriteFieldHeader(7, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        i = obj.RemainedAmount;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        u = obj.RecipeUniqueId;
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the nine fields written above. Field 6 is read as a nested NTotalGoods inside its own
    /// sub-item, and the scalar fields are overwritten directly.
    /// </summary>
    private static global::GameProtocol.Res_DistributeFood Read(global::GameProtocol.Res_DistributeFood obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int i;

            switch (fieldNumber)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.Result = i;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ProtocolSeq = i;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.PlayerExp = i;
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.ReputationPoint = i;
                        continue;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        double d;

                        d = reader.ReadDouble();
                        obj.GuestVisitSec = d;
                        continue;
                    }
                case 6:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        // The current TotalGoods is passed in so that the nested Read merges into
                        // it. A second field 6 in the stream therefore adds to the first one
                        // rather than replacing it, as protobuf merge rules require for embedded
                        // messages.
                        global::GameProtocol.NTotalGoods x = obj.TotalGoods;
                        // StartSubItem limits the nested Read to the length prefix of field 6. Its
                        // ReadFieldHeader then returns 0 at the end of that payload, not at the
                        // end of the whole message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        x = Read(x, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // The assignment is guarded so that a null result from the nested Read
                        // cannot clear an existing TotalGoods.
                        if (x != null)
                        {
                            obj.TotalGoods = x;
                        }
                        continue;
                    }
                case 7:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        u = reader.ReadUInt64();
                        obj.FoodUniqueId = u;
                        continue;
                    }
                case 8:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        i = reader.ReadInt32();
                        obj.RemainedAmount = i;
                        continue;
                    }
                case 9:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        ulong u;

                        u = reader.ReadUInt64();
                        obj.RecipeUniqueId = u;
                        continue;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributeFood();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        }

        if ((object)obj == null)
        {
            var newobj = new global::GameProtocol.Res_DistributeFood();
            ProtoReader.NoteObject(newobj, reader);
            obj = newobj;
        }

        return obj;
    }

    /// <summary>
    /// Writes a string and a repeated string field and nothing else. Both are optional, so the
    /// output can be empty apart from any extension data.
    /// </summary>
    private static void Write(global::GameProtocol.Res_DistributionAPI obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.Res_DistributionAPI))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_DistributionAPI), obj.GetType());
        }

        string x;

        // A null status writes no field 1 at all, so null and absent cannot be told apart on the
        // wire.
        if ((object)(x = obj.status) != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(x, writer);
        }

        List<string> list;
        // Each entry of Failure_reason gets its own header with field 2 and wire type 2, and none
        // are packed. A list of three reasons is three separate field-2 records. A null list and
        // an empty list both write nothing.
        if ((object)(list = obj.Failure_reason) != null)
        {
            List<string> items2 = list;
            foreach (string item2 in items2)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(item2, writer);
            }
        }
        // Unknown fields held by the object are appended after the known ones.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads status from field 1 and gathers the field-2 strings. Unknown fields are stored as
    /// extension data as in the other readers.
    /// </summary>
    private static global::GameProtocol.Res_DistributionAPI Read(global::GameProtocol.Res_DistributionAPI obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributionAPI();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        string x;

                        x = reader.ReadString();
                        // A null from the reader leaves any existing status as it was, and a
                        // repeated field 1 overwrites the earlier one.
                        if (x != null)
                        {
                            obj.status = x;
                        }
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributionAPI();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        // The existing Failure_reason list is used when there is one, and a new
                        // list is made otherwise.
                        List<string> list = obj.Failure_reason;
                        if (list == null)
                        {
                            list = new List<string>();
                        }

                        // The field number just read is remembered so the inner loop can recognise
                        // further entries of the same field.
                        int num = reader.FieldNumber;
                        // A do-while is used because the header for the first entry has already
                        // been consumed by the outer loop, so one string must be read before any
                        // test.
                        do
                        {
                            list.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(num));
                        continue;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            var newobj = new global::GameProtocol.Res_DistributionAPI();
                            ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }

                        reader.AppendExtensionData(obj);
                        continue;
                    }
            }
        }

        // An empty input produces a fresh instance, with status and Failure_reason at their
        // constructor defaults.
        if ((object)obj == null)
        {
            var newobj = new global::GameProtocol.Res_DistributionAPI();
            ProtoReader.NoteObject(newobj, reader);
            obj = newobj;
        }

        return obj;
    }

    /// <summary>
    /// Writes eleven fields. They are int32 varints, two int64 varints, three fixed 8-byte ulong
    /// ids, and an optional nested NChallengeData, and every field except the nested one is always
    /// written.
    /// </summary>
    private static void Write(global::GameProtocol.Res_DoCooking obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(global::GameProtocol.Res_DoCooking))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_DoCooking), obj.GetType());
        }

        int i;
        ulong u;
        // The long local carries the two int64 fields 6 and 7. Both are written as plain varints,
        // so a negative value takes ten bytes, while a small non-negative one such as 300 takes
        // two.
        long l;

        i = obj.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        u = obj.RecipeUniqueId;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        i = obj.ProtocolSeq;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.TotalVital;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        i = obj.PlayerCookPoint;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // WriteInt64 on the Variant wire type, and not Fixed64, means the encoded size grows with
        // the magnitude of the value.
        l = obj.FoodEndTimeTicks;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt64(l, writer);

        l = obj.FreshEndTimeTicks;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(l, writer);

        // The two ids in fields 8 and 9 use fixed 8-byte encoding, like RecipeUniqueId in field 2.
        u = obj.FoodUniqueId;
        ProtoWriter.WriteFieldHeader(8, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        u = obj.CobjectUniqueID;
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed64, writer);
        ProtoWriter.WriteUInt64(u, writer);

        // With ChallengeData null, field 10 is absent from the output. It is the only field of
        // this message that may be skipped.
        if (obj.ChallengeData != null)
        {
            global::GameProtocol.NChallengeData x = obj.ChallengeData;
            // Header byte 82 (field 10 shifted left 3, wire type 2) marks the length-delimited
            // nested message.
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            // The start and end calls must pair with the same token so the length prefix of field
            // 10 covers exactly what the NChallengeData overload of Write produced.
            SubItemToken token = ProtoWriter.StartSubItem(x, writer);
            Write(x, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // Field 11 follows the nested message under header byte 88 (field 11 shifted left 3, wire
        // type 0) and is always written, even when it is zero.
        i = obj.ExpertAddQuantity;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);

        // Unknown fields captured on this object are written last, after field 11.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
