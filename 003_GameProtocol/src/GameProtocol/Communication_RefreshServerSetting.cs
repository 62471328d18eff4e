/*
 * Declares a request and response for refreshing a server setting. The request carries only a
 * string key and an int setting type, without the user id, token or sequence fields the other
 * requests here use. The response carries only a result code. Both are protobuf-net contracts with
 * no logic of their own.
 */
using ProtoBuf;

namespace GameProtocol {
  /// <summary>
  /// サーバ設定更新要求
  /// </summary>
  [ProtoContract]
  public class Req_RefreshServerSetting : IExtensible {
    /// <summary>
    /// KEY
    /// </summary>
    private string _key;
    /// <summary>
    /// KEY
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default)]
    public string key {
      // The property is named key in lower case; its tag 1, not the name, is what appears on the
      // wire.
      get { return _key; }
      set { _key = value; }
    }

    /// <summary>
    /// サーバ設定種別
    /// </summary>
    private int _SettingType;
    /// <summary>
    /// サーバ設定種別
    /// </summary>
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int SettingType {
      // SettingType is an unchecked int on tag 2; the serializer sends any value unchanged.
      get { return _SettingType; }
      set { _SettingType = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// サーバ設定更新応答
  /// </summary>
  [ProtoContract]
  public class Res_RefreshServerSetting : IExtensible {
    /// <summary>
    /// 接続結果
    /// </summary>
    private int _Result;
    /// <summary>
    /// 接続結果
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
