/*
 * Converts a set of request messages to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, through private static Write and Read overloads on the partial
 * GameProtocolModel type model, one overload per message type. Each Write first rejects subclass
 * instances. It then emits the message's fields in ascending field-number order and finally
 * replays any unknown fields kept from an earlier read. Each Read loops over field headers until
 * the reader reports zero, assigns known fields by number, creates the target instance lazily on
 * the first field, and stores unrecognised field numbers as extension data. The numbers and wire
 * types used in a Write must agree with the cases of the matching Read and with the peer's schema,
 * because nothing else in this code ties them together.
 */
namespace GameProtocol
{
    using global::System;
    using global::ProtoBuf.Meta;
    
    public sealed partial class GameProtocolModel : TypeModel
    {
        /// <summary>
        /// Deserializes a Req_HelpFriendChallenge from source. If the caller passes an existing
        /// obj, the read merges into it: fields present on the wire overwrite, absent fields keep
        /// their current values, and a field repeated on the wire ends with its last value. The
        /// method returns obj or a newly created instance and never returns null, even for an empty
        /// message.
        /// </summary>
        private static global::GameProtocol.Req_HelpFriendChallenge Read(global::GameProtocol.Req_HelpFriendChallenge obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the number of the next field and leaves the reader
            // positioned on that field's value. It returns zero at the end of the message, which
            // ends the loop; every case must consume its value or hand it to AppendExtensionData
            // so the next header is read from the right position.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Field numbers for this message are 1 UserId, 2 AuthToken, 3 ProtocolSeq and 4
                // ChallengeUniqueId. Each header is dispatched on its own, so the fields may
                // arrive in any order.
                switch (num)
                {
                    case 1:
                        // The instance is created only when the first field arrives, so a
                        // caller-supplied obj is reused rather than replaced. NoteObject registers
                        // the new instance with the reader before its fields are filled in.
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_HelpFriendChallenge tmp54 = new global::GameProtocol.Req_HelpFriendChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp54, source);
                            obj = tmp54;
                        }
                        // The header has already been consumed, so ReadInt32 decodes only the
                        // value. For example, the varint bytes 0x96 0x01 give 0x16 + (0x01 << 7) =
                        // 22 + 128 = 150.
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_HelpFriendChallenge tmp173 = new global::GameProtocol.Req_HelpFriendChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp173, source);
                            obj = tmp173;
                        }
                        string tmp287 = source.ReadString();
                        // Only a non-null result replaces AuthToken, so a token already set on a
                        // supplied obj is not cleared by a null read.
                        if ((tmp287 != null))
                        {
                            obj.AuthToken = tmp287;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_HelpFriendChallenge tmp331 = new global::GameProtocol.Req_HelpFriendChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_HelpFriendChallenge tmp415 = new global::GameProtocol.Req_HelpFriendChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        // The value is read as unsigned 64-bit, so ids up to 2^64 - 1 round-trip
                        // without sign problems.
                        obj.ChallengeUniqueId = source.ReadUInt64();
                        continue;
                    // Any field number other than 1 to 4, for example a field 5 added by a newer
                    // peer, is not dropped. AppendExtensionData copies the raw field into obj's
                    // extension data so that a later Write of the same object can emit it again.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_HelpFriendChallenge tmp476 = new global::GameProtocol.Req_HelpFriendChallenge();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp476, source);
                            obj = tmp476;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // This runs when the loop ended without creating anything, that is, obj was null and
            // ReadFieldHeader returned zero immediately. A fresh default instance is still created
            // and noted, so callers never have to handle null.
            if ((((object)obj) == null))
            {
                global::GameProtocol.Req_HelpFriendChallenge tmp444 = new global::GameProtocol.Req_HelpFriendChallenge();
                global::ProtoBuf.ProtoReader.NoteObject(tmp444, source);
                obj = tmp444;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a Req_ImmediatelyCompleteCooking with the layout 1 UserId (varint), 2
        /// AuthToken (string), 3 FoodUniqueId (fixed64), 4 Ruby (varint), 5 ProtocolSeq (varint).
        /// ProtocolSeq is field 5 here rather than 3, because field numbers are assigned per
        /// message and must match the Read below case by case.
        /// </summary>
        private static void Write(global::GameProtocol.Req_ImmediatelyCompleteCooking obj, global::ProtoBuf.ProtoWriter dest)
        {
            // An exact type comparison is used, so an instance of a derived class makes
            // ThrowUnexpectedSubtype raise an error before any byte reaches dest. Only the fields
            // listed below would otherwise be written.
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.Req_ImmediatelyCompleteCooking)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ImmediatelyCompleteCooking), obj.GetType());
            }
            // UserId is always written, even when it is zero: value 0 becomes header 0x08 followed
            // by 0x00. A negative value such as -1 takes ten bytes after the header, because int32
            // varints are sign-extended to 64 bits.
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // When AuthToken is null, field 2 is left out entirely. A reader then leaves its
            // AuthToken at whatever value it already held instead of receiving a value for it.
            if ((tmp16 == null))
            {
            }
            else
            {
                // The String wire type writes the header (2 << 3) | 2 = 0x12, then the UTF-8 byte
                // length as a varint, then the bytes themselves.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // Fixed64 always costs eight little-endian bytes after the header (3 << 3) | 1 = 0x19,
            // whatever the value. The matching Read decodes field 3 with ReadUInt64.
            ulong tmp28 = obj.FoodUniqueId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(tmp28, dest);
            // Ruby is a plain int32 varint, so small positive amounts take one or two bytes. For
            // example, 300 is encoded as 0xAC 0x02.
            int tmp40 = obj.Ruby;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp40, dest);
            int tmp52 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp52, dest);
            // Unknown fields captured by an earlier Read are written after the known ones. A
            // message that is read and then written again therefore keeps fields this code does
            // not recognise.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a Req_ImmediatelyCompleteCooking, the inverse of the Write above: cases 1
        /// to 5 map to UserId, AuthToken, FoodUniqueId, Ruby and ProtocolSeq. It uses the same
        /// merge-into-obj and lazy-creation rules as the other Read methods.
        /// </summary>
        private static global::GameProtocol.Req_ImmediatelyCompleteCooking Read(global::GameProtocol.Req_ImmediatelyCompleteCooking obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Every case repeats the null check because any field may be the first one
                        // on the wire. Whichever case runs first creates the instance, and the
                        // others see it as non-null.
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteCooking tmp72 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp72, source);
                            obj = tmp72;
                        }
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteCooking tmp187 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteCooking tmp331 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        // Field 3 is read as unsigned 64-bit to match the Fixed64 value written
                        // for FoodUniqueId.
                        obj.FoodUniqueId = source.ReadUInt64();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteCooking tmp415 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        // If field 4 appears twice, the second value simply overwrites the first.
                        obj.Ruby = source.ReadInt32();
                        continue;
                    case 5:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteCooking tmp463 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp463, source);
                            obj = tmp463;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    // Numbers 6 and above, and any number not listed, land here and are kept as
                    // extension data rather than causing an error.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteCooking tmp478 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp478, source);
                            obj = tmp478;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty payload with a null obj produces a default instance, with UserId 0, Ruby 0
            // and ProtocolSeq 0 unless the type's constructor sets other values.
            if ((((object)obj) == null))
            {
                global::GameProtocol.Req_ImmediatelyCompleteCooking tmp466 = new global::GameProtocol.Req_ImmediatelyCompleteCooking();
                global::ProtoBuf.ProtoReader.NoteObject(tmp466, source);
                obj = tmp466;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a Req_ImmediatelyCompleteQuest with the layout 1 UserId, 2 AuthToken, 3
        /// ProtocolSeq, 4 QuestId, 5 GoodsType and 6 Price. QuestId is the only fixed-width field;
        /// the rest are varints or the optional string.
        /// </summary>
        private static void Write(global::GameProtocol.Req_ImmediatelyCompleteQuest obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact type check rejects subclasses before anything is written, just as in the
            // other Write methods.
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.Req_ImmediatelyCompleteQuest)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ImmediatelyCompleteQuest), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // In this message ProtocolSeq is field 3, written directly after the token. The header
            // byte is (3 << 3) | 0 = 0x18.
            int tmp28 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
            // QuestId uses Fixed32: the header (4 << 3) | 5 = 0x25 is followed by exactly four
            // little-endian bytes. For example, 1 is written as 01 00 00 00, so every id costs
            // five bytes in total.
            uint tmp40 = obj.QuestId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp40, dest);
            // GoodsType and Price are both int32 varints on fields 5 and 6. Both are always
            // written, even when zero.
            int tmp52 = obj.GoodsType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp52, dest);
            int tmp64 = obj.Price;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp64, dest);
            // Extension data is appended last so that unknown fields read earlier go back out
            // after fields 1 to 6.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a Req_ImmediatelyCompleteQuest from source, accepting fields in any order.
        /// Fields that are present overwrite a supplied obj; absent fields keep their values.
        /// </summary>
        private static global::GameProtocol.Req_ImmediatelyCompleteQuest Read(global::GameProtocol.Req_ImmediatelyCompleteQuest obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp84 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp84, source);
                            obj = tmp84;
                        }
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp187 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        // A null string leaves AuthToken untouched. Any other result, including
                        // one read into a supplied obj, replaces it.
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp331 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp363 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp363, source);
                            obj = tmp363;
                        }
                        // QuestId is read as unsigned 32-bit, the counterpart of the Fixed32 value
                        // in Write, so values up to 4294967295 round-trip.
                        obj.QuestId = source.ReadUInt32();
                        continue;
                    case 5:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp397 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp397, source);
                            obj = tmp397;
                        }
                        // GoodsType is taken as a raw int32; no range or enum check is made at
                        // this point.
                        obj.GoodsType = source.ReadInt32();
                        continue;
                    case 6:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp415 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        // Price is read without validation, so a negative value sent by the peer
                        // is stored as is.
                        obj.Price = source.ReadInt32();
                        continue;
                    // Field numbers 7 and above go to extension data, so a peer using a wider
                    // schema does not break this reader.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_ImmediatelyCompleteQuest tmp430 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp430, source);
                            obj = tmp430;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // With no fields and no supplied obj, the result is a newly noted default instance
            // rather than null.
            if ((((object)obj) == null))
            {
                global::GameProtocol.Req_ImmediatelyCompleteQuest tmp430 = new global::GameProtocol.Req_ImmediatelyCompleteQuest();
                global::ProtoBuf.ProtoReader.NoteObject(tmp430, source);
                obj = tmp430;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a REQ_KEEPCOBJECT with the layout 1 UserId, 2 AuthToken, 3 CobjectUniqueId
        /// (fixed64) and 4 ProtocolSeq. Here the id comes before ProtocolSeq, the reverse of
        /// Req_KeepWaiter below.
        /// </summary>
        private static void Write(global::GameProtocol.REQ_KEEPCOBJECT obj, global::ProtoBuf.ProtoWriter dest)
        {
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.REQ_KEEPCOBJECT)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQ_KEEPCOBJECT), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // A null AuthToken means field 2 is skipped. The output then starts with field 1 and
            // jumps straight to header 0x19 for field 3.
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // The 64-bit id is written as eight fixed bytes because Fixed64 does not shrink small
            // values. Read recovers it with ReadUInt64 on field 3.
            ulong tmp28 = obj.CobjectUniqueId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(tmp28, dest);
            // ProtocolSeq is field 4 in this message, so its header byte is (4 << 3) | 0 = 0x20.
            int tmp40 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp40, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a REQ_KEEPCOBJECT using the case numbers from its Write: 3 is
        /// CobjectUniqueId and 4 is ProtocolSeq. Swapping them in one method without the other
        /// would put the id into the sequence number and the reverse.
        /// </summary>
        private static global::GameProtocol.REQ_KEEPCOBJECT Read(global::GameProtocol.REQ_KEEPCOBJECT obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_KEEPCOBJECT tmp67 = new global::GameProtocol.REQ_KEEPCOBJECT();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp67, source);
                            obj = tmp67;
                        }
                        // UserId keeps the last value seen if field 1 appears more than once.
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_KEEPCOBJECT tmp187 = new global::GameProtocol.REQ_KEEPCOBJECT();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_KEEPCOBJECT tmp331 = new global::GameProtocol.REQ_KEEPCOBJECT();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        // CobjectUniqueId is assigned from ReadUInt64, matching the fixed64 value
                        // written for field 3.
                        obj.CobjectUniqueId = source.ReadUInt64();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_KEEPCOBJECT tmp415 = new global::GameProtocol.REQ_KEEPCOBJECT();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    // Unrecognised numbers are preserved on obj so that a Write of the same
                    // instance emits them again.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_KEEPCOBJECT tmp449 = new global::GameProtocol.REQ_KEEPCOBJECT();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp449, source);
                            obj = tmp449;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message still yields a default REQ_KEEPCOBJECT, so the caller gets a
            // non-null result.
            if ((((object)obj) == null))
            {
                global::GameProtocol.REQ_KEEPCOBJECT tmp451 = new global::GameProtocol.REQ_KEEPCOBJECT();
                global::ProtoBuf.ProtoReader.NoteObject(tmp451, source);
                obj = tmp451;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a Req_KeepWaiter with the layout 1 UserId, 2 AuthToken, 3 ProtocolSeq and 4
        /// CharacterUniqueId (fixed64). The header for field 4 is (4 &lt;&lt; 3) | 1 = 0x21,
        /// followed by eight bytes.
        /// </summary>
        private static void Write(global::GameProtocol.Req_KeepWaiter obj, global::ProtoBuf.ProtoWriter dest)
        {
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.Req_KeepWaiter)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_KeepWaiter), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // Field 2 appears on the wire only when AuthToken is set.
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // ProtocolSeq is always written, even when zero, so the receiver always finds field 3.
            int tmp28 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
            // The character id is written as an unsigned 64-bit fixed-width value. Its byte count
            // does not depend on the value.
            ulong tmp40 = obj.CharacterUniqueId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(tmp40, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a Req_KeepWaiter, with case 3 mapped to ProtocolSeq and case 4 to
        /// CharacterUniqueId as in its Write.
        /// </summary>
        private static global::GameProtocol.Req_KeepWaiter Read(global::GameProtocol.Req_KeepWaiter obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_KeepWaiter tmp67 = new global::GameProtocol.Req_KeepWaiter();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp67, source);
                            obj = tmp67;
                        }
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_KeepWaiter tmp187 = new global::GameProtocol.Req_KeepWaiter();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_KeepWaiter tmp331 = new global::GameProtocol.Req_KeepWaiter();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        // ProtocolSeq is read as an int32 varint. A value that was written
                        // negative comes back negative, because ReadInt32 truncates the
                        // sign-extended 64-bit varint.
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_KeepWaiter tmp415 = new global::GameProtocol.Req_KeepWaiter();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        // CharacterUniqueId is decoded from the fixed64 value written for field 4.
                        obj.CharacterUniqueId = source.ReadUInt64();
                        continue;
                    // Fields the schema here does not know are stored on obj rather than
                    // discarded.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_KeepWaiter tmp449 = new global::GameProtocol.Req_KeepWaiter();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp449, source);
                            obj = tmp449;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // If the stream had no fields and the caller passed null, a default instance is
            // created and returned.
            if ((((object)obj) == null))
            {
                global::GameProtocol.Req_KeepWaiter tmp451 = new global::GameProtocol.Req_KeepWaiter();
                global::ProtoBuf.ProtoReader.NoteObject(tmp451, source);
                obj = tmp451;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a Req_LikeSocial with the layout 1 UserId, 2 AuthToken, 3 ProtocolSeq and 4
        /// SocialUserId. Unlike the 64-bit ids in the other messages, SocialUserId is an int32
        /// varint, the same width and encoding as UserId.
        /// </summary>
        private static void Write(global::GameProtocol.Req_LikeSocial obj, global::ProtoBuf.ProtoWriter dest)
        {
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.Req_LikeSocial)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_LikeSocial), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // AuthToken is optional on the wire: a null value produces no field 2 bytes at all.
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            int tmp28 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
            // SocialUserId uses header (4 << 3) | 0 = 0x20. A value of 150 is written as 0x20 0x96
            // 0x01.
            int tmp40 = obj.SocialUserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp40, dest);
            // Unknown fields from an earlier Read are written after field 4.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a Req_LikeSocial; case 4 fills SocialUserId with ReadInt32 to mirror the
        /// varint in Write.
        /// </summary>
        private static global::GameProtocol.Req_LikeSocial Read(global::GameProtocol.Req_LikeSocial obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LikeSocial tmp67 = new global::GameProtocol.Req_LikeSocial();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp67, source);
                            obj = tmp67;
                        }
                        // Assigns UserId directly. A supplied obj keeps its previous UserId only
                        // if field 1 never appears.
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LikeSocial tmp187 = new global::GameProtocol.Req_LikeSocial();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LikeSocial tmp331 = new global::GameProtocol.Req_LikeSocial();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LikeSocial tmp415 = new global::GameProtocol.Req_LikeSocial();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        // SocialUserId is read as int32, the same width used when writing.
                        obj.SocialUserId = source.ReadInt32();
                        continue;
                    // Field numbers outside 1 to 4 are kept as extension data on obj.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LikeSocial tmp449 = new global::GameProtocol.Req_LikeSocial();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp449, source);
                            obj = tmp449;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message returns a default Req_LikeSocial rather than null.
            if ((((object)obj) == null))
            {
                global::GameProtocol.Req_LikeSocial tmp451 = new global::GameProtocol.Req_LikeSocial();
                global::ProtoBuf.ProtoReader.NoteObject(tmp451, source);
                obj = tmp451;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a Req_LoadMap with the layout 1 UserId, 2 AuthToken, 3 Slot, 4 ProtocolSeq
        /// and 5 Location. All fields except the token are int32 varints and are always written, so
        /// zero values still cost two bytes each.
        /// </summary>
        private static void Write(global::GameProtocol.Req_LoadMap obj, global::ProtoBuf.ProtoWriter dest)
        {
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.Req_LoadMap)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_LoadMap), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // The token field is omitted when null. The smallest possible Req_LoadMap is therefore
            // four two-byte varint fields, eight bytes in total, plus any extension data.
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // Slot is field 3 in this message, where other messages put ProtocolSeq, so the two
            // must not be mixed up when the peer's schema changes.
            int tmp28 = obj.Slot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
            int tmp40 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp40, dest);
            // Location is field 5 and is written last among the known fields, with header (5 << 3)
            // | 0 = 0x28.
            int tmp52 = obj.Location;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp52, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a Req_LoadMap; cases 3, 4 and 5 map to Slot, ProtocolSeq and Location,
        /// matching its Write.
        /// </summary>
        private static global::GameProtocol.Req_LoadMap Read(global::GameProtocol.Req_LoadMap obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LoadMap tmp84 = new global::GameProtocol.Req_LoadMap();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp84, source);
                            obj = tmp84;
                        }
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LoadMap tmp187 = new global::GameProtocol.Req_LoadMap();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LoadMap tmp331 = new global::GameProtocol.Req_LoadMap();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        // Slot is stored as received, with no bounds check here.
                        obj.Slot = source.ReadInt32();
                        continue;
                    case 4:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LoadMap tmp415 = new global::GameProtocol.Req_LoadMap();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp415, source);
                            obj = tmp415;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    case 5:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LoadMap tmp463 = new global::GameProtocol.Req_LoadMap();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp463, source);
                            obj = tmp463;
                        }
                        // Location is read as an int32 varint from field 5.
                        obj.Location = source.ReadInt32();
                        continue;
                    // Field 6 and above, or any other unknown number, are preserved as extension
                    // data.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.Req_LoadMap tmp478 = new global::GameProtocol.Req_LoadMap();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp478, source);
                            obj = tmp478;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // A message with no fields and a null obj still produces a fresh Req_LoadMap.
            if ((((object)obj) == null))
            {
                global::GameProtocol.Req_LoadMap tmp466 = new global::GameProtocol.Req_LoadMap();
                global::ProtoBuf.ProtoReader.NoteObject(tmp466, source);
                obj = tmp466;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a REQ_LOADPLAYER_DATA, which carries only UserId, AuthToken and ProtocolSeq
        /// on fields 1 to 3. For example, UserId 150, a null token and ProtocolSeq 1 encode as 08
        /// 96 01 18 01, five bytes in total, followed by any extension data.
        /// </summary>
        private static void Write(global::GameProtocol.REQ_LOADPLAYER_DATA obj, global::ProtoBuf.ProtoWriter dest)
        {
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.REQ_LOADPLAYER_DATA)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQ_LOADPLAYER_DATA), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // With a null token, field 2 is absent and the output goes straight from field 1 to
            // field 3.
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // ProtocolSeq goes on field 3 as a varint; for values 0 to 127 that is two bytes
            // including the header.
            int tmp28 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Deserializes a REQ_LOADPLAYER_DATA. Only numbers 1 to 3 are known, so every other field
        /// number is routed to extension data.
        /// </summary>
        private static global::GameProtocol.REQ_LOADPLAYER_DATA Read(global::GameProtocol.REQ_LOADPLAYER_DATA obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_LOADPLAYER_DATA tmp67 = new global::GameProtocol.REQ_LOADPLAYER_DATA();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp67, source);
                            obj = tmp67;
                        }
                        // UserId is overwritten each time field 1 is seen.
                        obj.UserId = source.ReadInt32();
                        continue;
                    case 2:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_LOADPLAYER_DATA tmp187 = new global::GameProtocol.REQ_LOADPLAYER_DATA();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp187, source);
                            obj = tmp187;
                        }
                        string tmp289 = source.ReadString();
                        if ((tmp289 != null))
                        {
                            // The token is assigned only when the read returns a non-null string.
                            obj.AuthToken = tmp289;
                        }
                        continue;
                    case 3:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_LOADPLAYER_DATA tmp331 = new global::GameProtocol.REQ_LOADPLAYER_DATA();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp331, source);
                            obj = tmp331;
                        }
                        obj.ProtocolSeq = source.ReadInt32();
                        continue;
                    // Any field number from 4 upward is kept on obj for a later Write.
                    default:
                        if ((((object)obj) == null))
                        {
                            global::GameProtocol.REQ_LOADPLAYER_DATA tmp380 = new global::GameProtocol.REQ_LOADPLAYER_DATA();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp380, source);
                            obj = tmp380;
                        }
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty stream and a null obj yield a default instance, so the return value is
            // never null.
            if ((((object)obj) == null))
            {
                global::GameProtocol.REQ_LOADPLAYER_DATA tmp382 = new global::GameProtocol.REQ_LOADPLAYER_DATA();
                global::ProtoBuf.ProtoReader.NoteObject(tmp382, source);
                obj = tmp382;
            }
            return obj;
        }
        /// <summary>
        /// Serializes a REQ_LOADTOWN_DATA with the same three-field layout as REQ_LOADPLAYER_DATA.
        /// For equal field values the bytes are identical, because the message type itself is not
        /// written here; the receiver must know from elsewhere which of the two messages to expect.
        /// </summary>
        private static void Write(global::GameProtocol.REQ_LOADTOWN_DATA obj, global::ProtoBuf.ProtoWriter dest)
        {
            // A subclass instance is rejected through ThrowUnexpectedSubtype before anything is
            // written.
            if ((((object)(obj.GetType())) != typeof(global::GameProtocol.REQ_LOADTOWN_DATA)))
            {
                ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQ_LOADTOWN_DATA), obj.GetType());
            }
            int tmp5 = obj.UserId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
            string tmp16 = obj.AuthToken;
            // A null AuthToken leaves field 2 out of the message.
            if ((tmp16 == null))
            {
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, dest);
            }
            // ProtocolSeq is always written on field 3.
            int tmp28 = obj.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
            // Unknown fields previously read into this object are written after field 3, so they
            // survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
