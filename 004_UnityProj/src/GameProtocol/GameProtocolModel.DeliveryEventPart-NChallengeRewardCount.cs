namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{

    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
    private static void Write(GameProtocol.DeliveryEventPart instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.DeliveryEventPart))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.DeliveryEventPart), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.TeamType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        long _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.Percent;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.Ranking;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.DeliveryEventPart Read(GameProtocol.DeliveryEventPart instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.DeliveryEventPart(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TeamType = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.DeliveryEventPart(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Percent = source.ReadInt64();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.DeliveryEventPart(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Ranking = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.DeliveryEventPart(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.DeliveryEventPart(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.LoginData instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.LoginData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.LoginData), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        string _field3;
        if ((_field3 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field3, dest);
        }
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.Level;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        int _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.Exp;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field6, dest);
        string _field7;
        if ((_field7 = instance.BribevelToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field7, dest);
        }
        int _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.OS;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field8, dest);
        int _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.TutorialChapter;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field9, dest);
        bool _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        _field10 = instance.IsAgree;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field10, dest);
        string _field11;
        if ((_field11 = instance.Name) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field11, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.LoginData Read(GameProtocol.LoginData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s3 = source.ReadString();
                    if (s3 != null)
                    {
                        instance.AuthToken = s3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Level = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Exp = source.ReadInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s7 = source.ReadString();
                    if (s7 != null)
                    {
                        instance.BribevelToken = s7;
                    }
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.OS = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TutorialChapter = source.ReadInt32();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsAgree = source.ReadBoolean();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s11 = source.ReadString();
                    if (s11 != null)
                    {
                        instance.Name = s11;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.LoginData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.NAcquireChef instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.NAcquireChef))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NAcquireChef), instance.GetType());
        }
        uint _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        _field1 = instance.AbilityId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field1, dest);
        uint _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        _field2 = instance.CharacterId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.CharacterUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.NAcquireChef Read(GameProtocol.NAcquireChef instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AbilityId = source.ReadUInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CharacterId = source.ReadUInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CharacterUniqueId = source.ReadUInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.NAlramData instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.NAlramData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NAlramData), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.RankingType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.AlramType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.NAlramData Read(GameProtocol.NAlramData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAlramData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RankingType = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAlramData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AlramType = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAlramData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NAlramData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.NChallengeData instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.NChallengeData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NChallengeData), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.userId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.userName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        long _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ChallengeEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field3, dest);
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.ChallengeUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);
        ulong _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
        _field5 = instance.ChallengeSettingUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field5, dest);
        uint _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        _field6 = instance.HunterId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field6, dest);
        int _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.HunterLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field7, dest);
        int _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.ChallengeState;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field8, dest);
        int _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.ChallengeType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field9, dest);
        int _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        _field10 = instance.Day;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field10, dest);
        int _field11;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        _field11 = instance.LevelUpGroup;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field11, dest);
        int _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        _field12 = instance.GoodsType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field12, dest);
        double _field13;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed64, dest);
        _field13 = instance.Price;
        global::ProtoBuf.ProtoWriter.WriteDouble(_field13, dest);
        System.Collections.Generic.List<uint> _field14;
        if ((_field14 = instance.RewardGroupIdList) != null)
        {
            System.Collections.Generic.List<uint> _field14_items = _field14;
            foreach (uint _field14_item in _field14_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_field14_item, dest);
            }
        }
        long _field15;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        _field15 = instance.CompleteDateTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field15, dest);
        bool _field16;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        _field16 = instance.IsReward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field16, dest);
        uint _field17;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, dest);
        _field17 = instance.StartScript;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field17, dest);
        uint _field18;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, dest);
        _field18 = instance.EndScript;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field18, dest);
        bool _field19;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        _field19 = instance.IsClearCountReward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field19, dest);
        uint _field20;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Fixed32, dest);
        _field20 = instance.HunterTitleId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field20, dest);
        int _field21;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        _field21 = instance.OpenType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field21, dest);
        int _field22;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
        _field22 = instance.BoardState;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field22, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.NChallengeData Read(GameProtocol.NChallengeData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.userId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.userName = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeEndTimeTicks = source.ReadInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeUniqueId = source.ReadUInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeSettingUniqueId = source.ReadUInt64();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.HunterId = source.ReadUInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.HunterLevel = source.ReadInt32();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeState = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeType = source.ReadInt32();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Day = source.ReadInt32();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.LevelUpGroup = source.ReadInt32();
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.GoodsType = source.ReadInt32();
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Price = source.ReadDouble();
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_14 = instance.RewardGroupIdList;
                    if (list_14 == null)
                    {
                        list_14 = new System.Collections.Generic.List<uint>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_14 = source.FieldNumber;
                        do
                        {
                            list_14.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_14));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list_14.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_14, source);
                    }
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CompleteDateTicks = source.ReadInt64();
                    break;
                }

                case 16:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsReward = source.ReadBoolean();
                    break;
                }

                case 17:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.StartScript = source.ReadUInt32();
                    break;
                }

                case 18:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.EndScript = source.ReadUInt32();
                    break;
                }

                case 19:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsClearCountReward = source.ReadBoolean();
                    break;
                }

                case 20:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.HunterTitleId = source.ReadUInt32();
                    break;
                }

                case 21:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.OpenType = source.ReadInt32();
                    break;
                }

                case 22:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.BoardState = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.NChallengeData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.NChallengeRewardCount instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.NChallengeRewardCount))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NChallengeRewardCount), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.RewardCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        bool _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.IsLastOrder;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field2, dest);
        bool _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.IsExp;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
