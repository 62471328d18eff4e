/*
 * Defines the single food open reply: a result code, a sequence number, a nested food distribution
 * result and the 64-bit unique id to delete, all required.
 */
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Res_SetFoodMailOpen : global::ProtoBuf.IExtensible
  {
    public Res_SetFoodMailOpen() {}
    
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
    private NFoodDistributeResult _FoodResult;
    /// <summary>
    /// FoodResult goes out as one length-prefixed nested message. Res_SetFoodMailOpenAll carries a
    /// list of the same type at the same field number.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NFoodDistributeResult FoodResult
    {
      get { return _FoodResult; }
      set { _FoodResult = value; }
    }
    private ulong _DeleteUnique;
    /// <summary>
    /// Using fixed64 keeps this id's encoding the same as FoodUniqueId in the request, eight bytes
    /// each.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong DeleteUnique
    {
      get { return _DeleteUnique; }
      set { _DeleteUnique = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
}
