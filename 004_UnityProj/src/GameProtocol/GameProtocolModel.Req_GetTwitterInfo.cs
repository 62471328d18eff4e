/*
 * Converts Req_GetTwitterInfo to and from protobuf. The common UserId, AuthToken and ProtocolSeq
 * fields come first as 1 to 3, and OauthToken follows as field 4. Write emits the two integers
 * unconditionally, emits each string only when it is non-null, and then appends any retained
 * unknown fields. Read runs until the end of the message, dispatches by field number and stores
 * anything unrecognised as extension data. Both string fields follow the same rule: null means
 * "not sent", and an empty string is sent with length 0.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_GetTwitterInfo obj, ProtoWriter writer)
        {

            // An instance of a derived type is refused through ThrowUnexpectedSubtype, so only the
            // exact type is serialized by this layout.
            if (obj.GetType() != typeof(Req_GetTwitterInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_GetTwitterInfo), obj.GetType());
            }
            int userId = obj.UserId;
            // The Variant header for field 1 is 0x08, so a UserId of 1 is written as 0x08 0x01.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(userId, writer);
            string authToken = obj.AuthToken;
            if (authToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(authToken, writer);
            }
            int protocolSeq = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protocolSeq, writer);
            string oauthToken = obj.OauthToken;
            // Field 4 is length-delimited, with header byte 0x22. A three-character ASCII
            // OauthToken becomes 0x22 0x03 followed by three bytes.
            if (oauthToken != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(oauthToken, writer);
            }
            // Unknown fields taken in by Read are emitted after field 4, which preserves them
            // across a round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The method merges into obj when one is given and otherwise creates the object on the
        /// first field. Fields may come in any order, and a repeated field replaces the earlier
        /// value.
        /// </summary>
        private static Req_GetTwitterInfo Read(Req_GetTwitterInfo obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        Req_GetTwitterInfo created = new Req_GetTwitterInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int userId = reader.ReadInt32();
                    obj.UserId = userId;
                }
                else if (num != 2)
                {
                    if (num != 3)
                    {
                        // Every field number other than 1 to 4 reaches this branch. It is kept as
                        // extension data instead of being rejected.
                        if (num != 4)
                        {
                            if (obj == null)
                            {
                                Req_GetTwitterInfo created = new Req_GetTwitterInfo();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                Req_GetTwitterInfo created = new Req_GetTwitterInfo();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            string oauthToken = reader.ReadString();
                            // As with AuthToken, the null check ensures that OauthToken is
                            // assigned only a non-null string.
                            if (oauthToken != null)
                            {
                                obj.OauthToken = oauthToken;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            Req_GetTwitterInfo created = new Req_GetTwitterInfo();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int protocolSeq = reader.ReadInt32();
                        obj.ProtocolSeq = protocolSeq;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        Req_GetTwitterInfo created = new Req_GetTwitterInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string authToken = reader.ReadString();
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                }
            }
            // A message with no fields skips the loop, so the empty instance is created here and
            // the return value is never null.
            if (obj == null)
            {
                Req_GetTwitterInfo created = new Req_GetTwitterInfo();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
