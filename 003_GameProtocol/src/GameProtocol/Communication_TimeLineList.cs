/*
 * Declares the messages for fetching a timeline list. The request carries only a user id, auth
 * token and sequence. The response carries a result code, a sequence and a repeated list of
 * NTimeLineInfo. NTimeLineInfo describes one entry by user id, name, level, avatar id, type,
 * action time and social type. The response nests each NTimeLineInfo as a length-prefixed
 * sub-message on tag 3, so the entry's tags 1 to 7 must stay fixed for both sides to agree.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol {
  /// <summary>
  /// タイムライン一覧取得要求
  /// </summary>
  [ProtoContract]
  public class Req_GetTimeLineList : IExtensible {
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
      // The request ends at tag 3; no paging or filter field is sent.
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// タイムライン一覧取得応答
  /// </summary>
  [ProtoContract]
  public class Res_GetTimeLineList : IExtensible {
    /// <summary>
    /// サーバー処理結果
    /// </summary>
    private int _Result;
    /// <summary>
    /// サーバー処理結果
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Result {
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

    /// <summary>
    /// タイムライン一覧
    /// </summary>
    private readonly List<NTimeLineInfo> _TimeLineInfoList = new List<NTimeLineInfo>();
    /// <summary>
    /// タイムライン一覧
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.Default)]
    public List<NTimeLineInfo> TimeLineInfoList {
      // Each entry goes out as key 0x1A, a length, then the entry's own encoding. The list is
      // created with the object, and decoded entries are appended to it.
      get { return this._TimeLineInfoList; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// タイムライン情報
  /// </summary>
  [ProtoContract]
  public class NTimeLineInfo : IExtensible {
    /// <summary>
    /// ユーザーID
    /// </summary>
    private int _UserId;
    /// <summary>
    /// ユーザーID
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int UserId {
      // The entry's user id is a required varint on tag 1, separate from the requester's id.
      get { return this._UserId; }
      set { this._UserId = value; }
    }

    /// <summary>
    /// ユーザー名
    /// </summary>
    private string _UserName;
    /// <summary>
    /// ユーザー名
    /// </summary>
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
    public string UserName {
      // UserName is required and length-prefixed. The prefix holds the UTF-8 byte length, not the
      // character count, so non-ASCII names use more than one byte per character.
      get { return this._UserName; }
      set { this._UserName = value; }
    }

    /// <summary>
    /// レベル
    /// </summary>
    private int _Level;
    /// <summary>
    /// レベル
    /// </summary>
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Level {
      get { return this._Level; }
      set { this._Level = value; }
    }

    /// <summary>
    /// アバターID
    /// </summary>
    private uint _CharacterId;
    /// <summary>
    /// アバターID
    /// </summary>
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public uint CharacterId {
      // CharacterId is fixed32, always four bytes after key 0x25, whatever its value.
      get { return this._CharacterId; }
      set { this._CharacterId = value; }
    }

    /// <summary>
    /// タイムライン種別
    /// </summary>
    private int _TimeLineTypeId;
    /// <summary>
    /// タイムライン種別
    /// </summary>
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int TimeLineTypeId {
      // TimeLineTypeId is a plain int with no meaning attached in this code; the receiver decides
      // how each value is read.
      get { return this._TimeLineTypeId; }
      set { this._TimeLineTypeId = value; }
    }

    /// <summary>
    /// 行動した日時
    /// </summary>
    private long _ActionDateTicks;
    /// <summary>
    /// 行動した日時
    /// </summary>
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public long ActionDateTicks {
      // ActionDateTicks is a long varint on tag 6 that nothing here converts to a date. Large
      // positive values need up to nine bytes, and negative ones need ten.
      get { return this._ActionDateTicks; }
      set { this._ActionDateTicks = value; }
    }

    /// <summary>
    /// ソーシャルタイプ
    /// </summary>
    private int _SocialType;
    /// <summary>
    /// ソーシャルタイプ
    /// </summary>
    [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int SocialType {
      // SocialType is an unchecked int on tag 7, passed through as set.
      get { return this._SocialType; }
      set { this._SocialType = value; }
    }

    private IExtension extensionObject;
    /// <summary>
    /// Lets each timeline entry keep fields with undeclared tags through a decode and re-encode.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
