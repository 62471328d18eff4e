/*
 * Sends quest, ranking, event, waiter-shop, floor-layout and inventory requests to the game server
 * and handles the replies. Each public Request method checks a per-protocol click flag, builds a
 * packet with the user's auth token and ID, sends it with a result callback, and calls LockClick.
 * Each callback starts UnLockClick, unsubscribes itself from "common web send", parses the stored
 * reply text and passes its ProtocolSeq to ResultProtocolSeq. Most callbacks then dispatch "common
 * web complete" and report any nonzero Result. The floor-layout reply does not dispatch; it chains
 * an inventory request, and the loading panel closes only when that chain ends.
 */
using System;
using UnityEngine;
using Cook2Network;
using System.Collections.Generic;
using Cook2;
using GameProtocol;

using System.Collections;

public partial class WebManager : CKSingleton<WebManager> {
    //=========================================================================
    // 요청 퀘스트 완료 리스트
    //=========================================================================
    void OnResultGetCompleteQuestList( BaseEvent _event ) {
        // UnLockClick returns an IEnumerator run by StartCoroutine, so the handler goes on at once
        // without waiting for it. It is started first so the unlock is queued even when the reply
        // turns out to be empty and the method returns early.
        StartCoroutine(UnLockClick(PROTODEF.GetQuestCompleteList));
        // The handler drops its own subscription to "common web send", so it stays attached only
        // for this one reply.
        RemoveEventListener("common web send", OnResultGetCompleteQuestList);

        // Reads the raw reply text kept for this protocol and parses it into the typed response. A
        // null return from the parser and an empty string are treated the same way below.
        string strValue = GetStringResultData ( PROTODEF.GetQuestCompleteList );        
        Res_GetQuestCompleteList response = GameReceivePacket.ResponsePacketData<Res_GetQuestCompleteList>(strValue);
        // The string check is evaluated on a value already passed to the parser; either test
        // failing counts as an unusable reply.
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            // An unusable reply is reported as error code 6. The early return skips
            // ResultProtocolSeq and the "common web complete" dispatch, so listeners waiting for
            // that event get none in this case.
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        // Result 0 is the only success code; any other value is handed to CheckNetworkError after
        // the shared bookkeeping.
        if (iResult == 0)
        {
            // The sequence number from the reply is recorded before listeners are told the call
            // finished.
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            // The error path still records the sequence and dispatches "common web complete"
            // before the error is reported. The event carries only gameObject, so a listener
            // cannot tell success from failure by the event alone.
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //=========================================================================
    // 즉시 완성
    //=========================================================================
    public void RequestImmediatelyCompleteQuest( int _protocolseq, int _price, int _goodstype, uint _questid)
    {
        // Both conditions must hold: CheckAddServerClickOnceList must return true and the flag
        // stored for this protocol must be false. Because && short-circuits, the dictionary is
        // read only after the first call succeeds. When the flag is true the call does nothing: no
        // packet and no error.
        if (CheckAddServerClickOnceList(PROTODEF.ImmediatelyCompleteQuest) &&
            m_dicServerClickOnce[PROTODEF.ImmediatelyCompleteQuest] == false)
        {
            // Every request carries the auth token and user ID first, then the caller's sequence
            // number, then the price, goods type and quest id.
            Req_ImmediatelyCompleteQuest req = PacketFactory.CreateImmediatelyCompleteQuest(Single.User.AuthToken, Single.User.ID, _protocolseq, _price, _goodstype, _questid);
            // OnResultImmediatelyCompleteQuest is passed as the callback that handles this
            // protocol's reply.
            GameSendPackets.RequestPacket(this, PROTODEF.ImmediatelyCompleteQuest, req, OnResultImmediatelyCompleteQuest);
            // LockClick is called after the send; OnResultImmediatelyCompleteQuest starts the
            // matching UnLockClick.
            LockClick(PROTODEF.ImmediatelyCompleteQuest);
        }
    }

    /// <summary>
    /// Follows the common reply path; besides the sequence and the completion event it applies no
    /// data from the reply.
    /// </summary>
    void OnResultImmediatelyCompleteQuest(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ImmediatelyCompleteQuest));
        RemoveEventListener("common web send", OnResultImmediatelyCompleteQuest);

        string strValue = GetStringResultData(PROTODEF.ImmediatelyCompleteQuest);
        Res_ImmediatelyCompleteQuest response = GameReceivePacket.ResponsePacketData<Res_ImmediatelyCompleteQuest>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //=========================================================================
    // 보상받기
    //=========================================================================
    public void RequestGetRewardQuest( int _protocolseq, uint _questid)
    {
        // Same click-flag guard as the other requests, keyed on GetRewardQuest.
        if (CheckAddServerClickOnceList(PROTODEF.GetRewardQuest) &&
            m_dicServerClickOnce[PROTODEF.GetRewardQuest] == false)
        {
            // Carries only the sequence number and the quest id after the user credentials.
            Req_GetRewardQuest req = PacketFactory.CreateGetRewardQuest(Single.User.AuthToken, Single.User.ID, _protocolseq, _questid);
            GameSendPackets.RequestPacket(this, PROTODEF.GetRewardQuest, req, OnResultGetRewardQuest);
            LockClick(PROTODEF.GetRewardQuest);
        }
    }

    /// <summary>
    /// Handles the reward reply with the common path; any reward contents in the response are not
    /// read here.
    /// </summary>
    void OnResultGetRewardQuest(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetRewardQuest));
        RemoveEventListener("common web send", OnResultGetRewardQuest);

