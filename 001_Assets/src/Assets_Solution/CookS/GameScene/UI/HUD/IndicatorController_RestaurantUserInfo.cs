/*
 * Keeps the HUD level label in sync with the user's level, and opens the profile panel from the
 * profile button. OnInitialize subscribes and wires the button, and OnRelease disposes and unwires
 * them.
 */
using System;
using UniRx;
using Cook2;
using Cook2.MVC;

public class IndicatorController_RestaurantUserInfo : IController<IndicatorView_UserInfo>
{
	private IDisposable			m_Disposable;

	protected override void OnInitialize()
	{
		m_Disposable = Single.User.ObserveEveryValueChanged(x => x.Level)
							.DistinctUntilChanged()
							.Subscribe(_ =>
							{
								OnChangedLevel();
							});

		view.m_ProfileButton.onClick.AddListener(OnOpenProfilePanel);
	}

	protected override void OnRelease()
	{
		m_Disposable.Dispose();
		m_Disposable = null;

		view.m_ProfileButton.onClick.RemoveListener(OnOpenProfilePanel);
	}

	private void OnChangedLevel()
	{
		view.m_LevelText.text = Single.User.Level.ToString();
	}

	private void OnOpenProfilePanel()
	{
		Single.Audio.PlayFX("ef_ui_01");

		// The click sound has already played. The panel opens only if no panel is selected and, in
		// the restaurant, neither picture mode nor chef mode is active.
		if (Single.UIPanel.m_selectedPanel != null)
		{
			return;
		}

		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
		{
			if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture))
			{
				return;
			}

			if (Single.UIRestaurant.IsChefMode() == true)
			{
				return;
			}
		}

		// Each successful open records this quest entry before the panel opens.
		GameProtocol.NSetQuestData info = new GameProtocol.NSetQuestData();
		info.QuestType = (short)CChallengeType.Eat_Order_Food;
		info.ReferenceId = 1;
		Single.User.AddQuestDataInfo(info);
		Single.UIPanel.m_OpenProfilePanel = true;
		Single.UIPanel.OpenPanel<ProfileUIPanel>();
		if (SelectServerSetting.m_ApplyGA == true)
		{
			if (GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Profile Panel");
			}
		}
	}
}
