// Write/Read methods of the keyed types that no other piece holds, written from each class's [ProtoMember] attributes.
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    private static GameProtocol.Req_GetPlayerName Read(GameProtocol.Req_GetPlayerName instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetPremiumRemainedTime instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetPremiumRemainedTime))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetPremiumRemainedTime), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetPremiumRemainedTime Read(GameProtocol.Req_GetPremiumRemainedTime instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetQuestCompleteList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetQuestCompleteList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetQuestCompleteList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.QuestKind;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetQuestCompleteList Read(GameProtocol.Req_GetQuestCompleteList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.QuestKind = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetQuestList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetQuestList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetQuestList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.QuestKind;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        System.Collections.Generic.List<GameProtocol.NSetQuestData> _field5;
        if ((_field5 = instance.QuestData) != null)
        {
            System.Collections.Generic.List<GameProtocol.NSetQuestData> _field5_items = _field5;
            foreach (GameProtocol.NSetQuestData _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetQuestList Read(GameProtocol.Req_GetQuestList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.QuestKind = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.QuestData;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NSetQuestData>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NSetQuestData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetRandomUserList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetRandomUserList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRandomUserList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.SocialType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetRandomUserList Read(GameProtocol.Req_GetRandomUserList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialType = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetRankingDetail instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetRankingDetail))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRankingDetail), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.RankingUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetRankingDetail Read(GameProtocol.Req_GetRankingDetail instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RankingUniqueId = source.ReadUInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetRankingList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetRankingList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRankingList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetRankingList Read(GameProtocol.Req_GetRankingList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetRankingReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetRankingReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRankingReward), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.RankingUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);
        bool _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.IsPointReward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field5, dest);
        uint _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        _field6 = instance.RewardPointCountId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field6, dest);
        long _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.RewardPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field7, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_GetRankingReward Read(GameProtocol.Req_GetRankingReward instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RankingUniqueId = source.ReadUInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsPointReward = source.ReadBoolean();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RewardPointCountId = source.ReadUInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RewardPoint = source.ReadInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_GetRecipeCookPointList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_GetRecipeCookPointList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_GetRecipeCookPointList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static void Write(GameProtocol.Req_Tutorial11_1 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial11_1))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial11_1), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.characterUniquieId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial11_1 Read(GameProtocol.Req_Tutorial11_1 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_1(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_1(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_1(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_1(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.characterUniquieId = source.ReadUInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_1(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_1(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial11_2 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial11_2))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial11_2), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial11_2 Read(GameProtocol.Req_Tutorial11_2 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial11_3 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial11_3))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial11_3), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial11_3 Read(GameProtocol.Req_Tutorial11_3 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial11_3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial12 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial12))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial12), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial12 Read(GameProtocol.Req_Tutorial12 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial12(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial12(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial12(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial12(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial12(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial13 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial13))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial13), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial13 Read(GameProtocol.Req_Tutorial13 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial2 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial2))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial2), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial2 Read(GameProtocol.Req_Tutorial2 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial2(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial3 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial3))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial3), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial3 Read(GameProtocol.Req_Tutorial3 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial3(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial4 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial4))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial4), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial4 Read(GameProtocol.Req_Tutorial4 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial4(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial4(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial4(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial4(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial4(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial5 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial5))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial5), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial5 Read(GameProtocol.Req_Tutorial5 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial5(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial5(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial5(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial5(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial5(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_Tutorial6 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_Tutorial6))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_Tutorial6), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_Tutorial6 Read(GameProtocol.Req_Tutorial6 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial6(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial6(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial6(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial6(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_Tutorial6(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_UpdateWaiterName instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_UpdateWaiterName))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_UpdateWaiterName), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.CharacterUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);
        string _field5;
        if ((_field5 = instance.Name) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field5, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_UpdateWaiterName Read(GameProtocol.Req_UpdateWaiterName instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CharacterUniqueId = source.ReadUInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s5 = source.ReadString();
                    if (s5 != null)
                    {
                        instance.Name = s5;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_ValidateUser instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_ValidateUser))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_ValidateUser), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_ValidateUser Read(GameProtocol.Req_ValidateUser instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_VisitSequenceSocial instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_VisitSequenceSocial))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_VisitSequenceSocial), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.SocialType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.CurrentSocialUserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        int _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.CurrentSocialType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field6, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_VisitSequenceSocial Read(GameProtocol.Req_VisitSequenceSocial instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialType = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CurrentSocialUserId = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CurrentSocialType = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSequenceSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_VisitSocial instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_VisitSocial))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_VisitSocial), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.SocialUserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        bool _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.IsFromMyRoom;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field5, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_VisitSocial Read(GameProtocol.Req_VisitSocial instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialUserId = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsFromMyRoom = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_VisitSocialByFriendCode instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_VisitSocialByFriendCode))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_VisitSocialByFriendCode), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        string _field4;
        if ((_field4 = instance.FriendCode) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_VisitSocialByFriendCode Read(GameProtocol.Req_VisitSocialByFriendCode instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocialByFriendCode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocialByFriendCode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocialByFriendCode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocialByFriendCode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s4 = source.ReadString();
                    if (s4 != null)
                    {
                        instance.FriendCode = s4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocialByFriendCode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_VisitSocialByFriendCode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_WaiterList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_WaiterList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_WaiterList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_WaiterList Read(GameProtocol.Req_WaiterList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_WriteUserComment instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_WriteUserComment))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_WriteUserComment), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        string _field4;
        if ((_field4 = instance.Contents) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_WriteUserComment Read(GameProtocol.Req_WriteUserComment instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s4 = source.ReadString();
                    if (s4 != null)
                    {
                        instance.Contents = s4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Req_XMLVersion instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Req_XMLVersion))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Req_XMLVersion), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.UserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        string _field2;
        if ((_field2 = instance.AuthToken) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field2, dest);
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Req_XMLVersion Read(GameProtocol.Req_XMLVersion instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s2 = source.ReadString();
                    if (s2 != null)
                    {
                        instance.AuthToken = s2;
                    }
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Req_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_AcquireChef instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_AcquireChef))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_AcquireChef), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NAcquireChef> _field3;
        if ((_field3 = instance.ChefList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NAcquireChef> _field3_items = _field3;
            foreach (GameProtocol.NAcquireChef _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_AcquireChef Read(GameProtocol.Res_AcquireChef instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ChefList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NAcquireChef>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NAcquireChef)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_AcquireGachaPoint instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_AcquireGachaPoint))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_AcquireGachaPoint), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.AcquireGachaPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_AcquireGachaPoint Read(GameProtocol.Res_AcquireGachaPoint instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireGachaPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireGachaPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireGachaPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AcquireGachaPoint = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireGachaPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AcquireGachaPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_AddBookmarkRecipe instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_AddBookmarkRecipe))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_AddBookmarkRecipe), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.Slot;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        System.Collections.Generic.List<ulong> _field4;
        if ((_field4 = instance.CurrentRecipeList) != null)
        {
            System.Collections.Generic.List<ulong> _field4_items = _field4;
            foreach (ulong _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(_field4_item, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_AddBookmarkRecipe Read(GameProtocol.Res_AddBookmarkRecipe instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AddBookmarkRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AddBookmarkRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AddBookmarkRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Slot = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AddBookmarkRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.CurrentRecipeList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<ulong>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_4 = source.FieldNumber;
                        do
                        {
                            list_4.Add(source.ReadUInt64());
                        } while (source.TryReadFieldHeader(fieldNumber_4));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source))
                        {
                            list_4.Add(source.ReadUInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AddBookmarkRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AddBookmarkRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_ALLKEEPCOBJECT instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_ALLKEEPCOBJECT))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_ALLKEEPCOBJECT), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_ALLKEEPCOBJECT Read(GameProtocol.RES_ALLKEEPCOBJECT instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_ALLKEEPCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_ALLKEEPCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_ALLKEEPCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_ALLKEEPCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_AllRewardChallenge instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_AllRewardChallenge))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_AllRewardChallenge), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NChallengeRewardData> _field3;
        if ((_field3 = instance.ChallengeRewardDataList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChallengeRewardData> _field3_items = _field3;
            foreach (GameProtocol.NChallengeRewardData _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.RemainedBoardRewardCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_AllRewardChallenge Read(GameProtocol.Res_AllRewardChallenge instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ChallengeRewardDataList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NChallengeRewardData>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NChallengeRewardData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedBoardRewardCount = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_AllRewardExam instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_AllRewardExam))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_AllRewardExam), instance.GetType());
        }
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field1;
        if ((_field1 = instance.NewGoods) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field1_items = _field1;
            foreach (GameProtocol.NTotalGoods _field1_item in _field1_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(_field1_item, dest);
                Write(_field1_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_1, dest);
            }
        }
        ulong _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        _field2 = instance.NewPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field3;
        if ((_field3 = instance.NewItem) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field3_items = _field3;
            foreach (GameProtocol.NItemInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field4;
        if ((_field4 = instance.NewCobject) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field4_items = _field4;
            foreach (GameProtocol.NCobjectInfo _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field5;
        if ((_field5 = instance.NewRecipe) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field5_items = _field5;
            foreach (GameProtocol.NRecipeInfo _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        int _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.TotalPlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field6, dest);
        ulong _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, dest);
        _field7 = instance.TotalPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field7, dest);
        GameProtocol.NTotalGoods _field8;
        if ((_field8 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoWriter.StartSubItem(_field8, dest);
            Write(_field8, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_8, dest);
        }
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field9;
        if ((_field9 = instance.NewMaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field9_items = _field9;
            foreach (GameProtocol.NMaterialInfo _field9_item in _field9_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoWriter.StartSubItem(_field9_item, dest);
                Write(_field9_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_9, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field10;
        if ((_field10 = instance.NewToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field10_items = _field10;
            foreach (GameProtocol.NToolInfo _field10_item in _field10_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoWriter.StartSubItem(_field10_item, dest);
                Write(_field10_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_10, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NChefInfo> _field11;
        if ((_field11 = instance.NewChefList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChefInfo> _field11_items = _field11;
            foreach (GameProtocol.NChefInfo _field11_item in _field11_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoWriter.StartSubItem(_field11_item, dest);
                Write(_field11_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_11, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field12;
        if ((_field12 = instance.NewWaiterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field12_items = _field12;
            foreach (GameProtocol.NWaiterInfo _field12_item in _field12_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoWriter.StartSubItem(_field12_item, dest);
                Write(_field12_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_12, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_AllRewardExam Read(GameProtocol.Res_AllRewardExam instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_1 = instance.NewGoods;
                    if (list_1 == null)
                    {
                        list_1 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_1 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_1.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_1, source);
                    } while (source.TryReadFieldHeader(fieldNumber_1));
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.NewPlayerExp = source.ReadUInt64();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.NewItem;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.NewCobject;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NCobjectInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.NewRecipe;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerLevel = source.ReadInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerExp = source.ReadUInt64();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_8 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_8, source);
                    if (item_8 != null)
                    {
                        instance.TotalGoods = item_8;
                    }
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_9 = instance.NewMaterialList;
                    if (list_9 == null)
                    {
                        list_9 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_9 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_9.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_9, source);
                    } while (source.TryReadFieldHeader(fieldNumber_9));
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_10 = instance.NewToolList;
                    if (list_10 == null)
                    {
                        list_10 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_10 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_10.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_10, source);
                    } while (source.TryReadFieldHeader(fieldNumber_10));
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_11 = instance.NewChefList;
                    if (list_11 == null)
                    {
                        list_11 = new System.Collections.Generic.List<GameProtocol.NChefInfo>();
                    }
                    int fieldNumber_11 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_11.Add(Read((GameProtocol.NChefInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_11, source);
                    } while (source.TryReadFieldHeader(fieldNumber_11));
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_12 = instance.NewWaiterList;
                    if (list_12 == null)
                    {
                        list_12 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_12 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_12.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_12, source);
                    } while (source.TryReadFieldHeader(fieldNumber_12));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_AllRewardExam(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static GameProtocol.Res_BuyShopItem Read(GameProtocol.Res_BuyShopItem instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedPremiumTimeTicks = source.ReadInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.ItemList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.CobjectList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NCobjectInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.RecipeList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.ChefList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NChefInfo>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NChefInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_8 = instance.WaiterList;
                    if (list_8 == null)
                    {
                        list_8 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_8 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_8.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_8, source);
                    } while (source.TryReadFieldHeader(fieldNumber_8));
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_9 = instance.MaterialList;
                    if (list_9 == null)
                    {
                        list_9 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_9 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_9.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_9, source);
                    } while (source.TryReadFieldHeader(fieldNumber_9));
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_10 = instance.ToolList;
                    if (list_10 == null)
                    {
                        list_10 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_10 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_10.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_10, source);
                    } while (source.TryReadFieldHeader(fieldNumber_10));
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_11 = instance.TotalGoodsList;
                    if (list_11 == null)
                    {
                        list_11 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_11 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_11.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_11, source);
                    } while (source.TryReadFieldHeader(fieldNumber_11));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_BuySocialSlot instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_BuySocialSlot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_BuySocialSlot), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SlotCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_BuySocialSlot Read(GameProtocol.Res_BuySocialSlot instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuySocialSlot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuySocialSlot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuySocialSlot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SlotCount = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuySocialSlot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuySocialSlot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuySocialSlot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_BuyWaiter instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_BuyWaiter))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_BuyWaiter), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.CharacterUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }
        System.Collections.Generic.List<GameProtocol.NWaiterSkillInfo> _field5;
        if ((_field5 = instance.SkillList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterSkillInfo> _field5_items = _field5;
            foreach (GameProtocol.NWaiterSkillInfo _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_BuyWaiter Read(GameProtocol.Res_BuyWaiter instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CharacterUniqueId = source.ReadUInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.SkillList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NWaiterSkillInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NWaiterSkillInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_BuyWaiter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_CalculationFoodInSleepMode instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_CalculationFoodInSleepMode))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_CalculationFoodInSleepMode), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NUserFoodInfo> _field3;
        if ((_field3 = instance.FoodList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NUserFoodInfo> _field3_items = _field3;
            foreach (GameProtocol.NUserFoodInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.NewCoin;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.TotalCoin;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        int _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.GuestReputationPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field6, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_CalculationFoodInSleepMode Read(GameProtocol.Res_CalculationFoodInSleepMode instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.FoodList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NUserFoodInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NUserFoodInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.NewCoin = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalCoin = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.GuestReputationPoint = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CalculationFoodInSleepMode(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ChangePassword instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ChangePassword))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ChangePassword), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ChangePassword Read(GameProtocol.Res_ChangePassword instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangePassword(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangePassword(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangePassword(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangePassword(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ChangeScript instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ChangeScript))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ChangeScript), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ChangeScript Read(GameProtocol.Res_ChangeScript instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangeScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangeScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangeScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChangeScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_CharacterInfoList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_CharacterInfoList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_CharacterInfoList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NCharacterInfo> _field3;
        if ((_field3 = instance.CharacterInfoList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCharacterInfo> _field3_items = _field3;
            foreach (GameProtocol.NCharacterInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_CharacterInfoList Read(GameProtocol.Res_CharacterInfoList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CharacterInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CharacterInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CharacterInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.CharacterInfoList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NCharacterInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NCharacterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CharacterInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CharacterInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ChargeCookPointAndVitalByBathTicket instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ChargeCookPointAndVitalByBathTicket))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ChargeCookPointAndVitalByBathTicket), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.RemainedItemCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.AddFeverPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ChargeCookPointAndVitalByBathTicket Read(GameProtocol.Res_ChargeCookPointAndVitalByBathTicket instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointAndVitalByBathTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointAndVitalByBathTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointAndVitalByBathTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedItemCount = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointAndVitalByBathTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AddFeverPoint = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointAndVitalByBathTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointAndVitalByBathTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ChargeCookPointByDrink instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ChargeCookPointByDrink))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ChargeCookPointByDrink), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.RemainedItemCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ChargeCookPointByDrink Read(GameProtocol.Res_ChargeCookPointByDrink instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointByDrink(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointByDrink(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointByDrink(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedItemCount = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointByDrink(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeCookPointByDrink(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ChargeVitalByMealTicket instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ChargeVitalByMealTicket))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ChargeVitalByMealTicket), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.RemainedItemCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.AddFeverPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        long _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.ChefGiveFoodTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field5, dest);
        GameProtocol.NTotalGoods _field6;
        if ((_field6 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6, dest);
            Write(_field6, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ChargeVitalByMealTicket Read(GameProtocol.Res_ChargeVitalByMealTicket instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedItemCount = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AddFeverPoint = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChefGiveFoodTicks = source.ReadInt64();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_6 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    if (item_6 != null)
                    {
                        instance.TotalGoods = item_6;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ChargeVitalByMealTicket(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_CheckReceipt instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_CheckReceipt))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_CheckReceipt), instance.GetType());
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
        if ((_field3 = instance.ProductId) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field3, dest);
        }
        long _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.RemainedPremiumTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field4, dest);
        GameProtocol.NTotalGoods _field5;
        if ((_field5 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5, dest);
            Write(_field5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
        }
        bool _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.IsSupply;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field6, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_CheckReceipt Read(GameProtocol.Res_CheckReceipt instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s3 = source.ReadString();
                    if (s3 != null)
                    {
                        instance.ProductId = s3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedPremiumTicks = source.ReadInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_5 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    if (item_5 != null)
                    {
                        instance.TotalGoods = item_5;
                    }
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsSupply = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckReceipt(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_CheckScript instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_CheckScript))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_CheckScript), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_CheckScript Read(GameProtocol.Res_CheckScript instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_CheckScript(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_DecreaseReputationPoint instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_DecreaseReputationPoint))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_DecreaseReputationPoint), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_DecreaseReputationPoint Read(GameProtocol.Res_DecreaseReputationPoint instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DecreaseReputationPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DecreaseReputationPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DecreaseReputationPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DecreaseReputationPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_DeliveryEvent instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_DeliveryEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_DeliveryEvent), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.FoodUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.RecipeCookPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.PlayerExp;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        int _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.PlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field6, dest);
        int _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.ExpertExp;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field7, dest);
        bool _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.IsLevelUpExpert;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field8, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_DeliveryEvent Read(GameProtocol.Res_DeliveryEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.FoodUniqueId = source.ReadUInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RecipeCookPoint = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PlayerExp = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PlayerLevel = source.ReadInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ExpertExp = source.ReadInt32();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsLevelUpExpert = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_DeliveryEvent(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static GameProtocol.Res_GetCompleteChallengeList Read(GameProtocol.Res_GetCompleteChallengeList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetCompleteChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetCompleteChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetCompleteChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ChallengeDataList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NChallengeData>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NChallengeData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetCompleteChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.BoardRewardCount = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetCompleteChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetCompleteChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetDetailChallenge instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetDetailChallenge))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetDetailChallenge), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.ChallengeUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);
        long _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.HunterPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field4, dest);
        long _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.MaxHunterPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field5, dest);
        System.Collections.Generic.List<GameProtocol.NChallengeSupporter> _field6;
        if ((_field6 = instance.SupporterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChallengeSupporter> _field6_items = _field6;
            foreach (GameProtocol.NChallengeSupporter _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NLikeMainCategoryData> _field7;
        if ((_field7 = instance.LikeRecipeCategoryList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NLikeMainCategoryData> _field7_items = _field7;
            foreach (GameProtocol.NLikeMainCategoryData _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NLikeFoodCategoryData> _field8;
        if ((_field8 = instance.LikeRecipeFoodCategoryList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NLikeFoodCategoryData> _field8_items = _field8;
            foreach (GameProtocol.NLikeFoodCategoryData _field8_item in _field8_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoWriter.StartSubItem(_field8_item, dest);
                Write(_field8_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_8, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NLikeRecipeData> _field9;
        if ((_field9 = instance.LikeRecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NLikeRecipeData> _field9_items = _field9;
            foreach (GameProtocol.NLikeRecipeData _field9_item in _field9_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoWriter.StartSubItem(_field9_item, dest);
                Write(_field9_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_9, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NLikeThemeData> _field10;
        if ((_field10 = instance.LikeThemeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NLikeThemeData> _field10_items = _field10;
            foreach (GameProtocol.NLikeThemeData _field10_item in _field10_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoWriter.StartSubItem(_field10_item, dest);
                Write(_field10_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_10, dest);
            }
        }
        bool _field11;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        _field11 = instance.IsHelped;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field11, dest);
        bool _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        _field12 = instance.AskHelp;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field12, dest);
        long _field13;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        _field13 = instance.CompleteDateTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field13, dest);
        long _field14;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        _field14 = instance.ChallengeEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field14, dest);
        int _field15;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        _field15 = instance.ChallengeTime;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field15, dest);
        GameProtocol.NChallengeRewardCount _field16;
        if ((_field16 = instance.RewardCount) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoWriter.StartSubItem(_field16, dest);
            Write(_field16, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_16, dest);
        }
        int _field17;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
        _field17 = instance.LevelUpMaxLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field17, dest);
        bool _field18;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
        _field18 = instance.IsBoardHelped;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field18, dest);
        bool _field19;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        _field19 = instance.IsRegisterBoard;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field19, dest);
        int _field20;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
        _field20 = instance.ChallengeState;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field20, dest);
        bool _field21;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        _field21 = instance.IsTimeType;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field21, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetDetailChallenge Read(GameProtocol.Res_GetDetailChallenge instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeUniqueId = source.ReadUInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.HunterPoint = source.ReadInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MaxHunterPoint = source.ReadInt64();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.SupporterList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NChallengeSupporter>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NChallengeSupporter)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.LikeRecipeCategoryList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NLikeMainCategoryData>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NLikeMainCategoryData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_8 = instance.LikeRecipeFoodCategoryList;
                    if (list_8 == null)
                    {
                        list_8 = new System.Collections.Generic.List<GameProtocol.NLikeFoodCategoryData>();
                    }
                    int fieldNumber_8 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_8.Add(Read((GameProtocol.NLikeFoodCategoryData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_8, source);
                    } while (source.TryReadFieldHeader(fieldNumber_8));
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_9 = instance.LikeRecipeList;
                    if (list_9 == null)
                    {
                        list_9 = new System.Collections.Generic.List<GameProtocol.NLikeRecipeData>();
                    }
                    int fieldNumber_9 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_9.Add(Read((GameProtocol.NLikeRecipeData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_9, source);
                    } while (source.TryReadFieldHeader(fieldNumber_9));
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_10 = instance.LikeThemeList;
                    if (list_10 == null)
                    {
                        list_10 = new System.Collections.Generic.List<GameProtocol.NLikeThemeData>();
                    }
                    int fieldNumber_10 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_10.Add(Read((GameProtocol.NLikeThemeData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_10, source);
                    } while (source.TryReadFieldHeader(fieldNumber_10));
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsHelped = source.ReadBoolean();
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AskHelp = source.ReadBoolean();
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CompleteDateTicks = source.ReadInt64();
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeEndTimeTicks = source.ReadInt64();
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeTime = source.ReadInt32();
                    break;
                }

                case 16:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NChallengeRewardCount item_16 = Read(instance.RewardCount, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_16, source);
                    if (item_16 != null)
                    {
                        instance.RewardCount = item_16;
                    }
                    break;
                }

                case 17:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.LevelUpMaxLevel = source.ReadInt32();
                    break;
                }

                case 18:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsBoardHelped = source.ReadBoolean();
                    break;
                }

                case 19:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsRegisterBoard = source.ReadBoolean();
                    break;
                }

                case 20:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeState = source.ReadInt32();
                    break;
                }

                case 21:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsTimeType = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetDetailChallenge(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_GETDISPOSELIST instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_GETDISPOSELIST))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_GETDISPOSELIST), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        System.Collections.Generic.List<GameProtocol.NCOBJECT> _field2;
        if ((_field2 = instance.CobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCOBJECT> _field2_items = _field2;
            foreach (GameProtocol.NCOBJECT _field2_item in _field2_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(_field2_item, dest);
                Write(_field2_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
            }
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_GETDISPOSELIST Read(GameProtocol.RES_GETDISPOSELIST instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETDISPOSELIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETDISPOSELIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_2 = instance.CobjectList;
                    if (list_2 == null)
                    {
                        list_2 = new System.Collections.Generic.List<GameProtocol.NCOBJECT>();
                    }
                    int fieldNumber_2 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_2.Add(Read((GameProtocol.NCOBJECT)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_2, source);
                    } while (source.TryReadFieldHeader(fieldNumber_2));
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETDISPOSELIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETDISPOSELIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETDISPOSELIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetExpertExpList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetExpertExpList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetExpertExpList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NExpertExpData> _field3;
        if ((_field3 = instance.ExpertExpList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NExpertExpData> _field3_items = _field3;
            foreach (GameProtocol.NExpertExpData _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetExpertExpList Read(GameProtocol.Res_GetExpertExpList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetExpertExpList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetExpertExpList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetExpertExpList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ExpertExpList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NExpertExpData>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NExpertExpData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetExpertExpList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetExpertExpList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetFeverPoint instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetFeverPoint))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetFeverPoint), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.FeverPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetFeverPoint Read(GameProtocol.Res_GetFeverPoint instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFeverPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFeverPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFeverPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.FeverPoint = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFeverPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFeverPoint(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetFoodList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetFoodList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetFoodList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        System.Collections.Generic.List<GameProtocol.NUserFoodInfo> _field2;
        if ((_field2 = instance.FoodList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NUserFoodInfo> _field2_items = _field2;
            foreach (GameProtocol.NUserFoodInfo _field2_item in _field2_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(_field2_item, dest);
                Write(_field2_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
            }
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetFoodList Read(GameProtocol.Res_GetFoodList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_2 = instance.FoodList;
                    if (list_2 == null)
                    {
                        list_2 = new System.Collections.Generic.List<GameProtocol.NUserFoodInfo>();
                    }
                    int fieldNumber_2 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_2.Add(Read((GameProtocol.NUserFoodInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_2, source);
                    } while (source.TryReadFieldHeader(fieldNumber_2));
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetGacha2List instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetGacha2List))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetGacha2List), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NGacha2Info> _field3;
        if ((_field3 = instance.GachaList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NGacha2Info> _field3_items = _field3;
            foreach (GameProtocol.NGacha2Info _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetGacha2List Read(GameProtocol.Res_GetGacha2List instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGacha2List(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGacha2List(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGacha2List(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.GachaList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NGacha2Info>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NGacha2Info)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGacha2List(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGacha2List(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetGachaList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetGachaList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetGachaList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NGachaInfo> _field3;
        if ((_field3 = instance.GachaList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NGachaInfo> _field3_items = _field3;
            foreach (GameProtocol.NGachaInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetGachaList Read(GameProtocol.Res_GetGachaList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.GachaList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NGachaInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NGachaInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetGachaVersion instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetGachaVersion))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetGachaVersion), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        bool _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.IsMatch;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.ServerVer;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetGachaVersion Read(GameProtocol.Res_GetGachaVersion instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsMatch = source.ReadBoolean();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ServerVer = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetGachaVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetHelpFriendChallengeList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetHelpFriendChallengeList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetHelpFriendChallengeList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NChallengeData> _field3;
        if ((_field3 = instance.ChallengeDataList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChallengeData> _field3_items = _field3;
            foreach (GameProtocol.NChallengeData _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetHelpFriendChallengeList Read(GameProtocol.Res_GetHelpFriendChallengeList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetHelpFriendChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetHelpFriendChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetHelpFriendChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ChallengeDataList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NChallengeData>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NChallengeData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetHelpFriendChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetHelpFriendChallengeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_GETINVENTORYLIST instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_GETINVENTORYLIST))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_GETINVENTORYLIST), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        System.Collections.Generic.List<GameProtocol.NCOBJECT> _field2;
        if ((_field2 = instance.CobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCOBJECT> _field2_items = _field2;
            foreach (GameProtocol.NCOBJECT _field2_item in _field2_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(_field2_item, dest);
                Write(_field2_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
            }
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_GETINVENTORYLIST Read(GameProtocol.RES_GETINVENTORYLIST instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETINVENTORYLIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETINVENTORYLIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_2 = instance.CobjectList;
                    if (list_2 == null)
                    {
                        list_2 = new System.Collections.Generic.List<GameProtocol.NCOBJECT>();
                    }
                    int fieldNumber_2 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_2.Add(Read((GameProtocol.NCOBJECT)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_2, source);
                    } while (source.TryReadFieldHeader(fieldNumber_2));
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETINVENTORYLIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETINVENTORYLIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_GETINVENTORYLIST(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetItemCountList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetItemCountList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetItemCountList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field3;
        if ((_field3 = instance.ItemCountList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field3_items = _field3;
            foreach (GameProtocol.NItemInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field4;
        if ((_field4 = instance.BuyItemCountList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field4_items = _field4;
            foreach (GameProtocol.NItemInfo _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetItemCountList Read(GameProtocol.Res_GetItemCountList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetItemCountList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetItemCountList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetItemCountList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ItemCountList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetItemCountList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.BuyItemCountList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetItemCountList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetItemCountList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetLimitList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetLimitList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetLimitList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NLimitInfo> _field3;
        if ((_field3 = instance.LimitList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NLimitInfo> _field3_items = _field3;
            foreach (GameProtocol.NLimitInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetLimitList Read(GameProtocol.Res_GetLimitList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLimitList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLimitList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLimitList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.LimitList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NLimitInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NLimitInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLimitList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLimitList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetLoginBonusList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetLoginBonusList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetLoginBonusList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NRewardLoginBonusItem _field3;
        if ((_field3 = instance.RewardDayItem) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        GameProtocol.NRewardLoginBonusItem _field4;
        if ((_field4 = instance.RewardTotalItem) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.EventLoginCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        uint _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        _field6 = instance.LoginBonusEventXmlId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field6, dest);
        GameProtocol.NRewardLoginBonusItem _field7;
        if ((_field7 = instance.RewardReturnItem) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7, dest);
            Write(_field7, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
        }
        int _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.ReturnLoginCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field8, dest);
        uint _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
        _field9 = instance.ReturnLoginBonusXmlId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field9, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetLoginBonusList Read(GameProtocol.Res_GetLoginBonusList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NRewardLoginBonusItem item_3 = Read(instance.RewardDayItem, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.RewardDayItem = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NRewardLoginBonusItem item_4 = Read(instance.RewardTotalItem, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.RewardTotalItem = item_4;
                    }
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.EventLoginCount = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.LoginBonusEventXmlId = source.ReadUInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NRewardLoginBonusItem item_7 = Read(instance.RewardReturnItem, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    if (item_7 != null)
                    {
                        instance.RewardReturnItem = item_7;
                    }
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ReturnLoginCount = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ReturnLoginBonusXmlId = source.ReadUInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetLoginBonusList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetMailboxList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetMailboxList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetMailboxList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NReceiveMail> _field3;
        if ((_field3 = instance.MailList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NReceiveMail> _field3_items = _field3;
            foreach (GameProtocol.NReceiveMail _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NReceiveRecipeMail> _field4;
        if ((_field4 = instance.RecipeMailList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NReceiveRecipeMail> _field4_items = _field4;
            foreach (GameProtocol.NReceiveRecipeMail _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NReceiveFoodMail> _field5;
        if ((_field5 = instance.FoodMailList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NReceiveFoodMail> _field5_items = _field5;
            foreach (GameProtocol.NReceiveFoodMail _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetMailboxList Read(GameProtocol.Res_GetMailboxList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.MailList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NReceiveMail>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NReceiveMail)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.RecipeMailList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NReceiveRecipeMail>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NReceiveRecipeMail)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.FoodMailList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NReceiveFoodMail>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NReceiveFoodMail)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailboxList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetMailStatus instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetMailStatus))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetMailStatus), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetMailStatus Read(GameProtocol.Res_GetMailStatus instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMailStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetMapScreenShot instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetMapScreenShot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetMapScreenShot), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        System.Collections.Generic.List<GameProtocol.NMapScreenShot> _field2;
        if ((_field2 = instance.MapScreenShotList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMapScreenShot> _field2_items = _field2;
            foreach (GameProtocol.NMapScreenShot _field2_item in _field2_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(_field2_item, dest);
                Write(_field2_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
            }
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetMapScreenShot Read(GameProtocol.Res_GetMapScreenShot instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMapScreenShot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMapScreenShot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_2 = instance.MapScreenShotList;
                    if (list_2 == null)
                    {
                        list_2 = new System.Collections.Generic.List<GameProtocol.NMapScreenShot>();
                    }
                    int fieldNumber_2 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_2.Add(Read((GameProtocol.NMapScreenShot)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_2, source);
                    } while (source.TryReadFieldHeader(fieldNumber_2));
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMapScreenShot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMapScreenShot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMapScreenShot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetMaterialList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetMaterialList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetMaterialList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field3;
        if ((_field3 = instance.MaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field3_items = _field3;
            foreach (GameProtocol.NMaterialInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetMaterialList Read(GameProtocol.Res_GetMaterialList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMaterialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMaterialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMaterialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.MaterialList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMaterialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetMaterialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetPlantationList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetPlantationList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetPlantationList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NPlantationInfo> _field3;
        if ((_field3 = instance.PlantationList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NPlantationInfo> _field3_items = _field3;
            foreach (GameProtocol.NPlantationInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetPlantationList Read(GameProtocol.Res_GetPlantationList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlantationList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlantationList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlantationList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.PlantationList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NPlantationInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NPlantationInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlantationList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlantationList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetPlayerName instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetPlayerName))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetPlayerName), instance.GetType());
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
        if ((_field3 = instance.Name) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field3, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetPlayerName Read(GameProtocol.Res_GetPlayerName instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s3 = source.ReadString();
                    if (s3 != null)
                    {
                        instance.Name = s3;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetPremiumRemainedTime instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetPremiumRemainedTime))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetPremiumRemainedTime), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        long _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.RemainedPremiumTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.LikePoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetPremiumRemainedTime Read(GameProtocol.Res_GetPremiumRemainedTime instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedPremiumTimeTicks = source.ReadInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.LikePoint = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetPremiumRemainedTime(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetQuestCompleteList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetQuestCompleteList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetQuestCompleteList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetQuestCompleteList Read(GameProtocol.Res_GetQuestCompleteList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestCompleteList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetQuestList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetQuestList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetQuestList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetQuestList Read(GameProtocol.Res_GetQuestList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetQuestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRandomUserList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRandomUserList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRandomUserList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NRandomUserInfo> _field3;
        if ((_field3 = instance.userList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRandomUserInfo> _field3_items = _field3;
            foreach (GameProtocol.NRandomUserInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRandomUserList Read(GameProtocol.Res_GetRandomUserList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.userList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NRandomUserInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NRandomUserInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRandomUserList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRankingDetail instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRankingDetail))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRankingDetail), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        uint _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        _field3 = instance.HunterId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.Specialty;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.SizeType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        System.Collections.Generic.List<GameProtocol.TRankingDetailData> _field6;
        if ((_field6 = instance.RankingDetailDataList) != null)
        {
            System.Collections.Generic.List<GameProtocol.TRankingDetailData> _field6_items = _field6;
            foreach (GameProtocol.TRankingDetailData _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.DeliveryEventPart> _field7;
        if ((_field7 = instance.DeliveryEventPartList) != null)
        {
            System.Collections.Generic.List<GameProtocol.DeliveryEventPart> _field7_items = _field7;
            foreach (GameProtocol.DeliveryEventPart _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }
        int _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.MyRanking;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field8, dest);
        long _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.MyPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field9, dest);
        int _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        _field10 = instance.MyTeam;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field10, dest);
        uint _field11;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, dest);
        _field11 = instance.AchieveRewardPointId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field11, dest);
        uint _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
        _field12 = instance.RewardRankId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field12, dest);
        uint _field13;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
        _field13 = instance.TeamRewardRankId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field13, dest);
        uint _field14;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
        _field14 = instance.TeamReward1RankId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field14, dest);
        uint _field15;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, dest);
        _field15 = instance.TeamReward2RankId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field15, dest);
        uint _field16;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Fixed32, dest);
        _field16 = instance.TeamReward3RankId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field16, dest);
        uint _field17;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, dest);
        _field17 = instance.MaterialId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field17, dest);
        long _field18;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
        _field18 = instance.TotalPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field18, dest);
        long _field19;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        _field19 = instance.MaxPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field19, dest);
        bool _field20;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
        _field20 = instance.IsReward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field20, dest);
        System.Collections.Generic.List<long> _field21;
        if ((_field21 = instance.IsPointRewardList) != null)
        {
            System.Collections.Generic.List<long> _field21_items = _field21;
            foreach (long _field21_item in _field21_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(_field21_item, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRankingDetail Read(GameProtocol.Res_GetRankingDetail instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.HunterId = source.ReadUInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Specialty = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SizeType = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.RankingDetailDataList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.TRankingDetailData>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.TRankingDetailData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.DeliveryEventPartList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.DeliveryEventPart>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.DeliveryEventPart)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MyRanking = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MyPoint = source.ReadInt64();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MyTeam = source.ReadInt32();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AchieveRewardPointId = source.ReadUInt32();
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RewardRankId = source.ReadUInt32();
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TeamRewardRankId = source.ReadUInt32();
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TeamReward1RankId = source.ReadUInt32();
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TeamReward2RankId = source.ReadUInt32();
                    break;
                }

                case 16:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TeamReward3RankId = source.ReadUInt32();
                    break;
                }

                case 17:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MaterialId = source.ReadUInt32();
                    break;
                }

                case 18:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPoint = source.ReadInt64();
                    break;
                }

                case 19:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.MaxPoint = source.ReadInt64();
                    break;
                }

                case 20:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsReward = source.ReadBoolean();
                    break;
                }

                case 21:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_21 = instance.IsPointRewardList;
                    if (list_21 == null)
                    {
                        list_21 = new System.Collections.Generic.List<long>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_21 = source.FieldNumber;
                        do
                        {
                            list_21.Add(source.ReadInt64());
                        } while (source.TryReadFieldHeader(fieldNumber_21));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_21 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list_21.Add(source.ReadInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_21, source);
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingDetail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRankingList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRankingList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRankingList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.TRankingData> _field3;
        if ((_field3 = instance.RankingDataList) != null)
        {
            System.Collections.Generic.List<GameProtocol.TRankingData> _field3_items = _field3;
            foreach (GameProtocol.TRankingData _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRankingList Read(GameProtocol.Res_GetRankingList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.RankingDataList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.TRankingData>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.TRankingData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRankingReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRankingReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRankingReward), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field3;
        if ((_field3 = instance.NewGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field3_items = _field3;
            foreach (GameProtocol.NTotalGoods _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.NewPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field5;
        if ((_field5 = instance.NewItemList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field5_items = _field5;
            foreach (GameProtocol.NItemInfo _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field6;
        if ((_field6 = instance.NewCobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field6_items = _field6;
            foreach (GameProtocol.NCobjectInfo _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field7;
        if ((_field7 = instance.NewRecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field7_items = _field7;
            foreach (GameProtocol.NRecipeInfo _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }
        long _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.PremiumEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field8, dest);
        int _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.TotalPlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field9, dest);
        ulong _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed64, dest);
        _field10 = instance.TotalPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field10, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field11;
        if ((_field11 = instance.TotalGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field11_items = _field11;
            foreach (GameProtocol.NTotalGoods _field11_item in _field11_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoWriter.StartSubItem(_field11_item, dest);
                Write(_field11_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_11, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field12;
        if ((_field12 = instance.NewMaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field12_items = _field12;
            foreach (GameProtocol.NMaterialInfo _field12_item in _field12_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoWriter.StartSubItem(_field12_item, dest);
                Write(_field12_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_12, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field13;
        if ((_field13 = instance.NewToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field13_items = _field13;
            foreach (GameProtocol.NToolInfo _field13_item in _field13_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoWriter.StartSubItem(_field13_item, dest);
                Write(_field13_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_13, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NChefInfo> _field14;
        if ((_field14 = instance.NewChefList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChefInfo> _field14_items = _field14;
            foreach (GameProtocol.NChefInfo _field14_item in _field14_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoWriter.StartSubItem(_field14_item, dest);
                Write(_field14_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_14, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field15;
        if ((_field15 = instance.NewWaiterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field15_items = _field15;
            foreach (GameProtocol.NWaiterInfo _field15_item in _field15_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_15 = global::ProtoBuf.ProtoWriter.StartSubItem(_field15_item, dest);
                Write(_field15_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_15, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRankingReward Read(GameProtocol.Res_GetRankingReward instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.NewGoodsList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.NewPlayerExp = source.ReadUInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.NewItemList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.NewCobjectList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NCobjectInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.NewRecipeList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PremiumEndTimeTicks = source.ReadInt64();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerLevel = source.ReadInt32();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerExp = source.ReadUInt64();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_11 = instance.TotalGoodsList;
                    if (list_11 == null)
                    {
                        list_11 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_11 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_11.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_11, source);
                    } while (source.TryReadFieldHeader(fieldNumber_11));
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_12 = instance.NewMaterialList;
                    if (list_12 == null)
                    {
                        list_12 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_12 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_12.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_12, source);
                    } while (source.TryReadFieldHeader(fieldNumber_12));
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_13 = instance.NewToolList;
                    if (list_13 == null)
                    {
                        list_13 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_13 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_13.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_13, source);
                    } while (source.TryReadFieldHeader(fieldNumber_13));
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_14 = instance.NewChefList;
                    if (list_14 == null)
                    {
                        list_14 = new System.Collections.Generic.List<GameProtocol.NChefInfo>();
                    }
                    int fieldNumber_14 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_14.Add(Read((GameProtocol.NChefInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_14, source);
                    } while (source.TryReadFieldHeader(fieldNumber_14));
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_15 = instance.NewWaiterList;
                    if (list_15 == null)
                    {
                        list_15 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_15 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_15.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_15, source);
                    } while (source.TryReadFieldHeader(fieldNumber_15));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRankingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRecipeCookPointList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRecipeCookPointList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRecipeCookPointList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NRecipeCookPointData> _field3;
        if ((_field3 = instance.RecipeCookPointList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeCookPointData> _field3_items = _field3;
            foreach (GameProtocol.NRecipeCookPointData _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRecipeCookPointList Read(GameProtocol.Res_GetRecipeCookPointList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeCookPointList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeCookPointList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeCookPointList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.RecipeCookPointList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NRecipeCookPointData>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NRecipeCookPointData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeCookPointList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeCookPointList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRecipeList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRecipeList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRecipeList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field3;
        if ((_field3 = instance.RecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field3_items = _field3;
            foreach (GameProtocol.NRecipeInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRecipeList Read(GameProtocol.Res_GetRecipeList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.RecipeList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRecipeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRewardChallengeClearCount instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRewardChallengeClearCount))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRewardChallengeClearCount), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRewardChallengeClearCount Read(GameProtocol.Res_GetRewardChallengeClearCount instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardChallengeClearCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardChallengeClearCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardChallengeClearCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardChallengeClearCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRewardQuest instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRewardQuest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRewardQuest), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRewardQuest Read(GameProtocol.Res_GetRewardQuest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRewardQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetRubyInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetRubyInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetRubyInfo), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.Ruby;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.FreeRuby;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetRubyInfo Read(GameProtocol.Res_GetRubyInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRubyInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRubyInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRubyInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Ruby = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRubyInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.FreeRuby = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRubyInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetRubyInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetSocialList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetSocialList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetSocialList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SocialType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        System.Collections.Generic.List<GameProtocol.NSocialInfo> _field4;
        if ((_field4 = instance.SocialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NSocialInfo> _field4_items = _field4;
            foreach (GameProtocol.NSocialInfo _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        string _field5;
        if ((_field5 = instance.FriendToDelete) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field5, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetSocialList Read(GameProtocol.Res_GetSocialList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialType = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.SocialList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NSocialInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NSocialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s5 = source.ReadString();
                    if (s5 != null)
                    {
                        instance.FriendToDelete = s5;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetSocialSlotReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetSocialSlotReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetSocialSlotReward), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SocialType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.Slot;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field5;
        if ((_field5 = instance.NewGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field5_items = _field5;
            foreach (GameProtocol.NTotalGoods _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        ulong _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
        _field6 = instance.NewPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field6, dest);
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field7;
        if ((_field7 = instance.NewItemList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field7_items = _field7;
            foreach (GameProtocol.NItemInfo _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field8;
        if ((_field8 = instance.NewCobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field8_items = _field8;
            foreach (GameProtocol.NCobjectInfo _field8_item in _field8_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoWriter.StartSubItem(_field8_item, dest);
                Write(_field8_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_8, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field9;
        if ((_field9 = instance.NewRecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field9_items = _field9;
            foreach (GameProtocol.NRecipeInfo _field9_item in _field9_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoWriter.StartSubItem(_field9_item, dest);
                Write(_field9_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_9, dest);
            }
        }
        long _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        _field10 = instance.PremiumEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field10, dest);
        int _field11;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        _field11 = instance.TotalPlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field11, dest);
        ulong _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed64, dest);
        _field12 = instance.TotalPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field12, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field13;
        if ((_field13 = instance.TotalGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field13_items = _field13;
            foreach (GameProtocol.NTotalGoods _field13_item in _field13_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoWriter.StartSubItem(_field13_item, dest);
                Write(_field13_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_13, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field14;
        if ((_field14 = instance.NewMaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field14_items = _field14;
            foreach (GameProtocol.NMaterialInfo _field14_item in _field14_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoWriter.StartSubItem(_field14_item, dest);
                Write(_field14_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_14, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field15;
        if ((_field15 = instance.NewToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field15_items = _field15;
            foreach (GameProtocol.NToolInfo _field15_item in _field15_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_15 = global::ProtoBuf.ProtoWriter.StartSubItem(_field15_item, dest);
                Write(_field15_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_15, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NChefInfo> _field16;
        if ((_field16 = instance.NewChefList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChefInfo> _field16_items = _field16;
            foreach (GameProtocol.NChefInfo _field16_item in _field16_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoWriter.StartSubItem(_field16_item, dest);
                Write(_field16_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_16, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field17;
        if ((_field17 = instance.NewWaiterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field17_items = _field17;
            foreach (GameProtocol.NWaiterInfo _field17_item in _field17_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_17 = global::ProtoBuf.ProtoWriter.StartSubItem(_field17_item, dest);
                Write(_field17_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_17, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetSocialSlotReward Read(GameProtocol.Res_GetSocialSlotReward instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialType = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Slot = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.NewGoodsList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.NewPlayerExp = source.ReadUInt64();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.NewItemList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_8 = instance.NewCobjectList;
                    if (list_8 == null)
                    {
                        list_8 = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                    }
                    int fieldNumber_8 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_8.Add(Read((GameProtocol.NCobjectInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_8, source);
                    } while (source.TryReadFieldHeader(fieldNumber_8));
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_9 = instance.NewRecipeList;
                    if (list_9 == null)
                    {
                        list_9 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_9 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_9.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_9, source);
                    } while (source.TryReadFieldHeader(fieldNumber_9));
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PremiumEndTimeTicks = source.ReadInt64();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerLevel = source.ReadInt32();
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerExp = source.ReadUInt64();
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_13 = instance.TotalGoodsList;
                    if (list_13 == null)
                    {
                        list_13 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_13 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_13.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_13, source);
                    } while (source.TryReadFieldHeader(fieldNumber_13));
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_14 = instance.NewMaterialList;
                    if (list_14 == null)
                    {
                        list_14 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_14 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_14.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_14, source);
                    } while (source.TryReadFieldHeader(fieldNumber_14));
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_15 = instance.NewToolList;
                    if (list_15 == null)
                    {
                        list_15 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_15 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_15.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_15, source);
                    } while (source.TryReadFieldHeader(fieldNumber_15));
                    break;
                }

                case 16:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_16 = instance.NewChefList;
                    if (list_16 == null)
                    {
                        list_16 = new System.Collections.Generic.List<GameProtocol.NChefInfo>();
                    }
                    int fieldNumber_16 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_16.Add(Read((GameProtocol.NChefInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_16, source);
                    } while (source.TryReadFieldHeader(fieldNumber_16));
                    break;
                }

                case 17:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_17 = instance.NewWaiterList;
                    if (list_17 == null)
                    {
                        list_17 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_17 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_17 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_17.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_17, source);
                    } while (source.TryReadFieldHeader(fieldNumber_17));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialSlotReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetSocialUserDisposeList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetSocialUserDisposeList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetSocialUserDisposeList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        System.Collections.Generic.List<GameProtocol.NCOBJECT> _field2;
        if ((_field2 = instance.CobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCOBJECT> _field2_items = _field2;
            foreach (GameProtocol.NCOBJECT _field2_item in _field2_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(_field2_item, dest);
                Write(_field2_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
            }
        }
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetSocialUserDisposeList Read(GameProtocol.Res_GetSocialUserDisposeList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialUserDisposeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialUserDisposeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_2 = instance.CobjectList;
                    if (list_2 == null)
                    {
                        list_2 = new System.Collections.Generic.List<GameProtocol.NCOBJECT>();
                    }
                    int fieldNumber_2 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_2.Add(Read((GameProtocol.NCOBJECT)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_2, source);
                    } while (source.TryReadFieldHeader(fieldNumber_2));
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialUserDisposeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialUserDisposeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSocialUserDisposeList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetSynthesisEffectList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetSynthesisEffectList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetSynthesisEffectList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NSynthesisEffect> _field3;
        if ((_field3 = instance.SynthesisEffectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NSynthesisEffect> _field3_items = _field3;
            foreach (GameProtocol.NSynthesisEffect _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetSynthesisEffectList Read(GameProtocol.Res_GetSynthesisEffectList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSynthesisEffectList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSynthesisEffectList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSynthesisEffectList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.SynthesisEffectList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NSynthesisEffect>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NSynthesisEffect)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSynthesisEffectList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetSynthesisEffectList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetTeacherReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetTeacherReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetTeacherReward), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SocialUserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field4;
        if ((_field4 = instance.NewGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field4_items = _field4;
            foreach (GameProtocol.NTotalGoods _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        ulong _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
        _field5 = instance.NewPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field5, dest);
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field6;
        if ((_field6 = instance.NewItemList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field6_items = _field6;
            foreach (GameProtocol.NItemInfo _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field7;
        if ((_field7 = instance.NewCobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field7_items = _field7;
            foreach (GameProtocol.NCobjectInfo _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field8;
        if ((_field8 = instance.NewRecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field8_items = _field8;
            foreach (GameProtocol.NRecipeInfo _field8_item in _field8_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoWriter.StartSubItem(_field8_item, dest);
                Write(_field8_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_8, dest);
            }
        }
        long _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.PremiumEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field9, dest);
        int _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        _field10 = instance.TotalPlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field10, dest);
        ulong _field11;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed64, dest);
        _field11 = instance.TotalPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field11, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field12;
        if ((_field12 = instance.TotalGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field12_items = _field12;
            foreach (GameProtocol.NTotalGoods _field12_item in _field12_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoWriter.StartSubItem(_field12_item, dest);
                Write(_field12_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_12, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field13;
        if ((_field13 = instance.NewMaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field13_items = _field13;
            foreach (GameProtocol.NMaterialInfo _field13_item in _field13_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoWriter.StartSubItem(_field13_item, dest);
                Write(_field13_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_13, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field14;
        if ((_field14 = instance.NewToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field14_items = _field14;
            foreach (GameProtocol.NToolInfo _field14_item in _field14_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoWriter.StartSubItem(_field14_item, dest);
                Write(_field14_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_14, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NChefInfo> _field15;
        if ((_field15 = instance.NewChefList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChefInfo> _field15_items = _field15;
            foreach (GameProtocol.NChefInfo _field15_item in _field15_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_15 = global::ProtoBuf.ProtoWriter.StartSubItem(_field15_item, dest);
                Write(_field15_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_15, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field16;
        if ((_field16 = instance.NewWaiterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field16_items = _field16;
            foreach (GameProtocol.NWaiterInfo _field16_item in _field16_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoWriter.StartSubItem(_field16_item, dest);
                Write(_field16_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_16, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetTeacherReward Read(GameProtocol.Res_GetTeacherReward instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialUserId = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.NewGoodsList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.NewPlayerExp = source.ReadUInt64();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.NewItemList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.NewCobjectList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NCobjectInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_8 = instance.NewRecipeList;
                    if (list_8 == null)
                    {
                        list_8 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_8 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_8.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_8, source);
                    } while (source.TryReadFieldHeader(fieldNumber_8));
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PremiumEndTimeTicks = source.ReadInt64();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerLevel = source.ReadInt32();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerExp = source.ReadUInt64();
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_12 = instance.TotalGoodsList;
                    if (list_12 == null)
                    {
                        list_12 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_12 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_12.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_12, source);
                    } while (source.TryReadFieldHeader(fieldNumber_12));
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_13 = instance.NewMaterialList;
                    if (list_13 == null)
                    {
                        list_13 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_13 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_13.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_13, source);
                    } while (source.TryReadFieldHeader(fieldNumber_13));
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_14 = instance.NewToolList;
                    if (list_14 == null)
                    {
                        list_14 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_14 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_14.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_14, source);
                    } while (source.TryReadFieldHeader(fieldNumber_14));
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_15 = instance.NewChefList;
                    if (list_15 == null)
                    {
                        list_15 = new System.Collections.Generic.List<GameProtocol.NChefInfo>();
                    }
                    int fieldNumber_15 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_15.Add(Read((GameProtocol.NChefInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_15, source);
                    } while (source.TryReadFieldHeader(fieldNumber_15));
                    break;
                }

                case 16:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_16 = instance.NewWaiterList;
                    if (list_16 == null)
                    {
                        list_16 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_16 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_16.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_16, source);
                    } while (source.TryReadFieldHeader(fieldNumber_16));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTeacherReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetTimeLineList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetTimeLineList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetTimeLineList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NTimeLineInfo> _field3;
        if ((_field3 = instance.TimeLineInfoList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTimeLineInfo> _field3_items = _field3;
            foreach (GameProtocol.NTimeLineInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetTimeLineList Read(GameProtocol.Res_GetTimeLineList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTimeLineList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTimeLineList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTimeLineList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.TimeLineInfoList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NTimeLineInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NTimeLineInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTimeLineList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTimeLineList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetToolList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetToolList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetToolList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field3;
        if ((_field3 = instance.ToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field3_items = _field3;
            foreach (GameProtocol.NToolInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        long _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.AbleBuyEndTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetToolList Read(GameProtocol.Res_GetToolList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetToolList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetToolList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetToolList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.ToolList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetToolList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.AbleBuyEndTicks = source.ReadInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetToolList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetToolList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetTwitterInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetTwitterInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetTwitterInfo), instance.GetType());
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
        if ((_field3 = instance.OauthVerifier) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field3, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetTwitterInfo Read(GameProtocol.Res_GetTwitterInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTwitterInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTwitterInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTwitterInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s3 = source.ReadString();
                    if (s3 != null)
                    {
                        instance.OauthVerifier = s3;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTwitterInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetTwitterInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetValidDistributeOnFoodList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetValidDistributeOnFoodList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetValidDistributeOnFoodList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetValidDistributeOnFoodList Read(GameProtocol.Res_GetValidDistributeOnFoodList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetValidDistributeOnFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetValidDistributeOnFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetValidDistributeOnFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetValidDistributeOnFoodList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_GetWaiterIntroList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_GetWaiterIntroList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_GetWaiterIntroList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        long _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.EndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field3, dest);
        System.Collections.Generic.List<GameProtocol.NWaiterIntro> _field4;
        if ((_field4 = instance.CharacterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterIntro> _field4_items = _field4;
            foreach (GameProtocol.NWaiterIntro _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_GetWaiterIntroList Read(GameProtocol.Res_GetWaiterIntroList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetWaiterIntroList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetWaiterIntroList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetWaiterIntroList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.EndTimeTicks = source.ReadInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetWaiterIntroList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.CharacterList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NWaiterIntro>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NWaiterIntro)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetWaiterIntroList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_GetWaiterIntroList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_LOADTOWN_DATA instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_LOADTOWN_DATA))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_LOADTOWN_DATA), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field3;
        if ((_field3 = instance.MaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field3_items = _field3;
            foreach (GameProtocol.NMaterialInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field4;
        if ((_field4 = instance.ToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field4_items = _field4;
            foreach (GameProtocol.NToolInfo _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NPlantationInfo> _field5;
        if ((_field5 = instance.PlantationList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NPlantationInfo> _field5_items = _field5;
            foreach (GameProtocol.NPlantationInfo _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_LOADTOWN_DATA Read(GameProtocol.RES_LOADTOWN_DATA instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.MaterialList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.ToolList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.PlantationList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NPlantationInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NPlantationInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOADTOWN_DATA(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_LOGIN instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_LOGIN))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_LOGIN), instance.GetType());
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
        long _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        _field12 = instance.ServerTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field12, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_LOGIN Read(GameProtocol.RES_LOGIN instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s3 = source.ReadString();
                    if (s3 != null)
                    {
                        instance.AuthToken = s3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UserId = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Level = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Exp = source.ReadInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s7 = source.ReadString();
                    if (s7 != null)
                    {
                        instance.BribevelToken = s7;
                    }
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.OS = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TutorialChapter = source.ReadInt32();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsAgree = source.ReadBoolean();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s11 = source.ReadString();
                    if (s11 != null)
                    {
                        instance.Name = s11;
                    }
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ServerTicks = source.ReadInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_LOGIN(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_MOVECOBJECT instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_MOVECOBJECT))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_MOVECOBJECT), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        ulong _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        _field2 = instance.CobjectUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_MOVECOBJECT Read(GameProtocol.RES_MOVECOBJECT instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MOVECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MOVECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CobjectUniqueId = source.ReadUInt64();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MOVECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MOVECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MOVECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_MULTIDISPOSECOBJECT instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_MULTIDISPOSECOBJECT))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_MULTIDISPOSECOBJECT), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<ulong> _field3;
        if ((_field3 = instance.CobjectUniqueIdList) != null)
        {
            System.Collections.Generic.List<ulong> _field3_items = _field3;
            foreach (ulong _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(_field3_item, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectOption> _field4;
        if ((_field4 = instance.m_pCobjectOption) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOption> _field4_items = _field4;
            foreach (GameProtocol.NCobjectOption _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeCategory> _field5;
        if ((_field5 = instance.m_pCobjectRecipeCategory) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeCategory> _field5_items = _field5;
            foreach (GameProtocol.NCobjectOptionRecipeCategory _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeFoodCategory> _field6;
        if ((_field6 = instance.m_pCobjectRecipeFoodCategory) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeFoodCategory> _field6_items = _field6;
            foreach (GameProtocol.NCobjectOptionRecipeFoodCategory _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectOptionCobjectTheme> _field7;
        if ((_field7 = instance.m_pCobjectThemeOption) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOptionCobjectTheme> _field7_items = _field7;
            foreach (GameProtocol.NCobjectOptionCobjectTheme _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_MULTIDISPOSECOBJECT Read(GameProtocol.RES_MULTIDISPOSECOBJECT instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.CobjectUniqueIdList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<ulong>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_3 = source.FieldNumber;
                        do
                        {
                            list_3.Add(source.ReadUInt64());
                        } while (source.TryReadFieldHeader(fieldNumber_3));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source))
                        {
                            list_3.Add(source.ReadUInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.m_pCobjectOption;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NCobjectOption>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NCobjectOption)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.m_pCobjectRecipeCategory;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeCategory>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NCobjectOptionRecipeCategory)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.m_pCobjectRecipeFoodCategory;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeFoodCategory>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NCobjectOptionRecipeFoodCategory)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.m_pCobjectThemeOption;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NCobjectOptionCobjectTheme>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NCobjectOptionCobjectTheme)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_MULTIDISPOSECOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ObbemexGuide instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ObbemexGuide))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ObbemexGuide), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NObbemexGuideInfo> _field3;
        if ((_field3 = instance.GuideList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NObbemexGuideInfo> _field3_items = _field3;
            foreach (GameProtocol.NObbemexGuideInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ObbemexGuide Read(GameProtocol.Res_ObbemexGuide instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuide(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuide(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuide(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.GuideList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NObbemexGuideInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NObbemexGuideInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuide(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuide(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ObbemexGuideDownloadApp instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ObbemexGuideDownloadApp))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ObbemexGuideDownloadApp), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ObbemexGuideDownloadApp Read(GameProtocol.Res_ObbemexGuideDownloadApp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuideDownloadApp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuideDownloadApp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuideDownloadApp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ObbemexGuideDownloadApp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_NoLoginTransferPhone instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_NoLoginTransferPhone))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_NoLoginTransferPhone), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_NoLoginTransferPhone Read(GameProtocol.Res_NoLoginTransferPhone instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_NoLoginTransferPhone(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_NoLoginTransferPhone(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_NoLoginTransferPhone(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_Notice instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_Notice))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_Notice), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        bool _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.IsHelpFriend;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field3, dest);
        bool _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.IsQuestKind1Reward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field4, dest);
        bool _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.IsQuestKind2Reward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field5, dest);
        bool _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.IsQuestKind3Reward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field6, dest);
        bool _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.IsQuestKind4Reward;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field7, dest);
        System.Collections.Generic.List<string> _field8;
        if ((_field8 = instance.SocialNameList) != null)
        {
            System.Collections.Generic.List<string> _field8_items = _field8;
            foreach (string _field8_item in _field8_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(_field8_item, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NAlramData> _field9;
        if ((_field9 = instance.AlramTypeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NAlramData> _field9_items = _field9;
            foreach (GameProtocol.NAlramData _field9_item in _field9_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoWriter.StartSubItem(_field9_item, dest);
                Write(_field9_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_9, dest);
            }
        }
        bool _field10;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        _field10 = instance.IsGeneralMail;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field10, dest);
        bool _field11;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        _field11 = instance.IsRecipeMail;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field11, dest);
        bool _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        _field12 = instance.IsFoodMail;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field12, dest);
        bool _field13;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        _field13 = instance.IsFriendHelpExist;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field13, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_Notice Read(GameProtocol.Res_Notice instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsHelpFriend = source.ReadBoolean();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsQuestKind1Reward = source.ReadBoolean();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsQuestKind2Reward = source.ReadBoolean();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsQuestKind3Reward = source.ReadBoolean();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsQuestKind4Reward = source.ReadBoolean();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_8 = instance.SocialNameList;
                    if (list_8 == null)
                    {
                        list_8 = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber_8 = source.FieldNumber;
                    do
                    {
                        list_8.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber_8));
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_9 = instance.AlramTypeList;
                    if (list_9 == null)
                    {
                        list_9 = new System.Collections.Generic.List<GameProtocol.NAlramData>();
                    }
                    int fieldNumber_9 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_9.Add(Read((GameProtocol.NAlramData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_9, source);
                    } while (source.TryReadFieldHeader(fieldNumber_9));
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsGeneralMail = source.ReadBoolean();
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsRecipeMail = source.ReadBoolean();
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsFoodMail = source.ReadBoolean();
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsFriendHelpExist = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Notice(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_PeroriQuest instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_PeroriQuest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_PeroriQuest), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_PeroriQuest Read(GameProtocol.Res_PeroriQuest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_PeroriQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_PeroriQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_PeroriQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_PeroriQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_RefreshServerSetting instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_RefreshServerSetting))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_RefreshServerSetting), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_RefreshServerSetting Read(GameProtocol.Res_RefreshServerSetting instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RefreshServerSetting(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RefreshServerSetting(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RefreshServerSetting(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_RegisterChallengeBoard instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_RegisterChallengeBoard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_RegisterChallengeBoard), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.ChallengeUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_RegisterChallengeBoard Read(GameProtocol.Res_RegisterChallengeBoard instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RegisterChallengeBoard(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RegisterChallengeBoard(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RegisterChallengeBoard(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeUniqueId = source.ReadUInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RegisterChallengeBoard(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_RegisterChallengeBoard(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ResetChef instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ResetChef))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ResetChef), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.CharacterUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ResetChef Read(GameProtocol.Res_ResetChef instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.CharacterUniqueId = source.ReadUInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetChef(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ResetWaiterFoodCount instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ResetWaiterFoodCount))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ResetWaiterFoodCount), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NTotalGoods _field3;
        if ((_field3 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.RemainedWaiterFoodCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ResetWaiterFoodCount Read(GameProtocol.Res_ResetWaiterFoodCount instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetWaiterFoodCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetWaiterFoodCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetWaiterFoodCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_3 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.TotalGoods = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetWaiterFoodCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedWaiterFoodCount = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetWaiterFoodCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ResetWaiterFoodCount(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ResetWaiterIntroList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ResetWaiterIntroList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ResetWaiterIntroList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NTotalGoods _field3;
        if ((_field3 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        System.Collections.Generic.List<GameProtocol.NWaiterIntro> _field4;
        if ((_field4 = instance.CharacterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterIntro> _field4_items = _field4;
            foreach (GameProtocol.NWaiterIntro _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SaveMap Read(GameProtocol.Res_SaveMap instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveMap(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveMap(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveMap(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Slot = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveMap(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s4 = source.ReadString();
                    if (s4 != null)
                    {
                        instance.SaveDate = s4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveMap(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveMap(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SaveBribevelInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SaveBribevelInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SaveBribevelInfo), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SaveBribevelInfo Read(GameProtocol.Res_SaveBribevelInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveBribevelInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveBribevelInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveBribevelInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveBribevelInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SaveTutorial instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SaveTutorial))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SaveTutorial), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SaveTutorial Read(GameProtocol.Res_SaveTutorial instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveTutorial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveTutorial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveTutorial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SaveTutorial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.RES_SELLCOBJECT instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.RES_SELLCOBJECT))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_SELLCOBJECT), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<ulong> _field3;
        if ((_field3 = instance.CobjectUniqueIdList) != null)
        {
            System.Collections.Generic.List<ulong> _field3_items = _field3;
            foreach (ulong _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(_field3_item, dest);
            }
        }
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.RES_SELLCOBJECT Read(GameProtocol.RES_SELLCOBJECT instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_SELLCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_SELLCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_SELLCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.CobjectUniqueIdList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<ulong>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_3 = source.FieldNumber;
                        do
                        {
                            list_3.Add(source.ReadUInt64());
                        } while (source.TryReadFieldHeader(fieldNumber_3));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source))
                        {
                            list_3.Add(source.ReadUInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_SELLCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_SELLCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.RES_SELLCOBJECT(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ServingFood instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ServingFood))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ServingFood), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.ReputationPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        double _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.GuestVisitSec;
        global::ProtoBuf.ProtoWriter.WriteDouble(_field4, dest);
        GameProtocol.NTotalGoods _field5;
        if ((_field5 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5, dest);
            Write(_field5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
        }
        System.Collections.Generic.List<GameProtocol.NDistributeFood> _field6;
        if ((_field6 = instance.DistributeFoodList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NDistributeFood> _field6_items = _field6;
            foreach (GameProtocol.NDistributeFood _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ServingFood Read(GameProtocol.Res_ServingFood instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ReputationPoint = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.GuestVisitSec = source.ReadDouble();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_5 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    if (item_5 != null)
                    {
                        instance.TotalGoods = item_5;
                    }
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.DistributeFoodList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NDistributeFood>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NDistributeFood)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ServingFood(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetAllKick instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetAllKick))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetAllKick), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetAllKick Read(GameProtocol.Res_SetAllKick instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetAllKick(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetAllKick(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetAllKick(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetAllKick(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetBuyTool instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetBuyTool))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetBuyTool), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NToolInfo _field3;
        if ((_field3 = instance.RefreshToolInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetBuyTool Read(GameProtocol.Res_SetBuyTool instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetBuyTool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetBuyTool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetBuyTool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NToolInfo item_3 = Read(instance.RefreshToolInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.RefreshToolInfo = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetBuyTool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetBuyTool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetBuyTool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetFoodMailOpen instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetFoodMailOpen))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetFoodMailOpen), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NFoodDistributeResult _field3;
        if ((_field3 = instance.FoodResult) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.DeleteUnique;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetFoodMailOpen Read(GameProtocol.Res_SetFoodMailOpen instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetFoodMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetFoodMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetFoodMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NFoodDistributeResult item_3 = Read(instance.FoodResult, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.FoodResult = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetFoodMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.DeleteUnique = source.ReadUInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetFoodMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetFoodMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetFoodMailOpenAll instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetFoodMailOpenAll))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetFoodMailOpenAll), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NFoodDistributeResult> _field3;
        if ((_field3 = instance.FoodResultList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NFoodDistributeResult> _field3_items = _field3;
            foreach (GameProtocol.NFoodDistributeResult _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<ulong> _field4;
        if ((_field4 = instance.DeleteUniqueList) != null)
        {
            System.Collections.Generic.List<ulong> _field4_items = _field4;
            foreach (ulong _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(_field4_item, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetPlantingBegin Read(GameProtocol.Res_SetPlantingBegin instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NPlantationInfo item_3 = Read(instance.PlantationInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.PlantationInfo = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NToolInfo item_4 = Read(instance.RefreshToolInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.RefreshToolInfo = item_4;
                    }
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NChefInfo item_5 = Read(instance.RefreshChefInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    if (item_5 != null)
                    {
                        instance.RefreshChefInfo = item_5;
                    }
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsPersonalityEffect = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingBegin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetPlantingImmediatelyComplete instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetPlantingImmediatelyComplete))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetPlantingImmediatelyComplete), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NPlantationInfo _field3;
        if ((_field3 = instance.PlantationInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        GameProtocol.NChefInfo _field4;
        if ((_field4 = instance.RefreshChefInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }
        GameProtocol.NTotalGoods _field5;
        if ((_field5 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5, dest);
            Write(_field5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetPlantingImmediatelyComplete Read(GameProtocol.Res_SetPlantingImmediatelyComplete instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NPlantationInfo item_3 = Read(instance.PlantationInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.PlantationInfo = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NChefInfo item_4 = Read(instance.RefreshChefInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.RefreshChefInfo = item_4;
                    }
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_5 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    if (item_5 != null)
                    {
                        instance.TotalGoods = item_5;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingImmediatelyComplete(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetPlantingReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetPlantingReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetPlantingReward), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field3;
        if ((_field3 = instance.RefreshMaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field3_items = _field3;
            foreach (GameProtocol.NMaterialInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        GameProtocol.NPlantationInfo _field4;
        if ((_field4 = instance.RefreshPlantationInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }
        GameProtocol.NChefInfo _field5;
        if ((_field5 = instance.RefreshChefInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5, dest);
            Write(_field5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
        }
        bool _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.IsRewardByChefLevelUp;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field6, dest);
        bool _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.IsRewardByHarvest;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field7, dest);
        bool _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.IsEvent;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field8, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetPlantingReward Read(GameProtocol.Res_SetPlantingReward instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.RefreshMaterialList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NPlantationInfo item_4 = Read(instance.RefreshPlantationInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.RefreshPlantationInfo = item_4;
                    }
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NChefInfo item_5 = Read(instance.RefreshChefInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    if (item_5 != null)
                    {
                        instance.RefreshChefInfo = item_5;
                    }
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsRewardByChefLevelUp = source.ReadBoolean();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsRewardByHarvest = source.ReadBoolean();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.IsEvent = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetPlantingRewardCheck instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetPlantingRewardCheck))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetPlantingRewardCheck), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetPlantingRewardCheck Read(GameProtocol.Res_SetPlantingRewardCheck instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingRewardCheck(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingRewardCheck(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingRewardCheck(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPlantingRewardCheck(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetProtectionRecipe instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetProtectionRecipe))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetProtectionRecipe), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetProtectionRecipe Read(GameProtocol.Res_SetProtectionRecipe instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetProtectionRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetProtectionRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetProtectionRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetProtectionRecipe(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetPushNotification instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetPushNotification))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetPushNotification), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetPushNotification Read(GameProtocol.Res_SetPushNotification instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPushNotification(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPushNotification(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPushNotification(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetPushNotification(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetRecipeMailOpen instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetRecipeMailOpen))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetRecipeMailOpen), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NRecipeInfo _field3;
        if ((_field3 = instance.NewRecipe) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.DeleteUnique;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetRecipeMailOpen Read(GameProtocol.Res_SetRecipeMailOpen instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NRecipeInfo item_3 = Read(instance.NewRecipe, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.NewRecipe = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.DeleteUnique = source.ReadUInt64();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpen(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetRecipeMailOpenAll instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetRecipeMailOpenAll))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetRecipeMailOpenAll), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field3;
        if ((_field3 = instance.NewRecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field3_items = _field3;
            foreach (GameProtocol.NRecipeInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<ulong> _field4;
        if ((_field4 = instance.DeleteUniqueList) != null)
        {
            System.Collections.Generic.List<ulong> _field4_items = _field4;
            foreach (ulong _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(_field4_item, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetRecipeMailOpenAll Read(GameProtocol.Res_SetRecipeMailOpenAll instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpenAll(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpenAll(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpenAll(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.NewRecipeList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpenAll(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.DeleteUniqueList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<ulong>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_4 = source.FieldNumber;
                        do
                        {
                            list_4.Add(source.ReadUInt64());
                        } while (source.TryReadFieldHeader(fieldNumber_4));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source))
                        {
                            list_4.Add(source.ReadUInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpenAll(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetRecipeMailOpenAll(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetSaleMaterial instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetSaleMaterial))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetSaleMaterial), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NMaterialInfo _field3;
        if ((_field3 = instance.RefreshMaterialInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetSaleMaterial Read(GameProtocol.Res_SetSaleMaterial instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSaleMaterial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSaleMaterial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSaleMaterial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NMaterialInfo item_3 = Read(instance.RefreshMaterialInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.RefreshMaterialInfo = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSaleMaterial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSaleMaterial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSaleMaterial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetSynthesisRecipeCreate instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetSynthesisRecipeCreate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetSynthesisRecipeCreate), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SynthesisResult;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field4;
        if ((_field4 = instance.NewRecipeInfoList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field4_items = _field4;
            foreach (GameProtocol.NRecipeInfo _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field5;
        if ((_field5 = instance.NewItemInfoList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field5_items = _field5;
            foreach (GameProtocol.NItemInfo _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NSynthesisEffect> _field6;
        if ((_field6 = instance.SynthesisEffectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NSynthesisEffect> _field6_items = _field6;
            foreach (GameProtocol.NSynthesisEffect _field6_item in _field6_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(_field6_item, dest);
                Write(_field6_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field7;
        if ((_field7 = instance.TotalGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field7_items = _field7;
            foreach (GameProtocol.NTotalGoods _field7_item in _field7_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(_field7_item, dest);
                Write(_field7_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetSynthesisRecipeCreate Read(GameProtocol.Res_SetSynthesisRecipeCreate instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SynthesisResult = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.NewRecipeInfoList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.NewItemInfoList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_6 = instance.SynthesisEffectList;
                    if (list_6 == null)
                    {
                        list_6 = new System.Collections.Generic.List<GameProtocol.NSynthesisEffect>();
                    }
                    int fieldNumber_6 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_6.Add(Read((GameProtocol.NSynthesisEffect)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_6, source);
                    } while (source.TryReadFieldHeader(fieldNumber_6));
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_7 = instance.TotalGoodsList;
                    if (list_7 == null)
                    {
                        list_7 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_7 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_7.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_7, source);
                    } while (source.TryReadFieldHeader(fieldNumber_7));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeCreate(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetSynthesisRecipeLevelUp instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetSynthesisRecipeLevelUp))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetSynthesisRecipeLevelUp), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NRecipeInfo _field3;
        if ((_field3 = instance.RefreshRecipeInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetSynthesisRecipeLevelUp Read(GameProtocol.Res_SetSynthesisRecipeLevelUp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeLevelUp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeLevelUp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeLevelUp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NRecipeInfo item_3 = Read(instance.RefreshRecipeInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.RefreshRecipeInfo = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeLevelUp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeLevelUp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeLevelUp(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SetSynthesisRecipeUpgrade instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SetSynthesisRecipeUpgrade))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SetSynthesisRecipeUpgrade), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        GameProtocol.NRecipeInfo _field3;
        if ((_field3 = instance.RefreshRecipeInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3, dest);
            Write(_field3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        GameProtocol.NTotalGoods _field4;
        if ((_field4 = instance.TotalGoods) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4, dest);
            Write(_field4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SetSynthesisRecipeUpgrade Read(GameProtocol.Res_SetSynthesisRecipeUpgrade instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeUpgrade(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeUpgrade(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeUpgrade(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NRecipeInfo item_3 = Read(instance.RefreshRecipeInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    if (item_3 != null)
                    {
                        instance.RefreshRecipeInfo = item_3;
                    }
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeUpgrade(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NTotalGoods item_4 = Read(instance.TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    if (item_4 != null)
                    {
                        instance.TotalGoods = item_4;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeUpgrade(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SetSynthesisRecipeUpgrade(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_SNSQuest instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_SNSQuest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_SNSQuest), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_SNSQuest Read(GameProtocol.Res_SNSQuest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SNSQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SNSQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SNSQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_SNSQuest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_TreatHunter instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_TreatHunter))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_TreatHunter), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        ulong _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        _field3 = instance.ChallengeUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field3, dest);
        ulong _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
        _field4 = instance.RecipeUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field4, dest);
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.PlayerCookPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);
        long _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.RemainedHunterPoint;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field6, dest);
        int _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.ChallengeState;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field7, dest);
        System.Collections.Generic.List<GameProtocol.NChallengeSupporter> _field8;
        if ((_field8 = instance.SupporterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChallengeSupporter> _field8_items = _field8;
            foreach (GameProtocol.NChallengeSupporter _field8_item in _field8_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoWriter.StartSubItem(_field8_item, dest);
                Write(_field8_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_8, dest);
            }
        }
        long _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.RecipeCoolTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field9, dest);
        GameProtocol.NChallengeRewardCount _field10;
        if ((_field10 = instance.RewardCount) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoWriter.StartSubItem(_field10, dest);
            Write(_field10, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_10, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_TreatHunter Read(GameProtocol.Res_TreatHunter instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeUniqueId = source.ReadUInt64();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RecipeUniqueId = source.ReadUInt64();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PlayerCookPoint = source.ReadInt32();
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedHunterPoint = source.ReadInt64();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ChallengeState = source.ReadInt32();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_8 = instance.SupporterList;
                    if (list_8 == null)
                    {
                        list_8 = new System.Collections.Generic.List<GameProtocol.NChallengeSupporter>();
                    }
                    int fieldNumber_8 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_8.Add(Read((GameProtocol.NChallengeSupporter)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_8, source);
                    } while (source.TryReadFieldHeader(fieldNumber_8));
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RecipeCoolTimeTicks = source.ReadInt64();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NChallengeRewardCount item_10 = Read(instance.RewardCount, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_10, source);
                    if (item_10 != null)
                    {
                        instance.RewardCount = item_10;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_TreatHunter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_Tutorial13 instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_Tutorial13))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_Tutorial13), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_Tutorial13 Read(GameProtocol.Res_Tutorial13 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_Tutorial13(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_UpdateGameOption instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_UpdateGameOption))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_UpdateGameOption), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_UpdateGameOption Read(GameProtocol.Res_UpdateGameOption instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateGameOption(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateGameOption(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateGameOption(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateGameOption(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_UpdatePlayerName instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_UpdatePlayerName))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_UpdatePlayerName), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_UpdatePlayerName Read(GameProtocol.Res_UpdatePlayerName instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdatePlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdatePlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdatePlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdatePlayerName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_UpdateRecipeLocation instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_UpdateRecipeLocation))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_UpdateRecipeLocation), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_UpdateRecipeLocation Read(GameProtocol.Res_UpdateRecipeLocation instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateRecipeLocation(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateRecipeLocation(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateRecipeLocation(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateRecipeLocation(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_UpdateSocialState instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_UpdateSocialState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_UpdateSocialState), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SocialState;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        System.Collections.Generic.List<GameProtocol.NSocialStateData> _field4;
        if ((_field4 = instance.SocialStateDataList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NSocialStateData> _field4_items = _field4;
            foreach (GameProtocol.NSocialStateData _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        GameProtocol.NWaiterInfo _field5;
        if ((_field5 = instance.WaiterInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5, dest);
            Write(_field5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
        }
        string _field6;
        if ((_field6 = instance.FriendToDelete) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field6, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_UpdateSocialState Read(GameProtocol.Res_UpdateSocialState instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialState = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.SocialStateDataList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NSocialStateData>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NSocialStateData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NWaiterInfo item_5 = Read(instance.WaiterInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    if (item_5 != null)
                    {
                        instance.WaiterInfo = item_5;
                    }
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s6 = source.ReadString();
                    if (s6 != null)
                    {
                        instance.FriendToDelete = s6;
                    }
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateSocialState(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_UpdateWaiterName instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_UpdateWaiterName))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_UpdateWaiterName), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_UpdateWaiterName Read(GameProtocol.Res_UpdateWaiterName instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_UpdateWaiterName(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_ValidateUser instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_ValidateUser))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_ValidateUser), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_ValidateUser Read(GameProtocol.Res_ValidateUser instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_ValidateUser(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_VisitSocial instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_VisitSocial))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_VisitSocial), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.SocialUserId;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.SocialType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        string _field5;
        if ((_field5 = instance.Name) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field5, dest);
        }
        int _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.Level;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field6, dest);
        int _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.Exp;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field7, dest);
        int _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.Like;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field8, dest);
        int _field9;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        _field9 = instance.GameOption;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field9, dest);
        string _field10;
        if ((_field10 = instance.SecurityCode) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field10, dest);
        }
        string _field11;
        if ((_field11 = instance.UserComment) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field11, dest);
        }
        int _field12;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        _field12 = instance.FeverPoint;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field12, dest);
        float _field13;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
        _field13 = instance.GuestVisitSec;
        global::ProtoBuf.ProtoWriter.WriteSingle(_field13, dest);
        int _field14;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        _field14 = instance.RemainedEattingFoodCount;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field14, dest);
        string _field15;
        if ((_field15 = instance.FriendToDelete) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field15, dest);
        }
        System.Collections.Generic.List<GameProtocol.NMapInfo> _field16;
        if ((_field16 = instance.MapInfoList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMapInfo> _field16_items = _field16;
            foreach (GameProtocol.NMapInfo _field16_item in _field16_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoWriter.StartSubItem(_field16_item, dest);
                Write(_field16_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_16, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCOBJECT> _field17;
        if ((_field17 = instance.CobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCOBJECT> _field17_items = _field17;
            foreach (GameProtocol.NCOBJECT _field17_item in _field17_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_17 = global::ProtoBuf.ProtoWriter.StartSubItem(_field17_item, dest);
                Write(_field17_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_17, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCharacterInfo> _field18;
        if ((_field18 = instance.CharacterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCharacterInfo> _field18_items = _field18;
            foreach (GameProtocol.NCharacterInfo _field18_item in _field18_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_18 = global::ProtoBuf.ProtoWriter.StartSubItem(_field18_item, dest);
                Write(_field18_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_18, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NUserFoodInfo> _field19;
        if ((_field19 = instance.FoodList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NUserFoodInfo> _field19_items = _field19;
            foreach (GameProtocol.NUserFoodInfo _field19_item in _field19_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_19 = global::ProtoBuf.ProtoWriter.StartSubItem(_field19_item, dest);
                Write(_field19_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_19, dest);
            }
        }
        GameProtocol.NWaiterInfo _field20;
        if ((_field20 = instance.WaiterInfo) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_20 = global::ProtoBuf.ProtoWriter.StartSubItem(_field20, dest);
            Write(_field20, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_20, dest);
        }
        System.Collections.Generic.List<GameProtocol.NRankingData> _field21;
        if ((_field21 = instance.RankingDataList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRankingData> _field21_items = _field21;
            foreach (GameProtocol.NRankingData _field21_item in _field21_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_21 = global::ProtoBuf.ProtoWriter.StartSubItem(_field21_item, dest);
                Write(_field21_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_21, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NExpertExpData> _field22;
        if ((_field22 = instance.ExpertExpList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NExpertExpData> _field22_items = _field22;
            foreach (GameProtocol.NExpertExpData _field22_item in _field22_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_22 = global::ProtoBuf.ProtoWriter.StartSubItem(_field22_item, dest);
                Write(_field22_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_22, dest);
            }
        }
        System.Collections.Generic.List<uint> _field23;
        if ((_field23 = instance.QuestByRecipeIdList) != null)
        {
            System.Collections.Generic.List<uint> _field23_items = _field23;
            foreach (uint _field23_item in _field23_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_field23_item, dest);
            }
        }
        System.Collections.Generic.List<uint> _field24;
        if ((_field24 = instance.QuestByRecipeCategoryList) != null)
        {
            System.Collections.Generic.List<uint> _field24_items = _field24;
            foreach (uint _field24_item in _field24_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_field24_item, dest);
            }
        }
        System.Collections.Generic.List<uint> _field25;
        if ((_field25 = instance.QuestByRecipeFoodCategoryList) != null)
        {
            System.Collections.Generic.List<uint> _field25_items = _field25;
            foreach (uint _field25_item in _field25_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_field25_item, dest);
            }
        }
        System.Collections.Generic.List<uint> _field26;
        if ((_field26 = instance.QuestByThemeIdList) != null)
        {
            System.Collections.Generic.List<uint> _field26_items = _field26;
            foreach (uint _field26_item in _field26_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_field26_item, dest);
            }
        }
        bool _field27;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
        _field27 = instance.QuestByIsAllFood;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field27, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_VisitSocial Read(GameProtocol.Res_VisitSocial instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialUserId = source.ReadInt32();
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialType = source.ReadInt32();
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s5 = source.ReadString();
                    if (s5 != null)
                    {
                        instance.Name = s5;
                    }
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Level = source.ReadInt32();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Exp = source.ReadInt32();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Like = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.GameOption = source.ReadInt32();
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s10 = source.ReadString();
                    if (s10 != null)
                    {
                        instance.SecurityCode = s10;
                    }
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s11 = source.ReadString();
                    if (s11 != null)
                    {
                        instance.UserComment = s11;
                    }
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.FeverPoint = source.ReadInt32();
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.GuestVisitSec = source.ReadSingle();
                    break;
                }

                case 14:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.RemainedEattingFoodCount = source.ReadInt32();
                    break;
                }

                case 15:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s15 = source.ReadString();
                    if (s15 != null)
                    {
                        instance.FriendToDelete = s15;
                    }
                    break;
                }

                case 16:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_16 = instance.MapInfoList;
                    if (list_16 == null)
                    {
                        list_16 = new System.Collections.Generic.List<GameProtocol.NMapInfo>();
                    }
                    int fieldNumber_16 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_16.Add(Read((GameProtocol.NMapInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_16, source);
                    } while (source.TryReadFieldHeader(fieldNumber_16));
                    break;
                }

                case 17:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_17 = instance.CobjectList;
                    if (list_17 == null)
                    {
                        list_17 = new System.Collections.Generic.List<GameProtocol.NCOBJECT>();
                    }
                    int fieldNumber_17 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_17 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_17.Add(Read((GameProtocol.NCOBJECT)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_17, source);
                    } while (source.TryReadFieldHeader(fieldNumber_17));
                    break;
                }

                case 18:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_18 = instance.CharacterList;
                    if (list_18 == null)
                    {
                        list_18 = new System.Collections.Generic.List<GameProtocol.NCharacterInfo>();
                    }
                    int fieldNumber_18 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_18 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_18.Add(Read((GameProtocol.NCharacterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_18, source);
                    } while (source.TryReadFieldHeader(fieldNumber_18));
                    break;
                }

                case 19:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_19 = instance.FoodList;
                    if (list_19 == null)
                    {
                        list_19 = new System.Collections.Generic.List<GameProtocol.NUserFoodInfo>();
                    }
                    int fieldNumber_19 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_19 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_19.Add(Read((GameProtocol.NUserFoodInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_19, source);
                    } while (source.TryReadFieldHeader(fieldNumber_19));
                    break;
                }

                case 20:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ProtoBuf.SubItemToken token_20 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    GameProtocol.NWaiterInfo item_20 = Read(instance.WaiterInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_20, source);
                    if (item_20 != null)
                    {
                        instance.WaiterInfo = item_20;
                    }
                    break;
                }

                case 21:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_21 = instance.RankingDataList;
                    if (list_21 == null)
                    {
                        list_21 = new System.Collections.Generic.List<GameProtocol.NRankingData>();
                    }
                    int fieldNumber_21 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_21 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_21.Add(Read((GameProtocol.NRankingData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_21, source);
                    } while (source.TryReadFieldHeader(fieldNumber_21));
                    break;
                }

                case 22:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_22 = instance.ExpertExpList;
                    if (list_22 == null)
                    {
                        list_22 = new System.Collections.Generic.List<GameProtocol.NExpertExpData>();
                    }
                    int fieldNumber_22 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_22 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_22.Add(Read((GameProtocol.NExpertExpData)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_22, source);
                    } while (source.TryReadFieldHeader(fieldNumber_22));
                    break;
                }

                case 23:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_23 = instance.QuestByRecipeIdList;
                    if (list_23 == null)
                    {
                        list_23 = new System.Collections.Generic.List<uint>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_23 = source.FieldNumber;
                        do
                        {
                            list_23.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_23));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_23 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list_23.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_23, source);
                    }
                    break;
                }

                case 24:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_24 = instance.QuestByRecipeCategoryList;
                    if (list_24 == null)
                    {
                        list_24 = new System.Collections.Generic.List<uint>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_24 = source.FieldNumber;
                        do
                        {
                            list_24.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_24));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_24 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list_24.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_24, source);
                    }
                    break;
                }

                case 25:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_25 = instance.QuestByRecipeFoodCategoryList;
                    if (list_25 == null)
                    {
                        list_25 = new System.Collections.Generic.List<uint>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_25 = source.FieldNumber;
                        do
                        {
                            list_25.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_25));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_25 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list_25.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_25, source);
                    }
                    break;
                }

                case 26:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_26 = instance.QuestByThemeIdList;
                    if (list_26 == null)
                    {
                        list_26 = new System.Collections.Generic.List<uint>();
                    }
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber_26 = source.FieldNumber;
                        do
                        {
                            list_26.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(fieldNumber_26));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token_26 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list_26.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_26, source);
                    }
                    break;
                }

                case 27:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.QuestByIsAllFood = source.ReadBoolean();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_VisitSocial(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_WaiterList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_WaiterList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_WaiterList), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field3;
        if ((_field3 = instance.WaiterInfoList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field3_items = _field3;
            foreach (GameProtocol.NWaiterInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        string _field4;
        if ((_field4 = instance.SocialUserName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field4, dest);
        }
        int _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.SocialLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field5, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_WaiterList Read(GameProtocol.Res_WaiterList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.WaiterInfoList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string s4 = source.ReadString();
                    if (s4 != null)
                    {
                        instance.SocialUserName = s4;
                    }
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.SocialLevel = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WaiterList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_WriteUserComment instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_WriteUserComment))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_WriteUserComment), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_WriteUserComment Read(GameProtocol.Res_WriteUserComment instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_WriteUserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.Res_XMLVersion instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.Res_XMLVersion))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.Res_XMLVersion), instance.GetType());
        }
        int _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        _field1 = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NXMLVersionInfo> _field3;
        if ((_field3 = instance.VersionList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NXMLVersionInfo> _field3_items = _field3;
            foreach (GameProtocol.NXMLVersionInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.Res_XMLVersion Read(GameProtocol.Res_XMLVersion instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.Result = source.ReadInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ProtocolSeq = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.VersionList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NXMLVersionInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NXMLVersionInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.Res_XMLVersion(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.ResponseRewardData instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.ResponseRewardData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.ResponseRewardData), instance.GetType());
        }
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field1;
        if ((_field1 = instance.NewGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field1_items = _field1;
            foreach (GameProtocol.NTotalGoods _field1_item in _field1_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(_field1_item, dest);
                Write(_field1_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_1, dest);
            }
        }
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.NewPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        System.Collections.Generic.List<GameProtocol.NItemInfo> _field3;
        if ((_field3 = instance.NewItemList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo> _field3_items = _field3;
            foreach (GameProtocol.NItemInfo _field3_item in _field3_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(_field3_item, dest);
                Write(_field3_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field4;
        if ((_field4 = instance.NewCobjectList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NCobjectInfo> _field4_items = _field4;
            foreach (GameProtocol.NCobjectInfo _field4_item in _field4_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(_field4_item, dest);
                Write(_field4_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field5;
        if ((_field5 = instance.NewRecipeList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NRecipeInfo> _field5_items = _field5;
            foreach (GameProtocol.NRecipeInfo _field5_item in _field5_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(_field5_item, dest);
                Write(_field5_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        long _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.PremiumEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field6, dest);
        int _field7;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        _field7 = instance.TotalPlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field7, dest);
        int _field8;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        _field8 = instance.TotalPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field8, dest);
        System.Collections.Generic.List<GameProtocol.NTotalGoods> _field9;
        if ((_field9 = instance.TotalGoodsList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NTotalGoods> _field9_items = _field9;
            foreach (GameProtocol.NTotalGoods _field9_item in _field9_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoWriter.StartSubItem(_field9_item, dest);
                Write(_field9_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_9, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field10;
        if ((_field10 = instance.NewMaterialList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NMaterialInfo> _field10_items = _field10;
            foreach (GameProtocol.NMaterialInfo _field10_item in _field10_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoWriter.StartSubItem(_field10_item, dest);
                Write(_field10_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_10, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NToolInfo> _field11;
        if ((_field11 = instance.NewToolList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NToolInfo> _field11_items = _field11;
            foreach (GameProtocol.NToolInfo _field11_item in _field11_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoWriter.StartSubItem(_field11_item, dest);
                Write(_field11_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_11, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NChefInfo> _field12;
        if ((_field12 = instance.NewChefList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NChefInfo> _field12_items = _field12;
            foreach (GameProtocol.NChefInfo _field12_item in _field12_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoWriter.StartSubItem(_field12_item, dest);
                Write(_field12_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_12, dest);
            }
        }
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field13;
        if ((_field13 = instance.NewWaiterList) != null)
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo> _field13_items = _field13;
            foreach (GameProtocol.NWaiterInfo _field13_item in _field13_items)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoWriter.StartSubItem(_field13_item, dest);
                Write(_field13_item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_13, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.ResponseRewardData Read(GameProtocol.ResponseRewardData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_1 = instance.NewGoodsList;
                    if (list_1 == null)
                    {
                        list_1 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_1 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_1.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_1, source);
                    } while (source.TryReadFieldHeader(fieldNumber_1));
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.NewPlayerExp = source.ReadInt32();
                    break;
                }

                case 3:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_3 = instance.NewItemList;
                    if (list_3 == null)
                    {
                        list_3 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                    }
                    int fieldNumber_3 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_3.Add(Read((GameProtocol.NItemInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_3, source);
                    } while (source.TryReadFieldHeader(fieldNumber_3));
                    break;
                }

                case 4:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_4 = instance.NewCobjectList;
                    if (list_4 == null)
                    {
                        list_4 = new System.Collections.Generic.List<GameProtocol.NCobjectInfo>();
                    }
                    int fieldNumber_4 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_4.Add(Read((GameProtocol.NCobjectInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, source);
                    } while (source.TryReadFieldHeader(fieldNumber_4));
                    break;
                }

                case 5:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_5 = instance.NewRecipeList;
                    if (list_5 == null)
                    {
                        list_5 = new System.Collections.Generic.List<GameProtocol.NRecipeInfo>();
                    }
                    int fieldNumber_5 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_5.Add(Read((GameProtocol.NRecipeInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_5, source);
                    } while (source.TryReadFieldHeader(fieldNumber_5));
                    break;
                }

                case 6:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.PremiumEndTimeTicks = source.ReadInt64();
                    break;
                }

                case 7:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerLevel = source.ReadInt32();
                    break;
                }

                case 8:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.TotalPlayerExp = source.ReadInt32();
                    break;
                }

                case 9:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_9 = instance.TotalGoodsList;
                    if (list_9 == null)
                    {
                        list_9 = new System.Collections.Generic.List<GameProtocol.NTotalGoods>();
                    }
                    int fieldNumber_9 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_9.Add(Read((GameProtocol.NTotalGoods)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_9, source);
                    } while (source.TryReadFieldHeader(fieldNumber_9));
                    break;
                }

                case 10:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_10 = instance.NewMaterialList;
                    if (list_10 == null)
                    {
                        list_10 = new System.Collections.Generic.List<GameProtocol.NMaterialInfo>();
                    }
                    int fieldNumber_10 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_10.Add(Read((GameProtocol.NMaterialInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_10, source);
                    } while (source.TryReadFieldHeader(fieldNumber_10));
                    break;
                }

                case 11:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_11 = instance.NewToolList;
                    if (list_11 == null)
                    {
                        list_11 = new System.Collections.Generic.List<GameProtocol.NToolInfo>();
                    }
                    int fieldNumber_11 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_11.Add(Read((GameProtocol.NToolInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_11, source);
                    } while (source.TryReadFieldHeader(fieldNumber_11));
                    break;
                }

                case 12:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_12 = instance.NewChefList;
                    if (list_12 == null)
                    {
                        list_12 = new System.Collections.Generic.List<GameProtocol.NChefInfo>();
                    }
                    int fieldNumber_12 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_12.Add(Read((GameProtocol.NChefInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_12, source);
                    } while (source.TryReadFieldHeader(fieldNumber_12));
                    break;
                }

                case 13:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    var list_13 = instance.NewWaiterList;
                    if (list_13 == null)
                    {
                        list_13 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                    }
                    int fieldNumber_13 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token_13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        list_13.Add(Read((GameProtocol.NWaiterInfo)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(token_13, source);
                    } while (source.TryReadFieldHeader(fieldNumber_13));
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.ResponseRewardData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.TenGachaNReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.TenGachaNReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.TenGachaNReward), instance.GetType());
        }
        uint _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        _field1 = instance.UnitType;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field1, dest);
        uint _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        _field2 = instance.UnitId;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GameProtocol.TenGachaNReward Read(GameProtocol.TenGachaNReward instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.TenGachaNReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UnitType = source.ReadUInt32();
                    break;
                }

                case 2:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.TenGachaNReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.UnitId = source.ReadUInt32();
                    break;
                }

                default:
                {
                    if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.TenGachaNReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (object.ReferenceEquals(instance, null)) { instance = new GameProtocol.TenGachaNReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    private static void Write(GameProtocol.TRankingData instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(GameProtocol.TRankingData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.TRankingData), instance.GetType());
        }
        ulong _field1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
        _field1 = instance.RankingUniqueId;
        global::ProtoBuf.ProtoWriter.WriteUInt64(_field1, dest);
        int _field2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        _field2 = instance.RankingType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field2, dest);
        int _field3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        _field3 = instance.RankingSizeType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field3, dest);
        int _field4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        _field4 = instance.Specialty;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field4, dest);
        long _field5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        _field5 = instance.StartDateTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field5, dest);
        long _field6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        _field6 = instance.EndDateTicks;
        global::ProtoBuf.ProtoWriter.WriteInt64(_field6, dest);
        string _field7;
        if ((_field7 = instance.DelegateResourceName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field7, dest);
        }
        string _field8;
        if ((_field8 = instance.DescriptionResourceName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field8, dest);
        }
        string _field9;
        if ((_field9 = instance.DecoResourceName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field9, dest);
        }
        string _field10;
        if ((_field10 = instance.DescriptionURL) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field10, dest);
        }
        string _field11;
        if ((_field11 = instance.PointRewardURL) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field11, dest);
        }
        string _field12;
        if ((_field12 = instance.RankRewardURL) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field12, dest);
        }
        uint _field13;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
        _field13 = instance.StartScript;
        global::ProtoBuf.ProtoWriter.WriteUInt32(_field13, dest);
        bool _field14;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        _field14 = instance.IsNew;
        global::ProtoBuf.ProtoWriter.WriteBoolean(_field14, dest);
        string _field15;
        if ((_field15 = instance.PopUpUIURL) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(_field15, dest);
        }
        int _field16;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        _field16 = instance.PlantationType;
        global::ProtoBuf.ProtoWriter.WriteInt32(_field16, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