        string strValue = GetStringResultData(PROTODEF.GetRewardQuest);
        Res_GetRewardQuest response = GameReceivePacket.ResponsePacketData<Res_GetRewardQuest>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //=========================================================================
    // 4.랭킹정보 요정정보 조회
    //=========================================================================
    public void RequestGetRankingList( int _protocolseq , bool is_login = true)
    {
        // The is_login argument is not read by this method; only the sequence number goes into the
        // packet.
        if (CheckAddServerClickOnceList(PROTODEF.GetRankingList) &&
            m_dicServerClickOnce[PROTODEF.GetRankingList] == false)
        {
            Req_GetRankingList req = PacketFactory.CreateGetRankingList(Single.User.AuthToken, Single.User.ID, _protocolseq);
            GameSendPackets.RequestPacket(this, PROTODEF.GetRankingList, req, OnResultGetRankingList);
            LockClick(PROTODEF.GetRankingList);
        }
    }
    /// <summary>
    /// Sends nothing directly; it starts a coroutine that holds the challenge-list request until no
    /// other server send is pending.
    /// </summary>
    public void GetChallengeList(bool _onlycheck, bool _town)
    {
        //IOS 에서 서버 보내고 잇는 동안 서버 재요청 패킷을 패킷레그, 그래서 그런것 같음!
        StartCoroutine(CheckGetChallengeList(_onlycheck, _town));
    }
    /// <summary>
    /// GetServerSendCount is polled once per frame, because yield return null resumes on the next
    /// frame.
    /// </summary>
    private IEnumerator CheckGetChallengeList(bool _onlycheck, bool _town)
    {
        while( Single.Web.GetServerSendCount() > 0 )
            yield return null;

        // The loop exits as soon as the count is no longer positive. Should the count ever be
        // negative, this == 0 test fails and no request is sent.
        if( Single.Web.GetServerSendCount() == 0 )
            RequestGetChallengeList(Single.Web.GetProtocolSeq(), _onlycheck, _town );
    }

