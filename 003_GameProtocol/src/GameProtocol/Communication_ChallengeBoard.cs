/*
 * Declares the request message for fetching the challenge board thread list. It carries a user id,
 * auth token, protocol sequence and a refresh flag under tags 1 to 4 for protobuf-net. The class
 * has no logic: its properties only hold values for the serializer, and the extension object keeps
 * unknown fields across a round trip.
 */
using ProtoBuf;

namespace GameProtocol {
  /// <summary>
  /// チャレンジ掲示板スレッド一覧取得要求
  /// </summary>
  [ProtoContract]
  public class Req_GetChallengeBoardList : IExtensible {
    /// <summary>
    /// ユーザーID
    /// </summary>
    private int _UserId;
    /// <summary>
    /// ユーザーID
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    /// <summary>
    /// 認証トークン
    /// </summary>
    private string _AuthToken;
    /// <summary>
    /// 認証トークン
    /// </summary>
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
    public string AuthToken {
      get { return _AuthToken; }
      set { _AuthToken = value; }
    }

    /// <summary>
    /// プロトコルシーケンス
    /// </summary>
    private int _ProtocolSeq;
    /// <summary>
    /// プロトコルシーケンス
    /// </summary>
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    /// <summary>
    /// 更新するかどうか
    /// </summary>
    private bool _IsRefresh;
    /// <summary>
    /// 更新するかどうか
    /// </summary>
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool IsRefresh {
      // A bool with DataFormat.Default goes out as a one-byte varint after key byte 0x20. Because
      // IsRequired is set, false is sent as 0x20 0x00 instead of being omitted.
      get { return _IsRefresh; }
      set { _IsRefresh = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
