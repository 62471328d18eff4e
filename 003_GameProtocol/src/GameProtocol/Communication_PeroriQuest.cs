/*
 * Declares the request and response for sending a PeroriQuest. The request names a recipe by a
 * fixed32 id and a social user by an int id, alongside the usual user id, auth token and sequence.
 * The response carries only a result code and a sequence number. Both are protobuf-net contracts
 * with no logic, so their tag numbers define the wire format.
 */
using ProtoBuf;

namespace GameProtocol {
  /// <summary>
  /// ペロリクエスト送信要求
  /// </summary>
  [ProtoContract]
  public class Req_PeroriQuest : IExtensible {
    /// <summary>
    /// ユーザーID
    /// </summary>
    private int _UserId;
    /// <summary>
    /// ユーザーID
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int UserId {
      // Required varint on tag 1; an id of 0 is still encoded.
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
    /// レシピID
    /// </summary>
    private uint _RecipeId;
    /// <summary>
    /// レシピID
    /// </summary>
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public uint RecipeId {
      // RecipeId is written as fixed32, always four bytes after key 0x25. Id 300 therefore costs
      // five bytes here, where a varint would need three.
      get { return _RecipeId; }
      set { _RecipeId = value; }
    }

    /// <summary>
    /// 指名するソーシャルユーザーID
    /// </summary>
    private int _SocialUserId;
    /// <summary>
    /// 指名するソーシャルユーザーID
    /// </summary>
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int SocialUserId {
      // SocialUserId stays a signed varint rather than zigzag, so a negative value would take ten
      // bytes.
      get { return _SocialUserId; }
      set { _SocialUserId = value; }
    }

    private IExtension extensionObject;
    /// <summary>
    /// Holds unknown wire fields for the request, created in extensionObject only when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// ペロリクエスト送信応答
  /// </summary>
  [ProtoContract]
  public class Res_PeroriQuest : IExtensible {
    /// <summary>
    /// サーバー処理結果
    /// </summary>
    private int _Result;
    /// <summary>
    /// サーバー処理結果
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Result {
      // Result is stored as received; this class gives none of its values a meaning.
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// プロトコルシーケンス
    /// </summary>
    private int _ProtocolSeq;
    /// <summary>
    /// プロトコルシーケンス
    /// </summary>
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int ProtocolSeq {
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
