/*
 * Serializes request messages to the protobuf wire format and reads them back, through static
 * Write and Read methods on a TypeModel subclass, one overload per message type. A Write checks
 * the exact runtime type and emits the known fields in ascending field number. For most types
 * these start with UserId (1), AuthToken (2) and ProtocolSeq (3), and unknown fields kept from an
 * earlier read come last. A Read loops over field headers until the reader reports zero, creates
 * the message lazily, and stores unrecognised field numbers as extension data, so a read followed
 * by a write passes them through. The Read and Write for a type must agree on every field number
 * and value type, or values land in the wrong members or in extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        /// <summary>
        /// Fills instance from the reader, or builds a new Req_BuyShopItem when instance is null. A
        /// non-null instance is merged into, so fields absent from the input keep their current
        /// values. The result is never null.
        /// </summary>
        private static global::GameProtocol.Req_BuyShopItem Read(global::GameProtocol.Req_BuyShopItem instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns the next field number, or 0 at the end of this message,
            // which ends the loop. A field number that appears twice is simply read again, so the
            // last value wins.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created only when the first field arrives, so every case
                        // repeats this check. The same test after the loop covers an input with no
                        // fields.
                        if (instance == null)
                        {
                            // NoteObject registers the freshly created object with the reader. A
                            // caller-supplied instance skips this branch and is not registered
                            // here.
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyShopItem(), source);
                        }
                        {
                            // Field 1 is read as a signed 32-bit value. For example, the bytes 08
                            // 05 set UserId to 5, where 08 is field 1 shifted left three bits with
                            // wire type 0 (varint).
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyShopItem(), source);
                        }
                        {
                            string val = source.ReadString();
                            // A null string leaves the existing AuthToken untouched, which matters
                            // when merging into an instance passed in by the caller.
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyShopItem(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyShopItem(), source);
                        }
                        {
                            // ReadUInt32 follows the wire type in the header, so ShopId decodes
                            // whether the sender wrote it as a varint or as a fixed four-byte
                            // value.
                            uint val = source.ReadUInt32();
                            instance.ShopId = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyShopItem(), source);
                        }
                        // Any field number not handled above is kept as raw extension data on the
                        // message rather than dropped, so it can be written out again when the
                        // message is serialized.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // Reached only when the input held no fields at all: an empty message still yields a
            // new object with default member values.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyShopItem(), source);
            }
            return instance;
        }


        /// <summary>
        /// Writes UserId, AuthToken, ProtocolSeq, SocialType, GoodsType and Price as fields 1 to 6,
        /// then any stored extension data. The Read overload for this type below decodes exactly
        /// these numbers.
        /// </summary>
        private static void Write(global::GameProtocol.Req_BuySocialSlot instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            // Only the exact type is accepted. A subclass could hold members this method does not
            // write, so it throws instead of producing a partial message.
            if (instance.GetType() != typeof(global::GameProtocol.Req_BuySocialSlot))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_BuySocialSlot), instance.GetType());
            }
            #endregion
                {
                    // Integer fields are written every time, even when zero, unlike the string
                    // field below. For example, UserId 300 becomes header 08 followed by the
                    // varint AC 02.
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    // WriteInt32 on a varint sign-extends negative values, so a value such as -1
                    // takes ten bytes on the wire.
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // A null AuthToken is skipped entirely, so a reader merging into an existing object
            // keeps its own AuthToken. An empty string is still written, as header plus a zero
            // length.
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                // The header for field 2 with the length-delimited wire type is (2 << 3) | 2, the
                // byte 0x12. The UTF-8 byte length and the bytes follow it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
                {
                    // SocialType, GoodsType and Price go out as fields 4, 5 and 6 in that order.
                    // The Read below assigns them by these same numbers.
                    int val = instance.SocialType;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
                {
                    int val = instance.GoodsType;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
                {
                    int val = instance.Price;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Appends unknown fields that an earlier Read stored on this instance, after the known
            // ones, so they survive a round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes fields 1 to 6 into UserId, AuthToken, ProtocolSeq, SocialType, GoodsType and
        /// Price. Other numbers go to extension data, and a null instance yields a new object.
        /// </summary>
        private static global::GameProtocol.Req_BuySocialSlot Read(global::GameProtocol.Req_BuySocialSlot instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        {
                            // ReadString consumes the length prefix and the UTF-8 bytes of field
                            // 2.
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        {
                            // Fields 4 to 6 are each read as signed 32-bit values, matching the
                            // varint writes in the Write above.
                            int val = source.ReadInt32();
                            instance.SocialType = val;
                        }
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.GoodsType = val;
                        }
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.Price = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
                        }
                        // An unrecognised field, for example a field 7 from a sender whose message
                        // has more members, is preserved here rather than rejected.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // Ensures a non-null result when the input contained no fields.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuySocialSlot(), source);
            }
            return instance;
        }


        /// <summary>
        /// Writes fields 1 to 6 as UserId, AuthToken, ProtocolSeq, CharacterId, Price and
        /// GoodsType. In this message Price is field 5 and GoodsType field 6, the reverse of
        /// Req_BuySocialSlot.
        /// </summary>
        private static void Write(global::GameProtocol.Req_BuyWaiter instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            // Rejects subclasses for the same reason as the other Write methods: only the exact
            // type's members are known here.
            if (instance.GetType() != typeof(global::GameProtocol.Req_BuyWaiter))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_BuyWaiter), instance.GetType());
            }
            #endregion
                {
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
                {
                    // CharacterId is unsigned and uses the Fixed32 wire type: header (4 << 3) | 5,
                    // the byte 0x25, then four little-endian bytes for any value. CharacterId 1
                    // therefore costs five bytes in total.
                    uint val = instance.CharacterId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
                }
                {
                    // Price and GoodsType follow as varints under fields 5 and 6.
                    int val = instance.Price;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
                {
                    int val = instance.GoodsType;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Unknown fields from an earlier read are emitted last.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Reverses the Write above, mapping field 4 to CharacterId, 5 to Price and 6 to GoodsType.
        /// </summary>
        private static global::GameProtocol.Req_BuyWaiter Read(global::GameProtocol.Req_BuyWaiter instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        {
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        {
                            // ReadUInt32 honours the wire type in the header, so the Fixed32 value
                            // written above is decoded from four bytes. A varint-encoded field 4
                            // would also be accepted.
                            uint val = source.ReadUInt32();
                            instance.CharacterId = val;
                        }
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        {
                            // Price is field 5 here. Changing the number on only one side would
                            // swap Price and GoodsType between sender and receiver without any
                            // error.
                            int val = source.ReadInt32();
                            instance.Price = val;
                        }
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.GoodsType = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
                        }
                        // Field numbers above 6 are kept as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // An input with no fields still produces a Req_BuyWaiter with default values.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_BuyWaiter(), source);
            }
            return instance;
        }


        /// <summary>
        /// Writes the three common fields, then SleepSeconds as field 4, then extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Req_CalculationFoodInSleepMode instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            if (instance.GetType() != typeof(global::GameProtocol.Req_CalculationFoodInSleepMode))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_CalculationFoodInSleepMode), instance.GetType());
            }
            #endregion
                {
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
                {
                    // SleepSeconds is a signed int sent as a varint. Zero is still written, and a
                    // negative value is written too, taking ten bytes.
                    int val = instance.SleepSeconds;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Any preserved unknown fields go out after field 4.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes fields 1 to 4. SleepSeconds is the only member beyond the common three.
        /// </summary>
        private static global::GameProtocol.Req_CalculationFoodInSleepMode Read(global::GameProtocol.Req_CalculationFoodInSleepMode instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CalculationFoodInSleepMode(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CalculationFoodInSleepMode(), source);
                        }
                        {
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CalculationFoodInSleepMode(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CalculationFoodInSleepMode(), source);
                        }
                        {
                            // Field 4 is read as a signed 32-bit value, matching the varint write
                            // above.
                            int val = source.ReadInt32();
                            instance.SleepSeconds = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CalculationFoodInSleepMode(), source);
                        }
                        // Unknown field numbers are stored as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // An empty input still returns a new object rather than null.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CalculationFoodInSleepMode(), source);
            }
            return instance;
        }


        /// <summary>
        /// Writes the three common fields, then Password as field 4, a length-delimited string,
        /// then extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Req_ChangePassword instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            if (instance.GetType() != typeof(global::GameProtocol.Req_ChangePassword))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ChangePassword), instance.GetType());
            }
            #endregion
                {
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Password, like AuthToken, is omitted when null. A Read merging into an existing
            // object then leaves that object's Password unchanged.
            if (instance.Password != null)
            {
                string val = instance.Password;
                // Header byte for field 4 as a string is (4 << 3) | 2, which is 0x22.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            // Preserved unknown fields follow Password.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes fields 1 to 4, with field 4 read as the Password string.
        /// </summary>
        private static global::GameProtocol.Req_ChangePassword Read(global::GameProtocol.Req_ChangePassword instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangePassword(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangePassword(), source);
                        }
                        {
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangePassword(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangePassword(), source);
                        }
                        {
                            // A null result from ReadString does not overwrite the Password
                            // already on the instance.
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.Password = val;
                            }
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangePassword(), source);
                        }
                        // Unrecognised field numbers are kept as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // An empty input yields a new Req_ChangePassword with default members.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangePassword(), source);
            }
            return instance;
        }


        /// <summary>
        /// Unlike the other messages in this class, this one has no UserId, AuthToken or
        /// ProtocolSeq; its only known field is Key, written as field 1.
        /// </summary>
        private static void Write(global::GameProtocol.Req_ChangeScript instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            // Only the exact type is accepted, so a subclass cannot pass through with extra
            // members unwritten.
            if (instance.GetType() != typeof(global::GameProtocol.Req_ChangeScript))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ChangeScript), instance.GetType());
            }
            #endregion
            // With Key null and no extension data, nothing is written at all and the encoded
            // message is zero bytes long.
            if (instance.Key != null)
            {
                string val = instance.Key;
                // Field 1 is a string here, header byte 0x0A, whereas in the other messages field
                // 1 is the integer UserId. Reading one message's bytes as the other would
                // therefore mismatch wire types.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            // Any unknown fields kept from an earlier read follow Key.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes field 1 as Key. Any other field number goes to extension data.
        /// </summary>
        private static global::GameProtocol.Req_ChangeScript Read(global::GameProtocol.Req_ChangeScript instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangeScript(), source);
                        }
                        {
                            // ReadString reads the length-prefixed UTF-8 value of field 1.
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.Key = val;
                            }
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangeScript(), source);
                        }
                        // Any field other than 1 is stored as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // An empty input, which the Write above produces for a null Key without extension
            // data, ends here with a new object whose Key keeps its default.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChangeScript(), source);
            }
            return instance;
        }


        /// <summary>
        /// Writes only the three common fields; this message has no members of its own beyond
        /// extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Req_CharacterInfoList instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            if (instance.GetType() != typeof(global::GameProtocol.Req_CharacterInfoList))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_CharacterInfoList), instance.GetType());
            }
            #endregion
                {
                    // UserId 0 is still written, as the two bytes 08 00.
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    // ProtocolSeq is written as field 3, header byte 0x18.
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Preserved unknown fields are appended after field 3.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes fields 1 to 3. Every higher field number is stored as extension data.
        /// </summary>
        private static global::GameProtocol.Req_CharacterInfoList Read(global::GameProtocol.Req_CharacterInfoList instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CharacterInfoList(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CharacterInfoList(), source);
                        }
                        {
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CharacterInfoList(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CharacterInfoList(), source);
                        }
                        // Field numbers above 3 are preserved rather than dropped.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // An empty input still returns a new object.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_CharacterInfoList(), source);
            }
            return instance;
        }


        /// <summary>
        /// Same layout as Req_CharacterInfoList: fields 1 to 3, then extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            // Only the exact type is accepted.
            if (instance.GetType() != typeof(global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket), instance.GetType());
            }
            #endregion
                {
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    // ProtocolSeq is written even when zero, like the other integer fields.
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Unknown fields from an earlier read are appended last.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes the three common fields; anything else goes to extension data.
        /// </summary>
        private static global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket Read(global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket(), source);
                        }
                        {
                            // A null string from the reader leaves AuthToken as it was.
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket(), source);
                        }
                        // Field numbers above 3 are stored as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // An empty input yields a new object with default values.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointAndVitalByBathTicket(), source);
            }
            return instance;
        }


        /// <summary>
        /// Carries only the common fields 1 to 3, written in that order before any extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Req_ChargeCookPointByDrink instance, global::ProtoBuf.ProtoWriter dest)
        {
            #region @this
            // Rejects subclasses, whose extra members this method could not write.
            if (instance.GetType() != typeof(global::GameProtocol.Req_ChargeCookPointByDrink))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ChargeCookPointByDrink), instance.GetType());
            }
            #endregion
                {
                    int val = instance.UserId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // AuthToken is skipped when null, so the output may contain only fields 1 and 3.
            if (instance.AuthToken != null)
            {
                string val = instance.AuthToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
                {
                    int val = instance.ProtocolSeq;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Extension data kept from an earlier read is written after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }


        /// <summary>
        /// Decodes fields 1 to 3 into a caller-supplied instance or a new one.
        /// </summary>
        private static global::GameProtocol.Req_ChargeCookPointByDrink Read(global::GameProtocol.Req_ChargeCookPointByDrink instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointByDrink(), source);
                        }
                        {
                            int val = source.ReadInt32();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointByDrink(), source);
                        }
                        {
                            string val = source.ReadString();
                            if (val != null)
                            {
                                instance.AuthToken = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointByDrink(), source);
                        }
                        {
                            // ProtocolSeq is read as a signed 32-bit value from field 3.
                            int val = source.ReadInt32();
                            instance.ProtocolSeq = val;
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointByDrink(), source);
                        }
                        // Unrecognised field numbers are kept as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // Covers an input with no fields, so the result is never null.
            if (instance == null)
            {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.Req_ChargeCookPointByDrink(), source);
            }
            // Returns the instance passed in when it was non-null, otherwise the one created
            // above.
            return instance;
        }

    }
}
