/*
 * Defines the protobuf-net request and response messages for a sleep-mode calculation exchange.
 * The request carries the caller's user id, auth token and sequence number, plus a sleep length in
 * seconds. The response returns a result code, a sequence number, a list of NUserFoodInfo entries
 * and three integer counters. Both classes are plain property bags that the serializer reads and
 * writes through their ProtoMember tags, so the tag numbers, not the property names, define the
 * wire layout. Each class keeps an extension object so that fields it does not declare survive a
 * decode and re-encode.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol {
  /// <summary>
  /// スリープスコア算出要求
  /// </summary>
  [ProtoContract]
  public class Req_CalculationFoodInSleepMode : IExtensible {
    /// <summary>
    /// ユーザーID
    /// </summary>
    private int _UserId;
    /// <summary>
    /// ユーザーID
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int UserId {
      // Tag 1 with TwosComplement is a plain varint. The value 300 is written as key byte 0x08
      // followed by 0xAC 0x02, while any negative id takes ten bytes because the sign is extended
      // to 64 bits. IsRequired makes the serializer write the field even when it holds 0.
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
      // ProtocolSeq is a required varint on tag 3; this class only stores it and never compares it
      // with the response's value.
      get { return _ProtocolSeq; }
      set { _ProtocolSeq = value; }
    }

    /// <summary>
    /// 睡眠時間（秒）
    /// </summary>
    private int _SleepSeconds;
    /// <summary>
    /// 睡眠時間（秒）
    /// </summary>
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int SleepSeconds {
      // SleepSeconds is an int, so the longest duration it can carry is 2,147,483,647 seconds; the
      // setter also accepts negative values, since no range check is made here.
      get { return _SleepSeconds; }
      set { _SleepSeconds = value; }
    }

    private IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to store or fetch wire fields that match no declared tag. With
    /// createIfMissing false it returns whatever extensionObject holds, which may be null; with
    /// true it creates the store in extensionObject on first use.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// スリープスコア算出応答
  /// </summary>
  [ProtoContract]
  public class Res_CalculationFoodInSleepMode : IExtensible {
    /// <summary>
    /// リザルト(0: 成功、それ以外はエラー)
    /// </summary>
    private int _Result;
    /// <summary>
    /// リザルト(0: 成功、それ以外はエラー)
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Result {
      // Result is required, so a success value of 0 is still written, as key 0x08 followed by
      // 0x00, rather than being dropped as a default.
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
    /// スリープで獲得した料理リスト
    /// </summary>
    private readonly List<NUserFoodInfo> _FoodList = new List<NUserFoodInfo>();
    /// <summary>
    /// スリープで獲得した料理リスト
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.Default)]
    public List<NUserFoodInfo> FoodList {
      // The list has only a getter and is created with the object, so it is never null. The
      // deserializer adds decoded items into this same instance, callers fill it with Add, and an
      // empty list puts no tag 3 bytes on the wire.
      get { return this._FoodList; }
    }

    /// <summary>
    /// 少し前のスリープで獲得した肉(新規獲得した肉 NewMoney + TotalMoney)
    /// </summary>
    private int _NewCoin;
    /// <summary>
    /// 少し前のスリープで獲得した肉(新規獲得した肉 NewMoney + TotalMoney)
    /// </summary>
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int NewCoin {
      // NewCoin and TotalCoin are independent fields; nothing here derives one from the other, so
      // a sender must set both.
      get { return _NewCoin; }
      set { _NewCoin = value; }
    }

    /// <summary>
    /// 現在肉
    /// </summary>
    private int _TotalCoin;
    /// <summary>
    /// 現在肉
    /// </summary>
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int TotalCoin {
      get { return _TotalCoin; }
      set { _TotalCoin = value; }
    }

    /// <summary>
    /// 客の評判ポイント
    /// </summary>
    private int _GuestReputationPoint;
    /// <summary>
    /// 客の評判ポイント
    /// </summary>
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int GuestReputationPoint {
      get { return _GuestReputationPoint; }
      set { _GuestReputationPoint = value; }
    }

    private IExtension extensionObject;
    /// <summary>
    /// Same extension storage as the request: unknown fields read into a response are kept and
    /// written back out if the object is serialized again.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
