/*
 * Drives a goods indicator to show the user's PecoriMedal count, leaving only the medal sprite
 * visible on a button background. OnInitialize subscribes to the count and, when the gacha egg's
 * table entry allows ticket purchase, wires the plus button to the shop's item tab. OnRelease
 * undoes both, so it must follow OnInitialize.
 */
using System;
using UniRx;
using Cook2;
using Cook2.MVC;

public class IndicatorController_PecoriMedal : IController<IndicatorView_Goods>
{
	private IDisposable			m_disposable;
	private uint				m_GachaEggId;

	public IndicatorController_PecoriMedal(uint gachaEggId)
	{
		m_GachaEggId = gachaEggId;
	}

	protected override void OnInitialize()
	{
		// UniRx samples the value once per frame, so the label tracks the count without any other
		// code refreshing it.
		m_disposable = Single.User.ObserveEveryValueChanged(x => x.PecoriMedal)
				.DistinctUntilChanged()
				.Subscribe(_ =>
			{
				OnChangedPecoriMedal();
			});

		for (int i = 0; i < view.m_GoodsSprites.Length; ++i)
		{
			view.m_GoodsSprites[i].SetVisible(false);
		}

		view.m_GoodsSprites[(int)IndicatorView_Goods.TYPE.PecoriMedal].SetVisible(true);
		view.m_Background.sprite = view.m_BackgroundSprite[(int)IndicatorView_Goods.BACKGROUND.Button];
		view.m_ValueText.transform.localPosition = view.ValueTextPosition;

		GachaEggInfo table = Single.Table.GetGachaEggInfo(m_GachaEggId);
		// An egg id with no table entry stops setup here, leaving the plus image as the prefab had
		// it.
		if (table == null) return;
		if (table.IsTicketPurchase == true)
		{
			view.m_PlusImage.SetVisible(true);
			view.m_PlusButton.onClick.AddListener(OnOpenShopPanel);
		}
		else
		{
			view.m_PlusImage.SetVisible(false);
		}
	}

	protected override void OnRelease()
	{
		m_disposable.Dispose();
		m_disposable = null;

		view.m_PlusButton.onClick.RemoveListener(OnOpenShopPanel);
	}

	private void OnChangedPecoriMedal()
	{
		// For example, a count of 123456789 displays as 99999999.
		if (Single.User.PecoriMedal > view.LIMIT_DISPLAY_GOODS)
		{
			view.m_ValueText.text = view.LIMIT_DISPLAY_GOODS.ToString();
		}
		else
		{
			view.m_ValueText.text = Single.User.PecoriMedal.ToString();
		}
	}

	private void OnOpenShopPanel()
	{
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture))
		{
			return;
		}

		if (Single.UIPanel.Get<ShopPanel>().IsOpened() == true)
		{
			Single.UIPanel.Get<ShopPanel>().ChangeTab(CShopMenuTabType.Item);
		}
		else
		{
			Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
		}
	}
}
