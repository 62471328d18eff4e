/*
 * Sends requests to the game server and handles the replies for chef acquisition, social eating,
 * name filtering, option-effect lists, player data, plantations, chefs, tools and fishing tools.
 * Requests are sent in one of two ways. Click-guarded requests check a per-protocol entry in
 * m_dicServerClickOnce, send at once, call LockClick, and later release the lock in their result
 * handler. Coroutine requests poll until GetServerSendCount() is zero, store the caller's callback
 * in a field for that request, then send. Every handler detaches itself from "common web send" and
 * reads the reply for its protocol; an empty or unreadable reply goes to CheckNetworkError(6) and
 * skips ResultProtocolSeq, while every other path returns the reply's ProtocolSeq.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using Cook2Network;

// Object type used for packet communication with the server.
// Define a function to be called back after receiving results.
public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Handles the AcquireChef reply. It registers every received chef with the user, queues the
	/// chefs that can be shown in the restaurant UI, and opens the new-chef panel only when nothing
	/// else is on screen. Unlike the other handlers here, its success path does not dispatch
	/// "common web complete".
	/// </summary>
	void onResultGetChef(BaseEvent _event)
    {
        PROTODEF protoType = PROTODEF.AcquireChef;
        // The unlock coroutine starts before any parsing, so the AcquireChef lock is also released
        // when the method returns early on a bad reply.
        StartCoroutine(UnLockClick(protoType));
        // Detaching here keeps this handler from running again on a later "common web send" event
        // raised for another request.
        RemoveEventListener ("common web send", onResultGetChef);
		string stringData = GetStringResultData(protoType);
        Res_AcquireChef resultData = GameReceivePacket.ResponsePacketData<Res_AcquireChef>(stringData);

        // An empty body, or a packet that fails to deserialize, clears bRequestChef and is
        // reported as code 6. ResultProtocolSeq is skipped because there is no packet to read a
        // sequence from.
        if (string.IsNullOrEmpty(stringData) || resultData == null)
        {
            Single.User.bRequestChef = false;
            Single.NetworkError.CheckNetworkError(6);
            return;
        }
        // Get all packets in success.
        if (0 == resultData.Result)
        {
            // The sequence is returned at the top of the success branch, so it is returned whether
            // the chef list turns out empty or not.
            ResultProtocolSeq(resultData.ProtocolSeq);

            // The pending display list is cleared before it is refilled, so only chefs from this
            // reply are offered to the panel.
            Single.UIRestaurant.ClearGetChefList();

            if (resultData.ChefList != null && resultData.ChefList.Count > 0)
            {
                int nCount;
                for (nCount = 0; nCount < resultData.ChefList.Count; nCount++)
                {
                    // Every entry is registered with the user, including ones filtered out below;
                    // the AbilityId and CharacterId checks only limit what reaches the restaurant
                    // display list.
                    Single.User.AddCharacterInfo(resultData.ChefList[nCount].CharacterUniqueId, resultData.ChefList[nCount].CharacterId, false);

                    // For example, an entry with CharacterId 5 and AbilityId 0 is added to the
                    // user's characters but is neither queued for display nor sent to analytics.
                    if(resultData.ChefList[nCount].AbilityId == 0)
                        continue;

                    if (resultData.ChefList[nCount].CharacterId == 0)
                        continue;

                    Single.UIRestaurant.AddGetChefID(resultData.ChefList[nCount].CharacterId);

					// A new dictionary is built for each chef, holding only the CharacterId key,
					// so one "af_chef_add" event is sent for each displayable chef.
					Dictionary<string, string> attributionData = new Dictionary<string, string>();
					attributionData.Add("CharacterId",resultData.ChefList[nCount].CharacterId.ToString());
					AppsFlyer.trackRichEvent ("af_chef_add", attributionData);
				}

                // This flag is set whenever the list was non-empty, even if the filters above
                // skipped every entry.
                Single.UIRestaurant.SetShowGetNewChef(true);

                // The panel opens at once only if no panel or popup is open, GetShowLevelup() is
                // false and the mail panel is closed. Otherwise only the show flag set above is
                // left for later use.
                if (!Single.UIPanel.HasOpenedPanel()
                    && !Single.UIPanel.HasOpenedPopup()
                    && Single.UIRestaurant.GetShowLevelup() == false
                    && Single.User.bOpenMailPanel == false)
                {
                    Single.UIRestaurant.OpenGetChefPanel();
                }
            }
            else
            {
                // An empty or missing list clears bRequestChef here. The non-empty path above
                // leaves bRequestChef as it was.
                Single.User.bRequestChef = false;

                if (SelectServerSetting.m_ShowLog)
                {
                    if (SelectServerSetting.m_ShowLog)
                        Debug.LogWarning("Get New Chef count is 0");
                }
                Single.UIRestaurant.SetShowGetNewChef(false);
            }
        }
        else
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.LogWarning("Get New Chef Packet result is not 0");
            
            // On a server-reported failure the sequence is still returned, and the show flag and
            // pending list are reset. Listeners are told the request is complete, and the error
            // code goes to NetworkError last.
            ResultProtocolSeq(resultData.ProtocolSeq);

            Single.UIRestaurant.SetShowGetNewChef(false);

            Single.UIRestaurant.ClearGetChefList();

            DispatchEvent(new BaseEvent("common web complete", this));

            Single.NetworkError.CheckNetworkError(resultData.Result);
        }
    }

    /// <summary>
    /// Sends an EattingFoodBySocial request for the given recipe and social user id. It is guarded
    /// by the same click-once entry that OnResultEattingFoodBySocial later unlocks.
    /// </summary>
    public void RequestEattingFoodBySocial(int _protocolseq, uint _recipeid, int _socialuserid)
    {
        // CheckAddServerClickOnceList must pass before the dictionary is indexed. After that, the
        // packet is sent only while the protocol's entry is false, so a call made while it is true
        // sends nothing.
        if (CheckAddServerClickOnceList(PROTODEF.EattingFoodBySocial))
        {
            if (m_dicServerClickOnce[PROTODEF.EattingFoodBySocial] == false)
            {
                Req_EattingFoodBySocial pSendPacket = PacketFactory.CreateEattingFoodBySocial(Single.User.AuthToken, Single.User.ID, GetProtocolSeq(), _recipeid, _socialuserid);
                GameSendPackets.RequestPacket(this, PROTODEF.EattingFoodBySocial, pSendPacket, OnResultEattingFoodBySocial);
                // The lock is taken after RequestPacket returns; the matching UnLockClick runs in
                // the result handler.
                LockClick(PROTODEF.EattingFoodBySocial);
            }
        }
    }
    /// <summary>
    /// Success and failure both return the sequence and dispatch "common web complete". Only
    /// failure also forwards Result to NetworkError, and it does so after the dispatch.
    /// </summary>
    void OnResultEattingFoodBySocial(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.EattingFoodBySocial));
        RemoveEventListener("common web send", OnResultEattingFoodBySocial);

        string stringData = GetStringResultData(PROTODEF.EattingFoodBySocial);
        Res_EattingFoodBySocial resultData = GameReceivePacket.ResponsePacketData<Res_EattingFoodBySocial>(stringData);

        // On a bad reply neither ResultProtocolSeq nor the complete event runs, so listeners
        // waiting on "common web complete" get no signal, only the code 6 report.
        if (string.IsNullOrEmpty(stringData) || resultData == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }
        // Get all packets in success.
        if (0 == resultData.Result)
        {
            ResultProtocolSeq(resultData.ProtocolSeq);

            DispatchEvent(new BaseEvent("common web complete", this));
        }
        else
        {
            ResultProtocolSeq(resultData.ProtocolSeq);

            DispatchEvent(new BaseEvent("common web complete", this));

            Single.NetworkError.CheckNetworkError(resultData.Result);
        }
    }

    /// <summary>
    /// Sends the name to be filtered under the click-once guard. Unlike the request above, it uses
    /// the caller's _protocolseq rather than a fresh GetProtocolSeq() value.
    /// </summary>
    public void RequestFilterPlayerName(int _protocolseq, string strName)
    {
        if (CheckAddServerClickOnceList(PROTODEF.FilterPlayerName))
        {
            if (m_dicServerClickOnce[PROTODEF.FilterPlayerName] == false)
            {
                Req_FilterPlayerName pSendPacket = PacketFactory.CreateFilterPlayerName(Single.User.AuthToken, Single.User.ID, _protocolseq, strName);
                GameSendPackets.RequestPacket(this, PROTODEF.FilterPlayerName, pSendPacket, OnResultFilterPlayerName);
                LockClick(PROTODEF.FilterPlayerName);
            }
        }
    }
    /// <summary>
    /// Apart from Result and ProtocolSeq, no field of the filtering reply is read here; the outcome
    /// reaches other code only through the complete event and the error path.
    /// </summary>
    void OnResultFilterPlayerName(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.FilterPlayerName));
        RemoveEventListener("common web send", OnResultFilterPlayerName);

        string stringData = GetStringResultData(PROTODEF.FilterPlayerName);
        Res_FilterPlayerName resultData = GameReceivePacket.ResponsePacketData<Res_FilterPlayerName>(stringData);

        if (string.IsNullOrEmpty(stringData) || resultData == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }
        // Get all packets in success.
        if (0 == resultData.Result)
        {
            ResultProtocolSeq(resultData.ProtocolSeq);

            DispatchEvent(new BaseEvent("common web complete", this));
        }
        else
        {
            ResultProtocolSeq(resultData.ProtocolSeq);

            DispatchEvent(new BaseEvent("common web complete", this));

            Single.NetworkError.CheckNetworkError(resultData.Result);
        }
    }

    /// <summary>
    /// Requests the full option-effect list under the same click-once guard, with the sequence
    /// number supplied by the caller.
    /// </summary>
    public void RequestGetAllCobjectOptionEffectList(int _protocolSeq)
    {
        PROTODEF eprotodef = PROTODEF.GetAllCobjectOptionEffectList;
        if (CheckAddServerClickOnceList(eprotodef))
        {
            if (m_dicServerClickOnce[eprotodef] == false)
            {
                Req_GetAllCobjectOptionEffectList pSendPacket = PacketFactory.CreateGetAllCobjectOptionEffectList(Single.User.AuthToken, Single.User.ID, _protocolSeq);
                GameSendPackets.RequestPacket(this, eprotodef, pSendPacket, onResultGetAllCobjectOptionEffectList);
                LockClick(eprotodef);
            }
        }
    }

    /// <summary>
    /// Same flow as the other click-guarded handlers: unlock, detach, parse, return the sequence,
    /// dispatch the complete event, and report the error on failure.
    /// </summary>
    void onResultGetAllCobjectOptionEffectList(BaseEvent _event)
    {
        PROTODEF eprotodef = PROTODEF.GetAllCobjectOptionEffectList;
        StartCoroutine(UnLockClick(eprotodef));
        RemoveEventListener("common web send", onResultGetAllCobjectOptionEffectList);

        string stringData = GetStringResultData(eprotodef);
        Res_GetAllCobjectOptionEffectList resultData = GameReceivePacket.ResponsePacketData<Res_GetAllCobjectOptionEffectList>(stringData);

        if (string.IsNullOrEmpty(stringData) || resultData == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }
        // Get all packets in success.
        if (0 == resultData.Result)
        {
            ResultProtocolSeq(resultData.ProtocolSeq);
            // The complete event's sender here is the GameObject rather than this component, so
            // listeners that inspect the sender receive a different type than from the handlers
            // above.
            DispatchEvent(new BaseEvent("common web complete", gameObject));
        }
        else
        {
            ResultProtocolSeq(resultData.ProtocolSeq);

            DispatchEvent(new BaseEvent("common web complete", gameObject));

            Single.NetworkError.CheckNetworkError(resultData.Result);
        }
    }
	

	/// <summary>
	/// Only starts the coroutine. onSuccess runs later, from onResultLoadPlayerData, and only if
	/// the server reports Result 0.
	/// </summary>
	public void LoadPlayerData (Action<RES_LOADPLAYER_DATA> onSuccess)
	{
		StartCoroutine (LoadPlayerDataCoroutine(onSuccess));
	}
	IEnumerator LoadPlayerDataCoroutine (Action<RES_LOADPLAYER_DATA> onSuccess)
	{
		// Polls every 0.05 seconds until GetServerSendCount() reports zero. Example: if the count
		// drops to zero 0.12 s after the call, the checks at 0, 0.05 and 0.10 s fail, and the
		// packet goes out on the fourth check, about 0.15 s after the call.
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		// The callback is stored only after the wait, in one field shared by all LoadPlayerData
		// calls. A second call whose wait ends before the first reply is handled replaces the
		// first caller's callback.
		m_pCallBackToLoadPlayerData = onSuccess;
		REQ_LOADPLAYER_DATA sedPacket = new REQ_LOADPLAYER_DATA ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		
		GameSendPackets.RequestPacket (this, PROTODEF.LoadPlayerData, sedPacket, onResultLoadPlayerData);
	}
	/// <summary>
	/// Calls the stored callback only on Result 0; any other code goes to NetworkError. The
	/// sequence is returned last on both branches, after the callback has run.
	/// </summary>
	public void onResultLoadPlayerData (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultLoadPlayerData);
		string stringData = GetStringResultData(PROTODEF.LoadPlayerData);
		RES_LOADPLAYER_DATA resData = GameReceivePacket.ResponsePacketData<RES_LOADPLAYER_DATA>(stringData);
		
		// On an empty or unreadable reply the callback is never invoked and the sequence is not
		// returned, so the caller's only signal is the code 6 report.
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToLoadPlayerData != null) 
			{
				m_pCallBackToLoadPlayerData (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}

		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Uses the same wait, store and send flow as LoadPlayerData, for the plantation list of one
	/// PlantationTag.
	/// </summary>
	public void GetPlantationList (PlantationTag type, Action<Res_GetPlantationList> onSuccess)
	{
		StartCoroutine (GetPlantationListCoroutine(type, onSuccess));
	}
	IEnumerator GetPlantationListCoroutine (PlantationTag type, Action<Res_GetPlantationList> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToGetPlantationList = onSuccess;
		Req_GetPlantationList sedPacket = new Req_GetPlantationList ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		// Specialty carries the enum's integer value, so changing PlantationTag's numeric values
		// changes what the server receives.
		sedPacket.Specialty = (int)type;
		
		GameSendPackets.RequestPacket (this, PROTODEF.GetPlantationList, sedPacket, onResultPlantationList);
	}
	/// <summary>
	/// On success, hands the whole reply to the callback stored by GetPlantationListCoroutine; the
	/// callback field is not cleared afterwards.
	/// </summary>
	public void onResultPlantationList (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultPlantationList);
		string stringData = GetStringResultData(PROTODEF.GetPlantationList);
		Res_GetPlantationList resData = GameReceivePacket.ResponsePacketData<Res_GetPlantationList>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToGetPlantationList != null) 
			{
				m_pCallBackToGetPlantationList (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Calls Single.GameScene.RequestServing(false) right away, before the coroutine waits for the
	/// send count, but only when a GameSceneManager singleton exists.
	/// </summary>
	public void OpenPlantation (uint plantationID, Action<Res_SetOpenPlantation> onSuccess)
	{
        if (CKSingleton<GameSceneManager>.IsExists)
        {
            Single.GameScene.RequestServing(false);
        }
		StartCoroutine (OpenPlantationCoroutine(plantationID, onSuccess));
	}
	/// <summary>
	/// The plantation id is copied into the packet only after the wait, together with a sequence
	/// number taken at send time.
	/// </summary>
	IEnumerator OpenPlantationCoroutine (uint plantationID, Action<Res_SetOpenPlantation> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToOpenPlantation = onSuccess;
		Req_SetOpenPlantation sedPacket = new Req_SetOpenPlantation ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		sedPacket.PlantationId = plantationID;
		GameSendPackets.RequestPacket (this, PROTODEF.SetOpenPlantation, sedPacket, onResultOpenPlantation);
	}
	/// <summary>
	/// Same handler shape as the plantation list: callback on Result 0, error report otherwise,
	/// then the sequence is returned.
	/// </summary>
	public void onResultOpenPlantation (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultOpenPlantation);
		string stringData = GetStringResultData(PROTODEF.SetOpenPlantation);
		Res_SetOpenPlantation resData = GameReceivePacket.ResponsePacketData<Res_SetOpenPlantation>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToOpenPlantation != null) 
			{
				m_pCallBackToOpenPlantation (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}

	/// <summary>
	/// Fetches the chef list through the shared wait, store and send flow; onSuccess is kept in
	/// m_pCallBackToGetChefList until the reply arrives.
	/// </summary>
	public void GetChefList (Action<Res_GetChefList> onSuccess)
	{
		StartCoroutine (GetChefListCoroutine(onSuccess));
	}
	IEnumerator GetChefListCoroutine (Action<Res_GetChefList> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToGetChefList = onSuccess;
		Req_GetChefList sedPacket = new Req_GetChefList ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		
		GameSendPackets.RequestPacket (this, PROTODEF.GetChefList, sedPacket, onResultGetChefList);
	}
	/// <summary>
	/// Calls the chef-list callback on Result 0, reports any other code, then returns the sequence.
	/// </summary>
	public void onResultGetChefList (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultGetChefList);
		string stringData = GetStringResultData(PROTODEF.GetChefList);
		Res_GetChefList resData = GameReceivePacket.ResponsePacketData<Res_GetChefList>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToGetChefList != null) 
			{
				m_pCallBackToGetChefList (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}

	/// <summary>
	/// Fetches the tool list; a call made while an earlier GetToolList is still waiting for its
	/// reply replaces that call's callback.
	/// </summary>
	public void GetToolList (Action<Res_GetToolList> onSuccess)
	{
		StartCoroutine (GetToolListCoroutine(onSuccess));
	}
	IEnumerator GetToolListCoroutine (Action<Res_GetToolList> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToGetToolList = onSuccess;
		Req_GetToolList sedPacket = new Req_GetToolList ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		
		GameSendPackets.RequestPacket (this, PROTODEF.GetToolList, sedPacket, onResultGetToolList);
	}
	public void onResultGetToolList (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultGetToolList);
		string stringData = GetStringResultData(PROTODEF.GetToolList);
		Res_GetToolList resData = GameReceivePacket.ResponsePacketData<Res_GetToolList>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToGetToolList != null) 
			{
				m_pCallBackToGetToolList (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Starts planting with a plantation, a tool and the chef's 64-bit unique id; the three values
	/// are sent unchanged once no other send is pending.
	/// </summary>
	public void SetPlantingBegin (uint plantationID, uint toolID, ulong chefUniqueID, Action<Res_SetPlantingBegin> onSuccess)
	{
		StartCoroutine (SetPlantingBeginCoroutine(plantationID, toolID, chefUniqueID, onSuccess));
	}
	IEnumerator SetPlantingBeginCoroutine (uint plantationID, uint toolID, ulong chefUniqueID, Action<Res_SetPlantingBegin> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToSetPlantingBegin = onSuccess;
		Req_SetPlantingBegin sedPacket = new Req_SetPlantingBegin ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		sedPacket.PlantationId = plantationID;
		sedPacket.ToolId = toolID;
		sedPacket.ChefUniqueId = chefUniqueID;
		GameSendPackets.RequestPacket (this, PROTODEF.SetPlantingBegin, sedPacket, onResultSetPlantingBegin);
	}
	/// <summary>
	/// Calls the planting-begin callback only on Result 0; every other code is reported, and the
	/// sequence is returned afterwards.
	/// </summary>
	public void onResultSetPlantingBegin (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultSetPlantingBegin);
		string stringData = GetStringResultData(PROTODEF.SetPlantingBegin);
		Res_SetPlantingBegin resData = GameReceivePacket.ResponsePacketData<Res_SetPlantingBegin>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToSetPlantingBegin != null) 
			{
				m_pCallBackToSetPlantingBegin (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// The log line is written before the coroutine waits, so it records when the call was made,
	/// not when the packet is sent.
	/// </summary>
	public void SetPlantingRewardCheck (uint plantationID, bool isJackpot, Action<Res_SetPlantingRewardCheck> onSuccess)
	{
        LogMessage("[WEB REQUEST] SetPlantingRewardCheck", string.Empty, "Plantation: id(" + plantationID + ")");
		StartCoroutine (SetPlantingRewardCheckCoroutine(plantationID, isJackpot, onSuccess));
	}
	IEnumerator SetPlantingRewardCheckCoroutine (uint plantationID, bool isJackpot, Action<Res_SetPlantingRewardCheck> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToSetPlantingRewardCheck = onSuccess;
		Req_SetPlantingRewardCheck sedPacket = new Req_SetPlantingRewardCheck ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		sedPacket.PlantationId = plantationID;
		// The isJackpot flag is sent as given; this method applies no rule to it.
		sedPacket.IsJackpot = isJackpot;
		GameSendPackets.RequestPacket (this, PROTODEF.SetPlantingRewardCheck, sedPacket, onResultSetPlantingRewardCheck);
	}
	/// <summary>
	/// Unlike the other coroutine handlers, this one lets two Result codes reach the callback.
	/// </summary>
	public void onResultSetPlantingRewardCheck (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultSetPlantingRewardCheck);
		string stringData = GetStringResultData(PROTODEF.SetPlantingRewardCheck);
		Res_SetPlantingRewardCheck resData = GameReceivePacket.ResponsePacketData<Res_SetPlantingRewardCheck>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		switch(resData.Result)
		{
		// Both 0 and 11010035 invoke the stored callback and bypass NetworkError. The callback
		// receives both and can only tell them apart by resData.Result.
		case 0:
		case 11010035:
			if (m_pCallBackToSetPlantingRewardCheck != null) 
			{
				m_pCallBackToSetPlantingRewardCheck (resData);
			}
			break;
		// Every other code is reported to NetworkError, and the callback is not run.
		default:
			Single.NetworkError.CheckNetworkError(resData.Result);
			break;
		}
		
		// The sequence is returned after the switch, so all three outcomes return it.
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Logs the plantation id, then claims the reward through the usual flow; unlike the reward
	/// check, only Result 0 reaches the callback.
	/// </summary>
	public void SetPlantingReward (uint plantationID, Action<Res_SetPlantingReward> onSuccess)
	{
        LogMessage("[WEB REQUEST] SetPlantingReward", string.Empty, "Plantation: id(" + plantationID + ")");
		StartCoroutine (SetPlantingRewardCoroutine(plantationID, onSuccess));
	}

	IEnumerator SetPlantingRewardCoroutine (uint plantationID, Action<Res_SetPlantingReward> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToSetPlantingReward = onSuccess;
		Req_SetPlantingReward sedPacket = new Req_SetPlantingReward ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		sedPacket.PlantationId = plantationID;
		
		GameSendPackets.RequestPacket (this, PROTODEF.SetPlantingReward, sedPacket, onResultSetPlantingReward);
	}
	public void onResultSetPlantingReward (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultSetPlantingReward);
		string stringData = GetStringResultData(PROTODEF.SetPlantingReward);
		Res_SetPlantingReward resData = GameReceivePacket.ResponsePacketData<Res_SetPlantingReward>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToSetPlantingReward != null) 
			{
				m_pCallBackToSetPlantingReward (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Asks which fishing tools can be bought. The request carries only the user id, auth token and
	/// sequence.
	/// </summary>
	public void GetAbleBuyFishingTool (Action<Res_GetAbleBuyFishingTool> onSuccess)
	{
		StartCoroutine (GetAbleBuyFishingToolCoroutine(onSuccess));
	}
	IEnumerator GetAbleBuyFishingToolCoroutine (Action<Res_GetAbleBuyFishingTool> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}

		m_pCallBackToGetAbleBuyFishingTool = onSuccess;
		Req_GetAbleBuyFishingTool sendPacket = new Req_GetAbleBuyFishingTool ();
		sendPacket.UserId = Single.User.ID;
		sendPacket.AuthToken = Single.User.AuthToken;
		sendPacket.ProtocolSeq = GetProtocolSeq();
		
		GameSendPackets.RequestPacket (this, PROTODEF.GetAbleBuyFishingTool, sendPacket, onResultGetAbleBuyFishingTool);
	}
	/// <summary>
	/// Calls the callback on Result 0, reports any other code, then returns the sequence.
	/// </summary>
	public void onResultGetAbleBuyFishingTool (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultGetAbleBuyFishingTool);
		string stringData = GetStringResultData(PROTODEF.GetAbleBuyFishingTool);
		Res_GetAbleBuyFishingTool resData = GameReceivePacket.ResponsePacketData<Res_GetAbleBuyFishingTool>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToGetAbleBuyFishingTool != null) 
			{
				m_pCallBackToGetAbleBuyFishingTool (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Like OpenPlantation, this calls RequestServing(false) at once when a GameSceneManager
	/// exists, before the purchase request waits its turn.
	/// </summary>
	public void SetBuyTool (uint toolID, Action<Res_SetBuyTool> onSuccess)
	{
        if (CKSingleton<GameSceneManager>.IsExists)
        {
            Single.GameScene.RequestServing(false);
        }
		StartCoroutine (SetBuyToolCoroutine(toolID, onSuccess));
	}
	IEnumerator SetBuyToolCoroutine (uint toolID, Action<Res_SetBuyTool> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToSetBuyTool = onSuccess;
		Req_SetBuyTool sedPacket = new Req_SetBuyTool ();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		// The toolID parameter is sent in the ToolStoreId field.
		sedPacket.ToolStoreId = toolID;
		
		GameSendPackets.RequestPacket (this, PROTODEF.SetBuyTool, sedPacket, onResultSetBuyTool);
	}
	public void onResultSetBuyTool (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultSetBuyTool);
		string stringData = GetStringResultData(PROTODEF.SetBuyTool);
		Res_SetBuyTool resData = GameReceivePacket.ResponsePacketData<Res_SetBuyTool>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToSetBuyTool != null) 
			{
				m_pCallBackToSetBuyTool (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
	/// <summary>
	/// Finishes planting early for the given ruby amount, calling RequestServing(false) first when
	/// the game scene manager exists.
	/// </summary>
	public void SetPlantingImmediatelyComplete (uint plantationID, int ruby, Action<Res_SetPlantingImmediatelyComplete> onSuccess)
	{
        if (CKSingleton<GameSceneManager>.IsExists)
        {
            Single.GameScene.RequestServing(false);
        }
		StartCoroutine (SetPlantingImmediatelyCompleteCoroutine(plantationID, ruby, onSuccess));
	}
	IEnumerator SetPlantingImmediatelyCompleteCoroutine (uint plantationID, int ruby, Action<Res_SetPlantingImmediatelyComplete> onSuccess)
	{
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		m_pCallBackToSetPlantingImmediatelyComplete = onSuccess;
		Req_SetPlantingImmediatelyComplete sedPacket = new Req_SetPlantingImmediatelyComplete();
		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken = Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		sedPacket.PlantationId = plantationID;
		// The ruby amount is sent exactly as passed; this method does not check it, so zero or
		// negative values go to the server unchanged.
		sedPacket.Ruby = ruby;
		
		GameSendPackets.RequestPacket (this, PROTODEF.SetPlantingImmediatelyComplete, sedPacket, onResultSetPlantingImmediatelyComplete);
	}
	/// <summary>
	/// Calls the callback on Result 0 and reports other codes, then returns the sequence. As in
	/// every coroutine handler, an unreadable reply leaves onSuccess uncalled.
	/// </summary>
	public void onResultSetPlantingImmediatelyComplete (BaseEvent _event)
	{
		RemoveEventListener ("common web send", onResultSetPlantingImmediatelyComplete);
		string stringData = GetStringResultData(PROTODEF.SetPlantingImmediatelyComplete);
		Res_SetPlantingImmediatelyComplete resData = GameReceivePacket.ResponsePacketData<Res_SetPlantingImmediatelyComplete>(stringData);
		
		if (string.IsNullOrEmpty(stringData) || resData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		// Get all packets in success.
		if ( 0 == resData.Result)
		{
			if (m_pCallBackToSetPlantingImmediatelyComplete != null) 
			{
				m_pCallBackToSetPlantingImmediatelyComplete (resData);
			}
		}
		else
		{
			Single.NetworkError.CheckNetworkError(resData.Result);
		}
		
		ResultProtocolSeq(resData.ProtocolSeq);
	}
}
