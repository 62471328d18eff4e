/*
 * Converts a set of request message types to and from the protobuf wire format through
 * hand-written static Write and Read pairs inside the GameProtocolModel type model. Each Write
 * rejects any object whose runtime type is not exactly the declared one. It then emits fields in
 * ascending field-number order: the shared UserId, AuthToken and ProtocolSeq at numbers 1 to 3,
 * then any type-specific fields, and finally any stored unknown fields. Each Read consumes field
 * headers until the message ends, creates the target object only when the first field arrives, and
 * assigns known fields. It keeps unknown fields as extension data so a later Write can pass them
 * through, and a message with no fields still yields a fresh, default-valued instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel {

        /// <summary>
        /// Writes the three shared request fields. Integer fields are written even when zero, so a
        /// UserId of 0 still costs two bytes (0x08 0x00); only the string is conditional. A round
        /// trip through the matching Read reproduces the object, except that a null AuthToken is
        /// simply absent on the wire.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetCompleteChallengeList obj, ProtoWriter writer) {
            // The layout below covers only these exact fields, so an instance of a subclass is
            // refused with an exception instead of being written without its extra members.
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetCompleteChallengeList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetCompleteChallengeList), obj.GetType());
            int val = obj.UserId;
            // The header packs field number and wire type as (number << 3) | type, so field 1 as
            // Variant is the single byte 0x08. With UserId 150 the value follows as the varint
            // 0x96 0x01. Under the protobuf rules, a negative int32 written as Variant takes ten
            // bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            // A null string is left out entirely rather than written as empty, so the reader sees
            // no field 2 and AuthToken keeps whatever the target already holds. An empty string is
            // still written, as header 0x12 followed by length 0.
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            // Writes back any fields that an earlier Read stored as extension data on this object.
            // They come after the known fields, so unrecognised data survives a read-then-write
            // cycle.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// val is either an existing instance to merge into or null. Fields present on the wire
        /// overwrite its properties, and fields that are absent keep their current values. The loop
        /// ends when ReadFieldHeader returns zero or less, which marks the end of the message.
        /// </summary>
        private static global::GameProtocol.Req_GetCompleteChallengeList Read(global::GameProtocol.Req_GetCompleteChallengeList val, ProtoReader reader) {
            int fieldNumber;
            // Fields may arrive in any order and more than once. Each case simply assigns, so for
            // a repeated field number the last occurrence wins; for example, field 1 sent as 5 and
            // then 7 leaves UserId at 7.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					// The instance is created only once a field is actually seen, and NoteObject
					// registers it with the reader before any property is set. The same guard is
					// repeated in every case because any field may be the first one on the wire.
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetCompleteChallengeList(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetCompleteChallengeList(), reader);
					string val0 = reader.ReadString();
                    // Skipping a null result means an existing AuthToken on a supplied instance is
                    // never replaced with null.
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetCompleteChallengeList(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
			        // An unknown field number is not discarded: its raw data is stored on the
			        // object and later re-emitted by the matching Write through
			        // AppendExtensionData.
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetCompleteChallengeList(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			// val can still be null here only when the message held no fields and no instance was
			// passed in. Creating one here means the caller receives an object with default values
			// instead of null.
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetCompleteChallengeList(), reader);
			}
            return val;
        }

        /// <summary>
        /// Adds two challenge-specific fields after the shared three: field 4 is a fixed-width
        /// 64-bit value and field 5 a varint integer. Both are written even when zero.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetDetailChallenge obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetDetailChallenge)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetDetailChallenge), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            ulong val2 = obj.ChallengeUniqueId;
            // Fixed64 always takes eight little-endian bytes after the header byte (4 << 3) | 1 =
            // 0x21. So ChallengeUniqueId costs nine bytes however small it is, unlike the varint
            // fields, whose length grows with the value.
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(val2, writer);
            int val3 = obj.OwnerUserId;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Uses the same merge-and-create-on-first-field scheme as the other Reads, extended with
        /// cases 4 and 5 for the challenge identifier and owner.
        /// </summary>
        private static global::GameProtocol.Req_GetDetailChallenge Read(global::GameProtocol.Req_GetDetailChallenge val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
					// Reads back the unsigned 64-bit value that Write emits with the Fixed64 wire
					// type in field 4.
					val.ChallengeUniqueId = reader.ReadUInt64();
                    break;
                case 5:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
					// The owner goes into its own property, separate from the requesting UserId in
					// field 1, so the two values never overwrite each other.
					val.OwnerUserId = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetDetailChallenge(), reader);
			}
            return val;
        }

        /// <summary>
        /// Writes the shared three fields plus Location as a varint in field 4; for example, a
        /// Location of 3 is written as 0x20 0x03.
        /// </summary>
        private static void Write(global::GameProtocol.REQ_GETDISPOSELIST obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.REQ_GETDISPOSELIST)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQ_GETDISPOSELIST), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            int val2 = obj.Location;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors its Write above. When field 4 is absent, Location stays unchanged on a supplied
        /// instance, or at its default on a new one.
        /// </summary>
        private static global::GameProtocol.REQ_GETDISPOSELIST Read(global::GameProtocol.REQ_GETDISPOSELIST val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.REQ_GETDISPOSELIST(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.REQ_GETDISPOSELIST(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.REQ_GETDISPOSELIST(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.REQ_GETDISPOSELIST(), reader);
					// A later duplicate of field 4 replaces this value, as with every field in
					// these readers.
					val.Location = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.REQ_GETDISPOSELIST(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.REQ_GETDISPOSELIST(), reader);
			}
            return val;
        }

        /// <summary>
        /// Carries only the three shared fields, so for equal values its bytes are identical to
        /// those of Req_GetCompleteChallengeList; nothing in the encoding tells the two apart.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetExpertExpList obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetExpertExpList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetExpertExpList), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the three shared fields; every other field number goes to extension data through
        /// the default case.
        /// </summary>
        private static global::GameProtocol.Req_GetExpertExpList Read(global::GameProtocol.Req_GetExpertExpList val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetExpertExpList(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetExpertExpList(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetExpertExpList(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetExpertExpList(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetExpertExpList(), reader);
			}
            return val;
        }

        /// <summary>
        /// Another request with only the shared three fields, written in the same order and with
        /// the same rule of skipping a null AuthToken.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetFeverPoint obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetFeverPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetFeverPoint), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors its Write above, with the same creation on the first field and the same
        /// extension-data handling.
        /// </summary>
        private static global::GameProtocol.Req_GetFeverPoint Read(global::GameProtocol.Req_GetFeverPoint val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFeverPoint(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFeverPoint(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFeverPoint(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFeverPoint(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFeverPoint(), reader);
			}
            return val;
        }

        /// <summary>
        /// Adds IsRefresh as field 4. The boolean is written as varint 0 or 1 after header 0x20,
        /// and false is written as well, not omitted.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetFoodList obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetFoodList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetFoodList), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            bool val2 = obj.IsRefresh;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val2, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the four fields of Req_GetFoodList, with case 4 turning the varint back into
        /// IsRefresh.
        /// </summary>
        private static global::GameProtocol.Req_GetFoodList Read(global::GameProtocol.Req_GetFoodList val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFoodList(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFoodList(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFoodList(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFoodList(), reader);
					// A false value on the wire is still assigned, so it clears a true IsRefresh
					// on a supplied instance.
					val.IsRefresh = reader.ReadBoolean();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFoodList(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetFoodList(), reader);
			}
            return val;
        }

        /// <summary>
        /// A request with only the shared fields, laid out the same way as the other three-field
        /// requests here.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetGacha2List obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetGacha2List)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetGacha2List), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors its Write above; unknown fields are kept on the object rather than dropped.
        /// </summary>
        private static global::GameProtocol.Req_GetGacha2List Read(global::GameProtocol.Req_GetGacha2List val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGacha2List(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGacha2List(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGacha2List(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGacha2List(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGacha2List(), reader);
			}
            return val;
        }

        /// <summary>
        /// Writes the shared fields plus DeviceVer as a varint in field 4, written even when zero.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetGachaList obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetGachaList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetGachaList), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            int val2 = obj.DeviceVer;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the four fields of Req_GetGachaList, with DeviceVer in field 4.
        /// </summary>
        private static global::GameProtocol.Req_GetGachaList Read(global::GameProtocol.Req_GetGachaList val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaList(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaList(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaList(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaList(), reader);
					val.DeviceVer = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaList(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaList(), reader);
			}
            return val;
        }

        /// <summary>
        /// Uses the same field numbers and wire types as Req_GetGachaList, so equal property values
        /// produce identical bytes.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetGachaVersion obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetGachaVersion)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetGachaVersion), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            int val2 = obj.DeviceVer;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors its Write above, with field 4 filling DeviceVer.
        /// </summary>
        private static global::GameProtocol.Req_GetGachaVersion Read(global::GameProtocol.Req_GetGachaVersion val, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaVersion(), reader);
					val.UserId = reader.ReadInt32();
                    break;
                case 2:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaVersion(), reader);
					string val0 = reader.ReadString();
                    if (val0 != null) val.AuthToken = val0;
                    break;
                case 3:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaVersion(), reader);
					val.ProtocolSeq = reader.ReadInt32();
                    break;
                case 4:
					if (val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaVersion(), reader);
					val.DeviceVer = reader.ReadInt32();
                    break;
                default:
			        if(val == null) ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaVersion(), reader);
			        reader.AppendExtensionData(val);
			        break;
            }
			if(val == null) {
				  ProtoReader.NoteObject(val = new global::GameProtocol.Req_GetGachaVersion(), reader);
			}
            return val;
        }

        /// <summary>
        /// Writes the shared three fields with the same exact-type check, the same skipped null
        /// AuthToken and the same trailing extension data as the other requests.
        /// </summary>
        private static void Write(global::GameProtocol.Req_GetHelpFriendChallengeList obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::GameProtocol.Req_GetHelpFriendChallengeList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_GetHelpFriendChallengeList), obj.GetType());
            int val = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
            string val0 = obj.AuthToken;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val0, writer);
            }
            int val1 = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
            // Comes last so that stored unknown fields follow every known field in the output.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
}
