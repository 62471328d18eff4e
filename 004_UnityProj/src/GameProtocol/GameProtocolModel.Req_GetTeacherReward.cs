/*
 * Converts Req_GetTeacherReward to and from protobuf wire format inside GameProtocolModel. Write
 * emits UserId, AuthToken, ProtocolSeq and SocialUserId as fields 1 to 4 and then appends any
 * unknown fields kept from an earlier read. Read walks the incoming field headers until the
 * message ends, sends each known number to its property and stores any other number as extension
 * data. Both methods must use the same field numbers and wire types, because Read picks the
 * property from the number alone.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_GetTeacherReward obj, ProtoWriter writer)
        {

            // Only the exact type is accepted. ThrowUnexpectedSubtype rejects a subclass instead
            // of writing it with only these four fields.
            if (obj.GetType() != typeof(Req_GetTeacherReward))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_GetTeacherReward), obj.GetType());
            }
            int userId = obj.UserId;
            // Integer fields are written even when they are zero. The Variant header for field 1
            // is the byte 0x08, so a UserId of 150 is written as 0x08 0x96 0x01.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(userId, writer);
            string authToken = obj.AuthToken;
            // A null AuthToken writes nothing, so Read treats the field as absent. An empty string
            // is still written, as header 0x12 followed by length 0.
            if (authToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(authToken, writer);
            }
            int protocolSeq = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protocolSeq, writer);
            int socialUserId = obj.SocialUserId;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(socialUserId, writer);
            // Unknown fields that Read stored on this object are written back after the known
            // ones. A message that passes through this model therefore keeps fields the model has
            // no property for.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// obj is either an existing instance to merge into or null. Fields may arrive in any
        /// order, and a repeated scalar field overwrites the earlier value.
        /// </summary>
        private static Req_GetTeacherReward Read(Req_GetTeacherReward obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // Every branch repeats this step: it creates the object on the first field and
                    // registers it with the reader through NoteObject before any value is stored
                    // in it.
                    if (obj == null)
                    {
                        Req_GetTeacherReward created = new Req_GetTeacherReward();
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
                        if (num != 4)
                        {
                            // Any field number other than 1 to 4 ends up here. AppendExtensionData
                            // keeps that field's data on obj instead of failing.
                            if (obj == null)
                            {
                                Req_GetTeacherReward created = new Req_GetTeacherReward();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                Req_GetTeacherReward created = new Req_GetTeacherReward();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            int socialUserId = reader.ReadInt32();
                            obj.SocialUserId = socialUserId;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            Req_GetTeacherReward created = new Req_GetTeacherReward();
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
                        Req_GetTeacherReward created = new Req_GetTeacherReward();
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
            // A message with no fields never enters the loop, so the instance is created here and
            // the method never returns null.
            if (obj == null)
            {
                Req_GetTeacherReward created = new Req_GetTeacherReward();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
