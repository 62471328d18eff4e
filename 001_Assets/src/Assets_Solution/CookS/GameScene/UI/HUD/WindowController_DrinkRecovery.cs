/*
 * Runs the cook-point recovery window. It shows a use button if the user holds CPDrink and a shop
 * button otherwise, and it updates a countdown to the next cook point every second. Using a drink
 * asks for confirmation, waits until no web request is pending, and sends the charge request. A
 * successful reply fills cook points to max and completes the recipe timers. Touch-down or any
 * panel opening closes the window, and OnRelease stops the countdown and removes every listener.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cook2;
using Cook2.MVC;
using GameProtocol;

public class WindowController_DrinkRecovery : IController<WindowView_Recovery>
{
	/// <summary>
	/// Kept so that OnRelease stops the same enumerator instance that was started.
	/// </summary>
	private IEnumerator m_RemainTimeRoutine;

	protected override void OnInitialize()
	{
		// Only one button is wired, chosen once at open, and the choice does not change if the
		// drink count changes while the window is open.
		if (Single.User.CPDrink > 0)
		{
			view.m_RecoveryButton.SetVisible(true);
			view.m_ShopButton.SetVisible(false);
			view.m_RecoveryButton.onClick.AddListener(OnRecovery);
		}
		else
		{
			view.m_RecoveryButton.SetVisible(false);
			view.m_ShopButton.SetVisible(true);
			view.m_ShopButton.onClick.AddListener(OpenShopPanel);
		}

		Single.Input.AddEventListener("touch down", OnCloseWindow);
		Single.UIPanel.AddEventListener("open", OnCloseWindow);

		m_RemainTimeRoutine = CalcRemainTime();
		Single.Coroutine.StartCoroutine(m_RemainTimeRoutine);
	}

	protected override void OnRelease()
	{
		if (m_RemainTimeRoutine != null)
		{
			Single.Coroutine.StopCoroutine(m_RemainTimeRoutine);
			m_RemainTimeRoutine = null;
		}

		view.m_RecoveryButton.onClick.RemoveListener(OnRecovery);
		view.m_ShopButton.onClick.RemoveListener(OpenShopPanel);
		Single.Input.RemoveEventListener("touch down", OnCloseWindow);
		Single.UIPanel.RemoveEventListener("open", OnCloseWindow);
	}

	private IEnumerator CalcRemainTime()
	{
		while (true)
		{
			if (Single.User.CookPoint >= Single.User.MaxCookPoint)
			{
				view.m_DescriptionText.text = Single.Table.GetString((uint)CString.eSTRING.UI_RECOVER_COOKPOINT);
				view.m_TimerImage.SetVisible(false);
			}
			else
			{
				int leftTime = TimeScheduler.Instance.GetNextCookPointLeftTime();
				// For example, 125 seconds displays as 02:05.
				int minute = leftTime / 60;
				int sec = leftTime % 60;
				view.m_DescriptionText.text = string.Format("{0:00}:{1:00}", minute, sec);

				view.m_TimerImage.SetVisible(true);
			}

			yield return new WaitForSeconds(1.0f);
		}
	}

	private void OnRecovery()
	{
		// The window closes before any check, so even a rejected tap dismisses it.
		view.window.Close();

		if (Single.User.CPDrink <= 0)
		{
			return;
		}

		if (Single.User.CookPoint >= Single.User.MaxCookPoint)
		{
			Single.UIPanel.OpenOkWindow(Single.Table.GetString((uint)CString.eSTRING.UI_COOKPOINT_MAX));
		}
		else
		{
			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString((uint)CString.eSTRING.UI_USE_DRINK), () =>
			{
				Single.GameScene.RequestServing();

				Single.UIGlobal.OpenLoadingPanel();
				Single.Coroutine.StartCoroutine(CheckChargeCookPointByDrink());
			});
		}
	}

	private void OpenShopPanel()
	{
		if (view != null && view.window != null)
		{
			view.window.Close();
		}

		Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
	}

	private void OnCloseWindow(BaseEvent _event)
	{
		if (view != null && view.window != null)
		{
			view.window.Close();
		}
	}

	private IEnumerator CheckChargeCookPointByDrink()
	{
		// Waits one frame at a time until the web send count reaches 0, then registers the
		// listener and sends the request.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			// The listener is attached before the request is sent, so the completion event is
			// caught, and the handler removes it.
			Single.Web.AddEventListener("common web complete", onCompleteChargeCookPointByDrink);
			Single.Web.RequestChargeCookPointByDrink(Single.Web.GetProtocolSeq());
		}
	}

	private void onCompleteChargeCookPointByDrink(BaseEvent _event)
	{
		// The loading panel opened on confirmation closes first, even when the reply fails the
		// checks below.
		Single.UIGlobal.CloseLoadingPanel();

		Single.Web.RemoveEventListener("common web complete", onCompleteChargeCookPointByDrink);

		string rawData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.ChargeCookPointByDrink);
		Res_ChargeCookPointByDrink result = Cook2Network.GameReceivePacket.ResponsePacketData<Res_ChargeCookPointByDrink>(rawData);
		// A null, nonzero-result or empty reply ends here with no local state changed.
		if (result == null || result.Result != 0 || string.IsNullOrEmpty(rawData)) return;

		// 초기화.
		Single.User.CPDrink = result.RemainedItemCount;
		// Drops the pending cook-point charge schedule and its countdown, since points are about
		// to be set to full.
		TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_CookPoint);
		TimeScheduler.Instance.ClearNextCookPointLeftTime();

		Single.User.CookPoint = Single.User.MaxCookPoint;
		List<CUserRecipeInfo> workingList = Single.User.GetRecipeInfo();
		// After the refill, every recipe timer is completed and the recipe times are reset.
		for (int i = 0; i < workingList.Count; ++i)
		{
			workingList[i].m_pTimer.Complete();
		}
		Single.User.ResetTimeToRecipeInfo();

		Dictionary<string, string> recoveryMethod = new Dictionary<string, string>();
		AppsFlyer.trackRichEvent("af_total_drink", recoveryMethod);

		if (SelleDorManager.Instance != null)
		{
			SelleDorManager.Instance.DeleteLocalPushByID((int)SelleDorManager.GAME_LOCAL_PUSH_ID.LP_VITAL_COOKPOINT_CHARGE);
		}
	}
}
