/*
 * Converts Req_GetValidDistributeOnFoodList to and from protobuf. Fields 1 to 3 carry UserId,
 * AuthToken and ProtocolSeq, and field 4 is a repeated list of 64-bit FoodUniqueIdList values.
 * Write emits the list unpacked, with one header and eight fixed bytes per element. Read accepts
 * both the unpacked form and the packed length-delimited form, so it can read its own output as
 * well as packed data. Unknown fields are kept on the object in both directions.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_GetValidDistributeOnFoodList obj, ProtoWriter writer)
        {

            // Only the exact type is serialized; a subclass causes ThrowUnexpectedSubtype.
            if (obj.GetType() != typeof(Req_GetValidDistributeOnFoodList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_GetValidDistributeOnFoodList), obj.GetType());
            }
            int userId = obj.UserId;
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
            List<ulong> foodUniqueIdList = obj.FoodUniqueIdList;
            // A null list and an empty list both write nothing for field 4, so Read cannot tell
            // them apart.
            if (foodUniqueIdList != null)
            {
                // Each element gets its own header 0x21 followed by eight little-endian bytes. A
                // list of three ids therefore takes 3 × 9 = 27 bytes.
                foreach (ulong foodUniqueId in foodUniqueIdList)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
                    ProtoWriter.WriteUInt64(foodUniqueId, writer);
                }
            }
            // Extension data gathered by Read is appended last, so unknown fields survive the
            // round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// obj may already exist, in which case it is merged into, or it may be null, in which case
        /// it is created on the first field. Scalar fields are overwritten when repeated, and field
        /// 4 values are appended.
        /// </summary>
        private static Req_GetValidDistributeOnFoodList Read(Req_GetValidDistributeOnFoodList obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        Req_GetValidDistributeOnFoodList created = new Req_GetValidDistributeOnFoodList();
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
                        // Any number other than 1 to 4 is stored through AppendExtensionData.
                        if (num != 4)
                        {
                            if (obj == null)
                            {
                                Req_GetValidDistributeOnFoodList created = new Req_GetValidDistributeOnFoodList();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                Req_GetValidDistributeOnFoodList created = new Req_GetValidDistributeOnFoodList();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Incoming ids are appended to the list the property already holds, so
                            // merging into an existing object extends that list rather than
                            // replacing it.
                            List<ulong> list = obj.FoodUniqueIdList;
                            if (list == null)
                            {
                                list = new List<ulong>();
                            }
                            // The wire type tells the two encodings apart. Fixed64 means unpacked
                            // elements that each carry a header, and String means a single packed
                            // block of bytes.
                            if (reader.WireType != WireType.String)
                            {
                                int fieldNumber = reader.FieldNumber;
                                // The first element is read under the header already consumed.
                                // TryReadFieldHeader then takes the next header only if it is
                                // field 4 again. For example, three consecutive 0x21 entries are
                                // read in one pass, and a following field 5 is left for the outer
                                // loop.
                                do
                                {
                                    list.Add(reader.ReadUInt64());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // In the packed form, a header 0x22 with length 16 holds two
                                // ulongs. HasSubValue keeps reading Fixed64 values until those 16
                                // bytes are used up, and EndSubItem closes the block.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                while (ProtoReader.HasSubValue(WireType.Fixed64, reader))
                                {
                                    list.Add(reader.ReadUInt64());
                                }
                                ProtoReader.EndSubItem(token, reader);
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            Req_GetValidDistributeOnFoodList created = new Req_GetValidDistributeOnFoodList();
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
                        Req_GetValidDistributeOnFoodList created = new Req_GetValidDistributeOnFoodList();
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
            // A message with no fields still returns a new registered instance instead of null.
            if (obj == null)
            {
                Req_GetValidDistributeOnFoodList created = new Req_GetValidDistributeOnFoodList();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
