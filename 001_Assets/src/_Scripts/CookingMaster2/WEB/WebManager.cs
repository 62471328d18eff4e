/*
 * Turns server responses into client state on the user singleton and wraps one request/response
 * round trip. The ranking handler rebuilds the ranking list, keeps a popup record per ranking id,
 * schedules start and end notifications for future events, and arms the daily-challenge flags when
 * any ranking is new. The waiter handler fills in missing waiter names from the table data before
 * storing them. The town-load request first waits for earlier sends to drain, parks the caller's
 * callback in a field, and lets the result handler read that field once the reply arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
using Cook2Network;
using Protocol = GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{
    #region All In A Box

    #region LoadUser
    /// <summary>
    /// user 정보의 랭킹 정보안에 남아있는경우는
    /// 해당 event 의 인게임에서 보여지는 tab 나무 형식에서 
    /// 해당 랭킹 정보만 사용한다. - 해당 랭킹이 끝나면 데이터 상태가 0 이 됨을 이용
    /// ex) 00000,0000000,11110,00000 (좀 더 생각을 해봐야할수도 있을거 같음)
    /// </summary>
    /// <param name="_list"></param>
    void GetRankingList(List<Protocol.TRankingData> _list)
    {
		// The delivery start is reset before the loop, so it stays zero unless a delivery ranking
		// is running right now. The ranking list is cleared so a reload replaces it instead of
		// appending to it.
		Single.User.m_iDeliveryStartDateTicks = 0L;
		Single.User.m_pRankingData.Clear();

        bool isExistDailyChallenge = true;

        // With a null list no rankings or notifications are set up, but the plantation timer at
        // the end still starts with the now-empty list.
        if(_list != null)
        {
            for(int i = 0; i < _list.Count; i++)
            {
                Protocol.TRankingData rankdata = _list[i];

                RankingData ranking_data = new RankingData();
                ranking_data.List_Index = i;
                ranking_data.RankingUniqueId = rankdata.RankingUniqueId;
                ranking_data.RankingType = (Cook2Network.RankingType)rankdata.RankingType;

                if(ranking_data.RankingType == Cook2Network.RankingType.Delivery)
                {
                    long StartTime = _list[i].StartDateTicks;
                    long EndTime = _list[i].EndDateTicks;

                    // Both bounds are inclusive. If several delivery rankings are running at once,
                    // the one that comes last in the list decides the stored window.
                    if (ServerTime.Now.Ticks >= StartTime && ServerTime.Now.Ticks <= EndTime)
                    {
                        Single.User.m_iDeliveryStartDateTicks = rankdata.StartDateTicks;
                        Single.User.m_iDeliveryEndDateTicks = rankdata.EndDateTicks;
                    }
                }

                ranking_data.RankingSizeType = (Cook2Network.RankingSizeType)rankdata.RankingSizeType;
                ranking_data.Specialty = (Cook2Network.PlantSpecialtyType)rankdata.Specialty;
                ranking_data.StartDateTicks = rankdata.StartDateTicks;
                ranking_data.EndDateTicks = rankdata.EndDateTicks;
                ranking_data.DelegateResourceName = rankdata.DelegateResourceName;
                ranking_data.DescriptionResourceName = rankdata.DescriptionResourceName;
                ranking_data.DecoResourceName = rankdata.DecoResourceName;
                ranking_data.DescriptionURL = rankdata.DescriptionURL;
                ranking_data.PointRewardURL = rankdata.PointRewardURL;
                ranking_data.RankRewardURL = rankdata.RankRewardURL;
                ranking_data.PopupRUL = rankdata.PopUpUIURL;
                ranking_data.PlantationType = rankdata.PlantationType;
                                
                Single.User.m_pRankingData.Add(ranking_data);

                // Both branches build the same record. An existing id is overwritten through the
                // indexer, and a new id goes through Add, which is reached only after ContainsKey
                // returned false and so cannot hit a duplicate key.
                if (Single.User.m_pRankingPecoriData.ContainsKey(ranking_data.RankingUniqueId))
                {
                    RankingPecoriData data = new RankingPecoriData();

                    data.RankingUniqueId = ranking_data.RankingUniqueId;
                    data.RankingType = ranking_data.RankingType;
                    data.RankingSizeType = ranking_data.RankingSizeType;
                    data.Description = rankdata.StartScript;
                    data.PopUpUIURL = rankdata.PopUpUIURL;

                    // A single new ranking is enough to clear isExistDailyChallenge, and nothing
                    // sets it back, so the daily-challenge block after the loop runs at most once
                    // per call.
                    if (rankdata.IsNew == true)
                    {
                        // 새로운 팝업 호출
                        isExistDailyChallenge = false;
                        data.bAlreadyShow = false;
                    }
                    else
                    {
                        // 월드맵 버튼에서 팝업을 호출할수있게 한다.
                        data.bAlreadyShow = true;
                    }
                    
                    Single.User.m_pRankingPecoriData[ranking_data.RankingUniqueId] = data;
                }
                else
                {
                    RankingPecoriData new_data = new RankingPecoriData();

                    new_data.RankingUniqueId = ranking_data.RankingUniqueId;
                    new_data.RankingType = ranking_data.RankingType;
                    new_data.RankingSizeType = ranking_data.RankingSizeType;
                    new_data.Description = rankdata.StartScript;
                    new_data.PopUpUIURL = rankdata.PopUpUIURL;

                    if (rankdata.IsNew == true)
                    {
                        // 새로운 팝업 호출
                        isExistDailyChallenge = false;
                        new_data.bAlreadyShow = false;
                    }
                    else
                    {
                        // 월드맵 버튼에서 팝업을 호출할수있게 한다.
                        new_data.bAlreadyShow = true;
                    }

                    Single.User.m_pRankingPecoriData.Add(ranking_data.RankingUniqueId, new_data);
                }

                #region Local Push
                // 축제 시작
                if (_list[i].StartDateTicks > ServerTime.Now.Ticks && OptionManager.m_NotifyEvent)
                {
                    TimeSpan value;
                    // The delay is the gap between the two times in ticks of 100 ns. For example,
                    // an event that starts 10 minutes ahead is 6,000,000,000 ticks away, which
                    // becomes 600 in TotalSeconds and is passed on as a delay of 600 seconds.
                    value = TimeSpan.FromTicks(_list[i].StartDateTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                    
                    string alert = Single.Table.GetString((uint)TABLE_UNIQUE_NUMBER.EVENT_LOCAL_PUSH);

                    SelleDorManager.Instance.SetLocalPush(
                        (int)LOCAL_PUSH_KIND.EVENT_START, 
                        (long)value.TotalSeconds, 
                        alert,
                        _list[i].RankingUniqueId,
                        LOCAL_PUSH_TYPE.NONE);
                }
                // 축제 종료
                if (_list[i].EndDateTicks > ServerTime.Now.Ticks && OptionManager.m_NotifyEvent)
                {
                    TimeSpan value;
                    // Same delay calculation as for the start notice, using the end time. An event
                    // that has already started but not yet ended gets only this end notification.
                    value = TimeSpan.FromTicks(_list[i].EndDateTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);

                    string alert = Single.Table.GetString((uint)TABLE_UNIQUE_NUMBER.EVENT_LOCAL_PUSH_END);

                    SelleDorManager.Instance.SetLocalPush(
                        (int)LOCAL_PUSH_KIND.EVENT_END,
                        (long)value.TotalSeconds, 
                        alert,
                        _list[i].RankingUniqueId,
                        LOCAL_PUSH_TYPE.NONE);
                }
                #endregion
            }

            // 데일리 챌린지 발동 준비
            if (isExistDailyChallenge == false)
            {
                // These steps run only when at least one ranking was flagged new. The ranking load
                // flag is set ready at once, while the two daily-challenge load flags are reset to
                // false.
                Single.User.PreventModeFromPecoriMode();

                Single.User.bPecoriEvent = true;
                Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = false;
                Cook2.Constants.PECORI_SHOW_READY = true;

                // 랭킹은 바로 로드
                Cook2.Constants.PECORI_RANKING_LOAD_READY = true;
            }
        }

        // 타이머 설정
        Single.EventPlantationTimer.StartTimer(Single.User.m_pRankingData);
    }

    /// <summary>
    /// 소셜이나 유저인포에서 호출됩니다.
    /// </summary>
    /// <param name="_list">Waiter list</param>
    void GetWaiterList(List<Protocol.NWaiterInfo> _list, string _socialUser, int _socialLevel)
    {
        // The waiter list is always rebuilt from scratch, even when _list is null, so stale
        // entries from an earlier social or user-info response do not stay behind.
        Single.User.ClearWaiterInfo();
        if(_list != null)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                bool badInfo = false;
                Protocol.NWaiterInfo wInfo = _list[i];

                // Only a waiter that has no name but does have a CharacterId is resolved through
                // the character table. A waiter with a name is stored as it is, and one with
                // CharacterId 0 is stored even when its name is empty.
                if (wInfo.Name.Length == 0 && wInfo.CharacterId != 0)
                {
                    CCharacterInfo cTable = Single.Table.GetCharacterInfo(wInfo.CharacterId);
                    // A missing table row or a row with CharacterID 0 marks the entry as bad, and
                    // that waiter is skipped instead of being added without a name.
                    if (cTable == null || cTable.CharacterID == 0)
                    {
                        if (SelectServerSetting.m_ShowLog) Debug.Log("CCharacterInfo is NULL - " + wInfo.CharacterId);
                        badInfo = true;
                    }
                    else
                    {
                        wInfo.Name = Single.Table.GetString(cTable.NameIndex);
                    }
                }

                if (!badInfo)
                {
                    Single.User.AddWaiterInfo(wInfo);
                }
            }
        }

        // The friend name and level are stored even when _list is null, and FindFavoriteWaiter
        // runs after they are set and after all waiters have been added.
        Single.User.m_strWaiterNameToFriend = _socialUser;
        Single.User.m_iWaiterLevelToFriend = _socialLevel;

        Single.User.FindFavoriteWaiter();
    }
    #endregion

    public void GetLoadTown(Action<GameProtocol.RES_LOADTOWN_DATA> onSuccess)
    {
        StartCoroutine(GetLoadTownCoroutine(onSuccess));
    }

    IEnumerator GetLoadTownCoroutine(Action<GameProtocol.RES_LOADTOWN_DATA> onSuccess)
    {
        // Polls every 0.05 seconds until no earlier request is still pending, so this request goes
        // out only once the pending send count reaches zero.
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(0.05f);

        // The callback is kept in a field instead of being passed along with the request; the
        // result handler reads it back, so a later call replaces a callback that has not fired
        // yet.
        m_pCallBackToGetLoadTown = onSuccess;
        GameProtocol.REQ_LOADTOWN_DATA sedPacket = new GameProtocol.REQ_LOADTOWN_DATA() { UserId = Single.User.ID, AuthToken = Single.User.AuthToken, ProtocolSeq = GetProtocolSeq() };
        GameSendPackets.RequestPacket(this, Cook2Network.PROTODEF.LoadTownData, sedPacket, new EventListener(onResultGetLoadTown));
    }

    public void onResultGetLoadTown(BaseEvent _event)
    {
        // The listener is removed first so that one reply is handled only once.
        this.RemoveEventListener("common web send", new EventListener(this.onResultGetLoadTown));

        string strGetData = GetStringResultData(Cook2Network.PROTODEF.LoadTownData);
        Protocol.RES_LOADTOWN_DATA resLoadtownData = GameReceivePacket.ResponsePacketData<Protocol.RES_LOADTOWN_DATA>(strGetData);
        // A missing or unparsable reply is reported as a generic failure and returns early, so
        // ResultProtocolSeq is not called on this path.
        if (string.IsNullOrEmpty(strGetData) || resLoadtownData == null)
        {
            Single.NetworkError.CheckNetworkError((int)Result.FAIL, string.Empty, null, null);
            return;
        }

        // A server result other than SUCCESS is reported and the callback is skipped, but the
        // protocol sequence is still completed below.
        if (resLoadtownData.Result != (int)Cook2Network.Result.SUCCESS)
        {
            Single.NetworkError.CheckNetworkError(resLoadtownData.Result, string.Empty, null, null);
        }
        else
        {
            if (m_pCallBackToGetLoadTown != null)
            {
                m_pCallBackToGetLoadTown(resLoadtownData);
            }
        }

        ResultProtocolSeq(resLoadtownData.ProtocolSeq);
    }
    #region FriendInvite
    private void cfo(TermsOfServicePanel w)
    {
        // Marks the panel as opened and sets its Agree action; the closure hides the panel and
        // then sends an agreement request with a newly taken protocol sequence number.
        w.bOpened = true;
        w.Agree = () =>
        {
            w.SetActive(false);
            RequestTermsOfServiceAgree(GetProtocolSeq(), true);
        };
    }
    #endregion
    #endregion

}

public class WebPacketFactory
{
    public WebPacketFactory()
    {
       // Throwing from the only constructor stops any instance from being created, so the class is
       // used only through its static methods.
       throw new UnityException("Static class");
    }

    /// <summary>
    /// Returns a new dictionary holding the keys "id" and "authtoken" with the two arguments as
    /// values; both are stored as given, with no check for null or empty strings.
    /// </summary>
    public static Dictionary<string, string> CreateSetAccountRegister(string _dID, string _auth)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();

        values.Add("id", _dID);
        values.Add("authtoken", _auth);
       
        return values;
    }
}
