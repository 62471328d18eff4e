/*
 * Defines the protobuf-net contract for the res-getRandomUserList message: the required Result and
 * ProtocolSeq header, followed by a repeated list of NRandomUserInfo messages at tag 3.
 */
using System.Collections.Generic;

using ProtoBuf;

namespace GameProtocol
{
    // メッセージ [res-getRandomUserList]
    [global::ProtoBuf.ProtoContract()]
    public partial class Res_GetRandomUserList : global::ProtoBuf.IExtensible
    {
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net appends decoded
        /// entries to this instance. Each entry is written as its own length-delimited field with
        /// tag 3, and an empty list writes nothing.
        /// </summary>
        private readonly List<global::GameProtocol.NRandomUserInfo> _userList = new List<global::GameProtocol.NRandomUserInfo>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<global::GameProtocol.NRandomUserInfo> userList
        {
            get { return _userList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
