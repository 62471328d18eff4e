// ********************************************************************************
// <summary>
//    通信基盤系にくをご馳走分のorワカモノがいる場所へのガイド関連ProtocolStruct
// </summary>
// ********************************************************************************
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// にくをご馳走するorワカモノがいる場所へのガイドリクエスト
    /// </summary>
    [ProtoContract]
    public class Req_NikuzumeGuide : IExtensible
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
            // Tag 1 is encoded as a varint int; IsRequired keeps an id of 0 on the wire rather
            // than leaving it out.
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
            // Tag 2 uses wire type 2, a length prefix followed by the UTF-8 bytes, so its key byte
            // is 0x12. A five-character ASCII token therefore costs 1 + 1 + 5 = 7 bytes.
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
            // The sequence number is stored unchanged; nothing in this class increments or checks
            // it.
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// ショップ種別番号
        /// </summary>
        private int _PlaceTypeNo;
        /// <summary>
        /// ショップ種別番号
        /// </summary>
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
        public int PlaceTypeNo
        {
            // PlaceTypeNo is a raw int on tag 4. No enumeration or range is enforced here, so any
            // value a caller sets is sent as it is.
            get
            { return _PlaceTypeNo; }
            set
            {
                _PlaceTypeNo = value;
            }
        } 

        private IExtension extensionObject;
        /// <summary>
        /// Gives protobuf-net a place to keep fields on the wire that carry no declared tag,
        /// created in extensionObject only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// にくをご馳走するorワカモノがいる場所へのガイドレスポンス
    /// </summary>
    [ProtoContract]
    public class Res_ObbemexGuide : IExtensible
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
            // Result is only stored here; nothing in this class interprets its value.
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
            // ProtocolSeq in the response is a separate required varint on tag 2, independent of
            // any request object.
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// ガイドリスト
        /// </summary>
        private readonly List<NObbemexGuideInfo> _GuideList = new List<NObbemexGuideInfo>();
        /// <summary>
        /// ガイドリスト
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.Default)]
        public List<NObbemexGuideInfo> GuideList
        {
            // GuideList has no setter and is built with the object, so it is never null. Decoded
            // NObbemexGuideInfo entries are appended to it, each as a length-prefixed sub-message
            // with key 0x1A, and an empty list writes nothing.
            get { return this._GuideList; } 
        } 

        private IExtension extensionObject;
        /// <summary>
        /// Keeps unknown fields of a received response so they are written back out if the object
        /// is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
