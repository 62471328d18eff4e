/*
 * Declares protobuf-net message contracts for recipe state and reward payloads. Each class keeps
 * private backing fields behind public properties, and each ProtoMember attribute fixes the tag
 * number and wire encoding of its member. NRecipeInfo and NTotalGoods are plain records that
 * appear as entries inside the two reward classes, which gather several repeated lists and some
 * totals into one message. Reading and writing are driven by these attributes through
 * protobuf-net, so the tag numbers and data formats are the contract shared with the other side
 * and must stay fixed once peers rely on them. Each class also carries an extension slot for
 * fields it does not declare.
 */
using System;
using System.Collections.Generic;

namespace GameProtocol
{
    #region Request(Client->Server)
    /// <summary>
    /// Recipe record used as the entry type of NewRecipe and NewRecipeList in the reward messages.
    /// All fourteen members are marked IsRequired, so protobuf-net writes each of them even when it
    /// holds its default value. A freshly constructed instance therefore still puts all fourteen
    /// fields on the wire.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NRecipeInfo : ProtoBuf.IExtensible
    {
        private ulong _RecipeUniqueId;
        /// <summary>
        /// FixedSize makes this a fixed64 field. It always takes 8 bytes after the key byte 9,
        /// which is (1 &lt;&lt; 3) | 1, whatever the value, instead of a varint that would grow
        /// with large identifiers.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong RecipeUniqueId
        {
            get { return _RecipeUniqueId; }
            set { _RecipeUniqueId = value; }
        }

        private uint _RecipeId;
        /// <summary>
        /// FixedSize on a uint writes fixed32, which is always 4 bytes. A small id such as 5 would
        /// need only one varint byte, but ids near the top of the range cost 4 bytes here rather
        /// than 5.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint RecipeId
        {
            get { return _RecipeId; }
            set { _RecipeId = value; }
        }

        private int _RareStar;
        /// <summary>
        /// TwosComplement writes a plain varint. Values 0 to 127 fit in one byte and 300 takes two,
        /// but any negative value is sign-extended to 64 bits and takes ten bytes. The same cost
        /// applies to every int member here that uses this format.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RareStar
        {
            get { return _RareStar; }
            set { _RareStar = value; }
        }

        private int _Level;
        [ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private int _Exp;
        [ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }

        private int _CookPoint;
        [ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CookPoint
        {
            get { return _CookPoint; }
            set { _CookPoint = value; }
        }

        private long _CoolTimeTicks;
        /// <summary>
        /// A long in TwosComplement is a varint: non-negative values take at most 9 bytes and
        /// negative values always take 10.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long CoolTimeTicks
        {
            get { return _CoolTimeTicks; }
            set { _CoolTimeTicks = value; }
        }
       
        private int _DeepFlavor;
        [ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DeepFlavor
        {
            get { return _DeepFlavor; }
            set { _DeepFlavor = value; }
        }

        private int _AddQuantity;
        [ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int AddQuantity
        {
            get { return _AddQuantity; }
            set { _AddQuantity = value; }
        }

        private int _MaxLevel;
        [ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }

        private bool _IsProtection;
        /// <summary>
        /// The Default format for a bool is a varint holding 0 or 1. Because IsRequired forces it
        /// out even when false, this field costs two bytes, key and value, in every message.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public bool IsProtection
        {
            get { return _IsProtection; }
            set { _IsProtection = value; }
        }

        private int _ImprovedDefault;
        [ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ImprovedDefault
        {
            get { return _ImprovedDefault; }
            set { _ImprovedDefault = value; }
        }

        private int _Exception;
        [ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }

        private int _Location;
        /// <summary>
        /// Tag 14 is the highest in this class. Tags up to 15 encode their key in a single byte, so
        /// tag 16 onward would cost two bytes per key.
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        #region IExtensible Members

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so protobuf-net
        /// can write them back out again. It stays null until an extension object is requested with
        /// createIfMissing true.
        /// </summary>
        ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation called by protobuf-net. With createIfMissing false it
        /// can return null when no unknown fields were seen. With true it creates the extension
        /// object and stores it through the ref, so later calls reuse the same instance.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Pairs a category value with an exp amount. Both are required varints, so even a zero exp is
    /// sent explicitly rather than left for the receiver to default.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NExpertExpData : ProtoBuf.IExtensible
    {
        private int _RecipeFoodCategory;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RecipeFoodCategory
        {
            get { return _RecipeFoodCategory; }
            set { _RecipeFoodCategory = value; }
        }

        private int _Exp;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Keyed by the 32-bit RecipeId, not by the 64-bit RecipeUniqueId that NRecipeLocationInfo and
    /// NRecipeProtection use.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NRecipeCookPointData : ProtoBuf.IExtensible
    {
        private uint _RecipeId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint RecipeId
        {
            get { return _RecipeId; }
            set { _RecipeId = value; }
        }

        private int _CookPoint;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CookPoint
        {
            get { return _CookPoint; }
            set { _CookPoint = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Carries the same kinds of values as NRecipeInfo's RecipeUniqueId and Location, but under
    /// tags 1 and 2 instead of 1 and 14. The two messages are therefore not interchangeable on the
    /// wire even though the fields look alike.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NRecipeLocationInfo : ProtoBuf.IExtensible
    {
        private ulong _RecipeUniqueId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong RecipeUniqueId
        {
            get { return _RecipeUniqueId; }
            set { _RecipeUniqueId = value; }
        }

        private int _RecipeLocation;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RecipeLocation
        {
            get { return _RecipeLocation; }
            set { _RecipeLocation = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Same shape as NRecipeLocationInfo, a fixed64 id at tag 1 plus one value at tag 2. Here the
    /// value is a bool, which NRecipeInfo sends at tag 11 instead.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NRecipeProtection : ProtoBuf.IExtensible
    {
        private ulong _RecipeUniqueId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong RecipeUniqueId
        {
            get { return _RecipeUniqueId; }
            set { _RecipeUniqueId = value; }
        }

        private bool _IsProtection;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public bool IsProtection
        {
            get { return _IsProtection; }
            set { _IsProtection = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
    #endregion
    #region Response(Server->Client)
    /// <summary>
    /// Type-and-amount pair used as list entries in both reward classes and as the single
    /// TotalGoods member of Res_AllRewardExam. Both members are required varints.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class NTotalGoods : ProtoBuf.IExtensible
    {
        private int _GoodsType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int GoodsType
        {
            get { return _GoodsType; }
            set { _GoodsType = value; }
        }

        private int _Resource;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Resource
        {
            get { return _Resource; }
            set { _Resource = value; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Bundles newly granted goods, items, recipes, materials, tools, chefs and waiters together
    /// with the resulting player totals. Its list members carry no IsRequired, so an empty list
    /// writes nothing at all, while the scalar totals are always written.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class Res_AllRewardExam : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field is readonly and created up front, so NewGoods is never null and has no setter.
        /// When reading, protobuf-net adds entries to this existing list. Deserializing into an
        /// already filled instance therefore appends to the list rather than replacing it, and
        /// callers populate it with Add.
        /// </summary>
        private readonly System.Collections.Generic.List<NTotalGoods> _NewGoods = new System.Collections.Generic.List<NTotalGoods>();
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NTotalGoods> NewGoods
        {
            get { return _NewGoods; }
        }

        private ulong _NewPlayerExp;
        /// <summary>
        /// Exp values in this class are ulong fixed64, always 8 bytes. ResponseRewardData sends
        /// NewPlayerExp and TotalPlayerExp as int varints instead, so code copying between the two
        /// classes must convert and cannot carry values above int.MaxValue.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong NewPlayerExp
        {
            get { return _NewPlayerExp; }
            set { _NewPlayerExp = value; }
        }

        private readonly System.Collections.Generic.List<NItemInfo> _NewItem = new System.Collections.Generic.List<NItemInfo>();
        [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NItemInfo> NewItem
        {
            get { return _NewItem; }
        }

        private readonly System.Collections.Generic.List<NCobjectInfo> _NewCobject = new System.Collections.Generic.List<NCobjectInfo>();
        [ProtoBuf.ProtoMember(4, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NCobjectInfo> NewCobject
        {
            get { return _NewCobject; }
        }

        private readonly System.Collections.Generic.List<NRecipeInfo> _NewRecipe = new System.Collections.Generic.List<NRecipeInfo>();
        [ProtoBuf.ProtoMember(5, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NRecipeInfo> NewRecipe
        {
            get { return _NewRecipe; }
        }

        private int _TotalPlayerLevel;
        [ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerLevel
        {
            get { return _TotalPlayerLevel; }
            set { _TotalPlayerLevel = value; }
        }

        private ulong _TotalPlayerExp;
        [ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong TotalPlayerExp
        {
            get { return _TotalPlayerExp; }
            set { _TotalPlayerExp = value; }
        }

        private NTotalGoods _TotalGoods;
        /// <summary>
        /// A single nested message at tag 8, written as a length-prefixed block holding its own
        /// fields. ResponseRewardData sends a repeated TotalGoodsList instead, so totals arrive as
        /// one entry here and as a list there.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = ProtoBuf.DataFormat.Default)]
        public NTotalGoods TotalGoods
        {
            get { return _TotalGoods; }
            set { _TotalGoods = value; }
        }

        private readonly System.Collections.Generic.List<NMaterialInfo> _NewMaterialList = new System.Collections.Generic.List<NMaterialInfo>();
        /// <summary>
        /// Tags 9 to 12 in this class hold the material, tool, chef and waiter lists.
        /// ResponseRewardData carries the same lists at tags 10 to 13.
        /// </summary>
        [ProtoBuf.ProtoMember(9, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NMaterialInfo> NewMaterialList
        {
            get { return _NewMaterialList; }
        }

        private readonly System.Collections.Generic.List<NToolInfo> _NewToolList = new System.Collections.Generic.List<NToolInfo>();
        [ProtoBuf.ProtoMember(10, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NToolInfo> NewToolList
        {
            get { return _NewToolList; }
        }

        private readonly System.Collections.Generic.List<NChefInfo> _NewChefList = new System.Collections.Generic.List<NChefInfo>();
        [ProtoBuf.ProtoMember(11, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NChefInfo> NewChefList
        {
            get { return _NewChefList; }
        }

        private readonly System.Collections.Generic.List<NWaiterInfo> _NewWaiterList = new System.Collections.Generic.List<NWaiterInfo>();
        [ProtoBuf.ProtoMember(12, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NWaiterInfo> NewWaiterList
        {
            get { return _NewWaiterList; }
        }
        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
    /// <summary>
    /// Carries the same kinds of content as Res_AllRewardExam, but PremiumEndTimeTicks takes tag 6
    /// and shifts the later members. For example, the material list is tag 9 in Res_AllRewardExam
    /// and tag 10 here, so neither class can read the other's bytes correctly.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class ResponseRewardData : ProtoBuf.IExtensible
    {
        private readonly System.Collections.Generic.List<NTotalGoods> _NewGoodsList = new System.Collections.Generic.List<NTotalGoods>();
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NTotalGoods> NewGoodsList
        {
            get { return _NewGoodsList; }
        }

        private int _NewPlayerExp;
        [ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NewPlayerExp
        {
            get { return _NewPlayerExp; }
            set { _NewPlayerExp = value; }
        }

        private readonly System.Collections.Generic.List<NItemInfo> _NewItemList = new System.Collections.Generic.List<NItemInfo>();
        [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NItemInfo> NewItemList
        {
            get { return _NewItemList; }
        }

        private readonly System.Collections.Generic.List<NCobjectInfo> _NewCobjectList = new System.Collections.Generic.List<NCobjectInfo>();
        [ProtoBuf.ProtoMember(4, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NCobjectInfo> NewCobjectList
        {
            get { return _NewCobjectList; }
        }

        private readonly System.Collections.Generic.List<NRecipeInfo> _NewRecipeList = new System.Collections.Generic.List<NRecipeInfo>();
        [ProtoBuf.ProtoMember(5, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NRecipeInfo> NewRecipeList
        {
            get { return _NewRecipeList; }
        }

        private long _PremiumEndTimeTicks;
        /// <summary>
        /// A long varint: it takes at most 9 bytes while non-negative and 10 when negative. It is
        /// always written because of IsRequired.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long PremiumEndTimeTicks
        {
            get { return _PremiumEndTimeTicks; }
            set { _PremiumEndTimeTicks = value; }
        }

        private int _TotalPlayerLevel;
        [ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerLevel
        {
            get { return _TotalPlayerLevel; }
            set { _TotalPlayerLevel = value; }
        }

        private int _TotalPlayerExp;
        /// <summary>
        /// An int varint here, while the same-named member in Res_AllRewardExam is a ulong fixed64.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int TotalPlayerExp
        {
            get { return _TotalPlayerExp; }
            set { _TotalPlayerExp = value; }
        }

        private readonly System.Collections.Generic.List<NTotalGoods> _TotalGoodsList = new System.Collections.Generic.List<NTotalGoods>();
        /// <summary>
        /// Repeated totals at tag 9. With no entries nothing is written, so a receiver cannot tell
        /// an empty list apart from a message that never had the field.
        /// </summary>
        [ProtoBuf.ProtoMember(9, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NTotalGoods> TotalGoodsList
        {
            get { return _TotalGoodsList; }
        }

        private readonly System.Collections.Generic.List<NMaterialInfo> _NewMaterialList = new System.Collections.Generic.List<NMaterialInfo>();
        [ProtoBuf.ProtoMember(10, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NMaterialInfo> NewMaterialList
        {
            get { return _NewMaterialList; }
        }

        private readonly System.Collections.Generic.List<NToolInfo> _NewToolList = new System.Collections.Generic.List<NToolInfo>();
        [ProtoBuf.ProtoMember(11, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NToolInfo> NewToolList
        {
            get { return _NewToolList; }
        }

        private readonly System.Collections.Generic.List<NChefInfo> _NewChefList = new System.Collections.Generic.List<NChefInfo>();
        [ProtoBuf.ProtoMember(12, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NChefInfo> NewChefList
        {
            get { return _NewChefList; }
        }

        private readonly System.Collections.Generic.List<NWaiterInfo> _NewWaiterList = new System.Collections.Generic.List<NWaiterInfo>();
        /// <summary>
        /// Tag 13 is the last member. Adding another list would need a tag not yet used in this
        /// class to keep existing bytes readable.
        /// </summary>
        [ProtoBuf.ProtoMember(13, DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<NWaiterInfo> NewWaiterList
        {
            get { return _NewWaiterList; }
        }

        #region IExtensible Members

        ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    #endregion
}
