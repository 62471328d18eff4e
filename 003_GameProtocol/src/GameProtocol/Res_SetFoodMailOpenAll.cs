/*
 * Defines the batch food open reply: a result code and a sequence number, then two lists, one of
 * food distribution results and one of 64-bit unique ids to delete.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Res_SetFoodMailOpenAll : global::ProtoBuf.IExtensible
  {
    public Res_SetFoodMailOpenAll() {}
    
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
    /// Field 3 is repeated here, while field 3 in the single reply is one message. On the wire both
    /// are length-prefixed NFoodDistributeResult entries, but this class reads any number of them.
    /// </summary>
    private readonly List<NFoodDistributeResult> _FoodResultList = new List<NFoodDistributeResult>();
    [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NFoodDistributeResult> FoodResultList
    {
      get { return _FoodResultList; }
    }
    
    private readonly List<ulong> _DeleteUniqueList = new List<ulong>();
    /// <summary>
    /// This is unpacked fixed64, so each id costs its tag plus eight bytes, and an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public List<ulong> DeleteUniqueList
    {
      get { return _DeleteUniqueList; }
    }
      
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