    /// <summary>
    /// Same deferral as GetChallengeList, for the ranking list.
    /// </summary>
    public void GetRankingList()
    {
        //IOS 에서 서버 보내고 잇는 동안 서버 재요청 패킷을 패킷레그, 그래서 그런것 같음!
        StartCoroutine(CheckGetRankingList());
    }
    private IEnumerator CheckGetRankingList()
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        // Passes false for is_login, which RequestGetRankingList does not use.
        if (Single.Web.GetServerSendCount() == 0)
            RequestGetRankingList(Single.Web.GetProtocolSeq(), false);
    }
    /// <summary>
    /// Rebuilds the user's ranking list and popup data from the reply, sets the delivery-event
    /// window, schedules start and end local notifications, raises the new-event popup flags and
    /// restarts the plantation event timer. Parse failure and nonzero results take the common
    /// paths.
    /// </summary>
    void OnResultGetRankingList( BaseEvent _event ) {
        StartCoroutine(UnLockClick(PROTODEF.GetRankingList));
        RemoveEventListener("common web send", OnResultGetRankingList );

        string strValue = GetStringResultData ( PROTODEF.GetRankingList );        
        Res_GetRankingList response = GameReceivePacket.ResponsePacketData<Res_GetRankingList>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            // Zeroed before the loop so it stays 0 unless an entry of type Delivery has the
            // current server time within its start and end ticks. The end ticks are not reset
            // here, so after a reply with no active Delivery entry they keep their earlier value.
            Single.User.m_iDeliveryStartDateTicks = 0;

            //클리어 후 저장 하는 방식으로 한다. m_RankingDatafmf 가 없으면 추가 한다.
            Single.User.m_pRankingData.Clear();
    
            // The sense is inverted: it starts true and becomes false as soon as any entry has
            // IsNew set, so false means at least one new ranking.
            bool       CheckNew = true;

            // With a null list the loop and the popup block are skipped, but the plantation timer
            // below still starts, with the now-empty list.
            if (response.RankingDataList != null)
            {
                for (int i = 0; i < response.RankingDataList.Count; ++i)
                {
                    var _RankingDataList_Base = response.RankingDataList[i];

                    var RankingData = new RankingData();
                    // List_Index records the entry's position in the server's order, starting at
                    // 0.
                    RankingData.List_Index = i;
                    RankingData.RankingUniqueId     = _RankingDataList_Base.RankingUniqueId  ;
                    // The numeric type from the server is cast straight to RankingType; the
                    // comparison just below uses this cast value.
                    RankingData.RankingType         = (RankingType)_RankingDataList_Base.RankingType      ; 

                    // 소만찬 요리대회 기간 처리
                    if (RankingData.RankingType == RankingType.Delivery)
                    {
                        // Both bounds are inclusive. For example, with start 1000, end 2000 and
                        // now 2000 the window applies; with now 2001 it does not. If several
                        // Delivery entries are active, the last one in the list wins.
                        long StartTime = response.RankingDataList[i].StartDateTicks;
                        long EndTime = response.RankingDataList[i].EndDateTicks;

                        if (ServerTime.Now.Ticks >= StartTime && ServerTime.Now.Ticks <= EndTime)
                        {
                            Single.User.m_iDeliveryStartDateTicks = _RankingDataList_Base.StartDateTicks;
                            Single.User.m_iDeliveryEndDateTicks = _RankingDataList_Base.EndDateTicks;
                        }
                    }

                    // The remaining fields are copied one to one; PopUpUIURL goes into the field
                    // named PopupRUL.
                    RankingData.RankingSizeType     = (RankingSizeType)_RankingDataList_Base.RankingSizeType  ;
                    RankingData.Specialty           = (PlantSpecialtyType)_RankingDataList_Base.Specialty          ;
                    RankingData.StartDateTicks      = _RankingDataList_Base.StartDateTicks     ;
                    RankingData.EndDateTicks        = _RankingDataList_Base.EndDateTicks       ;
                    RankingData.DelegateResourceName       = _RankingDataList_Base.DelegateResourceName      ;
                    RankingData.DescriptionResourceName    = _RankingDataList_Base.DescriptionResourceName   ;
                    RankingData.DecoResourceName           = _RankingDataList_Base.DecoResourceName          ;
                    RankingData.DescriptionURL             = _RankingDataList_Base.DescriptionURL            ;
                    RankingData.PointRewardURL             = _RankingDataList_Base.PointRewardURL            ;
                    RankingData.RankRewardURL              = _RankingDataList_Base.RankRewardURL             ;  
                    RankingData.PopupRUL                   = _RankingDataList_Base.PopUpUIURL                ;  
                    RankingData.PlantationType = _RankingDataList_Base.PlantationType;
                
                    // Added before the popup entry is built, so m_pRankingData keeps every entry
                    // even though the popup dictionary is keyed by id.
                    Single.User.m_pRankingData.Add ( RankingData );    

                    // 팝업 정보              
                    if( Single.User.m_pRankingPecoriData.ContainsKey( RankingData.RankingUniqueId ) )
                    {        
                        // An existing key is overwritten with a fresh object, so values from an
                        // earlier reply are replaced, not merged. The popup dictionary is never
                        // cleared here, so ids missing from this reply keep their old entries.
                        RankingPecoriData _data = new RankingPecoriData();
                        _data.RankingUniqueId       = RankingData.RankingUniqueId       ;
                        _data.RankingType           = RankingData.RankingType           ;
                        _data.RankingSizeType       = RankingData.RankingSizeType       ;
                        _data.Description           = _RankingDataList_Base.StartScript;
                        _data.PopUpUIURL            = _RankingDataList_Base.PopUpUIURL;

                        // bAlreadyShow is the inverse of IsNew: a new ranking is marked as not yet
                        // shown and also clears CheckNew.
                        if( _RankingDataList_Base.IsNew == true )
                        {
                            CheckNew = false;
                            _data.bAlreadyShow = false;
                        }
                        else
                        {
                            _data.bAlreadyShow = true;
                        }
                     
                        Single.User.m_pRankingPecoriData[ RankingData.RankingUniqueId ] = _data;
                    } else {
                        // Same construction as the branch above; this branch adds the id because
                        // it is not yet a key.
                        RankingPecoriData _data = new RankingPecoriData();
                        _data.RankingUniqueId       = RankingData.RankingUniqueId       ;
                        _data.RankingType           = RankingData.RankingType           ;
                        _data.RankingSizeType       = RankingData.RankingSizeType       ;
                        _data.Description           = _RankingDataList_Base.StartScript;
                        _data.PopUpUIURL            = _RankingDataList_Base.PopUpUIURL;
      
                        if( _RankingDataList_Base.IsNew == true )
                        {
                            CheckNew = false;
                            _data.bAlreadyShow = false;
                        }
                        else
                        {
                            _data.bAlreadyShow = true;
                        }             

                        Single.User.m_pRankingPecoriData.Add( RankingData.RankingUniqueId, _data );
                    }

                    // A notification is scheduled only if the start is still in the future and the
                    // user's event-notification option is on. The two checks are independent, so
                    // an upcoming ranking can get both a start and an end notification.
                    if (response.RankingDataList[i].StartDateTicks > ServerTime.Now.Ticks && OptionManager.m_NotifyEvent)
                    {
                        // The delay is the tick difference as a TimeSpan. For example, a start
                        // 90.7 seconds ahead gives TotalSeconds 90.7, and the cast to long
                        // truncates it to 90.
                        var remainTime = TimeSpan.FromTicks(response.RankingDataList[i].StartDateTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                        var _StringTable_Disposal = Single.Table.GetString((uint)TABLE_UNIQUE_NUMBER.EVENT_LOCAL_PUSH);
                        // The string from the EVENT_LOCAL_PUSH table entry is the message, and the
                        // ranking id is passed with it.
                        SelleDorManager.Instance.SetLocalPush(5, (long)remainTime.TotalSeconds, _StringTable_Disposal, response.RankingDataList[i].RankingUniqueId, LOCAL_PUSH_TYPE.NONE);
                    }
                    // An ongoing ranking (start already past, end still ahead) gets only this end
                    // notification.
                    if (response.RankingDataList[i].EndDateTicks > ServerTime.Now.Ticks && OptionManager.m_NotifyEvent)
                    {
                        var remainTime = TimeSpan.FromTicks(response.RankingDataList[i].EndDateTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                        var _StringTable_Disposal = Single.Table.GetString((uint)TABLE_UNIQUE_NUMBER.EVENT_LOCAL_PUSH_END);
                        // Uses the EVENT_LOCAL_PUSH_END string and 8 as the first argument, where
                        // the start notification uses 5.
                        SelleDorManager.Instance.SetLocalPush(8, (long)remainTime.TotalSeconds, _StringTable_Disposal, response.RankingDataList[i].RankingUniqueId, LOCAL_PUSH_TYPE.NONE);
                    }
                }

                // 뉴 팝업
                if (CheckNew == false)
                {
                    // Runs once after the loop, however many entries were new. It turns on the
                    // ranking popup flags and clears both daily-challenge flags.
                    Single.User.PreventModeFromPecoriMode();

                    Single.User.bPecoriEvent = true;
                    Constants.PECORI_RANKING_SHOW_OK = true;
                    Constants.PECORI_RANKING_LOAD_READY = true;

                    // 데일리 이벤트 예외 처리
                    Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                    Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = false;
                }
            }
             
            // 식재 이벤트
            Single.EventPlantationTimer.StartTimer(Single.User.m_pRankingData);

            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        } else {   
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }      

    //=========================================================================
    // 5. 랭킹 상세 정보를 조회함  
    //=========================================================================
    public void RequestGetRankingDetail( int _protocolseq, ulong _rankinguniqueId) {
        // Sends the ranking id; the reply below does not change any user data in this method.
        if (CheckAddServerClickOnceList(PROTODEF.GetRankingDetail) &&
            m_dicServerClickOnce[PROTODEF.GetRankingDetail] == false)
        {
            Req_GetRankingDetail req = PacketFactory.CreateGetRankingDetail(Single.User.AuthToken, Single.User.ID, _protocolseq, _rankinguniqueId);
            GameSendPackets.RequestPacket(this, PROTODEF.GetRankingDetail, req, OnResultGetRankingDetail);
            LockClick(PROTODEF.GetRankingDetail);
        }
    }
    /// <summary>
    /// Common reply path for the ranking detail; fields beyond Result and ProtocolSeq are not read.
    /// </summary>
    void OnResultGetRankingDetail( BaseEvent _event ) {
        StartCoroutine(UnLockClick(PROTODEF.GetRankingDetail));
        RemoveEventListener("common web send", OnResultGetRankingDetail );
        
        string strValue = GetStringResultData ( PROTODEF.GetRankingDetail );        
        Res_GetRankingDetail response = GameReceivePacket.ResponsePacketData<Res_GetRankingDetail>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        } else {   
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }  

    //==========================================================================
    // 식재 이벤트
    //==========================================================================
    public void RequestDeliveryEvent(int _protocolseq, ulong _fooduniqueId, ulong _waiterUniqueID = 0, int _waiterSkillID = 0)
    {
        // The waiter id and skill id default to 0 when a caller leaves them out, and they are sent
        // as given.
        if (CheckAddServerClickOnceList(PROTODEF.DeliveryEvent) &&
            m_dicServerClickOnce[PROTODEF.DeliveryEvent] == false)
        {
            Req_DeliveryEvent req = PacketFactory.CreateDeliveryEvent(Single.User.AuthToken, Single.User.ID, _protocolseq, _fooduniqueId, _waiterUniqueID, _waiterSkillID);
            GameSendPackets.RequestPacket(this, PROTODEF.DeliveryEvent, req, OnResultDeliveryEvent);
            LockClick(PROTODEF.DeliveryEvent);
        }
    }

    /// <summary>
    /// Matches the common path, except that a nonzero Result also calls SetLayerMode on the
    /// restaurant's cook-dispose menu. The early return on an unusable reply skips that call.
    /// </summary>
    void OnResultDeliveryEvent(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.DeliveryEvent));
        RemoveEventListener("common web send", OnResultDeliveryEvent);

        string strValue = GetStringResultData(PROTODEF.DeliveryEvent);
        Res_DeliveryEvent response = GameReceivePacket.ResponsePacketData<Res_DeliveryEvent>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);

            // Runs after CheckNetworkError has been called for the error code.
            Single.UIRestaurant.Menu_CookDispose.SetLayerMode();        
        }
    }


    //=============================================================================
    // 랭킹 보상
    //=============================================================================
    public void RequestGetRankingReward( int _protocolseq, ulong _randkinguniqueId, bool _is_point_reward, uint _reward_point_count_id, int _reward_point ) {
        // The packet takes the ranking id, whether this is a point reward, the point-count id and
        // the point value, in that order.
        if (CheckAddServerClickOnceList(PROTODEF.GetRankingReward) &&
            m_dicServerClickOnce[PROTODEF.GetRankingReward] == false)
        {
            Req_GetRankingReward req = PacketFactory.CreateGetRankingReward(Single.User.AuthToken, Single.User.ID, _protocolseq, _randkinguniqueId, _is_point_reward, _reward_point_count_id, _reward_point);
            GameSendPackets.RequestPacket(this, PROTODEF.GetRankingReward, req, OnResultGetRankingReward);
            LockClick(PROTODEF.GetRankingReward);
        }
    }
    /// <summary>
    /// Common reply path; reward contents are not applied here.
    /// </summary>
    void OnResultGetRankingReward( BaseEvent _event ) {
        StartCoroutine(UnLockClick(PROTODEF.GetRankingReward));
        RemoveEventListener("common web send", OnResultGetRankingReward );
        
        string strValue = GetStringResultData ( PROTODEF.GetRankingReward );        
        Res_GetRankingReward response = GameReceivePacket.ResponsePacketData<Res_GetRankingReward>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        } else {   
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //==========================================================================
    // 소만찬 이벤트
    //==========================================================================
    public void RequestTreateChallengeEvent(int _protocolseq, ulong _randkinguniqueId, ulong _recipeuniqueId ) {
        // Sends the ranking id and the recipe id for the challenge event.
        if (CheckAddServerClickOnceList(PROTODEF.TreateChallengeEvent) &&
            m_dicServerClickOnce[PROTODEF.TreateChallengeEvent] == false)
        {
            Req_TreateChallengeEvent req = PacketFactory.CreateTreateChallengeEvent(Single.User.AuthToken, Single.User.ID, _protocolseq, _randkinguniqueId, _recipeuniqueId);
            GameSendPackets.RequestPacket(this, PROTODEF.TreateChallengeEvent, req, OnResultTreateChallengeEvent);
            LockClick(PROTODEF.TreateChallengeEvent);
        }
    }
    /// <summary>
    /// Common reply path for the challenge event.
    /// </summary>
    void OnResultTreateChallengeEvent( BaseEvent _event ) {
        StartCoroutine(UnLockClick(PROTODEF.TreateChallengeEvent));
        RemoveEventListener("common web send", OnResultTreateChallengeEvent );
        
        string strValue = GetStringResultData ( PROTODEF.TreateChallengeEvent );        
        Res_TreateChallengeEvent response = GameReceivePacket.ResponsePacketData<Res_TreateChallengeEvent>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        } else {   
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //==========================================================================
    // 웨이터 구입 피커리스트 조회 , 가격은 객체에 존재
    //==========================================================================
    public void RequestGetWaiterIntroList(int _protocolseq)
    {
        // Requests the waiter list with only the sequence number after the credentials.
        if (CheckAddServerClickOnceList(PROTODEF.GetWaiterIntroList) &&
            m_dicServerClickOnce[PROTODEF.GetWaiterIntroList] == false)
        {
            Req_GetWaiterIntroList req = PacketFactory.CreateGetWaiterIntroList(Single.User.AuthToken, Single.User.ID, _protocolseq);
            GameSendPackets.RequestPacket(this, PROTODEF.GetWaiterIntroList, req, OnResultGetWaiterIntroList);
            LockClick(PROTODEF.GetWaiterIntroList);
        }
    }

    /// <summary>
    /// Common reply path; the returned waiter list is not stored by this method.
    /// </summary>
    void OnResultGetWaiterIntroList(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetWaiterIntroList));
        RemoveEventListener("common web send", OnResultGetWaiterIntroList);

        string strValue = GetStringResultData(PROTODEF.GetWaiterIntroList);
        Res_GetWaiterIntroList response = GameReceivePacket.ResponsePacketData<Res_GetWaiterIntroList>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //==========================================================================
    // 웨이터 리스트를  재 섞음
    //==========================================================================
    public void RequestResetWaiterIntroList(int _protocolseq, int _goodsType, int _price)
    {
        // The goods type and price are sent as given; nothing is checked against the user's
        // balance here.
        if (CheckAddServerClickOnceList(PROTODEF.ResetWaiterIntroList) &&
            m_dicServerClickOnce[PROTODEF.ResetWaiterIntroList] == false)
        {
            Req_ResetWaiterIntroList req = PacketFactory.CreateResetWaiterIntroList(Single.User.AuthToken, Single.User.ID, _protocolseq, _goodsType, _price);
            GameSendPackets.RequestPacket(this, PROTODEF.ResetWaiterIntroList, req, OnResultResetWaiterIntroList);
            LockClick(PROTODEF.ResetWaiterIntroList);
        }
    }

    /// <summary>
    /// Common reply path for the reshuffled waiter list.
    /// </summary>
    void OnResultResetWaiterIntroList(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ResetWaiterIntroList));
        RemoveEventListener("common web send", OnResultResetWaiterIntroList);

        string strValue = GetStringResultData(PROTODEF.ResetWaiterIntroList);
        Res_ResetWaiterIntroList response = GameReceivePacket.ResponsePacketData<Res_ResetWaiterIntroList>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    //==========================================================================
    // 웨이터 구입
    //==========================================================================
    public void RequestPurchaseWaiter(int _protocolseq, uint _characterId, int _goodsType, int _price)
    {
        // Sends the character id with the goods type and price; this protocol is named BuyWaiter.
        if (CheckAddServerClickOnceList(PROTODEF.BuyWaiter) &&
            m_dicServerClickOnce[PROTODEF.BuyWaiter] == false)
        {
            Req_BuyWaiter req = PacketFactory.CreateBuyWaiter(Single.User.AuthToken, Single.User.ID, _protocolseq, _characterId, _goodsType, _price);
            GameSendPackets.RequestPacket(this, PROTODEF.BuyWaiter, req, OnResultBuyWaiter);
            LockClick(PROTODEF.BuyWaiter);
        }
    }

    /// <summary>
    /// Common reply path for the purchase.
    /// </summary>
    void OnResultBuyWaiter(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.BuyWaiter));
        RemoveEventListener("common web send", OnResultBuyWaiter);

        string strValue = GetStringResultData(PROTODEF.BuyWaiter);
        Res_BuyWaiter response = GameReceivePacket.ResponsePacketData<Res_BuyWaiter>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //데이터 갱신이벤트 호출            
            DispatchEvent(new BaseEvent("common web complete", gameObject));

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }


    /// <summary>
    /// Starts a coroutine that sends the floor-layout request only once no other server send is
    /// pending.
    /// </summary>
    public void RequestOtherFloorObject(CobjectLocation floor)
    {
        StartCoroutine(CoRequestOtherFloorObject(floor));
    }

    /// <summary>
    /// Polls GetServerSendCount once per frame. As with the other waiters, a negative count ends
    /// the loop but fails the == 0 test, so nothing is sent.
    /// </summary>
    private IEnumerator CoRequestOtherFloorObject(CobjectLocation floor)
    {
        // 서버 응답을 기다리는 동안 다시 서버로 요청할 경우 서버 크래쉬됨
        while( GetServerSendCount() > 0 )
            yield return null;

        if( GetServerSendCount() == 0 )
            SendRequestOtherFloorObjectPacket(floor);
    }

    /// <summary>
    /// Public, so it can be called without the wait. The click-flag guard on GetDisposeList still
    /// applies.
    /// </summary>
    public void SendRequestOtherFloorObjectPacket(CobjectLocation floor)
    {
        if (CheckAddServerClickOnceList(PROTODEF.GetDisposeList) &&
            m_dicServerClickOnce[PROTODEF.GetDisposeList] == false)
        {
            // This factory takes the user ID before the auth token, the reverse of the other
            // requests. The sequence comes from GetProtocolSeq at send time, and the floor enum is
            // narrowed to short.
            REQ_GETDISPOSELIST req = PacketFactory.CreateDisposeList(Single.User.ID, Single.User.AuthToken, GetProtocolSeq(), (short)floor);	//마이룸 배치 오브젝트 가져오기
            GameSendPackets.RequestPacket(this, PROTODEF.GetDisposeList, req, OnResultOtherFloorObject);
            LockClick(PROTODEF.GetDisposeList);
        }
    }

    /// <summary>
    /// First step of a two-request chain: on success it replaces the other-floor object list and
    /// then requests the inventory. It neither closes the loading panel nor dispatches "common web
    /// complete"; the inventory reply closes the panel.
    /// </summary>
    void OnResultOtherFloorObject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetDisposeList));
        RemoveEventListener("common web send", OnResultOtherFloorObject);
 
        string strValue = GetStringResultData(PROTODEF.GetDisposeList);
        RES_GETDISPOSELIST response = GameReceivePacket.ResponsePacketData<RES_GETDISPOSELIST>(strValue);
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            // Unlike the common handlers, each failure here closes the loading panel before
            // reporting, because no follow-up request will close it.
            Single.UIGlobal.CloseLoadingPanel();
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            ResultProtocolSeq(response.ProtocolSeq);

            //획득한 오브젝트 리스트 초기화            
            if (response.CobjectList != null)
            {
                // Cleared only when a list came back; with a null CobjectList the previous
                // other-floor objects are kept.
                Single.User.ClearOtherFloorDisposeObjectList();

                for (int i = 0; i < response.CobjectList.Count; i++)
                {
                    // Each entry becomes a dispose record from its unique id, object id, direction
                    // cast to ObjectDirection, and a Grid built from PosX and PosY.
                    UserObjectDisposeInfo userObjectDisposeInfo = new UserObjectDisposeInfo(response.CobjectList[i].CobjectUniqueId, response.CobjectList[i].CobjectId, (ObjectDirection)response.CobjectList[i].CobjectDirection, new Grid(response.CobjectList[i].PosX, response.CobjectList[i].PosY));
                    Single.User.AddOtherFloorDisposeObjectInfo(userObjectDisposeInfo);
                }
            }

            // The next step of the chain; it goes through the same wait for pending sends before
            // the inventory packet is sent.
            RequestInventoryInfo2(GetProtocolSeq());
        }
        else
        {
            // On an error the chain stops here: the sequence is recorded, the panel closes and the
            // error is reported, with no inventory request and no completion event.
            ResultProtocolSeq(response.ProtocolSeq);

            Single.UIGlobal.CloseLoadingPanel();

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }

    /// <summary>
    /// Deferred through a coroutine like the other chained requests.
    /// </summary>
    void RequestInventoryInfo2(int _protocolseq)
    {
        StartCoroutine(CoRequestInventoryInfo2( _protocolseq ));
    }
    
    IEnumerator CoRequestInventoryInfo2( int _protocolseq )
    {
        // 서버 응답을 기다리는 동안 다시 서버로 요청할 경우 서버 크래쉬됨
        while( GetServerSendCount() > 0 )
            yield return null;

        // The inventory packet goes out only when the pending-send count is exactly 0.
        if( GetServerSendCount() == 0 )
            SendRequestInventoryInfo2Packet( _protocolseq );
    }

    public void SendRequestInventoryInfo2Packet(int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.GetInventoryList) &&
            m_dicServerClickOnce[PROTODEF.GetInventoryList] == false)
        {
            // Same ID-then-token order as the floor request. The sequence is read from
            // GetProtocolSeq here, not from the _protocolseq parameter.
            REQ_GETINVENTORYLIST req = PacketFactory.CreateInventoryList(Single.User.ID, Single.User.AuthToken, GetProtocolSeq());
            GameSendPackets.RequestPacket(this, PROTODEF.GetInventoryList, req, onResultInventoryInfo2);
            LockClick(PROTODEF.GetInventoryList);
        }
    }

    /// <summary>
    /// Last step of the floor chain: it refreshes the object inventory, records the sequence and
    /// closes the loading panel.
    /// </summary>
    void onResultInventoryInfo2( BaseEvent _event )
    {
        StartCoroutine(UnLockClick(PROTODEF.GetInventoryList));
        RemoveEventListener("common web send", onResultInventoryInfo2);

        string strValue = GetStringResultData( PROTODEF.GetInventoryList );        
        RES_GETINVENTORYLIST response = GameReceivePacket.ResponsePacketData<RES_GETINVENTORYLIST>(strValue);
        // Closes the loading panel on an unusable reply so it does not stay open after the chain
        // fails.
        if (string.IsNullOrEmpty(strValue) || response == null)
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.NetworkError.CheckNetworkError(6, string.Empty);
            return;
        }

        int iResult = response.Result;
        if (iResult == 0)
        {
            //획득한 오브젝트 리스트 초기화            
            if (response.CobjectList != null)
            {
                // Replaced only when a list came back; a null CobjectList leaves the previous
                // inventory in place.
                Single.User.ClearObjectInventoryInfo();

                for (int i = 0; i < response.CobjectList.Count; i++)
                {
                    UserObjectInvenInfo userObjectInvenInfo = new UserObjectInvenInfo(response.CobjectList[i].CobjectUniqueId, response.CobjectList[i].CobjectId);
                    Single.User.AddObjectInventoryInfo(userObjectInvenInfo);
                }
            }

            // Here the sequence is recorded after the inventory rebuild; the other handlers record
            // it first.
            ResultProtocolSeq(response.ProtocolSeq);

            Single.UIGlobal.CloseLoadingPanel();
   
            // Only the success path clears bClickMyRoomBtn; the error path below leaves it as it
            // was.
            Single.User.bClickMyRoomBtn = false;
        }
        else
        {
            // Error path: records the sequence, closes the panel and reports the code. It
            // dispatches no completion event, as on the floor request.
            ResultProtocolSeq(response.ProtocolSeq);

            Single.UIGlobal.CloseLoadingPanel();

            //Web Result Error Check!
            Single.NetworkError.CheckNetworkError(response.Result);
        }
    }
}
