/*
 * Declares the request for visiting a social by friend code. It carries the user id, auth token
 * and sequence on tags 1 to 3 and the friend code as a string on tag 4. protobuf-net serializes
 * it, and the class itself holds no logic.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// フレンドコードによるソーシャルへの訪問設定リクエスト
    /// </summary>
    [ProtoContract]
    public class Req_VisitSocialByFriendCode : IExtensible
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
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// フレンドコード
        /// </summary>
        private string _FriendCode;
        /// <summary>
        /// フレンドコード
        /// </summary>
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
        public string FriendCode
        {
            // FriendCode travels as a string, so leading zeros or letters in a code are kept
            // exactly as set. The class does not validate its format.
            get
            { return _FriendCode; }
            set
            {
                _FriendCode = value;
            }
        } 

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Holds unknown wire fields for this request, created in extensionObject only when
            // createIfMissing is true.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
