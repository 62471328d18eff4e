// ********************************************************************************
// <summary>
//    通信基盤系お知らせ関連ProtocolStruct
// </summary>
// ********************************************************************************

using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// お知らせ通信レスポンス
    /// </summary>
    [ProtoContract]
    public class Res_Notice : IExtensible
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
            // Result is required, so a 0 still appears on the wire as 0x08 0x00.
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
            // The sequence number on tag 2 is only stored; this class does no matching against any
            // request.
            get
            { return _ProtocolSeq; }
            set
            {
                _ProtocolSeq = value;
            }
        } 

        /// <summary>
        /// ついてね押してる待ち(0:なし 1:あり)
        /// </summary>
        private bool _IsHelpFriend;
        /// <summary>
        /// ついてね押してる待ち(0:なし 1:あり)
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsHelpFriend
        {
            // Every flag below is a required bool, so each Res_Notice encodes all of tags 3 to 7
            // and 10 to 13 even when they are false. At two bytes apiece, that is 9 × 2 = 18 bytes
            // of flags per message.
            get
            { return _IsHelpFriend; }
            set
            {
                _IsHelpFriend = value;
            }
        } 

        /// <summary>
        /// 1次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        private bool _IsQuestKind1Reward;
        /// <summary>
        /// 1次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsQuestKind1Reward
        {
            // IsQuestKind1Reward to IsQuestKind4Reward are four separate fields on tags 4 to 7
            // rather than a list, so a further kind would need its own new tag number.
            get
            { return _IsQuestKind1Reward; }
            set
            {
                _IsQuestKind1Reward = value;
            }
        } 

        /// <summary>
        /// 2次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        private bool _IsQuestKind2Reward;
        /// <summary>
        /// 2次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsQuestKind2Reward
        {
            get
            { return _IsQuestKind2Reward; }
            set
            {
                _IsQuestKind2Reward = value;
            }
        } 

        /// <summary>
        /// 3次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        private bool _IsQuestKind3Reward;
        /// <summary>
        /// 3次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsQuestKind3Reward
        {
            get
            { return _IsQuestKind3Reward; }
            set
            {
                _IsQuestKind3Reward = value;
            }
        } 

        /// <summary>
        /// 4次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        private bool _IsQuestKind4Reward;
        /// <summary>
        /// 4次クエスト達成報酬(0:なし 1:あり)
        /// </summary>
        [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsQuestKind4Reward
        {
            get
            { return _IsQuestKind4Reward; }
            set
            {
                _IsQuestKind4Reward = value;
            }
        } 

        /// <summary>
        /// SocialName
        /// </summary>
        private readonly List<string> _SocialNameList = new List<string>();
        /// <summary>
        /// SocialName
        /// </summary>
        [ProtoMember(8, DataFormat = DataFormat.Default)]
        public List<string> SocialNameList
        {
            // SocialNameList is a repeated string on tag 8. Each entry is written as its own key
            // 0x42 plus a length and its bytes, in list order, and an empty list adds nothing.
            get { return this._SocialNameList; } 
        } 

        /// <summary>
        /// AlramType
        /// </summary>
        private readonly List<NAlramData> _AlramTypeList = new List<NAlramData>();
        /// <summary>
        /// AlramType
        /// </summary>
        [ProtoMember(9, DataFormat = DataFormat.Default)]
        public List<NAlramData> AlramTypeList
        {
            // AlramTypeList holds NAlramData messages on tag 9, with key 0x4A per entry. Like the
            // other list, it is created with the object and filled through the getter, never
            // replaced.
            get { return this._AlramTypeList; } 
        } 

        /// <summary>
        /// メール(0:なし 1:あり)
        /// </summary>
        private bool _IsGeneralMail;
        /// <summary>
        /// メール(0:なし 1:あり)
        /// </summary>
        [ProtoMember(10, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsGeneralMail
        {
            // The mail flags on tags 10 to 12 are independent; nothing here keeps them consistent
            // with each other or with IsFriendHelpExist.
            get
            { return _IsGeneralMail; }
            set
            {
                _IsGeneralMail = value;
            }
        } 

        /// <summary>
        /// レシピメール(0:なし 1:あり)
        /// </summary>
        private bool _IsRecipeMail;
        /// <summary>
        /// レシピメール(0:なし 1:あり)
        /// </summary>
        [ProtoMember(11, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsRecipeMail
        {
            get
            { return _IsRecipeMail; }
            set
            {
                _IsRecipeMail = value;
            }
        } 

        /// <summary>
        /// フードメール(0:なし 1:あり)
        /// </summary>
        private bool _IsFoodMail;
        /// <summary>
        /// フードメール(0:なし 1:あり)
        /// </summary>
        [ProtoMember(12, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsFoodMail
        {
            get
            { return _IsFoodMail; }
            set
            {
                _IsFoodMail = value;
            }
        } 

        /// <summary>
        /// ヘルプメール(0:なし 1:あり)
        /// </summary>
        private bool _IsFriendHelpExist;
        /// <summary>
        /// ヘルプメール(0:なし 1:あり)
        /// </summary>
        [ProtoMember(13, IsRequired = true, DataFormat = DataFormat.Default)]
        public bool IsFriendHelpExist
        {
            // IsFriendHelpExist sits on tag 13, which still fits a one-byte key (13 << 3 = 0x68);
            // tags from 16 upward need two key bytes.
            get
            { return _IsFriendHelpExist; }
            set
            {
                _IsFriendHelpExist = value;
            }
        } 

        private IExtension extensionObject;
        /// <summary>
        /// Stores fields with undeclared tags so a decoded notice keeps them when written out
        /// again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
