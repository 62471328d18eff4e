/*
 * Writes Req_HelpFriendChallenge as a protobuf message: UserId, AuthToken and ProtocolSeq as
 * fields 1 to 3, then ChallengeUniqueId as field 4 in Fixed64 form, then any stored unknown
 * fields. A subclass is rejected, and a null AuthToken is left out.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace GameProtocol
{
    public sealed partial class GameProtocolModel : TypeModel
    {
        private static void Write(Req_HelpFriendChallenge obj, ProtoWriter writer)
        {

            if (obj.GetType() != typeof(Req_HelpFriendChallenge))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Req_HelpFriendChallenge), obj.GetType());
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
            ulong challengeUniqueId = obj.ChallengeUniqueId;
            // The header for this field is 0x21, followed by eight bytes, so this field always
            // takes nine bytes.
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteUInt64(challengeUniqueId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
