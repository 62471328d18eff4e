/*
 * Parses a server response string into type T; any exception during parsing becomes a KEY_ERROR
 * dialog.
 */
using UnityEngine;

namespace Cook2Network
{
    public static class GameReceivePacket
    {
        /// <summary>
        /// 서버 통신 후 결과 처리 메소드
        /// </summary>
        public static T ResponsePacketData<T>(string responsePacket)
        {
            try
            {
                return PacketFactory.ParsingResponsePacket<T>(responsePacket);
            }
            catch
            {
                Single.NetworkError.CheckNetworkError(NETWORK_ERROR.KEY_ERROR);

                // For a reference type T this is null, so callers receive null after a failed
                // parse.
                return default(T);
            }
        }
    }
}
