/*
 * Drives a goods indicator that shows the user's Ruby count in restaurant scenes, plays a sound
 * when the count rises, and opens the shop's Ruby tab from the plus button. OnInitialize
 * subscribes and wires the button, and OnRelease disposes and unwires them, so it must come after
 * OnInitialize.
 */
using System;
using UniRx;
using Cook2;
using Cook2.MVC;

public class IndicatorController_RestaurantRuby : IController<IndicatorView_Goods>
{
	private IDisposable			m_disposable;

	protected override void OnInitialize()
	{
		m_disposable = Single.User.ObserveEveryValueChanged(x => x.Ruby)
				.DistinctUntilChanged()
				.Subscribe(_ =>
			{
				OnChangedRuby();
			});

		view.m_PlusButton.onClick.AddListener(OnOpenShopPanel);

		for (int i = 0; i < view.m_GoodsSprites.Length; ++i)
		{
			view.m_GoodsSprites[i].SetVisible(false);
		}
		view.m_GoodsSprites[(int)IndicatorView_Goods.TYPE.Ruby].SetVisible(true);
	}

	protected override void OnRelease()
	{
		m_disposable.Dispose();
		m_disposable = null;

		view.m_PlusButton.onClick.RemoveListener(OnOpenShopPanel);
	}

	private void OnChangedRuby()
	{
		// The old value is parsed back from the label before the label is overwritten, so the
		// label must already hold an integer or int.Parse throws.
		int ruby = int.Parse(view.m_ValueText.text);

		if (Single.User.Ruby > view.LIMIT_DISPLAY_RUBY)
		{
			view.m_ValueText.text = view.LIMIT_DISPLAY_RUBY.ToString();
		}
		else
		{
			view.m_ValueText.text = Single.User.Ruby.ToString();
		}

		if (ruby < Single.User.Ruby)
		{
			Single.Audio.PlayFX("ef_ui_04");
		}
	}

	private void OnOpenShopPanel()
	{
		// While a picture is being taken in the restaurant, the shop does not open.
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture))
		{
			return;
		}

		Single.User.bOpenShopPanel = true;

		if (Single.UIPanel.Get<ShopPanel>().IsOpened() == true)
		{
			Single.UIPanel.Get<ShopPanel>().ChangeTab(CShopMenuTabType.Ruby);
		}
		else
		{
			Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);

			if (SelectServerSetting.m_ApplyGA == true)
			{
				if (GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("HUD : Ruby Shop");
				}
			}
		}
	}
}
