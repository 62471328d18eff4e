/*
 * Defines the map load reply: a required result, sequence number, slot and save date, then three
 * optional lists holding food entries, Cobject entries and Cobject ids to delete. The lists are
 * readonly fields created empty with the object, so an instance always has non-null lists, even
 * when the wire carried none of those entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Res_LoadMap : global::ProtoBuf.IExtensible
  {
    public Res_LoadMap() {}
    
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
    private int _Slot;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _Slot; }
      set { _Slot = value; }
    }
    private string _SaveDate;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SaveDate
    {
      get { return _SaveDate; }
      set { _SaveDate = value; }
    }
    /// <summary>
    /// This is a repeated field without packing, so three foods become three separate field 5
    /// entries, each a length-prefixed NUserFoodInfo message.
    /// </summary>
    private readonly List<NUserFoodInfo> _FoodList = new List<NUserFoodInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NUserFoodInfo> FoodList
    {
      get { return _FoodList; }
    }
    
    private readonly List<NCOBJECT> _CobjectList = new List<NCOBJECT>();
    [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NCOBJECT> CobjectList
    {
      get { return _CobjectList; }
    }
    
    /// <summary>
    /// Each uint id is written as fixed32, four bytes apiece. With IsPacked unset, every id also
    /// carries its own one-byte tag, so ten ids take fifty bytes.
    /// </summary>
    private readonly List<uint> _DeleteCobjectIdList = new List<uint>();
    [global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public List<uint> DeleteCobjectIdList
    {
      get { return _DeleteCobjectIdList; }
    }
      
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
