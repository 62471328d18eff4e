using Cook2;
using UnityEngine;

namespace Cook2Network
{
    public static class GameSendPackets
    {
        /// <summary>
        /// 프로토 버퍼 타입의 서버 페킷 요청 함수(WWW 래핑 처리)
        /// </summary>
        public static WWWData RequestPacket(DispatcherObject _dispatchObject, PROTODEF protodef, object packet, EventListener receiveMethod)
        {
            // Sends as protobuf; RequestPacketXML below is the only path through SendData.
            return PacketFactory.SendDataProtoBuf(_dispatchObject, protodef, packet, receiveMethod);
        }

        /// <summary>
        /// Same call as the object overload, but the packet keeps its static type T.
        /// </summary>
        public static WWWData RequestPacket<T>(DispatcherObject _dispatchObject, PROTODEF protodef, T packet, EventListener receiveMethod)
        {
            return PacketFactory.SendDataProtoBuf(_dispatchObject, protodef, packet, receiveMethod);
        }

        /// <summary>
        /// XML 타입의 서버 패킷 요청 함수(WWW 래핑 처리)
        /// </summary>
        public static WWWData RequestPacketXML(DispatcherObject _dispatchObject, PROTODEF protodef, object packet, EventListener receiveMethod)
        {
            return PacketFactory.SendData(_dispatchObject, protodef, packet, receiveMethod);
        }
    }
}
