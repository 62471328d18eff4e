/*
 * Handles several server round trips for the game's web singleton and rebuilds user state from
 * server lists. Several requests first wait until GetServerSendCount reaches zero, then send a
 * packet through GameSendPackets with a result handler that parses the stored response string for
 * that protocol. The fever point, notice and quest handlers record the returned sequence with
 * ResultProtocolSeq and dispatch "common web complete", and an empty or unparsable response goes
 * to NetworkError with code 6 instead. The vital and cook-point charges subscribe to that
 * completion event, apply the result to Single.User and TimeScheduler, and unsubscribe. The guide
 * requests hand the parsed response to a callback kept in a field, and the Get helpers rebuild
 * collections, inventory, characters, items and expertise from server lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

using Cook2;
using Cook2Network;

using AndroidInstantLinks;

using GameProtocol;

using DoozyUI;


/// <summary>
/// 서버에서 Http통신으로 가져온 패킷 응답에 대한 처리
/// 패킷 정보 : 패킷 번호, 프로토콜 시퀀스, 유저 등록 정보
/// </summary>
public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Handles the fever point response. It unsubscribes itself from "common web send" so a later
	/// response doesn't run it again, then reads and parses the raw string stored for
	/// PROTODEF.GetFeverPoint. An empty string or a null parse reports code 6 to NetworkError and
	/// returns without recording the sequence or dispatching completion.
	/// </summary>
	private void onResultGetFeverPoint(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultGetFeverPoint);
		string resultData = GetStringResultData(PROTODEF.GetFeverPoint);
		Res_GetFeverPoint n = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetFeverPoint>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		// Success and server error both record the returned sequence and dispatch "common web
		// complete", so listeners waiting on that event resume either way; only the error branch
		// also passes n.Result to NetworkError.
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			break;
		default:
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}
	}

	/// <summary>
	/// Sends a fever point request with a fresh sequence from GetProtocolSeq, but only when
	/// CheckAddServerClickOnceList passes for the protocol and its m_dicServerClickOnce flag is
	/// false; otherwise nothing is sent and no result handler runs.
	/// </summary>
	public void RequestGetFeverPointToCheck()
	{
		if(CheckAddServerClickOnceList(PROTODEF.GetFeverPoint) && !m_dicServerClickOnce[PROTODEF.GetFeverPoint]) 
		{
			Req_GetFeverPoint data = PacketFactory.CreateGetFeverPoint (Single.User.AuthToken, Single.User.ID, GetProtocolSeq());
			GameSendPackets.RequestPacket (this, PROTODEF.GetFeverPoint, data, onResultGetFeverPointToCheck);
		}
	}
	
	/// <summary>
	/// Same parsing and completion steps as onResultGetFeverPoint, registered as the result handler
	/// for RequestGetFeverPointToCheck.
	/// </summary>
	private void onResultGetFeverPointToCheck(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultGetFeverPointToCheck);
		string resultData = GetStringResultData(PROTODEF.GetFeverPoint);
		Res_GetFeverPoint n = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetFeverPoint>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			break;
		default:
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}
	}

	/// <summary>
	/// 체력
	/// </summary>
	public void CheckBodyPointCharge(bool _isticket,int _price, int _type,	int _location = 1)
	{

		// Stops serving and shows the loading panel before the charge; the panel is closed in
		// onCompleteChargeVitalByMealTicket once the server answers.
		Single.GameScene.RequestServing(false);
		Single.UIGlobal.OpenLoadingPanel();
		StartCoroutine(CheckChargeVitalByMealTicket(_isticket,_price, _type,_location));
	}

	IEnumerator CheckChargeVitalByMealTicket(bool _isticket,int _price, int _type,int _location)
	{
		// Polls once per frame until GetServerSendCount is zero, so the completion listener below
		// is added only when no other send is pending.
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
	
		if(Single.Web.GetServerSendCount() == 0)
		{
			// m_useTicket carries the ticket choice to the completion handler, which reads it
			// after the response and resets it to false.
			m_useTicket = _isticket;
			Single.Web.AddEventListener("common web complete",onCompleteChargeVitalByMealTicket);
			Single.Web.RequestChargeVitalByMealTicket(Single.Web.GetProtocolSeq(),_isticket,_price,_type,_location);
		}
	}

	/// <summary>
	/// Closes the loading panel before any check, so it closes even when the response is missing or
	/// failed; the listener is likewise removed before the early return.
	/// </summary>
	void onCompleteChargeVitalByMealTicket(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		string resultData = Single.Web.GetStringResultData(PROTODEF.ChargeVitalByMealTicket);
		Res_ChargeVitalByMealTicket n = GameReceivePacket.ResponsePacketData<GameProtocol.Res_ChargeVitalByMealTicket>(resultData);
		Single.Web.RemoveEventListener("common web complete",onCompleteChargeVitalByMealTicket);
		if(n == null ||n.Result != (int)ERROR_CODE.SUCCESS || string.IsNullOrEmpty(resultData))
		   return;

		// Adds the server's bonus to the current value, e.g. 40 fever points plus AddFeverPoint 10
		// sets 50.
		Single.User.SetFeverPoint(Single.User.Feverpoint + n.AddFeverPoint,true,eSceneType.Restaurant);

		if(Single.UIRestaurant.IsChefMode())
		{
			Single.UIRestaurant.Menu_Chef.SetChefWords(1010047u);
		}

		// With a ticket, MakanaiTicket is replaced by the server's RemainedItemCount rather than
		// decremented locally; each branch logs a different AppsFlyer event with an empty
		// parameter set.
		if(m_useTicket)
		{
			Single.User.MakanaiTicket = n.RemainedItemCount;

			var eventValue = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent("af_user_makanaiticket", eventValue);

		}		
		else
		{
			var eventValue = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent("af_user_makanai", eventValue);
		}

		m_useTicket = false;

		SetAfterVitalCharge();

		// Only when the chobap button is marked pressed does ChefGiveFoodTicks restart its timer
		// and n.TotalGoods get applied through CKGoodsUpdater.
		if(Single.UIRestaurant.Menu_Chef.GetChobapPressed())
		{
			Single.UIRestaurant.Menu_Chef.SetChobapEnableTimer(n.ChefGiveFoodTicks);

			CKGoodsUpdater goods = new CKGoodsUpdater();
			goods.TotalGoods(n.TotalGoods, false, false, false, false);
		}
	}

	/// <summary>
	/// Clears the Charge_Vital schedule entries and the next-vital countdown together with setting
	/// BodyPowerPoint to MaxBodyPowerPoint, so the refill and its timers change in one step.
	/// </summary>
	public void SetAfterVitalCharge()
	{
		TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_Vital);
		TimeScheduler.Instance.ClearNextVitalPointLeftTime();
		Single.User.BodyPowerPoint = Single.User.MaxBodyPowerPoint;
	}

	/// <summary>
	/// Cook point refill by drink; unlike the vital charge it doesn't stop serving, but it also
	/// waits for pending sends and closes its loading panel in onCompleteChargeCookPointByDrink.
	/// </summary>
	public void CheckCookPointCharge()
	{
		Single.UIGlobal.OpenLoadingPanel();
		StartCoroutine(CheckChargeCookPointByDrink());
	}
	
	IEnumerator CheckChargeCookPointByDrink()
	{
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
	
		if(Single.Web.GetServerSendCount() == 0)
		{
			// Subscribes before sending so the completion event dispatched for this request is
			// caught.
			Single.Web.AddEventListener("common web complete",onCompleteChargeCookPointByDrink);
			Single.Web.RequestChargeCookPointByDrink(Single.Web.GetProtocolSeq());
		}
	}
	
	void onCompleteChargeCookPointByDrink(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData(PROTODEF.ChargeCookPointByDrink);
		Res_ChargeCookPointByDrink n = GameReceivePacket.ResponsePacketData<GameProtocol.Res_ChargeCookPointByDrink>(resultData);
		Single.Web.RemoveEventListener("common web complete",onCompleteChargeCookPointByDrink);
		if(n == null || n.Result != (int)ERROR_CODE.SUCCESS || string.IsNullOrEmpty(resultData))
			return;

		// CPDrink takes the server's remaining count instead of a local decrement.
		Single.User.CPDrink = n.RemainedItemCount;
		
		SetAfterCookPointCharge();

		// After the refill, m_pTimer.Complete is called on each recipe and then
		// ResetTimeToRecipeInfo runs; an empty recipe list just skips the loop.
		List<CUserRecipeInfo> recipelist = Single.User.GetRecipeInfo();
		for(int i=0; i<recipelist.Count; ++i)
		{
			recipelist[i].m_pTimer.Complete(); 
		}
		
		Single.User.ResetTimeToRecipeInfo();
	}
	
	/// <summary>
	/// Refills CookPoint to MaxCookPoint and clears the Charge_CookPoint schedule and next-cook
	/// countdown; _bath true skips the chef's speech line, and the drink path passes nothing, so
	/// the line is shown there.
	/// </summary>
	public void SetAfterCookPointCharge(bool _bath = false)
	{
		if(_bath == false)
		{
			Single.UIRestaurant.Menu_Chef.SetChefWords(1010047u);
		}
		
		TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_CookPoint);
		TimeScheduler.Instance.ClearNextCookPointLeftTime();
		Single.User.CookPoint = Single.User.MaxCookPoint;

		// The local push with id 10 is cancelled only when the SelleDorManager instance exists;
		// otherwise this step is skipped.
		if (null != SelleDorManager.Instance)
		{
			SelleDorManager.Instance.DeleteLocalPushByID(10);
		}
	}

	/// <summary>
	/// Unlike the fever point request, the sequence number comes from the caller.
	/// </summary>
	public void RequestNotice(int _protocolSeq)
	{
		if(CheckAddServerClickOnceList(PROTODEF.Notice) && !m_dicServerClickOnce[PROTODEF.Notice]) 
		{
			Req_Notice data = PacketFactory.CreateNotice (Single.User.AuthToken, Single.User.ID, _protocolSeq);
			GameSendPackets.RequestPacket (this, PROTODEF.Notice, data, onResultServerNotice);
		}
	}

	/// <summary>
	/// Same shape as the fever point handler: code 6 on an empty or unparsable response, otherwise
	/// the sequence is recorded and "common web complete" dispatched, with n.Result reported on
	/// error.
	/// </summary>
	private void onResultServerNotice(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultServerNotice);
		string resultData = GetStringResultData(PROTODEF.Notice);
		Res_Notice n = GameReceivePacket.ResponsePacketData<GameProtocol.Res_Notice>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			break;
		default:
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}
	}

	
	/// <summary>
	/// 페로리 메뉴얼 퀘스트 사용
	/// </summary>
	public void RequestPecoriQuest(uint _recipeid, int _socialid, int _protocolseq)
	{

		// LockClick follows the send, and onResultPecoriQuest starts UnLockClick as its first
		// step, so the unlock runs even when the response is empty or fails to parse.
		if(CheckAddServerClickOnceList(PROTODEF.PeroriQuest) && !m_dicServerClickOnce[PROTODEF.PeroriQuest]) 
		{
			Req_PeroriQuest data = PacketFactory.CreatePeroriQuest (Single.User.AuthToken, Single.User.ID, _recipeid, _socialid, _protocolseq);
			GameSendPackets.RequestPacket (this, PROTODEF.PeroriQuest, data, onResultPecoriQuest);
			LockClick(PROTODEF.PeroriQuest);
		}
	}

	private void onResultPecoriQuest(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.PeroriQuest));
		RemoveEventListener("common web send", onResultPecoriQuest);
		string resultData = GetStringResultData(PROTODEF.PeroriQuest);
		Res_PeroriQuest n = GameReceivePacket.ResponsePacketData<GameProtocol.Res_PeroriQuest>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			break;
		default:
			ResultProtocolSeq(n.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", this.gameObject));
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}
	}

	/// <summary>
	/// Waits each frame until no sends are pending, then sends the food list with a fresh sequence
	/// from GetProtocolSeq and _validcount as the valid count.
	/// </summary>
	IEnumerator CoRequestServingFood(int _questkind, List<NServingFood> _foodlist, int _validcount)
	{
		while(GetServerSendCount() > 0)
		{
			yield return null;
		}
		
		if(GetServerSendCount() == 0)
		{
			RequestServingFood(Single.Web.GetProtocolSeq(), _foodlist, _validcount);
		}
	}

	/// <summary>
	/// Restores served food saved in PlayerPrefs and resends it. Food i reads keys such as
	/// RECIPE_ID followed by i, and its waiter skill j reads keys ending in i, an underscore and j:
	/// food 0 with WAITER_SKILL_COUNT0 equal to 2 reads WAITER_UNIQUE_ID0_0, WAITER_UNIQUE_ID0_1
	/// and the matching WAITER_SKILL_ID keys. Each key is deleted right after it is read.
	/// </summary>
	public void GetFoodDataToPrefs()
	{
		int GuestCount = PlayerPrefs.GetInt("GUESTCOUNT");
		int ServedFoodCount = PlayerPrefs.GetInt("SERVED_FOOD_COUNT");

		// Either count above zero takes the resend path; a missing key reads as 0, so with nothing
		// stored the else branch runs.
		if(GuestCount > 0 || ServedFoodCount > 0)
		{
			servedFoodList.Clear();
			waiterskillList.Clear();

			for(int i = 0; i < ServedFoodCount; i++)
			{
				NServingFood nServingFood = new NServingFood();
				// PlayerPrefs stores ints, so the unique ids are read as int and cast to ulong.
				nServingFood.FoodUniqueId = (ulong)PlayerPrefs.GetInt("FOOD_UNIQUEID" + i.ToString());
				nServingFood.RecipeUniqueId = (ulong)PlayerPrefs.GetInt("RECIPE_UNIQUEID" + i.ToString());
				nServingFood.RecipeId = (uint)PlayerPrefs.GetInt("RECIPE_ID" + i.ToString());
				nServingFood.Count = PlayerPrefs.GetInt("RECIPE_COUNT" + i.ToString());
				int WaiterSkillCount = PlayerPrefs.GetInt("WAITER_SKILL_COUNT" + i.ToString());


				PlayerPrefs.DeleteKey("FOOD_UNIQUEID" + i.ToString());
				PlayerPrefs.DeleteKey("RECIPE_UNIQUEID" + i.ToString());
				PlayerPrefs.DeleteKey("RECIPE_ID" + i.ToString());
				PlayerPrefs.DeleteKey("RECIPE_COUNT" + i.ToString());
				PlayerPrefs.DeleteKey("WAITER_SKILL_COUNT" + i.ToString()); 
				if(WaiterSkillCount > 0)
				{
					for(int j = 0; j < WaiterSkillCount; j++)
					{
						NUseWaiterSkill nUseWaiterSkill2 = new NUseWaiterSkill();
						nUseWaiterSkill2.WaiterUniqueId = (ulong)PlayerPrefs.GetInt("WAITER_UNIQUE_ID" + i.ToString() + "_" + j.ToString());
						nUseWaiterSkill2.WaiterSkillId = PlayerPrefs.GetInt("WAITER_SKILL_ID" + i.ToString() + "_" + j.ToString());
						nServingFood.UseWaiterSkillList.Add(nUseWaiterSkill2);
						PlayerPrefs.DeleteKey("WAITER_UNIQUE_ID" + i.ToString() + "_" + j.ToString());
						PlayerPrefs.DeleteKey("WAITER_SKILL_ID" + i.ToString() + "_" + j.ToString());
					}
				}
				servedFoodList.Add(nServingFood);

			}

			// The coroutine holds servedFoodList itself, so that list must keep its contents until
			// the send runs.
			StartCoroutine(CoRequestServingFood(Single.Web.GetProtocolSeq(), servedFoodList, GuestCount));

			// Counts are zeroed after the keys are deleted, so a later call takes the login
			// branch.
			PlayerPrefs.SetInt("GUESTCOUNT" , 0);
			PlayerPrefs.SetInt("SERVED_FOOD_COUNT", 0);
		}
		else
		{
			// With nothing to resend, bGetFoodInfoOnce is cleared and login continues:
			// BribevelLoginNew when SelleDorManager has no token, otherwise AutoLogin with
			// OnAutoLoginResult as the callback.
			bGetFoodInfoOnce = false;
			if(string.IsNullOrEmpty(SelleDorManager.Instance.SelleDorToken)) {
				BribevelLoginNew();
			}else{
				SelleDorManager.Instance.AutoLogin( OnAutoLoginResult );
			}

		}
	}

	public void RequestObbemexGuide(Action<GameProtocol.Res_ObbemexGuide> onSuccess)
	{
		StartCoroutine(CompleteObbemexGuide(onSuccess));
	}
	
	/// <summary>
	/// Waits in 0.05-second steps until no sends are pending, then stores the callback in a field
	/// read by onResultObbemexGuide; a second call before the answer replaces the first callback.
	/// </summary>
	IEnumerator CompleteObbemexGuide(Action<GameProtocol.Res_ObbemexGuide> onSuccess)
	{
		while(GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		
		m_pCallBackObbemexGuide = onSuccess;
		// The request object is Req_NikuzumeGuide sent under PROTODEF.GetObbemexGuide; PlaceTypeNo
		// is 0 in the restaurant scene and 1 in any other scene.
		Req_NikuzumeGuide data = new Req_NikuzumeGuide()
		{
			UserId = Single.User.ID,
			AuthToken = Single.User.AuthToken,
			ProtocolSeq = GetProtocolSeq(),
			PlaceTypeNo = (Single.Scene.GetCurrentScene() == eSceneType.Restaurant) ? 0 : 1
		};
		
		GameSendPackets.RequestPacket (this, PROTODEF.GetObbemexGuide, data, onResultObbemexGuide);
	}
	
	/// <summary>
	/// Unlike the fever point handler, this one dispatches no "common web complete". The callback
	/// runs only on success, and ResultProtocolSeq runs after the switch for success and server
	/// error but not for an empty or unparsable response.
	/// </summary>
	public void onResultObbemexGuide(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultObbemexGuide);
		string resultData = GetStringResultData(PROTODEF.GetObbemexGuide);
		Res_ObbemexGuide n = GameReceivePacket.ResponsePacketData<Res_ObbemexGuide>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			if (m_pCallBackObbemexGuide != null)
			{
				m_pCallBackObbemexGuide(n);
			}
			break;
		default:
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}
		
		ResultProtocolSeq(n.ProtocolSeq);
	}
	
	public void RequestNikuzumeGuideDownloadApp(Action<GameProtocol.Res_ObbemexGuideDownloadApp> onSuccess, uint guideId)
	{
		StartCoroutine(CompleteNikuzumeGuideDownloadApp(onSuccess, guideId));
	}
	
	/// <summary>
	/// Same wait and callback pattern as CompleteObbemexGuide, sending guideId as ObbemexGuideId
	/// under PROTODEF.SetObbemexGuideDownloadAppTouch.
	/// </summary>
	IEnumerator CompleteNikuzumeGuideDownloadApp(Action<GameProtocol.Res_ObbemexGuideDownloadApp> onSuccess, uint guideId)
	{
		while(GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}
		
		m_pCallBackNikuzumeGuideDownloadApp = onSuccess;
		Req_NikuzumeGuideDownloadApp data = new Req_NikuzumeGuideDownloadApp()
		{
			UserId = Single.User.ID,
			AuthToken = Single.User.AuthToken,
			ProtocolSeq = GetProtocolSeq(),
			ObbemexGuideId = guideId
		};
		
		GameSendPackets.RequestPacket (this, PROTODEF.SetObbemexGuideDownloadAppTouch, data, onResultNikuzumeGuideDownloadApp);
	}
	
	/// <summary>
	/// Mirrors onResultObbemexGuide: callback on success, n.Result to NetworkError otherwise, and
	/// the sequence recorded after either.
	/// </summary>
	public void onResultNikuzumeGuideDownloadApp(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultNikuzumeGuideDownloadApp);
		string resultData = GetStringResultData(PROTODEF.SetObbemexGuideDownloadAppTouch);
		Res_ObbemexGuideDownloadApp n = GameReceivePacket.ResponsePacketData<Res_ObbemexGuideDownloadApp>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			if (m_pCallBackNikuzumeGuideDownloadApp != null)
			{
				m_pCallBackNikuzumeGuideDownloadApp(n);
			}
			break;
		default:
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}
		
		ResultProtocolSeq(n.ProtocolSeq);
	}
	
	
	
	
	public void RequestSellFoodOnExceptionalState()
	{
		StartCoroutine(CoRequestSellFoodOnExceptionalState());
	}
	
	/// <summary>
	/// After sends drain, the time between the user's compute start and end is sent in whole
	/// seconds under the same click-once guard as the other requests, followed by LockClick.
	/// </summary>
	IEnumerator CoRequestSellFoodOnExceptionalState()
	{
		while(GetServerSendCount() > 0)
		{
			yield return null;
		}

		if(CheckAddServerClickOnceList(PROTODEF.CalculationFoodInSleepMode) && !m_dicServerClickOnce[PROTODEF.CalculationFoodInSleepMode]) 
		{
			var timeSpan = Single.User.m_ComputeEndTime - Single.User.m_ComputeStartTime;

			// Negative spans are clamped to 0: an end 30 seconds before the start gives -30 and
			// sends 0, while 90.7 seconds truncates to 90.
			var totalSeconds = Mathf.Clamp((int)timeSpan.TotalSeconds, 0, int.MaxValue); 

			Req_CalculationFoodInSleepMode data = PacketFactory.CreateCalculationFoodInSleepMode (Single.User.AuthToken, Single.User.ID, GetProtocolSeq(), totalSeconds);
			GameSendPackets.RequestPacket (this, PROTODEF.CalculationFoodInSleepMode, data, onResultSellFoodOnExceptionalState);
			LockClick(PROTODEF.CalculationFoodInSleepMode);
		}
	}
	
	/// <summary>
	/// On success the parsed result goes to LayerManager only if its instance exists; no completion
	/// event is dispatched from here.
	/// </summary>
	public void onResultSellFoodOnExceptionalState(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultSellFoodOnExceptionalState);
		string resultData = GetStringResultData(PROTODEF.CalculationFoodInSleepMode);
		Res_CalculationFoodInSleepMode n = GameReceivePacket.ResponsePacketData<Res_CalculationFoodInSleepMode>(resultData);
		if(string.IsNullOrEmpty(resultData) || n == null )
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		switch(n.Result)
		{
		case (int)ERROR_CODE.SUCCESS :
			ResultProtocolSeq(n.ProtocolSeq);
			if(LayerManager.Instance != null)
				LayerManager.Instance.ProcessCalculateFoodOnSleepModResult(n);
			break;
		default:
			ResultProtocolSeq(n.ProtocolSeq);
			Single.NetworkError.CheckNetworkError(n.Result, string.Empty);
			break;
		}

	}

	/// <summary>
	/// SetTutorialCahpter keeps m_TutorialChapter and its int copy TempTutorialChapter in step;
	/// GetTutorialChapter returns the enum field.
	/// </summary>
	public Cook2Network.TutorialChapter GetTutorialChapter(){ return m_TutorialChapter;}
	public void SetTutorialCahpter(Cook2Network.TutorialChapter tutorialChapter)
	{
		m_TutorialChapter = tutorialChapter;
		TempTutorialChapter = (int)tutorialChapter;
	}

	/// <summary>
	/// Rebuilds the chef, recipe and synthesis collections from server lists. All three are cleared
	/// first, so a null or empty list leaves them empty.
	/// </summary>
	private void GetCollection(List<NCollectionData> _list)
	{
		Single.User.CollectionChefs.Clear();
		Single.User.CollectionRecipes.Clear();
		Single.User.CollectionSynthesisRecipes.Clear(); // 합성 연구소 레시피들

		if(null != _list && 0 < _list.Count)
		{
			List<CCharacterInfo> charList = Single.Table.GetCharacterInfoToType(Cook2.CharacterType.Chef);
			List<RecipeData> recipeList = Single.Table.GetRecipeDatas().Values.ToList();

			for(int i = 0; i < _list.Count; ++i)
			{
				// A type 0 entry first loads every active chef from the table with RetentionIndex
				// -1 and IsNew false, so chefs the server doesn't list stay at -1.
				if(0 == _list[i].CollectionType)
				{
					for(int c = 0; c < charList.Count; c++)
					{
						if(charList[c].Equals(null))
							continue;
						if(charList[c].ActiveCharacter == 0)
							continue;

						charList[c].RetentionIndex = -1;
						charList[c].IsNew = false;
						Single.User.CollectionChefs.Add(charList[c].CharacterID, charList[c]);
					}

					// Ids in IdList get increasing RetentionIndex values in list order, counting
					// only ids found among active chefs: for 7, 99, 3 with 99 absent, 7 gets 0 and
					// 3 gets 1.
					int _index = 0;
					for(int l = 0; l < _list[i].IdList.Count; ++l)
					{
						CCharacterInfo info = null;
						if(Single.User.CollectionChefs.TryGetValue(_list[i].IdList[l], out info))
						{
							info.RetentionIndex = _index;
							++_index;

							// The first time an id is seen, its CKPlayerPrefs key is set to 1 and
							// it is marked new; afterwards IsNew follows the stored value, true
							// only when it is 1, and any other stored value reads as not new.
							bool bHasKey = CKPlayerPrefs.HasKey("Collection_Chef_" + _list[i].IdList[l].ToString());
							if(!bHasKey)
							{
								info.IsNew = true;
								CKPlayerPrefs.SetInt("Collection_Chef_" + _list[i].IdList[l].ToString(), 1);
							}
							else
								info.IsNew = (CKPlayerPrefs.GetInt("Collection_Chef_" + _list[i].IdList[l].ToString()) == 1) ? true : false;
						}
					}
				}

				// Type 1 repeats the chef steps for recipes, keyed by the recipe id cast to uint,
				// and then rebuilds the synthesis recipes.
				if(1 == _list[i].CollectionType)
				{
					for(int r = 0; r < recipeList.Count; r++)
					{
						if(recipeList[r].Equals(null))
							continue;
						if(recipeList[r].Active == 0)
							continue;

						recipeList[r].RetentionIndex = -1;
						recipeList[r].IsNew = false;
						Single.User.CollectionRecipes.Add((uint)recipeList[r].id, recipeList[r]);
					}

					int _index = 0;
					for(int l = 0; l < _list[i].IdList.Count; ++l)
					{
						RecipeData recipe = null;
						if(Single.User.CollectionRecipes.TryGetValue(_list[i].IdList[l], out recipe))
						{
							recipe.RetentionIndex = _index;
							++_index;

							bool bHasKey = CKPlayerPrefs.HasKey("Collection_Recipe_" + _list[i].IdList[l].ToString());
							if(!bHasKey)
							{
								recipe.IsNew = true;
								CKPlayerPrefs.SetInt("Collection_Recipe_" + _list[i].IdList[l].ToString(), 1);
							}
							else
								recipe.IsNew = (CKPlayerPrefs.GetInt("Collection_Recipe_" + _list[i].IdList[l].ToString()) == 1) ? true : false;
						}
					}

					// Synthesis 레시피 초기화
					var arrayValues = Enum.GetValues(typeof(Cook2.Town.SynthesisCategory));
					// Every SynthesisCategory except Fail and None is scanned; each model's result
					// recipe is added once, and ids with no table row or an inactive row are
					// skipped.
					foreach(var value in arrayValues)
					{
						if((Cook2.Town.SynthesisCategory)value == Cook2.Town.SynthesisCategory.Fail || (Cook2.Town.SynthesisCategory)value == Cook2.Town.SynthesisCategory.None)
							continue;

						var synthesisModels = Single.User.m_pSynthesisInven.ToList((Cook2.Town.SynthesisCategory)value);
						for(int j = 0 ; j < synthesisModels.Count ; ++j)
						{
							if(synthesisModels[j].ResultRecipe == null)
								continue;

							var id = synthesisModels[j].ResultRecipe.GetRecipeID();
							if(!Single.User.CollectionSynthesisRecipes.ContainsKey(id))
							{
								RecipeData recipe = Single.Table.GetRecipeData((int)id);
								if(recipe == null)
									continue;
								if(recipe.Active == 0)
									continue;

								Single.User.CollectionSynthesisRecipes.Add((uint)recipe.id, recipe);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// A null list leaves both inventories unchanged; otherwise both are cleared and rebuilt, with
	/// Location 0 going to the owned list, Location 1 to placed objects with direction and grid
	/// position, and any other value dropped.
	/// </summary>
	private void GetInventoryList(List<NCOBJECT> _list)
	{
		if( null != _list )
		{
			Single.User.ClearObjectInventoryInfo();
			Single.User.ClearDisposeObjectList();
			for(int i = 0; i < _list.Count; ++i)
			{
				if(_list[i].Location == 0)
				{
					UserObjectInvenInfo _info = new UserObjectInvenInfo(_list[i].CobjectUniqueId,_list[i].CobjectId);
					Single.User.AddObjectInventoryInfo(_info);
				}
				
				if(_list[i].Location == 1)
				{
					UserObjectDisposeInfo _info = new UserObjectDisposeInfo(_list[i].CobjectUniqueId, _list[i].CobjectId, (ObjectDirection)_list[i].CobjectDirection, new Grid(_list[i].PosX, _list[i].PosY));
					Single.User.AddDisposeObjectInfo(_info);
				}
			}
			
			// Runs after both lists are rebuilt.
			Single.AssetBundle.LoadCobject();
		}
	}
	
	/// <summary>
	/// Only characters with Location 1 to 3 are added, each with true as the third argument; the
	/// stored list is cleared only when _list isn't null.
	/// </summary>
	private void GetCharacterInfoList(List<NCharacterInfo> _list)
	{
		if(null != _list)
		{
			Single.User.ClearCharacterInfo();
			for(int i=0;i<_list.Count;++i)
			{
				if(_list[i].Location >= 1 && _list[i].Location <= 3)
				{
					Single.User.AddCharacterInfo(_list[i].CharacterUniqueId,_list[i].CharacterId,true);
				}
			}


		}
	}
	
	private void GetMapScreenShot(List<NMapScreenShot> _list)
	{
		// Cleared even for a null list, which then leaves no screenshots.
		Single.User.ClearMapScreenShot();

		var tempMapScreenShotList = _list;

		if(null != tempMapScreenShotList)
		{
			for(int i=0;i<tempMapScreenShotList.Count;++i)
			{
				Single.User.AddMapScreenShot(tempMapScreenShotList[i]);
			}
		}


	}
	
	/// <summary>
	/// Each known item id overwrites one user counter with the server count; unknown ids are
	/// ignored, and a null list leaves every counter as it was. Logging runs only when
	/// SelectServerSetting.m_ShowLog is set.
	/// </summary>
	private void GetItemCountList(List<NItemInfo> _list)
	{
		if(null != _list)
		{
			for(int i=0;i<_list.Count;++i)
			{
				if(SelectServerSetting.m_ShowLog)
				{
					Debug.Log("itemid = " + _list[i].ItemId + " itemcount = " + _list[i].Count);
				}

				if(_list[i].ItemId == 3020000u)
				{
					Single.User.BlackGachaTicket = _list[i].Count;
				}

				if(_list[i].ItemId == 3010000u)
				{
					Single.User.GachaTicket = _list[i].Count;
				}

				if(_list[i].ItemId == 3140000u)
				{
					Single.User.FriendFoodAllEatStick = _list[i].Count;
				}

				if(_list[i].ItemId == 3150000u)
				{
					Single.User.FriendChefAllPalmStick = _list[i].Count;
				}

				if(_list[i].ItemId == 3110000u)
				{
					Single.User.MakanaiTicket = _list[i].Count;
				}

				if(_list[i].ItemId == 3120000u)
				{
					Single.User.CPDrink = _list[i].Count;
				}

				if(_list[i].ItemId == 3130000u)
				{
					Single.User.BathTicket = _list[i].Count;
				}

			}
		}
	}
	/// <summary>
	/// Server categories 1 to 6 map to Appetizer, Soup, Main_1, Main_2, Dessert and Beverage; any
	/// other value stays Empty and its experience is skipped.
	/// </summary>
	private void GetExpertExpList(List<NExpertExpData> _list)
	{
		if(null != _list)
		{
			{
				for(int i=0;i<_list.Count;++i)
				{
					NExpertExpData expData = _list[i];
					Cook2.CRecipeFoodCategory kind = Cook2.CRecipeFoodCategory.Empty;
					switch(expData.RecipeFoodCategory)
					{
					case 1:
						kind = Cook2.CRecipeFoodCategory.Appetizer;
						break;
					case 2:
						kind = Cook2.CRecipeFoodCategory.Soup;
						break;
					case 3:
						kind = Cook2.CRecipeFoodCategory.Main_1;
						break;
					case 4:
						kind = Cook2.CRecipeFoodCategory.Main_2;
						break;
					case 5:
						kind = Cook2.CRecipeFoodCategory.Dessert;
						break;
					case 6:
						kind = Cook2.CRecipeFoodCategory.Beverage;
						break;
					}
					
					if(!kind.Equals(Cook2.CRecipeFoodCategory.Empty))
					{
						Single.User.SetRecipeExpertExp(kind,expData.Exp);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Ticks are passed to the user unchanged.
	/// </summary>
	private void GetPremiumRemainedTime(long _tick)
	{
		Single.User.SetPremiumRemainTimeTicks(_tick);
	}
	
	//LimitInfo
	private void GetLimitList(List<NLimitInfo> _list)
	{
		// The list goes to the user as is, null included.
		Single.User.SetLimitContentInfo(_list);
	}
}
