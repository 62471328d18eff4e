/*
 * Runs the body-power recovery window. It shows a use button while MakanaiTicket is above zero and
 * a shop button otherwise, and it updates a countdown to the next vital point every second. Using
 * a ticket asks for confirmation, waits for pending web requests, and sends a ticket charge
 * request. A successful reply applies fever points, chef-mode effects, the new ticket count and a
 * full body-power refill. Touch-down or any panel opening closes the window.
 */
using System.Collections;
using UnityEngine;
using Cook2;
using Cook2.MVC;
using GameProtocol;

public class WindowController_MakanaiRecovery : IController<WindowView_Recovery>
{
	private IEnumerator m_RemainTimeRoutine;

	protected override void OnInitialize()
	{
		// The button is chosen once, at open, from the ticket count.
		if (Single.User.MakanaiTicket > 0)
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
			if (Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint)
			{
				view.m_DescriptionText.text = Single.Table.GetString((uint)CString.eSTRING.UI_RECOVER_VITAL);
				view.m_TimerImage.SetVisible(false);
			}
			else
			{
				int leftTime = TimeScheduler.Instance.GetNextVitalPointLeftTime();
				// For example, 61 seconds left displays as 01:01.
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
		view.window.Close();

		if (Single.User.MakanaiTicket <= 0)
		{
			return;
		}

		// Both branches send the same request; only the confirmation text differs when body power
		// is already full.
		if (Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint)
		{
			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString((uint)CString.eSTRING.UI_USE_MAKANAI_IS_MAX), () =>
			{
				Single.GameScene.RequestServing();

				Single.UIGlobal.OpenLoadingPanel();
				Single.Coroutine.StartCoroutine(CheckChargeVitalByMealTicket(true, 0, 0, 1));
			});
		}
		else
		{
			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString((uint)CString.eSTRING.UI_USE_MAKANAI), () =>
			{
				Single.GameScene.RequestServing();

				Single.UIGlobal.OpenLoadingPanel();
				Single.Coroutine.StartCoroutine(CheckChargeVitalByMealTicket(true, 0, 0, 1));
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

	private IEnumerator CheckChargeVitalByMealTicket(bool _isticket, int _price, int _type, int _location)
	{
		// Waits frame by frame until no web request is pending. The listener is attached before
		// the request is sent, so the completion event is caught.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteChargeVitalByMealTicket);
			Single.Web.RequestChargeVitalByMealTicket(Single.Web.GetProtocolSeq(), _isticket, _price, _type, _location);
		}
	}

	private void onCompleteChargeVitalByMealTicket(BaseEvent _event)
	{
		// The loading panel closes and the listener is removed before validation, so a failed
		// reply still clears both.
		Single.UIGlobal.CloseLoadingPanel();

		Single.Web.RemoveEventListener("common web complete", onCompleteChargeVitalByMealTicket);

		string rawData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.ChargeVitalByMealTicket);
		Res_ChargeVitalByMealTicket result = Cook2Network.GameReceivePacket.ResponsePacketData<Res_ChargeVitalByMealTicket>(rawData);
		// A null, nonzero-result or empty reply leaves fever points, tickets and body power
		// unchanged.
		if (result == null || result.Result != 0 || string.IsNullOrEmpty(rawData)) return;

		// Chef mode is read once and used both for the fever update and to decide whether the chef
		// comment shows.
		bool IsChefMode = Single.UIRestaurant.IsChefMode();
		Single.User.SetFeverPoint(Single.User.Feverpoint + result.AddFeverPoint, IsChefMode, eSceneType.Restaurant);

		// 초기화.
		Single.User.MakanaiTicket = result.RemainedItemCount;

		// 셰프모드 진입상태에서 식권사용시 코멘트오픈.
		if (IsChefMode) Single.UIRestaurant.Menu_Chef.SetChefWords(1010047);

		// If the chef's meal button was pressed, its timer is reset from the reply's ticks. When
		// the goods type is 2, the coin total is also replaced with the server's value.
		if (Single.UIRestaurant.Menu_Chef.GetChobapPressed())
		{
			Single.UIRestaurant.Menu_Chef.SetChobapEnableTimer(result.ChefGiveFoodTicks);

			// 새롭게 받은 재화 갱신
			if (result.TotalGoods.GoodsType == 2)
				Single.User.Coin = result.TotalGoods.Resource;
		}

		// Clears the vital charge schedule and countdown, then sets body power to max, so the
		// countdown shows the full-state text on its next tick.
		TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_Vital);
		TimeScheduler.Instance.ClearNextVitalPointLeftTime();

		Single.User.BodyPowerPoint = Single.User.MaxBodyPowerPoint;
	}
}
