/*
 * Serializes seven request message types to and from the protobuf wire format through
 * protobuf-net, as static Write and Read pairs on the partial GameProtocolModel; Req_DisposeFood
 * has only its Write here. Each Write checks the exact runtime type, emits fields in ascending
 * field-number order as a header followed by a value, and finishes by appending any stored
 * extension data. Each Read loops over field headers until the message ends, creates its target
 * lazily on the first field and registers it with ProtoReader.NoteObject, maps known field numbers
 * onto properties, and keeps unknown ones as extension data. The field numbers and wire types in a
 * Write must match its Read, or stored and in-flight payloads decode into the wrong properties or
 * fail.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using GameProtocol;

namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        /// <summary>
        /// Every writer here except Req_CheckScript starts with the same three fields: UserId as
        /// field 1, AuthToken as field 2 and ProtocolSeq as field 3. This one then adds four
        /// fields, 4 to 7, all of them varints.
        /// </summary>
        private static void Write(Req_ChargeVitalByMealTicket obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            // Only the fields of this exact type are written, so a derived instance is rejected
            // through ThrowUnexpectedSubtype rather than being silently cut down to the base
            // fields.
            if(actual != typeof(Req_ChargeVitalByMealTicket)) ThrowUnexpectedSubtype(typeof(Req_ChargeVitalByMealTicket), actual);
            // The header packs the field number and wire type as (field << 3) | type, so field 1
            // as Variant is the single byte 0x08. Value fields are written even when zero, so
            // UserId 0 still costs two bytes, and a negative int32 varint takes ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.UserId, writer);
            string var_AuthToken = obj.AuthToken;
            // A null string is left out entirely, while an empty string is still written with
            // length 0. On read, a missing field leaves AuthToken at whatever value the object
            // already had.
            if(var_AuthToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_AuthToken, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // The boolean goes out as a varint of 0 or 1 under header byte 0x20, which is (4 << 3)
            // | 0.
            ProtoWriter.WriteBoolean(obj.IsTicket, writer);
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.GoodsType, writer);
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.Price, writer);
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.Location, writer);
            // Unknown fields captured by an earlier Read of this object are written back after the
            // known ones, so a decode and re-encode keeps fields this code does not model.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// When obj is null a new instance is built. When an existing instance is passed, incoming
        /// fields overwrite its properties and fields absent from the payload keep their current
        /// values.
        /// </summary>
        private static GameProtocol.Req_ChargeVitalByMealTicket Read(GameProtocol.Req_ChargeVitalByMealTicket obj, ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
            // arrive in any order, and if a field number repeats, the last value wins.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    // The instance is created on the first field seen and passed to NoteObject
                    // before any property is set, so the reader's reference tracking knows the
                    // object while its contents are still being filled.
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        // AuthToken is assigned only when the read produced a non-null string, so
                        // a prior value is not overwritten with null.
                        if(s != null) obj.AuthToken = s;
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    obj.IsTicket = reader.ReadBoolean();
                    break;
                case 5:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    obj.GoodsType = reader.ReadInt32();
                    break;
                case 6:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    obj.Price = reader.ReadInt32();
                    break;
                case 7:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    obj.Location = reader.ReadInt32();
                    break;
                default:
                    if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
                    // Any other field number, for example an 8 sent by a peer with a larger
                    // message definition, is kept in the object's extension data instead of
                    // failing the read.
                    reader.AppendExtensionData(obj);
                    break;
            }
            // A message with no fields at all never enters the switch, so this still returns a
            // fresh default instance rather than null.
            if(obj == null) { obj = new GameProtocol.Req_ChargeVitalByMealTicket(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// After the three common fields, this writer adds three optional strings that are each
        /// skipped when null, and ShopId as a fixed-width 32-bit field.
        /// </summary>
        private static void Write(Req_CheckReceipt obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            if(actual != typeof(Req_CheckReceipt)) ThrowUnexpectedSubtype(typeof(Req_CheckReceipt), actual);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.UserId, writer);
            string var_AuthToken = obj.AuthToken;
            if(var_AuthToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_AuthToken, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
            string var_DeveloperPayload = obj.DeveloperPayload;
            if(var_DeveloperPayload != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(var_DeveloperPayload, writer);
            }
            string var_PurchaseToken = obj.PurchaseToken;
            if(var_PurchaseToken != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(var_PurchaseToken, writer);
            }
            string var_ProductId = obj.ProductId;
            if(var_ProductId != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(var_ProductId, writer);
            }
            // Field 7 with wire type Fixed32 gives header byte (7 << 3) | 5 = 0x3D. ShopId always
            // takes four little-endian bytes, so ShopId 1 is written as 01 00 00 00 and the field
            // is five bytes long whatever its value.
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            ProtoWriter.WriteUInt32(obj.ShopId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the fields written by the matching Write. The three optional strings are assigned
        /// only when present, so unset ones keep their existing value.
        /// </summary>
        private static GameProtocol.Req_CheckReceipt Read(GameProtocol.Req_CheckReceipt obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.AuthToken = s;
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.DeveloperPayload = s;
                    }
                    break;
                case 5:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.PurchaseToken = s;
                    }
                    break;
                case 6:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.ProductId = s;
                    }
                    break;
                case 7:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    // ReadUInt32 decodes by the wire type carried in the header just read, which
                    // here is the Fixed32 that Write emits.
                    obj.ShopId = reader.ReadUInt32();
                    break;
                default:
                    if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new GameProtocol.Req_CheckReceipt(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Unlike the other writers, this one has no user or sequence fields: it carries only Key
        /// as field 1 and the ScriptList entries as repeated field 2.
        /// </summary>
        private static void Write(Req_CheckScript obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            if(actual != typeof(Req_CheckScript)) ThrowUnexpectedSubtype(typeof(Req_CheckScript), actual);
            string var_Key = obj.Key;
            if(var_Key != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(var_Key, writer);
            }
            List<string> list = obj.ScriptList;
            if(list != null)
            {
                // Each element gets its own field-2 header with no packing, so ["a", "b"] becomes
                // 12 01 61 12 01 62. An empty list writes nothing, which on the wire is the same
                // as a null list.
                List<string>.Enumerator en = list.GetEnumerator();
                while(en.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(en.Current, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 2 can appear many times in a row, and the reader collects the run in one pass
        /// rather than handling one string per trip through the outer loop.
        /// </summary>
        private static GameProtocol.Req_CheckScript Read(GameProtocol.Req_CheckScript obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if(obj == null) { obj = new GameProtocol.Req_CheckScript(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.Key = s;
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new GameProtocol.Req_CheckScript(); ProtoReader.NoteObject(obj, reader); }
                    {
                        List<string> list = obj.ScriptList;
                        if(list == null) list = new List<string>();
                        // The current field number is saved so that TryReadFieldHeader(tmp)
                        // consumes the next header only when it is also field 2 and otherwise
                        // leaves it for the outer loop. Three back-to-back field-2 records are
                        // read here in one go, while an interleaved field 1 ends the run, and
                        // later field-2 records come back through case 2.
                        int tmp = reader.FieldNumber;
                        do list.Add(reader.ReadString()); while (reader.TryReadFieldHeader(tmp));
                    }
                    break;
                default:
                    if(obj == null) { obj = new GameProtocol.Req_CheckScript(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new GameProtocol.Req_CheckScript(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// This writer sends only the three common request fields, UserId, AuthToken and
        /// ProtocolSeq, followed by any extension data.
        /// </summary>
        private static void Write(Req_DecreaseReputationPoint obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            if(actual != typeof(Req_DecreaseReputationPoint)) ThrowUnexpectedSubtype(typeof(Req_DecreaseReputationPoint), actual);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.UserId, writer);
            string var_AuthToken = obj.AuthToken;
            if(var_AuthToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_AuthToken, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads only the three common fields, and every other field number goes to extension data.
        /// </summary>
        private static GameProtocol.Req_DecreaseReputationPoint Read(GameProtocol.Req_DecreaseReputationPoint obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if(obj == null) { obj = new GameProtocol.Req_DecreaseReputationPoint(); ProtoReader.NoteObject(obj, reader); }
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new GameProtocol.Req_DecreaseReputationPoint(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.AuthToken = s;
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new GameProtocol.Req_DecreaseReputationPoint(); ProtoReader.NoteObject(obj, reader); }
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
                    if(obj == null) { obj = new GameProtocol.Req_DecreaseReputationPoint(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new GameProtocol.Req_DecreaseReputationPoint(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Both unique ids are written as Fixed64, and WaiterSkillId sits between them as a varint.
        /// </summary>
        private static void Write(Req_DeliveryEvent obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            if(actual != typeof(Req_DeliveryEvent)) ThrowUnexpectedSubtype(typeof(Req_DeliveryEvent), actual);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.UserId, writer);
            string var_AuthToken = obj.AuthToken;
            if(var_AuthToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_AuthToken, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
            // The Fixed64 header for field 4 is (4 << 3) | 1 = 0x21, and the value always takes
            // eight bytes, so an id of 0 costs as much as the largest one.
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(obj.FoodUniqueId, writer);
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.WaiterSkillId, writer);
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(obj.WaiterUniqueId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The field-to-property mapping mirrors the Write above. Fields 4 and 6 come through
        /// ReadUInt64, which follows the Fixed64 wire type given in their headers.
        /// </summary>
        private static GameProtocol.Req_DeliveryEvent Read(GameProtocol.Req_DeliveryEvent obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.AuthToken = s;
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    obj.FoodUniqueId = reader.ReadUInt64();
                    break;
                case 5:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    obj.WaiterSkillId = reader.ReadInt32();
                    break;
                case 6:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    obj.WaiterUniqueId = reader.ReadUInt64();
                    break;
                default:
                    if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new GameProtocol.Req_DeliveryEvent(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// After the common fields, this writer adds a grid position, a direction and two 64-bit
        /// object ids as fields 4 to 8.
        /// </summary>
        private static void Write(REQ_DISPOSECOBJECT obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            if(actual != typeof(REQ_DISPOSECOBJECT)) ThrowUnexpectedSubtype(typeof(REQ_DISPOSECOBJECT), actual);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.UserId, writer);
            string var_AuthToken = obj.AuthToken;
            if(var_AuthToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_AuthToken, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // Positions are plain int32 varints, so non-negative coordinates stay short, but any
            // negative PosX or PosY takes ten bytes.
            ProtoWriter.WriteInt32(obj.PosX, writer);
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.PosY, writer);
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.CobjectDirection, writer);
            // Both ids are always written, even when zero, so a reader cannot tell an id of zero
            // from one that was never set.
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(obj.NewCobjectUniqueId, writer);
            ProtoWriter.WriteFieldHeader(8, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(obj.ExistingCobjectUniqueId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields 4 to 8 map back onto the position, direction and two id properties. Any field
        /// number beyond 8 is kept as extension data.
        /// </summary>
        private static GameProtocol.REQ_DISPOSECOBJECT Read(GameProtocol.REQ_DISPOSECOBJECT obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.UserId = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    {
                        string s = reader.ReadString();
                        if(s != null) obj.AuthToken = s;
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.PosX = reader.ReadInt32();
                    break;
                case 5:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.PosY = reader.ReadInt32();
                    break;
                case 6:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.CobjectDirection = reader.ReadInt32();
                    break;
                case 7:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.NewCobjectUniqueId = reader.ReadUInt64();
                    break;
                case 8:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    obj.ExistingCobjectUniqueId = reader.ReadUInt64();
                    break;
                default:
                    if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) { obj = new GameProtocol.REQ_DISPOSECOBJECT(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// After the common fields, this writer adds two 64-bit ids as Fixed64 fields 4 and 5 and a
        /// boolean as field 6.
        /// </summary>
        private static void Write(Req_DisposeFood obj, ProtoWriter writer)
        {
            var actual = obj.GetType();
            if(actual != typeof(Req_DisposeFood)) ThrowUnexpectedSubtype(typeof(Req_DisposeFood), actual);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.UserId, writer);
            string var_AuthToken = obj.AuthToken;
            if(var_AuthToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_AuthToken, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.ProtocolSeq, writer);
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(obj.FoodUniqueId, writer);
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(obj.CobjectUniqueID, writer);
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            // IsValidDistributeOnFood goes out as a single varint byte of 0 or 1 under header
            // 0x30, which is (6 << 3) | 0, and it is written even when false.
            ProtoWriter.WriteBoolean(obj.IsValidDistributeOnFood, writer);
            // As in the other writers, extension data comes last, after field 6, so unknown fields
            // from an earlier read survive a re-encode.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
