/*
 * Drives an ability indicator's slider from the user's body power points and toggles a recovery
 * window from its area button. OnInitialize subscribes to both BodyPowerPoint and
 * MaxBodyPowerPoint, so a change to either refreshes the slider through OnChangedBodyPoint. Each
 * refresh also clears or resets a local push for full recovery. It hooks the cook point view's
 * area button to close this window, and the premium timer's show-effect event to a short premium
 * animation. OnRelease removes each of these hookups.
 */
using Cook2.MVC;
using UniRx;
using UnityEngine;

public class IndicatorController_BodyPoint : IController<IndicatorView_Ability>
{
	/// <summary>
	/// Holds the two value subscriptions made in OnInitialize until OnRelease disposes them and
	/// clears the list.
	/// </summary>
	private System.Collections.Generic.List<System.IDisposable> m_DisposableList = new System.Collections.Generic.List<System.IDisposable>();

	public IndicatorController_BodyPoint()
	{
	}

	protected override void OnInitialize()
	{
		this.m_DisposableList.Add(Single.User.ObserveEveryValueChanged(delegate(CKUserData x)
		{
			return x.BodyPowerPoint;
		}, FrameCountType.Update, false).DistinctUntilChanged().Subscribe(delegate(int _)
		{
			this.OnChangedBodyPoint();
		}));
		this.m_DisposableList.Add(Single.User.ObserveEveryValueChanged(delegate(CKUserData x)
		{
			return x.MaxBodyPowerPoint;
		}, FrameCountType.Update, false).DistinctUntilChanged().Subscribe(delegate(int _)
		{
			this.OnChangedBodyPoint();
		}));
		if (this.view != null && this.view.m_AreaButton != null)
		{
			this.view.m_AreaButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnOpenRecoveryPanel));
		}
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView.m_AreaButton != null)
		{
			// Tapping the cook point indicator's area button closes this body point recovery
			// window.
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView.m_AreaButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnCloseRecoveryPanel));
		}
		if (this.view != null && this.view.m_RecoveryWindow != null)
		{
			// The recovery window starts dismissed each time the controller is initialized.
			this.view.m_RecoveryWindow.Dismiss();
		}
		CKSingleton<PremiumTimer>.Instance.onShowEffect.AddListener(new UnityEngine.Events.UnityAction(this.OnStartPremium));
	}

	protected override void OnRelease()
	{
		if (this.m_DisposableList != null)
		{
			for (int i = 0; i < this.m_DisposableList.Count; i++)
			{
				this.m_DisposableList[i].Dispose();
			}
			this.m_DisposableList.Clear();
		}
		if (this.view != null && this.view.m_AreaButton != null)
		{
			this.view.m_AreaButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnOpenRecoveryPanel));
		}
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView.m_AreaButton != null)
		{
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView.m_AreaButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnCloseRecoveryPanel));
		}
		CKSingleton<PremiumTimer>.Instance.onShowEffect.RemoveListener(new UnityEngine.Events.UnityAction(this.OnStartPremium));
	}

	private void OnChangedBodyPoint()
	{
		this.view.SetSlider(Single.User.BodyPowerPoint, Single.User.MaxBodyPowerPoint, delegate
		{
			if (TimeScheduler.Instance == null)
			{
				return;
			}
			// At or above max, the Charge_Vital schedule entry and local push 3 are removed.
			if (Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint)
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(Cook2.TimeScheduleType.Charge_Vital);
				if (SelleDorManager.Instance != null)
				{
					SelleDorManager.Instance.DeleteLocalPushByID(3);
				}
			}
			else if (Single.User.BodyPowerPoint < Single.User.MaxBodyPowerPoint && OptionManager.m_Recovery)
			{
				// Below max, and with the recovery option on, push 3 gets a delay of 180 per
				// missing point. For example, max 20 and current 15 give 5 × 180 = 900.
				int num = Single.User.MaxBodyPowerPoint - Single.User.BodyPowerPoint;
				long duration = (long)(num * 180);
				var table = Single.Table;
				uint sID = 15030016u;
				string[] parameters = new string[]
				{
					Single.User.NickName
				};
				// The push text is table string 15030016 with the user's nickname put in as its
				// parameter.
				string messageText = StringUtility.ReplaceByParameter(table.GetString(sID), parameters);
				SelleDorManager.Instance.SetLocalPush(3, duration, messageText, 0uL, LOCAL_PUSH_TYPE.NONE);
			}
		});
	}

	private void OnOpenRecoveryPanel()
	{
		// The sound plays before the checks below, so it is heard even when the tap is then
		// ignored.
		Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
		// The tap does nothing while any panel is selected, or while the restaurant is in picture,
		// chef mode or chef focus layer mode.
		if (Single.UIPanel.m_selectedPanel != null)
		{
			return;
		}
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && (LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture) || LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.ChefMode) || LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.ChefFocus)))
		{
			return;
		}
		// Works as a toggle. A closed window gets a new WindowController_MakanaiRecovery before it
		// is brought in. An open window has its controller released and is then dismissed.
		if (!this.view.m_RecoveryWindow.window.IsOpened())
		{
			this.view.m_RecoveryWindow.SetController<WindowController_MakanaiRecovery>(new WindowController_MakanaiRecovery());
			this.view.m_RecoveryWindow.BringIn(null);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Body Point Window");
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
		// The effect plays only while premium time remains, and the callback given to
		// PlayAnimation hides it again.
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
