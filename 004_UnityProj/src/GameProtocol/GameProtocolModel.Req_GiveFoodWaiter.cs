/*
 * Converts Req_GiveFoodWaiter to and from protobuf using six fields. Fields 1 to 3 are the common
 * UserId, AuthToken and ProtocolSeq, and fields 4 to 6 carry CharacterUniqueId as a fixed 64-bit
 * value and Price and GoodsType as varints. Write emits the fields in number order, skips only a
 * null AuthToken and then appends retained unknown fields. Read dispatches on each header through
 * a nested chain of comparisons that behaves like a switch over 1 to 6, with every other number
 * going to extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_GiveFoodWaiter obj, ProtoWriter writer)
        {

            // Derived types are refused through ThrowUnexpectedSubtype, so only this exact class
            // is written with this layout.
            if (obj.GetType() != typeof(Req_GiveFoodWaiter))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_GiveFoodWaiter), obj.GetType());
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
            ulong characterUniqueId = obj.CharacterUniqueId;
            // CharacterUniqueId always takes nine bytes: the header 0x21 followed by eight bytes,
            // even when its value is 0 or small.
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(characterUniqueId, writer);
            int price = obj.Price;
            // The Variant header for field 5 is 0x28, so a Price of 300 is written as 0x28 0xAC
            // 0x02. A negative Price is written as a ten-byte varint.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
            int goodsType = obj.GoodsType;
            // The header for GoodsType is 0x30, so a GoodsType of 2 becomes 0x30 0x02.
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(goodsType, writer);
            // Fields that Read did not recognise are written after field 6, which keeps them
            // across a round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// When obj is given, values are merged into it. When obj is null, the object is created on
        /// the first field. A field that appears twice keeps its later value, and fields may arrive
        /// in any order.
        /// </summary>
        private static Req_GiveFoodWaiter Read(Req_GiveFoodWaiter obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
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
                            if (num != 5)
                            {
                                // Each branch of the nested chain excludes one number. Only
                                // numbers outside 1 to 6 reach the AppendExtensionData call below.
                                if (num != 6)
                                {
                                    // This same create-and-register step opens every branch, so
                                    // whichever field arrives first creates the object and
                                    // registers it through NoteObject.
                                    if (obj == null)
                                    {
                                        Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    reader.AppendExtensionData(obj);
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    int goodsType = reader.ReadInt32();
                                    obj.GoodsType = goodsType;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                int price = reader.ReadInt32();
                                obj.Price = price;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // The value is read with ReadUInt64 to match the Fixed64 encoding
                            // Write uses, so the full unsigned range is kept.
                            ulong characterUniqueId = reader.ReadUInt64();
                            obj.CharacterUniqueId = characterUniqueId;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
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
                        Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string authToken = reader.ReadString();
                    // The guard means AuthToken is assigned only non-null strings.
                    if (authToken != null)
                    {
                        obj.AuthToken = authToken;
                    }
                }
            }
            // An empty message never enters the loop, so the instance is created here and callers
            // never receive null.
            if (obj == null)
            {
                Req_GiveFoodWaiter created = new Req_GiveFoodWaiter();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
