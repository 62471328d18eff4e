// ********************************************************************************
// <summary>
//    通信基盤系にくをご馳走アプリダウンロード関連ProtocolStruct
// </summary>
// ********************************************************************************
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// にくをご馳走するアプリダウンロードリクエスト
    /// </summary>
    [ProtoContract]
    public class Req_NikuzumeGuideDownloadApp : IExtensible
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        private int _UserId;
        /// <summary>
        /// ユーザーID
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int UserId
        {
            // User id on tag 1 as a varint; it is required, so 0 is still encoded.
            get
            { return _UserId; }
            set
            {
                _UserId = value;
            }
        } 

        /// <summary>
        /// 認証トークン
        /// </summary>
        private string _AuthToken;
        /// <summary>
        /// 認証トークン
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
        public string AuthToken
        {
            // The auth token on tag 2 is length-prefixed; the class keeps whatever string is
            // assigned and does no checking.
            get
            { return _AuthToken; }
            set
            {
                _AuthToken = value;
            }
        } 

        /// <summary>
        /// プロトコルシーケンス
        /// </summary>
        private int _ProtocolSeq;
        /// <summary>
        /// プロトコルシーケンス
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            // The sequence number on tag 3 is only stored and passed to the serializer.
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// にくをごちそうガイドID
        /// </summary>
        private uint _ObbemexGuideId;
        /// <summary>
        /// にくをごちそうガイドID
        /// </summary>
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public uint ObbemexGuideId
        {
            // ObbemexGuideId is a uint with FixedSize, so it is written as fixed32: key byte 0x25,
            // which is (4 << 3) | 5, then exactly four little-endian bytes. For example, id 1
            // becomes 0x25 0x01 0x00 0x00 0x00. The peer must read tag 4 with the same fixed32
            // encoding.
            get
            { return _ObbemexGuideId; }
            set
            {
                _ObbemexGuideId = value;
            }
        } 

        private IExtension extensionObject;
        /// <summary>
        /// Supplies protobuf-net with storage for unrecognised fields, created lazily in
        /// extensionObject when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// にくをご馳走するアプリダウンロードレスポンス
    /// </summary>
    [ProtoContract]
    public class Res_ObbemexGuideDownloadApp : IExtensible
    {
        /// <summary>
        /// リザルト
        /// </summary>
        private int _Result;
        /// <summary>
        /// リザルト
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            // The response has only a Result and a sequence number, so a caller learns the outcome
            // from Result alone.
            get
            { return _Result; }
            set
            {
                _Result = value;
            }
        } 

        /// <summary>
        /// プロトコルシーケンス
        /// </summary>
        private int _ProtocolSeq;
        /// <summary>
        /// プロトコルシーケンス
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            // Required varint on tag 2; a 0 is still written as 0x10 0x00.
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        private IExtension extensionObject;
        /// <summary>
        /// Keeps undeclared fields from a decoded response so they survive re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
