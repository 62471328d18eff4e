/*
 * Converts seven game response messages to and from the protobuf wire format: Res_StartChallenge,
 * Res_StrokeChef, Res_StrokeStick, Res_SupplyItemBySerialCode, Res_TermsOfServiceConfirm,
 * Res_ThrowFood, Res_TransferPhone and Res_TreateChallengeEvent. Each message type has a Write and
 * Read pair. Write emits every value field unconditionally, skips null reference fields, and
 * finally replays any unknown fields held in the object's extension data. Read loops over field
 * headers until the reader reports 0. It creates the target object only when the caller passed
 * null and registers it with the reader, so decoding can merge into an existing instance.
 * Res_StartChallenge nests an NTotalGoods sub-message, handled by the NTotalGoods overloads of
 * Write and Read in the same partial class.
 */
using System;
using System.Collections.Generic;
namespace GameProtocol
{
	#region GameProtocolModel
    public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Serializes a Res_StartChallenge as fields 1 to 7 in ascending order, then its extension
        /// data. Every numeric field is written even when it is zero. TotalGoods and UserName are
        /// omitted when null, so a reader sees them as absent. obj must be non-null, because
        /// GetType is called on it before anything else.
        /// </summary>
        private static void Write(global::GameProtocol.Res_StartChallenge obj, global::ProtoBuf.ProtoWriter writer) {
            // Requires the exact runtime type: an instance of any subclass makes
            // ThrowUnexpectedSubtype throw before a single byte is written, so subclass data is
            // never silently truncated to the base layout.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_StartChallenge)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_StartChallenge), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Result uses varint encoding under tag byte (1<<3)|0 = 0x08. A Result of 0 still
                // costs two bytes, 0x08 0x00, because no default check guards this block. A
                // negative int32 is sign-extended to ten varint bytes.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // A null TotalGoods writes nothing at all, neither header nor empty body. On the
            // reading side the field then stays at whatever the target object already held.
            if ((object)obj.TotalGoods != null) {
                // obj.TotalGoods
                global::GameProtocol.NTotalGoods val = obj.TotalGoods;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // Field 2 is length-delimited, tag (2<<3)|2 = 0x12. StartSubItem returns a token
                // that marks where the nested message begins, so the writer can fix up the length
                // prefix once the body is known.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                // Resolves to the NTotalGoods overload of Write, which writes the nested fields
                // between the StartSubItem and EndSubItem calls.
                Write(val, writer);
                // Must receive the token from the matching StartSubItem. It closes the nested
                // message and finalises its length. Skipping it or mixing tokens would corrupt
                // every byte that follows.
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 2
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                // ProtocolSeq is field 3 as a varint, tag 0x18. Like Result it is always emitted,
                // so a value of 0 is present on the wire rather than implied.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.ChallengeEndTimeTicks
                long val = obj.ChallengeEndTimeTicks;
                
                // 3
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                // The 64-bit tick count is a signed varint under tag 0x20. Large positive values
                // take up to nine bytes. Negative values take ten.
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            {
                // obj.ChallengeSettingUniqueId
                ulong val = obj.ChallengeSettingUniqueId;
                
                // 4
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, writer);
                // Field 5 uses Fixed64, tag (5<<3)|1 = 0x29, so the id always occupies exactly
                // eight little-endian bytes. For example, 1 costs nine bytes including the tag,
                // while 2^63 costs the same nine bytes instead of a ten-byte varint.
                global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
            }
            {
                // obj.ChallengeUniqueId
                ulong val = obj.ChallengeUniqueId;
                
                // 5
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, writer);
                // Same fixed eight-byte layout as field 5, under tag 0x31. Because the width is
                // fixed, readers can skip the value without decoding it.
                global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
            }
            // A null UserName is omitted, while an empty string is still written as tag 0x3A
            // followed by length 0. The two therefore remain distinguishable on the wire.
            if (obj.UserName != null) {
                // obj.UserName
                string val = obj.UserName;
                
                // 6
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                // Writes the string as UTF-8 behind a varint byte length. For example, "ab"
                // becomes 0x3A 0x02 0x61 0x62.
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            // Appends unknown fields that a previous Read stored in the object, after all known
            // fields, so data from a newer peer survives a decode and re-encode round trip. The
            // cast requires the type to implement IExtensible.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Decodes fields in whatever order they arrive into obj, creating it if null, and returns
        /// the populated instance. A scalar field that appears twice keeps its last value. Fields
        /// absent from the stream leave the existing property values untouched, which makes this a
        /// merge rather than a reset.
        /// </summary>
        private static global::GameProtocol.Res_StartChallenge Read(global::GameProtocol.Res_StartChallenge obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            // ReadFieldHeader yields 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop. Any positive number selects a case below.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        // The object is created lazily, on the first field that needs it. A
                        // caller-supplied instance is therefore reused and merged into rather than
                        // replaced.
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            // Registers the new instance with the reader before any field is
                            // assigned, so reference tracking in the reader can resolve this
                            // object if it is referred to again later in the stream.
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        // Returns to the header loop. Each case consumes exactly its own value, so
                        // the reader is positioned at the next header.
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            global::GameProtocol.NTotalGoods tmpval = obj.TotalGoods;
                            // Narrows the reader to the length-prefixed body. Inside it, the
                            // nested Read sees ReadFieldHeader return 0 at the body's end rather
                            // than at the end of the outer message.
                            global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Resolves to the NTotalGoods overload of Read, which receives tmpval,
                            // possibly null, and returns the instance it filled.
                            global::GameProtocol.NTotalGoods result = Read(tmpval, reader);
                            // Restores the outer message's limits using the token. It must run
                            // before the outer loop reads its next header.
                            global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                            
                            
                            // A non-null result replaces or confirms the TotalGoods reference.
                            // With a null result the property keeps its prior value.
                            if (result != null) obj.TotalGoods = result;
                        }
                        continue;
                    case 3 :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    case 4 :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            long tmpval = reader.ReadInt64();
                            
                            
                            // obj.ChallengeEndTimeTicks = val0
                            obj.ChallengeEndTimeTicks = tmpval;
                        }
                        continue;
                    case 5 :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            ulong tmpval = reader.ReadUInt64();
                            
                            
                            // obj.ChallengeSettingUniqueId = val0
                            obj.ChallengeSettingUniqueId = tmpval;
                        }
                        continue;
                    case 6 :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            ulong tmpval = reader.ReadUInt64();
                            
                            
                            // obj.ChallengeUniqueId = val0
                            obj.ChallengeUniqueId = tmpval;
                        }
                        continue;
                    // Field 7: the string is read as UTF-8 and assigned only when non-null, so a
                    // null read cannot clear a name already set on a reused instance.
                    case 7 :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            string tmpval = reader.ReadString();
                            
                            
                            // obj.UserName = val0
                            if (tmpval != null) obj.UserName = tmpval;
                        }
                        continue;
                    // Covers every unexpected field number, including fields added by a newer
                    // schema.
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Hands the unread field to the object's extension storage. This both
                        // advances the reader past the value and keeps it for the trailing
                        // AppendExtensionData in Write.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // Reached when the stream had no fields at all, for example a zero-length message and
            // a null obj. It guarantees the caller always gets an instance, with every property at
            // its default.
            if(obj==null){
                global::GameProtocol.Res_StartChallenge tmpobj = new global::GameProtocol.Res_StartChallenge();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            // Either the caller's original object or the one created above. It is never null at
            // this point.
            return obj;
        }
        /// <summary>
        /// Serializes Res_StrokeChef as eight fields, all int32 varints except field 7, which is a
        /// signed 64-bit varint. No field has a null check, so every one of the eight headers
        /// always appears in the output, followed by extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Res_StrokeChef obj, global::ProtoBuf.ProtoWriter writer) {
            // An exact type match is required: a derived instance throws here before any output is
            // produced.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_StrokeChef)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_StrokeChef), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Result as field 1 with tag 0x08, written even when zero.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // Field 2 carries ProtocolSeq with tag 0x10. In this message field 2 is
                // ProtocolSeq, unlike Res_StartChallenge, where ProtocolSeq is field 3. Field
                // numbers are per message and must match the peer's layout for this type.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.SocialUserId
                int val = obj.SocialUserId;
                
                // 2
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                // SocialUserId, field 3, tag 0x18. It is a plain int32 varint, so negative ids
                // would take ten bytes.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.StrokePoint
                int val = obj.StrokePoint;
                
                // 3
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                // StrokePoint, field 4, tag 0x20.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.Location
                int val = obj.Location;
                
                // 4
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                // Location, field 5, tag 0x28. It is written as a plain int32 with no range check
                // on this side.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.TotalPlayerExp
                int val = obj.TotalPlayerExp;
                
                // 5
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                // TotalPlayerExp, field 6, tag 0x30.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.RemainedOneFeverCountTicks
                long val = obj.RemainedOneFeverCountTicks;
                
                // 6
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                // A signed 64-bit tick count as field 7, tag 0x38. For example, 10,000,000 encodes
                // in four varint bytes after the tag.
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            {
                // obj.RemainedStrokeCount
                int val = obj.RemainedStrokeCount;
                
                // 7
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                // RemainedStrokeCount, field 8, tag 0x40. This is the last known field before the
                // extension data.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Replays stored unknown fields after field 8, so a decode followed by an encode
            // preserves them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Mirrors the Write above: cases 1 to 8 map one-to-one onto the same properties, and any
        /// other number falls through to extension data. Fields may arrive in any order. A repeated
        /// number overwrites the earlier value.
        /// </summary>
        private static global::GameProtocol.Res_StrokeChef Read(global::GameProtocol.Res_StrokeChef obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            // Ends when the reader reports 0 at the end of the message or sub-item.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        // The instance is created and registered only if the caller supplied none.
                        // Otherwise the decoded values overwrite properties on the caller's
                        // object.
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    case 3 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.SocialUserId = val0
                            obj.SocialUserId = tmpval;
                        }
                        continue;
                    case 4 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.StrokePoint = val0
                            obj.StrokePoint = tmpval;
                        }
                        continue;
                    case 5 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Location = val0
                            obj.Location = tmpval;
                        }
                        continue;
                    case 6 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.TotalPlayerExp = val0
                            obj.TotalPlayerExp = tmpval;
                        }
                        continue;
                    case 7 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            long tmpval = reader.ReadInt64();
                            
                            
                            // obj.RemainedOneFeverCountTicks = val0
                            obj.RemainedOneFeverCountTicks = tmpval;
                        }
                        continue;
                    case 8 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.RemainedStrokeCount = val0
                            obj.RemainedStrokeCount = tmpval;
                        }
                        continue;
                    // Unknown field numbers are kept rather than dropped, so Write can replay
                    // them.
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // Guarantees a non-null result even for an empty stream.
            if(obj==null){
                global::GameProtocol.Res_StrokeChef tmpobj = new global::GameProtocol.Res_StrokeChef();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            return obj;
        }
        /// <summary>
        /// Serializes Res_StrokeStick as four int32 varint fields, always all present, followed by
        /// extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Res_StrokeStick obj, global::ProtoBuf.ProtoWriter writer) {
            // Only the exact Res_StrokeStick type is accepted. A subclass throws.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_StrokeStick)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_StrokeStick), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Result, tag 0x08. A value of 0 still appears on the wire.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // ProtocolSeq as field 2, tag 0x10.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.RemainedItemCount
                int val = obj.RemainedItemCount;
                
                // 2
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                // RemainedItemCount as field 3, tag 0x18. For example, 300 encodes as 0xAC 0x02
                // after the tag.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.TotalPlayerExp
                int val = obj.TotalPlayerExp;
                
                // 3
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                // TotalPlayerExp as field 4, tag 0x20.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Unknown fields captured during Read are written last.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Decodes fields 1 to 4 into the matching properties and routes any other number into
        /// extension data. Absent fields keep their prior values on a reused instance.
        /// </summary>
        private static global::GameProtocol.Res_StrokeStick Read(global::GameProtocol.Res_StrokeStick obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            // The loop stops when ReadFieldHeader returns 0.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        // Lazy creation means a stream carrying only unknown fields still yields
                        // an object, created in the default case.
                        if(obj==null){
                            global::GameProtocol.Res_StrokeStick tmpobj = new global::GameProtocol.Res_StrokeStick();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeStick tmpobj = new global::GameProtocol.Res_StrokeStick();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    case 3 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeStick tmpobj = new global::GameProtocol.Res_StrokeStick();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.RemainedItemCount = val0
                            obj.RemainedItemCount = tmpval;
                        }
                        continue;
                    case 4 :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeStick tmpobj = new global::GameProtocol.Res_StrokeStick();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.TotalPlayerExp = val0
                            obj.TotalPlayerExp = tmpval;
                        }
                        continue;
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_StrokeStick tmpobj = new global::GameProtocol.Res_StrokeStick();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Unrecognised fields are skipped and stored on the object together in one
                        // call.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message still produces a default-valued instance.
            if(obj==null){
                global::GameProtocol.Res_StrokeStick tmpobj = new global::GameProtocol.Res_StrokeStick();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            return obj;
        }
        /// <summary>
        /// Serializes Res_SupplyItemBySerialCode: Result as field 1, then each id in
        /// ItemUniqueIdList as its own field 2 entry, then extension data. A null list writes no
        /// field 2 at all. An empty list does the same, because its loop never runs, so null and
        /// empty cannot be told apart on the wire.
        /// </summary>
        private static void Write(global::GameProtocol.Res_SupplyItemBySerialCode obj, global::ProtoBuf.ProtoWriter writer) {
            // The exact-type check runs before any output, so a subclass instance throws.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_SupplyItemBySerialCode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SupplyItemBySerialCode), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Result is always written, even when zero, with tag 0x08.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Guards only against null. An empty list passes the guard, but its loop writes
            // nothing.
            if (obj.ItemUniqueIdList != null) {
                // obj.ItemUniqueIdList
                global::System.Collections.Generic.List<ulong> list = obj.ItemUniqueIdList;
                
                // 1
                {
                    // The list is enumerated directly, so modifying it during Write would make the
                    // enumerator throw.
                    foreach (ulong val in list)
                    {
                        // 0
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
                        // Each element gets its own header in unpacked form, tag (2<<3)|1 = 0x11,
                        // plus eight fixed bytes. For example, ids [1, 2] occupy 18 bytes: 0x11 +
                        // 8 bytes, then 0x11 + 8 bytes.
                        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Decodes Result and the repeated id list, accepting field 2 in both packed and unpacked
        /// form. All other numbers go to extension data.
        /// </summary>
        private static global::GameProtocol.Res_SupplyItemBySerialCode Read(global::GameProtocol.Res_SupplyItemBySerialCode obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        if(obj==null){
                            global::GameProtocol.Res_SupplyItemBySerialCode tmpobj = new global::GameProtocol.Res_SupplyItemBySerialCode();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    // Field 2 can arrive many times, or once as a packed block. Both forms are
                    // handled inside this case.
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_SupplyItemBySerialCode tmpobj = new global::GameProtocol.Res_SupplyItemBySerialCode();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            global::System.Collections.Generic.List<ulong> tmpval = obj.ItemUniqueIdList;
                            // When the property already holds a list, new ids are appended to it,
                            // so existing entries and earlier occurrences of field 2 are kept.
                            if(tmpval == null){
                                tmpval = new global::System.Collections.Generic.List<ulong>();
                            }
                            
                            // tmpval
                            if (reader.WireType == global::ProtoBuf.WireType.String) {
                                // Packed form: the wire type is length-delimited, so all ids sit
                                // in one block. For example, 0x12 0x10 followed by 16 bytes holds
                                // two Fixed64 ids.
                                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue keeps returning true while bytes remain in the
                                // packed block, and each ReadUInt64 consumes eight of them.
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, reader)) {
                                    tmpval.Add(reader.ReadUInt64());
                                }
                                // Closes the packed block with the token from StartSubItem, so the
                                // outer loop resumes at the correct position.
                                global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                            } else {
                                // Unpacked form: the number of the header just read is saved into
                                // fieldNumber so the loop below can consume a run of consecutive
                                // entries. The outer while reassigns fieldNumber on its next
                                // header.
                                fieldNumber = reader.FieldNumber;
                                do
                                {
                                    // The first value belongs to the header already read.
                                    // TryReadFieldHeader then consumes the next header only if it
                                    // has the same number. A different field ends the run without
                                    // being consumed, so the outer loop still sees it.
                                    tmpval.Add(reader.ReadUInt64());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                        }
                        continue;
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_SupplyItemBySerialCode tmpobj = new global::GameProtocol.Res_SupplyItemBySerialCode();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Any field other than 1 or 2 is stored as extension data.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty stream still yields an instance.
            if(obj==null){
                global::GameProtocol.Res_SupplyItemBySerialCode tmpobj = new global::GameProtocol.Res_SupplyItemBySerialCode();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            return obj;
        }
        /// <summary>
        /// Serializes Res_TermsOfServiceConfirm as two always-present int32 varints, Result and
        /// ProtocolSeq, then extension data. The minimum output is therefore four bytes, 0x08 0x00
        /// 0x10 0x00, when both values are zero.
        /// </summary>
        private static void Write(global::GameProtocol.Res_TermsOfServiceConfirm obj, global::ProtoBuf.ProtoWriter writer) {
            // A subclass instance throws here before anything is written.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_TermsOfServiceConfirm)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_TermsOfServiceConfirm), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // ProtocolSeq, field 2, tag 0x10.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Unknown fields from a prior Read are written after the two known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads fields 1 and 2 into Result and ProtocolSeq. Everything else goes to extension
        /// data, and the loop ends at header 0.
        /// </summary>
        private static global::GameProtocol.Res_TermsOfServiceConfirm Read(global::GameProtocol.Res_TermsOfServiceConfirm obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        if(obj==null){
                            global::GameProtocol.Res_TermsOfServiceConfirm tmpobj = new global::GameProtocol.Res_TermsOfServiceConfirm();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_TermsOfServiceConfirm tmpobj = new global::GameProtocol.Res_TermsOfServiceConfirm();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_TermsOfServiceConfirm tmpobj = new global::GameProtocol.Res_TermsOfServiceConfirm();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Keeps fields outside 1 and 2 for re-emission by Write.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // Ensures a non-null return even when no field was present.
            if(obj==null){
                global::GameProtocol.Res_TermsOfServiceConfirm tmpobj = new global::GameProtocol.Res_TermsOfServiceConfirm();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            return obj;
        }
        /// <summary>
        /// Serializes Res_ThrowFood: Result as a varint, FoodUniqueId as fixed eight bytes,
        /// ProtocolSeq as a varint, then extension data. All three fields are always written.
        /// </summary>
        private static void Write(global::GameProtocol.Res_ThrowFood obj, global::ProtoBuf.ProtoWriter writer) {
            // Only the exact Res_ThrowFood type is accepted.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_ThrowFood)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_ThrowFood), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.FoodUniqueId
                ulong val = obj.FoodUniqueId;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
                // The food id is written as Fixed64 under tag 0x11, always eight bytes regardless
                // of magnitude.
                global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 2
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                // ProtocolSeq is field 3 here, tag 0x18, because field 2 is taken by the id.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Stored unknown fields are appended last.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Decodes the three known fields into Result, FoodUniqueId and ProtocolSeq, merging into
        /// obj when one is supplied. Other numbers go to extension data.
        /// </summary>
        private static global::GameProtocol.Res_ThrowFood Read(global::GameProtocol.Res_ThrowFood obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        if(obj==null){
                            global::GameProtocol.Res_ThrowFood tmpobj = new global::GameProtocol.Res_ThrowFood();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_ThrowFood tmpobj = new global::GameProtocol.Res_ThrowFood();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            ulong tmpval = reader.ReadUInt64();
                            
                            
                            // obj.FoodUniqueId = val0
                            obj.FoodUniqueId = tmpval;
                        }
                        continue;
                    case 3 :
                        if(obj==null){
                            global::GameProtocol.Res_ThrowFood tmpobj = new global::GameProtocol.Res_ThrowFood();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_ThrowFood tmpobj = new global::GameProtocol.Res_ThrowFood();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Unknown fields are advanced past and stored on the object.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // Returns a default instance for an empty stream.
            if(obj==null){
                global::GameProtocol.Res_ThrowFood tmpobj = new global::GameProtocol.Res_ThrowFood();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            return obj;
        }
        /// <summary>
        /// Serializes Res_TransferPhone as Result and ProtocolSeq, both always present as int32
        /// varints, then extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Res_TransferPhone obj, global::ProtoBuf.ProtoWriter writer) {
            // Subclass instances are rejected with an exception before writing.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_TransferPhone)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_TransferPhone), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // ProtocolSeq as field 2, tag 0x10. Zero is written explicitly.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads fields 1 and 2 and stores any others as extension data. A repeated field keeps its
        /// last value.
        /// </summary>
        private static global::GameProtocol.Res_TransferPhone Read(global::GameProtocol.Res_TransferPhone obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        if(obj==null){
                            global::GameProtocol.Res_TransferPhone tmpobj = new global::GameProtocol.Res_TransferPhone();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_TransferPhone tmpobj = new global::GameProtocol.Res_TransferPhone();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_TransferPhone tmpobj = new global::GameProtocol.Res_TransferPhone();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Numbers other than 1 and 2 are preserved rather than discarded.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // A message with no fields still produces an instance.
            if(obj==null){
                global::GameProtocol.Res_TransferPhone tmpobj = new global::GameProtocol.Res_TransferPhone();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            return obj;
        }
        /// <summary>
        /// Serializes Res_TreateChallengeEvent as six always-present fields: two int32 varints, two
        /// Fixed64 ids and two more int32 varints, then extension data. With every value at zero
        /// the output is still 4 + 18 + 4 = 26 bytes.
        /// </summary>
        private static void Write(global::GameProtocol.Res_TreateChallengeEvent obj, global::ProtoBuf.ProtoWriter writer) {
            // The exact type is required. A subclass throws before output starts.
            if (((object)obj).GetType() != typeof(global::GameProtocol.Res_TreateChallengeEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_TreateChallengeEvent), ((object)obj).GetType());
            {
                // obj.Result
                int val = obj.Result;
                
                // 0
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.ProtocolSeq
                int val = obj.ProtocolSeq;
                
                // 1
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.RankingUniqueId
                ulong val = obj.RankingUniqueId;
                
                // 2
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, writer);
                // RankingUniqueId as field 3, tag 0x19, always eight bytes.
                global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
            }
            {
                // obj.RecipeUniqueId
                ulong val = obj.RecipeUniqueId;
                
                // 3
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, writer);
                // RecipeUniqueId as field 4, tag 0x21, also fixed at eight bytes.
                global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
            }
            {
                // obj.PlayerCookPoint
                int val = obj.PlayerCookPoint;
                
                // 4
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                // PlayerCookPoint, field 5, tag 0x28. Negative values would take ten varint bytes.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // obj.TotalPoint
                int val = obj.TotalPoint;
                
                // 5
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                // TotalPoint, field 6, tag 0x30, the last known field.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Unknown fields are re-emitted after field 6.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Decodes fields 1 to 6 into their properties, with 3 and 4 read as 64-bit ids. Other
        /// numbers go to extension data, and the loop ends at header 0.
        /// </summary>
        private static global::GameProtocol.Res_TreateChallengeEvent Read(global::GameProtocol.Res_TreateChallengeEvent obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1 :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.Result = val0
                            obj.Result = tmpval;
                        }
                        continue;
                    case 2 :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.ProtocolSeq = val0
                            obj.ProtocolSeq = tmpval;
                        }
                        continue;
                    case 3 :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            ulong tmpval = reader.ReadUInt64();
                            
                            
                            // obj.RankingUniqueId = val0
                            obj.RankingUniqueId = tmpval;
                        }
                        continue;
                    case 4 :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            ulong tmpval = reader.ReadUInt64();
                            
                            
                            // obj.RecipeUniqueId = val0
                            obj.RecipeUniqueId = tmpval;
                        }
                        continue;
                    case 5 :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.PlayerCookPoint = val0
                            obj.PlayerCookPoint = tmpval;
                        }
                        continue;
                    case 6 :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        {
                            // val0
                            int tmpval = reader.ReadInt32();
                            
                            
                            // obj.TotalPoint = val0
                            obj.TotalPoint = tmpval;
                        }
                        continue;
                    default :
                        if(obj==null){
                            global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                            obj = tmpobj;
                        }
                        // Fields outside 1 to 6 are stored for later re-emission.
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty stream yields a default instance, so callers never receive null.
            if(obj==null){
                global::GameProtocol.Res_TreateChallengeEvent tmpobj = new global::GameProtocol.Res_TreateChallengeEvent();
                global::ProtoBuf.ProtoReader.NoteObject(tmpobj, reader);
                obj = tmpobj;
            }
            // Returns either the caller's merged object or the one created during decoding.
            return obj;
        }
    }
	#endregion
}
