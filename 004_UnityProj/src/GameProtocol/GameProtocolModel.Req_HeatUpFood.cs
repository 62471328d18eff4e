/*
 * Converts Req_HeatUpFood to and from protobuf. Its numbering differs from most requests in this
 * model: FoodUniqueId is field 3 (Fixed64), Ruby is field 4 and ProtocolSeq is field 5, after
 * UserId as 1 and AuthToken as 2. Write emits the fields in that order and then any retained
 * unknown fields. Read maps each incoming number back to the same property, so the two methods
 * must change together if a field is renumbered.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_HeatUpFood obj, ProtoWriter writer)
        {

            // A subclass instance is rejected through ThrowUnexpectedSubtype, because only the
            // exact type fits this layout.
            if (obj.GetType() != typeof(Req_HeatUpFood))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_HeatUpFood), obj.GetType());
            }
            int userId = obj.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(userId, writer);
            string authToken = obj.AuthToken;
            // A null AuthToken is left out entirely, and the other fields are always written.
            if (authToken != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(authToken, writer);
            }
            ulong foodUniqueId = obj.FoodUniqueId;
            // The Fixed64 header for field 3 is 0x19, so FoodUniqueId always takes nine bytes
            // whatever its value.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(foodUniqueId, writer);
            int ruby = obj.Ruby;
            // The Variant header for field 4 is 0x20, so a Ruby of 10 becomes 0x20 0x0A.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ruby, writer);
            int protocolSeq = obj.ProtocolSeq;
            // ProtocolSeq sits at field 5 here, with header 0x28, not at field 3 as in the other
            // requests shown. A reader that assumed field 3 would put FoodUniqueId into the wrong
            // property.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protocolSeq, writer);
            // Unknown fields stored by Read are re-emitted last.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The method merges into obj if one is given and creates obj on the first field otherwise.
        /// Order does not matter, and a repeated field keeps its last value.
        /// </summary>
        private static Req_HeatUpFood Read(Req_HeatUpFood obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        Req_HeatUpFood created = new Req_HeatUpFood();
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
                            // Only numbers outside 1 to 5 get past these comparisons, and those
                            // fields are stored as extension data.
                            if (num != 5)
                            {
                                if (obj == null)
                                {
                                    Req_HeatUpFood created = new Req_HeatUpFood();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                reader.AppendExtensionData(obj);
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    Req_HeatUpFood created = new Req_HeatUpFood();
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
                                Req_HeatUpFood created = new Req_HeatUpFood();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            int ruby = reader.ReadInt32();
                            obj.Ruby = ruby;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            Req_HeatUpFood created = new Req_HeatUpFood();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The value is read as an unsigned 64-bit number to match the Fixed64
                        // encoding used in Write.
                        ulong foodUniqueId = reader.ReadUInt64();
                        obj.FoodUniqueId = foodUniqueId;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        Req_HeatUpFood created = new Req_HeatUpFood();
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
            // A message with no fields still yields a new registered instance, so the method never
            // returns null.
            if (obj == null)
            {
                Req_HeatUpFood created = new Req_HeatUpFood();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
