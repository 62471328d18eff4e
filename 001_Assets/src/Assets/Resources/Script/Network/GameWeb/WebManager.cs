/*
 * Sends game-server requests and handles their replies for the player-name, gacha-point, charge,
 * stick, fever-time, collection-reward, recipe-storage, attendance and quest protocols of the
 * singleton WebManager. Each public Request method checks a per-protocol click guard. It then
 * builds a packet from the current user's auth token and ID plus a caller-supplied protocol
 * sequence, sends it with a result callback, and locks that protocol. The matching result handler
 * unlocks the protocol, detaches itself from the "common web send" event and parses that
 * protocol's reply string. Unless parsing fails, the handler reports the reply's sequence number
 * and dispatches "common web complete"; a non-OK Result code goes to the network error checker
 * after that event fires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Cook2Network;
using GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{
    /// <summary>
    /// Handles the UpdatePlayerName reply, and every result handler below follows the same steps in
    /// the same order. A reply that is empty or fails to parse is reported as ERR_RESULT_UNKNOWN
    /// and nothing else happens, so listeners waiting for "common web complete" get no event in
    /// that case. A parsed reply always reaches ResultProtocolSeq and the complete event, whether
    /// or not its Result is OK.
    /// </summary>
    private void onResultUpdatePlayerName(BaseEvent _event)
    {
        // Unlocking comes first so that the protocol's click guard is released on every path,
        // including the early return for an unreadable reply. UnLockClick runs as a coroutine, so
        // the release can finish on a later frame rather than within this call.
        StartCoroutine(UnLockClick(PROTODEF.UpdatePlayerName));
        // Detaching this method from "common web send" keeps it from running again for a later
        // send event, so each request has its reply handled once.
        RemoveEventListener("common web send", this.onResultUpdatePlayerName);

        // The reply text is fetched by protocol ID rather than taken from _event, which this
        // handler never reads.
        string tempStrMsg = GetStringResultData(PROTODEF.UpdatePlayerName);
        Res_UpdatePlayerName tempPacketData = null;

        // Parsing runs before the emptiness check, so ResponsePacketData receives the string even
        // when it is null or empty. The check below then covers both an empty body and a parse
        // that produced null.
        tempPacketData = GameReceivePacket.ResponsePacketData<Res_UpdatePlayerName>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            // A generic unknown code and string.Empty are passed because no server Result is
            // available to forward.
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
		        {
			        // The sequence number comes from the reply packet, so ResultProtocolSeq sees
			        // whatever value the server returned.
			        ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
		        }
		        break;
	        // Any Result other than PROTORESULT_OK lands here. The sequence report and complete
	        // event are still issued, and the event carries only this.gameObject, so it does not
	        // distinguish success from failure.
	        default:
		        {
			        ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			        // The error check runs after the complete event is dispatched, so complete
			        // listeners run before any error handling triggered here. The reply's own
			        // Result code is passed through unchanged.
			        Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
		        }
		        break;
        }
    }

    /// <summary>
    /// Asks the server for the player name. The caller supplies the protocol sequence
    /// (CoRequestGetQuestList takes one from GetProtocolSeq), and it goes into the packet together
    /// with the user's auth token and ID.
    /// </summary>
    public void RequestGetPlayerName(int _protocolSeq)
    {
        // Because && short-circuits, m_dicServerClickOnce is indexed only after
        // CheckAddServerClickOnceList returns true. A true entry for this protocol makes the call
        // do nothing, and nothing is queued to retry.
        if (CheckAddServerClickOnceList(PROTODEF.GetPlayerName) && !m_dicServerClickOnce[PROTODEF.GetPlayerName])
        {
            // The credentials are read from Single.User at call time, so the packet carries
            // whatever those fields hold at that moment.
            Req_GetPlayerName tempReq_GetPlayerName = PacketFactory.CreateGetPlayerName(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            // onResultGetPlayerName is registered as the callback. It later removes itself from
            // "common web send", which pairs it with this send.
            GameSendPackets.RequestPacket(this, PROTODEF.GetPlayerName, tempReq_GetPlayerName, this.onResultGetPlayerName);

            // The lock is set only after RequestPacket returns and only when the guard passed, so
            // a skipped call leaves the lock state as it was.
            LockClick(PROTODEF.GetPlayerName);
        }
    }

    /// <summary>
    /// Uses the same reply flow as onResultUpdatePlayerName for GetPlayerName. Only Result and
    /// ProtocolSeq of Res_GetPlayerName are read here, so this method stores nothing else from the
    /// reply.
    /// </summary>
    private void onResultGetPlayerName(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetPlayerName));
        RemoveEventListener("common web send", this.onResultGetPlayerName);

        string tempStrMsg = GetStringResultData(PROTODEF.GetPlayerName);
        Res_GetPlayerName tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_GetPlayerName>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// Requests AcquireGachaPoint with no arguments beyond the user's credentials and the sequence.
    /// The guard and the lock both use the AcquireGachaPoint key.
    /// </summary>
    public void RequestAcquireGachaPoint(int _protocolSeq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.AcquireGachaPoint) && !m_dicServerClickOnce[PROTODEF.AcquireGachaPoint])
        {
            Req_AcquireGachaPoint tempReq_AcquireGachaPoint = PacketFactory.CreateAcquireGachaPoint(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            GameSendPackets.RequestPacket(this, PROTODEF.AcquireGachaPoint, tempReq_AcquireGachaPoint, this.onResultAcquireGachaPoint);

            LockClick(PROTODEF.AcquireGachaPoint);
        }
    }

    /// <summary>
    /// Handles the AcquireGachaPoint reply. Only Result and ProtocolSeq are read from
    /// Res_AcquireGachaPoint, so no other reply field is applied by this method.
    /// </summary>
    private void onResultAcquireGachaPoint(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.AcquireGachaPoint));
        RemoveEventListener("common web send", this.onResultAcquireGachaPoint);

        string tempStrMsg = GetStringResultData(PROTODEF.AcquireGachaPoint);
        Res_AcquireGachaPoint tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_AcquireGachaPoint>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// The four extra arguments go to CreateChargeVitalByMealTicket unchanged and in the same
    /// order. No range or sign check happens here, so for example a _price of 0 or a negative
    /// _location is sent as given.
    /// </summary>
    public void RequestChargeVitalByMealTicket(int _protocolSeq, bool _isticket, int _price, int _type, int _location)
    {
        if (CheckAddServerClickOnceList(PROTODEF.ChargeVitalByMealTicket) && !m_dicServerClickOnce[PROTODEF.ChargeVitalByMealTicket])
        {
            Req_ChargeVitalByMealTicket tempReq_ChargeVitalByMealTicket = PacketFactory.CreateChargeVitalByMealTicket(Single.User.AuthToken, Single.User.ID, _protocolSeq, _isticket, _price, _type, _location);
            GameSendPackets.RequestPacket(this, PROTODEF.ChargeVitalByMealTicket, tempReq_ChargeVitalByMealTicket, this.onResultChargeVitalByMealTicket);

            LockClick(PROTODEF.ChargeVitalByMealTicket);
        }
    }

    /// <summary>
    /// Handles the ChargeVitalByMealTicket reply. The unlock key must match the key that
    /// RequestChargeVitalByMealTicket locked, and both use PROTODEF.ChargeVitalByMealTicket.
    /// </summary>
    private void onResultChargeVitalByMealTicket(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ChargeVitalByMealTicket));
        RemoveEventListener("common web send", this.onResultChargeVitalByMealTicket);

        string tempStrMsg = GetStringResultData(PROTODEF.ChargeVitalByMealTicket);
        Res_ChargeVitalByMealTicket tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_ChargeVitalByMealTicket>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// Requests ChargeCookPointByDrink with only the credentials and the sequence. Its guard and
    /// lock key is ChargeCookPointByDrink.
    /// </summary>
    public void RequestChargeCookPointByDrink(int _protocolSeq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.ChargeCookPointByDrink) && !m_dicServerClickOnce[PROTODEF.ChargeCookPointByDrink])
        {
            Req_ChargeCookPointByDrink tempReq_ChargeCookPointByDrink = PacketFactory.CreateChargeCookPointByDrink(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            GameSendPackets.RequestPacket(this, PROTODEF.ChargeCookPointByDrink, tempReq_ChargeCookPointByDrink, this.onResultChargeCookPointByDrink);

            LockClick(PROTODEF.ChargeCookPointByDrink);
        }
    }

    /// <summary>
    /// Handles the ChargeCookPointByDrink reply. A non-OK Result still produces a complete event
    /// before the error check runs.
    /// </summary>
    private void onResultChargeCookPointByDrink(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ChargeCookPointByDrink));
        RemoveEventListener("common web send", this.onResultChargeCookPointByDrink);

        string tempStrMsg = GetStringResultData(PROTODEF.ChargeCookPointByDrink);
        Res_ChargeCookPointByDrink tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_ChargeCookPointByDrink>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// The method name, the protocol key ChargeCookPointAndVitalByBathTicket and the factory
    /// CreateChargeCookAndVital all differ, so a search by any one of these names misses the
    /// others. The guard, lock and reply handler all use the protocol key.
    /// </summary>
    public void RequestChargeCookVitalByBathTicket(int _protocolSeq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.ChargeCookPointAndVitalByBathTicket) && !m_dicServerClickOnce[PROTODEF.ChargeCookPointAndVitalByBathTicket])
        {
            Req_ChargeCookPointAndVitalByBathTicket tempReq_ChargeCookPointAndVitalByBathTicket = PacketFactory.CreateChargeCookAndVital(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            GameSendPackets.RequestPacket(this, PROTODEF.ChargeCookPointAndVitalByBathTicket, tempReq_ChargeCookPointAndVitalByBathTicket, this.onResultChargeCookVital);

            LockClick(PROTODEF.ChargeCookPointAndVitalByBathTicket);
        }
    }

    /// <summary>
    /// Handles the ChargeCookPointAndVitalByBathTicket reply under the name
    /// onResultChargeCookVital. The unlock, the listener removal and the result lookup all use that
    /// protocol key.
    /// </summary>
    private void onResultChargeCookVital(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ChargeCookPointAndVitalByBathTicket));
        RemoveEventListener("common web send", this.onResultChargeCookVital);

        string tempStrMsg = GetStringResultData(PROTODEF.ChargeCookPointAndVitalByBathTicket);
        Res_ChargeCookPointAndVitalByBathTicket tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_ChargeCookPointAndVitalByBathTicket>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// EattingFoodStick is spelled as it appears in the protocol enum, and the factory and handler
    /// names use the same spelling.
    /// </summary>
    public void RequestEattingFoodStick(int _protocolSeq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.EattingFoodStick) && !m_dicServerClickOnce[PROTODEF.EattingFoodStick])
        {
            Req_EattingFoodStick tempReq_EattingFoodStick = PacketFactory.CreateEattingFoodStick(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            GameSendPackets.RequestPacket(this, PROTODEF.EattingFoodStick, tempReq_EattingFoodStick, this.onResultEattingFoodStick);

            LockClick(PROTODEF.EattingFoodStick);
        }
    }

    /// <summary>
    /// Handles the EattingFoodStick reply. Only Result and ProtocolSeq are read from
    /// Res_EattingFoodStick.
    /// </summary>
    private void onResultEattingFoodStick(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.EattingFoodStick));
        RemoveEventListener("common web send", this.onResultEattingFoodStick);

        string tempStrMsg = GetStringResultData(PROTODEF.EattingFoodStick);
        Res_EattingFoodStick tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_EattingFoodStick>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// Requests StrokeStick with only the credentials and the sequence. Its guard and lock key is
    /// StrokeStick.
    /// </summary>
    public void RequestStrokeStick(int _protocolSeq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.StrokeStick) && !m_dicServerClickOnce[PROTODEF.StrokeStick])
        {
            Req_StrokeStick tempReq_StrokeStick = PacketFactory.CreateStrokeStick(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            GameSendPackets.RequestPacket(this, PROTODEF.StrokeStick, tempReq_StrokeStick, this.onResultStrokeStick);

            LockClick(PROTODEF.StrokeStick);
        }
    }

    /// <summary>
    /// Handles the StrokeStick reply. An unreadable reply returns before ResultProtocolSeq, so the
    /// sequence for this request is not reported in that case.
    /// </summary>
    private void onResultStrokeStick(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.StrokeStick));
        RemoveEventListener("common web send", this.onResultStrokeStick);

        string tempStrMsg = GetStringResultData(PROTODEF.StrokeStick);
        Res_StrokeStick tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_StrokeStick>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// Requests RunChefFeverTime with only the credentials and the sequence. Its guard and lock key
    /// is RunChefFeverTime.
    /// </summary>
    public void RequestRunChefFeverTime(int _protocolSeq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.RunChefFeverTime) && !m_dicServerClickOnce[PROTODEF.RunChefFeverTime])
        {
            Req_RunChefFeverTime tempReq_RunChefFeverTime = PacketFactory.CreateRunChefFeverTime(Single.User.AuthToken, Single.User.ID, _protocolSeq);
            GameSendPackets.RequestPacket(this, PROTODEF.RunChefFeverTime, tempReq_RunChefFeverTime, this.onResultRunChefFeverTime);

            LockClick(PROTODEF.RunChefFeverTime);
        }
    }

    /// <summary>
    /// Handles the RunChefFeverTime reply. The reply's fields other than Result and ProtocolSeq are
    /// not read here.
    /// </summary>
    private void onResultRunChefFeverTime(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.RunChefFeverTime));
        RemoveEventListener("common web send", this.onResultRunChefFeverTime);

        string tempStrMsg = GetStringResultData(PROTODEF.RunChefFeverTime);
        Res_RunChefFeverTime tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_RunChefFeverTime>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int result = tempPacketData.Result;
        switch (result)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }
    

    ///=================
    /// 수집물 보상정보 획득
    ///=================
    public void RequestCollectionRewardInfo(int _protocolseq, int _collectionType)
    {
        // The guard and lock use PROTODEF.GetCollectionSlotRward, spelled as in the enum. Only the
        // first entry of the chosen history list is sent, so one call requests one slot. The list
        // is read here but not changed.
        if (CheckAddServerClickOnceList(PROTODEF.GetCollectionSlotRward) && !m_dicServerClickOnce[PROTODEF.GetCollectionSlotRward])
        {
            // A _collectionType of 0 picks the chef history and 1 picks the recipe history. Any
            // other value skips both branches and sends slot 0.
            int tempRewardSlot = 0;
            if (_collectionType == 0)
            {
                // With an empty history there is nothing to request, so the loading panel is
                // closed and the method returns before sending or locking. The click guard for
                // this protocol is therefore left as it was.
                if (Single.User.CollectionChefRewardHistory.Count <= 0)
                {
                    Single.UIGlobal.CloseLoadingPanel();
                    return;
                }

                // Example: if CollectionChefRewardHistory holds [12, 5], tempRewardSlot becomes
                // 12.
                tempRewardSlot = Single.User.CollectionChefRewardHistory[0];
            }
            else if(_collectionType == 1)
            {
                if (Single.User.CollectionRecipeRewardHistory.Count <= 0)
                {
                    Single.UIGlobal.CloseLoadingPanel();
                    return;
                }

                // Example: for _collectionType 1 with CollectionRecipeRewardHistory [3], slot 3 is
                // sent.
                tempRewardSlot = Single.User.CollectionRecipeRewardHistory[0];
            }


            // Both the collection type and the chosen slot go into the packet along with the
            // credentials and the sequence.
            Req_GetCollectionSlotRward tempReq_GetCollectionSlotRward = PacketFactory.CreateCollectionRewardInfo(Single.User.AuthToken, Single.User.ID, _protocolseq, _collectionType, tempRewardSlot);
            GameSendPackets.RequestPacket(this, PROTODEF.GetCollectionSlotRward, tempReq_GetCollectionSlotRward, this.OnResultCollectionRewardInfo);

            LockClick(PROTODEF.GetCollectionSlotRward);
        }
    }

    /// <summary>
    /// Handles the GetCollectionSlotRward reply. Neither history list is changed in this method, so
    /// the slot that was sent stays at index 0 of its list.
    /// </summary>
    private void OnResultCollectionRewardInfo(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetCollectionSlotRward));
        RemoveEventListener("common web send", this.OnResultCollectionRewardInfo);
        
        string tempStrMsg = GetStringResultData(PROTODEF.GetCollectionSlotRward);
        Res_GetCollectionSlotRward tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_GetCollectionSlotRward>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    ///=================
    /// 레시피보관함 정보값 획득
    ///=================
    public void RequestRecipeStorageInfo(int _protocolseq)
    {
        // Requests the recipe list (GetRecipeList) with only the credentials and the sequence.
        if (CheckAddServerClickOnceList(PROTODEF.GetRecipeList) && !m_dicServerClickOnce[PROTODEF.GetRecipeList])
        {
            Req_GetRecipeList tempReq_GetRecipeList = PacketFactory.CreateRecipeStorageInfo(Single.User.AuthToken, Single.User.ID, _protocolseq);
            GameSendPackets.RequestPacket(this, PROTODEF.GetRecipeList, tempReq_GetRecipeList, this.OnResultRecipeStorageInfo);

            LockClick(PROTODEF.GetRecipeList);
        }
    }


    /// <summary>
    /// Handles the GetRecipeList reply. Only Result and ProtocolSeq are read from
    /// Res_GetRecipeList, so no recipe data is stored by this method.
    /// </summary>
    private void OnResultRecipeStorageInfo(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetRecipeList));
        RemoveEventListener("common web send", this.OnResultRecipeStorageInfo);

        string tempStrMsg = GetStringResultData(PROTODEF.GetRecipeList);
        Res_GetRecipeList tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_GetRecipeList>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }


    ///=================
    /// 레시피 슬롯 확장 요청
    ///=================
    public void RequestIncreaseRecipeStorageInfo(int _protocolseq, int _price)
    {
        // _price is passed to CreateIncreaseRecipeStorageInfo as given. It is not compared with
        // any user balance here, and the guard and lock key is ExpandRecipeStoreSlot.
        if (CheckAddServerClickOnceList(PROTODEF.ExpandRecipeStoreSlot) && !m_dicServerClickOnce[PROTODEF.ExpandRecipeStoreSlot])
        {
            Req_ExpandRecipeStoreSlot tempReq_ExpandRecipeStoreSlot = PacketFactory.CreateIncreaseRecipeStorageInfo(Single.User.AuthToken, Single.User.ID, _protocolseq, _price);
            GameSendPackets.RequestPacket(this, PROTODEF.ExpandRecipeStoreSlot, tempReq_ExpandRecipeStoreSlot, this.OnResultIncreaseRecipeStorageInfo);

            LockClick(PROTODEF.ExpandRecipeStoreSlot);
        }
    }

    /// <summary>
    /// Handles the ExpandRecipeStoreSlot reply. A non-OK Result still fires "common web complete"
    /// before the error check.
    /// </summary>
    private void OnResultIncreaseRecipeStorageInfo(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ExpandRecipeStoreSlot));
        RemoveEventListener("common web send", this.OnResultIncreaseRecipeStorageInfo);

        string tempStrMsg = GetStringResultData(PROTODEF.ExpandRecipeStoreSlot);
        Res_ExpandRecipeStoreSlot tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_ExpandRecipeStoreSlot>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }


    ///=================
    /// 레시피 위치 변경 요청
    ///=================
    public void RequestUpdateRecipeStorageLocationInfo(int _protocolseq, List<NRecipeLocationInfo> _result)
    {
        // _result is the list of new recipe locations and is handed straight to the factory. An
        // empty or null list is not screened here and reaches CreateUpdateRecipeStorageLocation as
        // is.
        if (CheckAddServerClickOnceList(PROTODEF.UpdateRecipeLocation) && !m_dicServerClickOnce[PROTODEF.UpdateRecipeLocation])
        {
            Req_UpdateRecipeLocation tempReq_UpdateRecipeLocation = PacketFactory.CreateUpdateRecipeStorageLocation(Single.User.AuthToken, Single.User.ID, _protocolseq, _result);
            GameSendPackets.RequestPacket(this, PROTODEF.UpdateRecipeLocation, tempReq_UpdateRecipeLocation, this.OnResultUpdateRecipeStorageLocationInfo);

            LockClick(PROTODEF.UpdateRecipeLocation);
        }
    }

    /// <summary>
    /// Handles the UpdateRecipeLocation reply. The locations sent in the request are not applied
    /// locally by this method.
    /// </summary>
    private void OnResultUpdateRecipeStorageLocationInfo(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.UpdateRecipeLocation));
        RemoveEventListener("common web send", this.OnResultUpdateRecipeStorageLocationInfo);

        string tempStrMsg = GetStringResultData(PROTODEF.UpdateRecipeLocation);
        Res_UpdateRecipeLocation tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_UpdateRecipeLocation>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }


    ///=================
    /// 레시피 보호실행
    ///=================
    public void RequestRecipeProtectionInfo(int _protocolseq, List<NRecipeProtection> _result)
    {
        // _result carries the recipe protection entries and goes to CreateRecipeProtection
        // unchanged. The guard and lock key is SetProtectionRecipe.
        if (CheckAddServerClickOnceList(PROTODEF.SetProtectionRecipe) && !m_dicServerClickOnce[PROTODEF.SetProtectionRecipe])
        {
            Req_SetProtectionRecipe tempReq_SetProtectionRecipe = PacketFactory.CreateRecipeProtection(Single.User.AuthToken, Single.User.ID, _protocolseq, _result);
            GameSendPackets.RequestPacket(this, PROTODEF.SetProtectionRecipe, tempReq_SetProtectionRecipe, this.OnResultRecipeProtectionInfo);

            LockClick(PROTODEF.SetProtectionRecipe);
        }
    }


    /// <summary>
    /// Handles the SetProtectionRecipe reply. Only Result and ProtocolSeq are read from
    /// Res_SetProtectionRecipe.
    /// </summary>
    private void OnResultRecipeProtectionInfo(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.SetProtectionRecipe));
        RemoveEventListener("common web send", this.OnResultRecipeProtectionInfo);

        string tempStrMsg = GetStringResultData(PROTODEF.SetProtectionRecipe);
        Res_SetProtectionRecipe tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_SetProtectionRecipe>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    ///=================
    /// 출석보상 보상정보 획득
    ///=================
    public void RequestAttendanceRewardInfo(int _protocolseq)
    {
        // Requests the login bonus list, which the method name calls attendance reward info. The
        // guard and lock use the GetLoginBonusList key.
        if (CheckAddServerClickOnceList(PROTODEF.GetLoginBonusList) && !m_dicServerClickOnce[PROTODEF.GetLoginBonusList])
        {
            Req_GetLoginBonusList tempReq_GetLoginBonusList = PacketFactory.CreateAttendanceReward(Single.User.AuthToken, Single.User.ID, _protocolseq);
            GameSendPackets.RequestPacket(this, PROTODEF.GetLoginBonusList, tempReq_GetLoginBonusList, this.OnResultAttendanceRewardInfo);

            LockClick(PROTODEF.GetLoginBonusList);
        }
    }

    /// <summary>
    /// Handles the GetLoginBonusList reply. The bonus list in the reply is not read here beyond
    /// Result and ProtocolSeq.
    /// </summary>
    private void OnResultAttendanceRewardInfo(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetLoginBonusList));
        RemoveEventListener("common web send", this.OnResultAttendanceRewardInfo);

        string tempStrMsg = GetStringResultData(PROTODEF.GetLoginBonusList);
        Res_GetLoginBonusList tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_GetLoginBonusList>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// 서버 통신 체크 후에 퀘스트 리스트 요청
    /// </summary>
    private IEnumerator CoRequestGetQuestList(int _questkind, List<NSetQuestData> _questdata = null)
    {
        // Polls once per frame until Single.Web reports no pending sends, so the quest-list
        // request is not issued while another send is still counted.
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        // This is re-checked in the same frame the loop exits, so the request goes out only while
        // the count is zero.
        if (Single.Web.GetServerSendCount() == 0)
        {
            // A sequence from GetProtocolSeq is taken at send time rather than when the coroutine
            // started. _questdata, which is null by default, is passed through to
            // RequestGetQuestList.
            Single.Web.RequestGetQuestList(Single.Web.GetProtocolSeq(), _questkind, _questdata);
        }
    }

    /// <summary>
    /// Requests the quest list for _questkind. _questdata can be null when the call comes from
    /// CoRequestGetQuestList with its default argument.
    /// </summary>
    public void RequestGetQuestList(int _protocolseq, int _questkind, List<NSetQuestData> _questdata)
    {
        if (CheckAddServerClickOnceList(PROTODEF.GetQuestList) && !m_dicServerClickOnce[PROTODEF.GetQuestList])
        {
            // _questkind and _questdata go to CreateGetQuestList unchanged.
            Req_GetQuestList tempReq_GetQuestList = PacketFactory.CreateGetQuestList(Single.User.AuthToken, Single.User.ID, _protocolseq, _questkind, _questdata);
            GameSendPackets.RequestPacket(this, PROTODEF.GetQuestList, tempReq_GetQuestList, this.OnResultGetQuestList);

            LockClick(PROTODEF.GetQuestList);
        }
    }


    /// <summary>
    /// Handles the GetQuestList reply. Only Result and ProtocolSeq are read from Res_GetQuestList,
    /// so no quest data is stored by this method.
    /// </summary>
    private void OnResultGetQuestList(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetQuestList));
        RemoveEventListener("common web send", this.OnResultGetQuestList);

        string tempStrMsg = GetStringResultData(PROTODEF.GetQuestList);
        Res_GetQuestList tempPacketData = null;

        tempPacketData = GameReceivePacket.ResponsePacketData<Res_GetQuestList>(tempStrMsg);

        if (string.IsNullOrEmpty(tempStrMsg) || tempPacketData == null)
        {
            Single.NetworkError.CheckNetworkError((int)ERROR_RESULT_TYPE.ERR_RESULT_UNKNOWN, string.Empty);
            return;
        }

        int tempResult = tempPacketData.Result;
        switch (tempResult)
        {
            case (int)PROTORESULT.PROTORESULT_OK:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                }
                break;
            default:
                {
                    ResultProtocolSeq(tempPacketData.ProtocolSeq);
                    DispatchEvent(new BaseEvent("common web complete", this.gameObject));
                    Single.NetworkError.CheckNetworkError(tempPacketData.Result, string.Empty);
                }
                break;
        }
    }

    /// <summary>
    /// Requests the completed-quest list for _questkind, and the reply goes to
    /// OnResultGetCompleteQuestList. The guard and lock key is GetQuestCompleteList, which is a
    /// separate entry from the GetQuestList key.
    /// </summary>
    public void RequestGetCompleteQuestList(int _protocolseq, int _questkind)
    {
        if (CheckAddServerClickOnceList(PROTODEF.GetQuestCompleteList) && !m_dicServerClickOnce[PROTODEF.GetQuestCompleteList])
        {
            Req_GetQuestCompleteList tempReq_GetQuestCompleteList = PacketFactory.CreateGetQuestCompleteList(Single.User.AuthToken, Single.User.ID, _protocolseq, _questkind);
            GameSendPackets.RequestPacket(this, PROTODEF.GetQuestCompleteList, tempReq_GetQuestCompleteList, this.OnResultGetCompleteQuestList);

            // The lock uses the same GetQuestCompleteList key as the guard above, so a second call
            // on this key is ignored while its entry is true.
            LockClick(PROTODEF.GetQuestCompleteList);
        }
    }
}
