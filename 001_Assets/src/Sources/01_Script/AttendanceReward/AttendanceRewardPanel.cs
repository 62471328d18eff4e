/*
 * Runs the login-reward sequence when brought in. Pending retry purchases are settled first: a
 * message box leads to RetryPurchase, which verifies one receipt with the server and repeats
 * through OnRetryPurchaseResult until none remain. CheckAttendanceReward then requests the login
 * bonus list, and OnCompleteAttendanceReward stores it, wires the four child panels and opens the
 * first stage that has data after fading in a screen mask. The stages run in the order daily,
 * total, event, return, and each close handler dismisses its panel and opens the next. Dismissal
 * fades the mask out when the daily stage opened, then raises "daily reward close", which this
 * panel handles itself to update user and global flags.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;

using DateTime = System.DateTime;

public class AttendanceRewardPanel : BasePanel
{
	/// <summary>
	/// Duration of each mask fade, used by both the fade-in and the fade-out.
	/// </summary>
	private const float TWEEN_ANIMATION_TIME = 0.5f;

	public AttendanceDailyRewardPanel DailyRewardPanel;
	public AttendanceTotalRewardPanel TotalRewardPanel;
	public AttendanceEventRewardPanel EventRewardPanel;
	public AttendanceReturnEventRewardPanel ReturnEventRewardPanel;
	public Image ScreenMask;

	private Color START_MASK_COLOR = new Color(0f, 0f, 0f, 0f);
	/// <summary>
	/// The mask fades between fully transparent black and black at alpha 200/255, about 0.78.
	/// </summary>
	private Color END_MASK_COLOR = new Color(0f, 0f, 0f, 200f / 255f);

	/// <summary>
	/// Response from the last successful login bonus request. Every open handler reads it, so
	/// stages must open only after OnCompleteAttendanceReward has set it.
	/// </summary>
	private Res_GetLoginBonusList RewardResultData;

	/// <summary>
	/// Cleared on the first "daily reward close", so the premium timer effect fires once per
	/// instance.
	/// </summary>
	private bool IsFirstOpen = true;
	/// <summary>
	/// Set only when the daily stage's fade-in completes, and read by onStartDismiss to decide
	/// whether to fade the mask out.
	/// </summary>
	private bool IsOpenedPanel = false;

	protected override void Initialize()
	{
		base.Initialize();

		// Each child panel's object is activated here so it can receive the "open" events
		// dispatched later.
		if (DailyRewardPanel.gameObject.activeInHierarchy.Equals(false))
		{
			DailyRewardPanel.gameObject.SetActive(true);
		}
		if (TotalRewardPanel.gameObject.activeInHierarchy.Equals(false))
		{
			TotalRewardPanel.gameObject.SetActive(true);
		}
		if (EventRewardPanel.gameObject.activeInHierarchy.Equals(false))
		{
			EventRewardPanel.gameObject.SetActive(true);
		}
		if (ReturnEventRewardPanel.gameObject.activeInHierarchy.Equals(false))
		{
			ReturnEventRewardPanel.gameObject.SetActive(true);
		}

		SoundMute = true;
	}

	protected override void onStartBringIn()
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("Enter onStartBringIn()!!!! ->>> AttendanceRewardPanel.cs");
		}

		var panel = Single.UIPanel.Get<PleasureCapturePanel>();
		if (panel != null)
		{
			// Passes false for the AttendanceReward check while this sequence runs, and
			// onEventDailyRewardClose sets it back to true.
			panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.AttendanceReward, false);
		}

		UGUIExpansion.SetVisible(ScreenMask, false);

		base.onEndedBringIn();

		IsOpenedPanel = false;

		// Pending retry purchases come first, and the attendance request is deferred until they
		// are handled.
		if (SelleDorManager.Instance != null && SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("*** onStartBringIn() -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);
			}
			Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(1010125U), MESSAGE_BOX_TYPE.OK, RetryPurchase);
		}
		else
		{
			StartCoroutine(CheckAttendanceReward());
		}
	}

	/// <summary>
	/// The message box result is ignored. Only the first pending entry is handled, and
	/// OnRetryPurchaseResult calls back here while entries remain.
	/// </summary>
	void RetryPurchase(bool result)
	{
		if (SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0)
		{
			List<RetryPurchaseInfo> retryList = new List<RetryPurchaseInfo>(SelleDorManager.Instance.m_RetryPurchaseInfo.Values);

			Single.GameScene.RequestServing(false);

			if (CKSingleton<UIManager>.IsExists)
			{
				Single.UIGlobal.OpenLoadingPanel();
			}

			Debug.Log("RetryPurchase : Shop ID = " + retryList[0].shopid);
			// The shop id is recomputed from the product id for the market type named in the call,
			// replacing the stored value logged just above.
			retryList[0].shopid = Single.Table.GetShopInfoByChargeCodeAndPlatform(retryList[0].product_id, MarketType.Android_PlayStore_JP);

			StartCoroutine(CheckSelleDorReceipt(retryList[0].developer_payload, 
												retryList[0].purchase_token, 
												retryList[0].transaction_id, 
												retryList[0].product_id, 
												retryList[0].shopid));
		}
		else
		{
			StartCoroutine(CheckAttendanceReward());
		}
	}

	IEnumerator CheckSelleDorReceipt(string developer_payload, string purchase_token, string transaction_id, string product_id, uint shopID)
	{
		// Waits one frame at a time until no other server request is in flight. The completion
		// listener is then registered before the request is sent.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", OnCompleteSelleDorReceipt);
			Single.Web.RequestCheckReceipt(Single.Web.GetProtocolSeq(), developer_payload, purchase_token, transaction_id, product_id, shopID);
		}
	}

	void OnCompleteSelleDorReceipt(BaseEvent _event)
	{
		string resultStr = Single.Web.GetStringResultData(Cook2Network.PROTODEF.CheckReceipt);
		Res_CheckReceipt resultData = GameReceivePacket.ResponsePacketData<Res_CheckReceipt>(resultStr);

		Single.Web.RemoveEventListener("common web complete", OnCompleteSelleDorReceipt);

		// A null, failed or empty response closes the loading panel and moves on to the attendance
		// check without finishing the purchase.
		if (resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(resultStr) == true)
		{
			Single.UIGlobal.CloseLoadingPanel();
			StartCoroutine(CheckAttendanceReward());
		}
		else
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("*** OnCompleteSelleDorReceipt() -> Product_Id : " + resultData.ProductId + ", IsSupply : " + resultData.IsSupply +
					", RemainedPremiumTicks : " + resultData.RemainedPremiumTicks + ", resultData.TotalGoods.type : " + resultData.TotalGoods.GoodsType + ", resultData.TotalGoods.value : " + resultData.TotalGoods.Resource);
			}

			uint msgID = 1010121U;
			// When IsSupply is false, the goods in the response are applied locally under message
			// 1010121. Otherwise message 1010126 is shown and no local update is made.
			if (resultData.IsSupply == false)
			{
				var goodsUpdater = new CKGoodsUpdater();
				goodsUpdater.Update(resultData);
			}
			else
			{
				msgID = 1010126U;
			}

			SelleDorManager.Instance.FinishPurchase(resultData.ProductId, null);

			Single.UIGlobal.CloseLoadingPanel();
			Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(msgID), MESSAGE_BOX_TYPE.OK, OnRetryPurchaseResult);
		}
	}

	void OnRetryPurchaseResult(bool result)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("*** OnRetryPurchaseResult() -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);
		}
		// Prompts again for the next entry while any remain, and otherwise moves on to the
		// attendance check.
		if (SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0)
		{
			Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(1010125U), MESSAGE_BOX_TYPE.OK, RetryPurchase);
		}
		else
		{
			StartCoroutine(CheckAttendanceReward());
		}
	}

	protected override void onStartDismiss()
	{
		// The mask is faded out only when IsOpenedPanel is set, and the close is dispatched when
		// the tween completes. In every other case it is dispatched at once.
		if (IsOpenedPanel)
		{
			ScreenMask.color = END_MASK_COLOR;
			LeanTween.value(this.gameObject, (Color _color) =>
			{
				ScreenMask.color = _color;
			},
			END_MASK_COLOR, START_MASK_COLOR, TWEEN_ANIMATION_TIME)
				.setEase(LeanTweenType.easeOutQuad)
				.setOnComplete(() =>
				{
						DispatchAttendanceRewardClose();
				});
		}
		else
		{
			DispatchAttendanceRewardClose();
		}
	}

	private void DispatchAttendanceRewardClose()
	{
		// Handled by onEventDailyRewardClose, which RegistEvent attaches to this panel. Afterwards
		// the capture panel loses all its listeners and the base end-of-dismiss step runs.
		DispatchEvent(new BaseEvent("daily reward close", gameObject));

		var panel = Single.UIPanel.Get<PleasureCapturePanel>();
		if (panel != null)
		{
			panel.RemoveAllEventListener();
			panel.Dismiss();
		}

		base.onEndedDismiss();
	}

	void onEventDailyRewardClose(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onEventDailyRewardClose");
		}

		// The chef request is sent only while bCheckChefOnce is true, and the flag is cleared
		// right after.
		if (Single.User.bCheckChefOnce == true)
		{
			Single.Web.RequestGetChef();
			Single.User.bCheckChefOnce = false;
		}

		Single.User.bComeBackFromTown = true;

		if (Single.UIRestaurant != null && Single.UIRestaurant.Button_SkipScript != null)
		{
			Single.UIRestaurant.Button_SkipScript.gameObject.SetActive(false);
			Single.UIRestaurant.Menu_Pecori.Close();
		}
		if (Single.User.IsVisitFriend() == false)
		{
			Single.User.bComeBackToRestaurant = true;
		}

		// Turns a pending PECORI_SHOW_READY, set when a reward stage was shown, into
		// PECORI_RANKING_SHOW_OK.
		if (Constants.PECORI_SHOW_READY == true)
		{
			Constants.PECORI_RANKING_SHOW_OK = true;
			Constants.PECORI_SHOW_READY = false;
		}

		BasePanel.bSoundOff_SceneMove = false; 

		var panel = Single.UIPanel.Get<PleasureCapturePanel>();
		if (panel != null)
		{
			panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.AttendanceReward, true);
		}

		// Removes the listeners from the child panels and from this panel, so the next RegistEvent
		// starts from none.
		UnRegistEvent();

		Single.User.m_CheckPremium = true;

		if (IsFirstOpen == true)
		{
			IsFirstOpen = false;
			// Invokes the premium timer effect after a wait of 1, only on the first close.
			Single.Coroutine.WaitTime(() =>
			{
				CKSingleton<PremiumTimer>.Instance.onShowEffect.Invoke();
			}, 1f);
		}
	}

	private void RegistEvent()
	{
		if (DailyRewardPanel != null)
		{
			// Each child panel raises "open" and "close", which route into the stage handlers
			// below.
			DailyRewardPanel.AddEventListener("open", OnOpenDailyRewardCallback);
			DailyRewardPanel.AddEventListener("close", OnCloseDailyRewardCallback);
		}

		if (TotalRewardPanel != null)
		{
			TotalRewardPanel.AddEventListener("open", OnOpenTotalRewardCallback);
			TotalRewardPanel.AddEventListener("close", OnCloseTotalRewardCallback);
		}

		if (EventRewardPanel != null)
		{
			EventRewardPanel.AddEventListener("open", OnOpenEventRewardCallback);
			EventRewardPanel.AddEventListener("close", OnCloseEventRewardCallback);
		}

		if (ReturnEventRewardPanel != null)
		{
			ReturnEventRewardPanel.AddEventListener("open", OnOpenReturnEventRewardCallback);
			ReturnEventRewardPanel.AddEventListener("close", OnCloseReturnEventRewardCallback);
		}

		AddEventListener("daily reward close", onEventDailyRewardClose);
	}

	private void UnRegistEvent()
	{
		if (DailyRewardPanel != null)
		{
			// RemoveAllEventListener clears every listener on each child, not only those added in
			// RegistEvent.
			DailyRewardPanel.RemoveAllEventListener();
		}

		if (TotalRewardPanel != null)
		{
			TotalRewardPanel.RemoveAllEventListener();
		}

		if (EventRewardPanel != null)
		{
			EventRewardPanel.RemoveAllEventListener();
		}

		if (ReturnEventRewardPanel != null)
		{
			ReturnEventRewardPanel.RemoveAllEventListener();
		}

		RemoveEventListener("daily reward close", onEventDailyRewardClose);
	}

	public IEnumerator CheckAttendanceReward()
	{
		// Same wait as CheckSelleDorReceipt: the request goes out only once no other request is in
		// flight.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", OnCompleteAttendanceReward);
			Single.Web.RequestAttendanceRewardInfo(Single.Web.GetProtocolSeq());
		}
	}

	void OnCompleteAttendanceReward(BaseEvent _event)
	{
		string resultStr = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetLoginBonusList);
		Res_GetLoginBonusList resultData = GameReceivePacket.ResponsePacketData<Res_GetLoginBonusList>(resultStr);

		// On failure the panel is dismissed before RegistEvent has run, so no stage handlers are
		// attached on this path.
		if (resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(resultStr) == true)
		{
			Dismiss();
			Single.Web.RemoveEventListener("common web complete", OnCompleteAttendanceReward);
			return;
		}

		Single.Web.RemoveEventListener("common web complete", OnCompleteAttendanceReward);

		// Stage listeners are registered only after a valid response has arrived.
		RegistEvent();
		RewardResultData = resultData;

		// Branches are tried in stage order, and only the first one with data opens; later stages
		// are reached through the close chain. For example, an empty day item with a total item
		// whose id and count are above zero opens TotalRewardPanel directly.
		if (RewardResultData.RewardDayItem.RewardItemId > 0 && RewardResultData.RewardDayItem.RewardItemCount > 0)
		{
			Constants.PECORI_SHOW_READY = true;
			UGUIExpansion.SetVisible(ScreenMask, true);

			ScreenMask.color = START_MASK_COLOR;
			LeanTween.value(this.gameObject, (Color _color) =>
			{
				ScreenMask.color = _color;
			},
			START_MASK_COLOR, END_MASK_COLOR, TWEEN_ANIMATION_TIME)
				.setEase(LeanTweenType.easeInQuad)
				.setOnComplete(() =>
				{
					// Only this branch sets IsOpenedPanel, so only a sequence that began with the
					// daily stage fades the mask out.
					IsOpenedPanel = true;

					DailyRewardPanel.DispatchEvent(new BaseEvent("open", DailyRewardPanel.gameObject));
				});
		}
		else if (RewardResultData.RewardTotalItem.RewardItemId > 0 && RewardResultData.RewardTotalItem.RewardItemCount > 0)
		{
			Constants.PECORI_SHOW_READY = true;
			UGUIExpansion.SetVisible(ScreenMask, true);

			ScreenMask.color = START_MASK_COLOR;
			LeanTween.value(this.gameObject, (Color _color) =>
			{
				ScreenMask.color = _color;
			},
			START_MASK_COLOR, END_MASK_COLOR, TWEEN_ANIMATION_TIME)
				.setEase(LeanTweenType.easeInQuad)
				.setOnComplete(() =>
				{
					TotalRewardPanel.DispatchEvent(new BaseEvent("open", TotalRewardPanel.gameObject));
				});

		}
		else if (RewardResultData.EventLoginCount > 0 && RewardResultData.LoginBonusEventXmlId > 0)
		{
			Constants.PECORI_SHOW_READY = true;
			UGUIExpansion.SetVisible(ScreenMask, true);

			ScreenMask.color = START_MASK_COLOR;
			LeanTween.value(this.gameObject, (Color _color) =>
			{
				ScreenMask.color = _color;
			},
			START_MASK_COLOR, END_MASK_COLOR, TWEEN_ANIMATION_TIME)
				.setEase(LeanTweenType.easeInQuad)
				.setOnComplete(() =>
				{
					EventRewardPanel.DispatchEvent(new BaseEvent("open", EventRewardPanel.gameObject));
				});
		}
		else if (RewardResultData.ReturnLoginCount > 0 && RewardResultData.ReturnLoginBonusXmlId > 0)
		{
			Constants.PECORI_SHOW_READY = true;
			UGUIExpansion.SetVisible(ScreenMask, true);

			ScreenMask.color = START_MASK_COLOR;
			LeanTween.value(this.gameObject, (Color _color) =>
			{
				ScreenMask.color = _color;
			},
			START_MASK_COLOR, END_MASK_COLOR, TWEEN_ANIMATION_TIME)
				.setEase(LeanTweenType.easeInQuad)
				.setOnComplete(() =>
				{
					ReturnEventRewardPanel.DispatchEvent(new BaseEvent("open", ReturnEventRewardPanel.gameObject));
				});
		}
		else
		{
			// No stage has data, so the ranking flag is set and the panel is dismissed without
			// showing the mask.
			Constants.PECORI_RANKING_SHOW_OK = true;
			Dismiss();
		}
	}

	void OnOpenDailyRewardCallback(BaseEvent _event)
	{
		// Open handlers expect the event target to be a GameObject with a DispatcherObject, while
		// the close handlers cast the target itself to DispatcherObject.
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (dispatcher == null)
		{
			return;
		}

		DailyRewardPanel.BringIn(RewardResultData.RewardDayItem);
	}

	void OnCloseDailyRewardCallback(BaseEvent _event)
	{
		DispatcherObject dispatcher = _event.GetTarget() as DispatcherObject;
		if (dispatcher == null)
		{
			return;
		}

		DailyRewardPanel.Dismiss();
		// Moves to the total stage, whose open handler skips ahead when it has nothing to show.
		TotalRewardPanel.DispatchEvent(new BaseEvent("open", TotalRewardPanel.gameObject));
	}

	void OnOpenTotalRewardCallback(BaseEvent _event)
	{
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (dispatcher == null)
		{
			return;
		}

		// An empty total reward forwards to the event stage instead of showing this panel.
		if (true == RewardResultData.RewardTotalItem.Equals(null)
			|| RewardResultData.RewardTotalItem.RewardItemId <= 0
			|| RewardResultData.RewardTotalItem.RewardItemCount <= 0)
		{
			EventRewardPanel.DispatchEvent(new BaseEvent("open", EventRewardPanel.gameObject));
			return;
		}

		TotalRewardPanel.BringIn(RewardResultData.RewardTotalItem);
	}

	void OnCloseTotalRewardCallback(BaseEvent _event)
	{
		DispatcherObject dispatcher = _event.GetTarget() as DispatcherObject;
		if (dispatcher == null)
		{
			return;
		}

		TotalRewardPanel.Dismiss();
		EventRewardPanel.DispatchEvent(new BaseEvent("open", EventRewardPanel.gameObject));
	}

	void OnOpenEventRewardCallback(BaseEvent _event)
	{
		if (null == _event)
		{
			return;
		}

		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (null == dispatcher)
		{
			return;
		}

		// Without event login data, the handler forwards to the return stage.
		if (RewardResultData.EventLoginCount <= 0 || RewardResultData.LoginBonusEventXmlId <= 0)
		{
			ReturnEventRewardPanel.DispatchEvent(new BaseEvent("open", EventRewardPanel.gameObject));
			return;
		}

		EventLoginBonusData eventLoginBonusTable = Single.Table.GetLoginBonusEventInfo(RewardResultData.LoginBonusEventXmlId);
		if (eventLoginBonusTable.Equals(null))
		{
			return;
		}

		// Counts units with a positive Id. For example, Ids 3, 0, 4, 5 give 3, and an
		// EventLoginCount of 4 exceeds that, so the whole panel is dismissed.
		int elbUnitCount = 0;
		if (eventLoginBonusTable.Units != null)
		{
			for (int index = 0; index < eventLoginBonusTable.Units.Count; ++index)
			{
				if (eventLoginBonusTable.Units[index].Id <= 0)
				{
					continue;
				}
				++elbUnitCount;
			}
		}

		if (RewardResultData.EventLoginCount > elbUnitCount)
		{
			Dismiss();
			return;
		}

		// True when a return reward item exists and the return login count is positive. The flag
		// is passed to the event panel.
		bool enableToShowOrRelaxEffect = false;
		if (RewardResultData.RewardReturnItem.RewardItemId > 0 && RewardResultData.ReturnLoginCount > 0)
		{
			enableToShowOrRelaxEffect = true;
		}

		EventRewardPanel.BringIn(RewardResultData.LoginBonusEventXmlId, RewardResultData.EventLoginCount, enableToShowOrRelaxEffect);
	}

	void OnCloseEventRewardCallback(BaseEvent _event)
	{
		if (null == _event)
		{
			return;
		}

		DispatcherObject dispatcher = _event.GetTarget() as DispatcherObject;
		if (dispatcher == null)
		{
			return;
		}

		if (null != EventRewardPanel)
		{
			EventRewardPanel.Dismiss();
		}
		// The return stage follows the event stage, and its open handler ends the sequence when
		// there is no return data.
		ReturnEventRewardPanel.DispatchEvent(new BaseEvent("open", ReturnEventRewardPanel.gameObject));
	}

	void OnOpenReturnEventRewardCallback(BaseEvent _event)
	{
		if (null == _event)
		{
			return;
		}

		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (dispatcher == null)
		{
			return;
		}

		if (RewardResultData.ReturnLoginCount <= 0 || RewardResultData.ReturnLoginBonusXmlId <= 0)
		{
			Dismiss();
			return;
		}

		ReturnUserEventLoginBonusData rueLoginBonusTable = Single.Table.GetReturnUserLoginBonusEventInfo(RewardResultData.ReturnLoginBonusXmlId);
		if (null == rueLoginBonusTable)
		{
			// A missing table entry returns without showing the panel or dismissing.
			return;
		}

		int rueUnitCount = 0;
		if (rueLoginBonusTable.Units != null)
		{
			for (int index = 0; index < rueLoginBonusTable.Units.Count; ++index)
			{
				if (rueLoginBonusTable.Units[index].Id <= 0)
				{
					continue;
				}
				++rueUnitCount;
			}
		}

		// Same check as the event stage: for example, 2 valid units and a ReturnLoginCount of 3
		// dismiss the whole panel.
		if (RewardResultData.ReturnLoginCount > rueUnitCount)
		{
			Dismiss();
			return;
		}

		ReturnEventRewardPanel.BringIn(RewardResultData.ReturnLoginBonusXmlId, RewardResultData.ReturnLoginCount);
	}

	void OnCloseReturnEventRewardCallback(BaseEvent _event)
	{
		if (null == _event)
		{
			return;
		}

		DispatcherObject dispatcher = _event.GetTarget() as DispatcherObject;
		if (dispatcher == null)
		{
			return;
		}

		if (null != ReturnEventRewardPanel)
		{
			ReturnEventRewardPanel.Dismiss();
		}
		// This is the last stage, so closing it dismisses this panel, which leads to the mask fade
		// and "daily reward close".
		Dismiss();
	}
}

/// <summary>
/// Serializable, so its Text can be assigned in the Inspector when the class is used as a component
/// field.
/// </summary>
[System.Serializable]
public class UILoginBonusOneLineDescription
{
	public Text Description;

	public void SetVisible(bool visible)
	{
		UGUIExpansion.SetVisible(Description, visible);
	}
}

[System.Serializable]
public class UILoginBonusTwoLineDescription
{
	public Text Name;
	public Text Count;

	/// <summary>
	/// Shows or hides the name and count texts together.
	/// </summary>
	public void SetVisible(bool visible)
	{
		UGUIExpansion.SetVisible(Name, visible);
		UGUIExpansion.SetVisible(Count, visible);
	}
}
