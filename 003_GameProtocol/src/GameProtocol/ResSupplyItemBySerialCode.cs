/*
 * Holds a protobuf-net response message with a required int Result and a repeated list of ulong
 * ids; it has no sequence-number field.
 */
namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_SupplyItemBySerialCode : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _Result;

        /// <summary>
        /// Unpacked fixed64 at tag 2: two ids cost 18 bytes, and an empty list writes nothing, so
        /// an empty list and an absent one decode alike.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public System.Collections.Generic.List<ulong> ItemUniqueIdList
        {
            get { return _ItemUniqueIdList; }
        }

        private readonly System.Collections.Generic.List<ulong> _ItemUniqueIdList = new System.Collections.Generic.List<ulong>();
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
