/*
 * Converts Req_GetWaiterIntroList to and from protobuf. The message carries UserId as field 1,
 * AuthToken as field 2 and ProtocolSeq as field 3, plus any unknown fields it has to carry along.
 * Write always emits the two integers and skips a null AuthToken. Read fills an object that it
 * either receives or creates on the first field, and ends when the reader reports no further
 * header.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_GetWaiterIntroList obj, ProtoWriter writer)
        {

            // ThrowUnexpectedSubtype guards against derived types, because the field list below
            // covers only this exact class.
            if (obj.GetType() != typeof(Req_GetWaiterIntroList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_GetWaiterIntroList), obj.GetType());
            }
            int userId = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Zero is written too. The Variant header for field 1 is 0x08, so UserId 0 is written
            // as 0x08 0x00.
            ProtoWriter.WriteInt32(userId, writer);
            string authToken = obj.AuthToken;
            // A null token writes no bytes at all, while an empty string writes 0x12 0x00.
            if (authToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(authToken, writer);
            }
            int protocolSeq = obj.ProtocolSeq;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protocolSeq, writer);
            // Unknown fields that Read stored are appended last, so they reach the next receiver
            // unchanged.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The loop does not depend on field order. When a number repeats, the last value wins,
        /// because each branch assigns rather than accumulates.
        /// </summary>
        private static Req_GetWaiterIntroList Read(Req_GetWaiterIntroList obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        Req_GetWaiterIntroList created = new Req_GetWaiterIntroList();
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
                        // Numbers other than 1, 2 and 3 are not errors. They are stored on obj
                        // through AppendExtensionData.
                        if (obj == null)
                        {
                            Req_GetWaiterIntroList created = new Req_GetWaiterIntroList();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            Req_GetWaiterIntroList created = new Req_GetWaiterIntroList();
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
                        Req_GetWaiterIntroList created = new Req_GetWaiterIntroList();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string authToken = reader.ReadString();
                    // AuthToken is assigned only when the read value is not null.
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                }
            }
            // When the message contains no fields, the loop body never runs, so the instance is
            // created and registered here and the method never returns null.
            if (obj == null)
            {
                Req_GetWaiterIntroList created = new Req_GetWaiterIntroList();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
