/*
 * Works like the body point indicator but for cook points. The slider follows CookPoint and
 * MaxCookPoint, the area button toggles a drink recovery window, and the body point view's area
 * button closes that window. Each slider refresh either clears the cook point charge schedule or
 * sets local push 10 for full recovery. The premium timer's show-effect event plays a short
 * premium animation. OnRelease disposes the subscriptions and removes the listeners added in
 * OnInitialize.
 */
using Cook2.MVC;
using UniRx;
using UnityEngine;

public class IndicatorController_CookPoint : IController<IndicatorView_Ability>
{
	private System.Collections.Generic.List<System.IDisposable> m_DisposableList = new System.Collections.Generic.List<System.IDisposable>();

	public IndicatorController_CookPoint()
	{
	}

	protected override void OnInitialize()
	{
		// The list is emptied before the two new subscriptions are added.
		this.m_DisposableList.Clear();
		this.m_DisposableList.Add(Single.User.ObserveEveryValueChanged(delegate(CKUserData x)
		{
			return x.CookPoint;
		}, FrameCountType.Update, false).DistinctUntilChanged().Subscribe(delegate(int _)
		{
			this.OnChangedCookPoint();
		}));
		this.m_DisposableList.Add(Single.User.ObserveEveryValueChanged(delegate(CKUserData x)
		{
			return x.MaxCookPoint;
		}, FrameCountType.Update, false).DistinctUntilChanged().Subscribe(delegate(int _)
		{
			this.OnChangedCookPoint();
		}));
		this.view.m_AreaButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnOpenRecoveryPanel));
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
		{
			// The body point indicator's area button closes this cook point recovery window.
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_BodyPointView.m_AreaButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnCloseRecoveryPanel));
		}
		this.view.m_RecoveryWindow.Dismiss();
		CKSingleton<PremiumTimer>.Instance.onShowEffect.AddListener(new UnityEngine.Events.UnityAction(this.OnStartPremium));
	}

	protected override void OnRelease()
	{
		for (int i = 0; i < this.m_DisposableList.Count; i++)
		{
			this.m_DisposableList[i].Dispose();
		}
		this.m_DisposableList.Clear();
		if (this.view != null && this.view.m_AreaButton != null)
		{
			this.view.m_AreaButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnOpenRecoveryPanel));
		}
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_BodyPointView != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_BodyPointView.m_AreaButton != null)
		{
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_BodyPointView.m_AreaButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnCloseRecoveryPanel));
		}
		CKSingleton<PremiumTimer>.Instance.onShowEffect.RemoveListener(new UnityEngine.Events.UnityAction(this.OnStartPremium));
	}

	private void OnChangedCookPoint()
	{
		if (this.view != null && Single.User != null)
		{
			this.view.SetSlider(Single.User.CookPoint, Single.User.MaxCookPoint, delegate
			{
				if (TimeScheduler.Instance == null)
				{
					return;
				}
				// At or above max, only the Charge_CookPoint schedule entry is removed; push 10 is
				// not deleted here.
				if (Single.User.CookPoint >= Single.User.MaxCookPoint)
				{
					TimeScheduler.Instance.RemoveTimeScheduleInfoByType(Cook2.TimeScheduleType.Charge_CookPoint);
				}
				else
				{
					// Push 10 is set only when points are short and the cook point recovery option
					// is on. The delay is 60 per missing point, so max 30 and current 27 give 3 ×
					// 60 = 180.
					int num = Single.User.MaxCookPoint - Single.User.CookPoint;
					if (num > 0 && OptionManager.m_RecoveryCookpoint)
					{
						long duration = (long)(num * 60);
						// Unlike the body point push, this text has no parameters put into it.
						string messageText = Single.Table.GetString(15030038u);
						SelleDorManager.Instance.SetLocalPush(10, duration, messageText, 0uL, LOCAL_PUSH_TYPE.NONE);
					}
				}
			});
		}
	}

	private void OnOpenRecoveryPanel()
	{
		Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
		if (Single.UIPanel.m_selectedPanel != null)
		{
			return;
		}
		// Taps are ignored while a panel is selected, or in the restaurant's picture, chef mode or
		// chef focus layer modes.
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && (LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture) || LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.ChefMode) || LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.ChefFocus)))
		{
			return;
		}
		// A closed window gets a new WindowController_DrinkRecovery and is brought in; an open one
		// has its controller released and is dismissed.
		if (!this.view.m_RecoveryWindow.window.IsOpened())
		{
			this.view.m_RecoveryWindow.SetController<WindowController_DrinkRecovery>(new WindowController_DrinkRecovery());
			this.view.m_RecoveryWindow.BringIn(null);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Cook Point Window");
			}
		}
		else
		{
			this.view.m_RecoveryWindow.ReleaseController();
			this.view.m_RecoveryWindow.Dismiss();
		}
	}

	private void OnCloseRecoveryPanel()
	{
		this.view.m_RecoveryWindow.Dismiss();
	}

	private void OnStartPremium()
	{
		// The effect is shown only while premium time remains, and the PlayAnimation callback
		// hides it again.
		if (Single.User.GetPremiumRemainTimeForSec() <= 0u)
		{
			return;
		}
		this.view.m_PremiumEffect.SetVisible(true);
		this.view.m_PremiumEffect.PlayAnimation("fl_action", null, delegate
		{
			this.view.m_PremiumEffect.SetVisible(false);
		}, false);
	}
}
