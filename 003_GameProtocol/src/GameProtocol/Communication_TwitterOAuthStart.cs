/*
 * Declares the request and response used to start a Twitter OAuth exchange. The request adds an
 * OAuth token string to the usual user id, auth token and sequence. The response returns a result
 * code, a sequence and an OAuth verifier string. Both are protobuf-net contracts whose properties
 * only store values, mapped by tag numbers 1 to 4 and 1 to 3. Each class keeps an extension object
 * so unknown fields survive a round trip.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// ツイッターOAuth開始リクエスト
    /// </summary>
    [ProtoContract]
    public class Req_GetTwitterInfo : IExtensible
    {
        /// <summary>
        /// UserId
        /// </summary>
        private int _UserId;
        /// <summary>
        /// UserId
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int UserId
        {
            get
            { return _UserId; }
            set
            {
                _UserId = value;
            }
        } 

        /// <summary>
        /// AuthToken
        /// </summary>
        private string _AuthToken;
        /// <summary>
        /// AuthToken
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
        public string AuthToken
        {
            get
            { return _AuthToken; }
            set
            {
                _AuthToken = value;
            }
        } 

        /// <summary>
        /// ProtocolSeq
        /// </summary>
        private int _ProtocolSeq;
        /// <summary>
        /// ProtocolSeq
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            // The sequence number on tag 3 is only stored; no ordering is enforced here.
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// Oauthトークン
        /// </summary>
        private string _OauthToken;
        /// <summary>
        /// Oauthトークン
        /// </summary>
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
        public string OauthToken
        {
            // OauthToken is distinct from AuthToken on tag 2. Both are unchecked strings, so
            // swapping their tag numbers would silently exchange them on the wire.
            get
            { return _OauthToken; }
            set
            {
                _OauthToken = value;
            }
        } 

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Stores unrecognised fields of the request, creating extensionObject only when asked.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// ツイッターOAuth開始レスポンス
    /// </summary>
    [ProtoContract]
    public class Res_GetTwitterInfo : IExtensible
    {
        /// <summary>
        /// Result
        /// </summary>
        private int _Result;
        /// <summary>
        /// Result
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            // Result is stored as received; this class attaches no meaning to its values.
            get
            { return _Result; }
            set
            {
                _Result = value;
            }
        } 

        /// <summary>
        /// ProtocolSeq
        /// </summary>
        private int _ProtocolSeq;
        /// <summary>
        /// ProtocolSeq
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// ツイッターベリファイヤートークン
        /// </summary>
        private string _OauthVerifier;
        /// <summary>
        /// ツイッターベリファイヤートークン
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
        public string OauthVerifier
        {
            // OauthVerifier is required on tag 3; the class stores whatever string it receives
            // without checking its length or content.
            get
            { return _OauthVerifier; }
            set
            {
                _OauthVerifier = value;
            }
        } 

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Keeps undeclared fields from a decoded response so they are written back out on
            // re-serialization.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
