/*
 * Defines the screenshot reply: a result code, a list of nested screenshot messages and a sequence
 * number, serialized with protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  [global::ProtoBuf.ProtoContractAttribute()]
  public class Res_GetMapScreenShot : global::ProtoBuf.IExtensible
  {
    public Res_GetMapScreenShot() {}
    
    private int _Result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// This readonly list is filled in place on decode. An empty list sends no field 2 at all, and
    /// each screenshot is written as a separate length-prefixed entry.
    /// </summary>
    private readonly List<NMapScreenShot> _MapScreenShotList = new List<NMapScreenShot>();
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NMapScreenShot> MapScreenShotList
    {
      get { return _MapScreenShotList; }
    }
    
    private int _ProtocolSeq;
    /// <summary>
    /// ProtocolSeq is field 3 here because the list took field 2, unlike the other responses, where
    /// it is field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProtocolSeq
    {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
