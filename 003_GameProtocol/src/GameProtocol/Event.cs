/*
 * Declares protobuf-net contracts for plantation records and for the synthesis recipe requests and
 * replies. They have no behaviour beyond the attributes a serializer reads. NToolInfo,
 * NMaterialInfo and NPlantationInfo are plain nested records. Each Req_ class starts with UserId,
 * AuthToken and ProtocolSeq at tags 1 to 3 and adds recipe ids, id lists or material quantities.
 * Each Res_ class starts with Result and ProtocolSeq and returns refreshed recipe, item, effect or
 * goods records. Every class keeps undeclared fields through IExtensible, so a message carrying
 * extra fields keeps them across a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#region Req_GetEventPlantationList

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class NToolInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A fixed 32-bit field: every id costs four bytes plus a one-byte key. A varint would take
        /// one byte for ids below 128 but five for ids of 2^28 and above.
        /// </summary>
        private uint _ToolId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ToolId
        {
            get { return _ToolId; }
            set { _ToolId = value; }
        }

        /// <summary>
        /// A signed varint: 5 costs one byte, while any negative quantity is sign-extended and
        /// costs ten. The contract does not restrict the sign.
        /// </summary>
        private int _Qty;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }

        /// <summary>
        /// Required, so it is written even when 0 and is present in every serialized NToolInfo.
        /// </summary>
        private int _Exception;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class NMaterialInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same fixed four-byte encoding as ToolId, at the same tag 1, but in a separate message
        /// type, so the two ids never mix on the wire.
        /// </summary>
        private uint _MaterialId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint MaterialId
        {
            get { return _MaterialId; }
            set { _MaterialId = value; }
        }

        private int _Qty;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }

        /// <summary>
        /// MaxSize and TotalSize are independent integers. Nothing in the contract keeps Qty or
        /// TotalSize within MaxSize, so any such rule belongs to the code that fills these records.
        /// </summary>
        private int _MaxSize;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSize
        {
            get { return _MaxSize; }
            set { _MaxSize = value; }
        }

        private int _TotalSize;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalSize
        {
            get { return _TotalSize; }
            set { _TotalSize = value; }
        }

        private int _Exception;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class NPlantationInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fixed four-byte id at tag 1, encoded as in NToolInfo and NMaterialInfo.
        /// </summary>
        private uint _PlantationId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint PlantationId
        {
            get { return _PlantationId; }
            set { _PlantationId = value; }
        }

        /// <summary>
        /// A bool in Default format is a one-byte varint, 0 or 1. IsRequired makes false be written
        /// too, so the field appears in every record.
        /// </summary>
        private bool _IsPlanting;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsPlanting
        {
            get { return _IsPlanting; }
            set { _IsPlanting = value; }
        }

        /// <summary>
        /// A long in TwosComplement is an unzigzagged varint: 127 takes one byte and larger values
        /// grow by one byte per seven bits. Any negative value takes the full ten.
        /// </summary>
        private long _PlantingEndTimeTicks;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PlantingEndTimeTicks
        {
            get { return _PlantingEndTimeTicks; }
            set { _PlantingEndTimeTicks = value; }
        }

        /// <summary>
        /// Eight fixed bytes per id, whatever its value, like the other ulong unique ids in these
        /// contracts.
        /// </summary>
        private ulong _CharacterUniqueId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong CharacterUniqueId
        {
            get { return _CharacterUniqueId; }
            set { _CharacterUniqueId = value; }
        }

        /// <summary>
        /// Tag 5 here, versus tag 3 in NToolInfo and tag 5 in NMaterialInfo. Each message numbers
        /// its own fields.
        /// </summary>
        private int _Exception;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }

        /// <summary>
        /// ToolId is tag 6 here, not 1 as in NToolInfo. Tags are per message, so the same name may
        /// sit at different numbers.
        /// </summary>
        private uint _ToolId;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint ToolId
        {
            get { return _ToolId; }
            set { _ToolId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#endregion


#region Req_SetSynthesisRecipeLevelUp

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_SetSynthesisRecipeLevelUp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The first of the synthesis requests; like every request here it begins with UserId,
        /// AuthToken and ProtocolSeq at tags 1 to 3.
        /// </summary>
        private int _UserId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// The recipe being levelled, as eight fixed bytes. The ids to consume go in the separate
        /// list at tag 5.
        /// </summary>
        private ulong _TargetRecipeUniqueId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong TargetRecipeUniqueId
        {
            get { return _TargetRecipeUniqueId; }
            set { _TargetRecipeUniqueId = value; }
        }

        /// <summary>
        /// Not packed, so each id is written with its own key: (5 &lt;&lt; 3) | 1 = 41, one byte,
        /// then eight data bytes. That is nine bytes per id, so three ids cost 27 bytes. With no
        /// setter, deserialization appends into this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _UseRecipeUniqueIdList = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<ulong> UseRecipeUniqueIdList
        {
            get { return _UseRecipeUniqueIdList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_SetSynthesisRecipeLevelUp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Signed varint; a negative code costs ten bytes and 0 costs one.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// Written as a length-prefixed nested message at tag 3. As a reference-type field it is
        /// null until assigned.
        /// </summary>
        private NRecipeInfo _RefreshRecipeInfo;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NRecipeInfo RefreshRecipeInfo
        {
            get { return _RefreshRecipeInfo; }
            set { _RefreshRecipeInfo = value; }
        }

        /// <summary>
        /// A single NTotalGoods at tag 4, also null until set. The create reply instead carries a
        /// list of these.
        /// </summary>
        private NTotalGoods _TotalGoods;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion


#region Req_GetSynthesisEffectList
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_GetSynthesisEffectList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the three common request fields, so its bytes equal those of any other field-only
        /// request with the same values.
        /// </summary>
        private int _UserId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_GetSynthesisEffectList : global::ProtoBuf.IExtensible
    {
        private int _Result;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// Each NSynthesisEffect is a separate length-prefixed entry at tag 3. An empty list writes
        /// nothing and reads back as an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NSynthesisEffect> _SynthesisEffectList = new global::System.Collections.Generic.List<NSynthesisEffect>();

        [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NSynthesisEffect> SynthesisEffectList
        {
            get { return _SynthesisEffectList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion


#region Req_SetSynthesisRecipeCreate
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_SetSynthesisRecipeCreate : global::ProtoBuf.IExtensible
    {
        private int _UserId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// Four fixed bytes, narrower than the eight-byte ulong recipe ids beside it.
        /// </summary>
        private uint _SynthesisId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint SynthesisId
        {
            get { return _SynthesisId; }
            set { _SynthesisId = value; }
        }

        /// <summary>
        /// Same unpacked fixed64 layout as in the level-up request: key byte 41 plus eight bytes
        /// for each id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _UseRecipeUniqueIdList = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<ulong> UseRecipeUniqueIdList
        {
            get { return _UseRecipeUniqueIdList; }
        }

        /// <summary>
        /// Each NMaterialQtyInfo is its own length-prefixed entry under tag 6. Entries are written
        /// in list order, and reading keeps that order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NMaterialQtyInfo> _UseMaterialQuantityList = new global::System.Collections.Generic.List<NMaterialQtyInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NMaterialQtyInfo> UseMaterialQuantityList
        {
            get { return _UseMaterialQuantityList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_SetSynthesisRecipeCreate : global::ProtoBuf.IExtensible
    {
        private int _Result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// A second integer result beside Result at tag 1. The two are separate required fields,
        /// and the contract does not relate their values.
        /// </summary>
        private int _SynthesisResult;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SynthesisResult
        {
            get { return _SynthesisResult; }
            set { _SynthesisResult = value; }
        }

        /// <summary>
        /// Recipes produced by this call, each a nested message at tag 4, appended on read since
        /// the list has no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NRecipeInfo> _NewRecipeInfoList = new global::System.Collections.Generic.List<NRecipeInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NRecipeInfo> NewRecipeInfoList
        {
            get { return _NewRecipeInfoList; }
        }

        /// <summary>
        /// Items produced, encoded the same way as the recipe list but at tag 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NItemInfo> _NewItemInfoList = new global::System.Collections.Generic.List<NItemInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NItemInfo> NewItemInfoList
        {
            get { return _NewItemInfoList; }
        }
        
        /// <summary>
        /// Same element type and encoding as Res_GetSynthesisEffectList's list, but at tag 6 here
        /// instead of 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NSynthesisEffect> _SynthesisEffectList = new global::System.Collections.Generic.List<NSynthesisEffect>();
        [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NSynthesisEffect> SynthesisEffectList
        {
            get { return _SynthesisEffectList; }
        }

        /// <summary>
        /// The level-up and upgrade replies each carry one NTotalGoods at tag 4. This reply carries
        /// a list of them at tag 7.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NTotalGoods> _TotalGoodsList = new global::System.Collections.Generic.List<NTotalGoods>();
        [global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NTotalGoods> TotalGoodsList
        {
            get { return _TotalGoodsList; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion


#region Req_SetSynthesisRecipeUpgrade
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Req_SetSynthesisRecipeUpgrade : global::ProtoBuf.IExtensible
    {
        private int _UserId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _AuthToken;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// The recipe that receives the upgrade, eight fixed bytes at tag 4, as in the level-up
        /// request.
        /// </summary>
        private ulong _TargetRecipeUniqueId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong TargetRecipeUniqueId
        {
            get { return _TargetRecipeUniqueId; }
            set { _TargetRecipeUniqueId = value; }
        }

        /// <summary>
        /// A single required id where the level-up request has a list at the same tag 5. One id
        /// here is byte-for-byte equal to a one-element list there, since that unpacked list writes
        /// key 41 plus eight bytes per element.
        /// </summary>
        private ulong _UseRecipeUniqueId;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong UseRecipeUniqueId
        {
            get { return _UseRecipeUniqueId; }
            set { _UseRecipeUniqueId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class Res_SetSynthesisRecipeUpgrade : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Signed varint; 0 takes one byte after the key and negatives take ten.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ProtocolSeq;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ProtocolSeq
        {
            get { return _ProtocolSeq; }
            set { _ProtocolSeq = value; }
        }

        /// <summary>
        /// This and TotalGoods use the same tags and types as in Res_SetSynthesisRecipeLevelUp, so
        /// the two replies share one wire layout and either class can read the other's bytes.
        /// </summary>
        private NRecipeInfo _RefreshRecipeInfo;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NRecipeInfo RefreshRecipeInfo
        {
            get { return _RefreshRecipeInfo; }
            set { _RefreshRecipeInfo = value; }
        }

        private NTotalGoods _TotalGoods;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }

        /// <summary>
        /// Undeclared fields read into this reply are held here and written back out if the object
        /// is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
}
