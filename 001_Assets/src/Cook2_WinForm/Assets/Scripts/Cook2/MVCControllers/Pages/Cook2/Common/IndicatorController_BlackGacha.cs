/*
 * Shows the user's BlackGachaTicket count on a goods indicator view, capped at the view's display
 * limit, with a plus button that can open the shop's item tab. OnInitialize subscribes to ticket
 * changes, hides every goods sprite except index 4, and wires the plus button only when the egg's
 * table entry allows ticket purchase. OnRelease disposes the subscription, so it needs
 * OnInitialize to have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using Cook2.MVC;
using Cook2.Framework.UI;
using System;

public class IndicatorController_BlackGacha : IController<IndicatorView_Goods>
{
	private IDisposable m_disposable;
	private uint m_GachaEggId;

	public IndicatorController_BlackGacha(uint gachaEggId)
		: base()
	{
		m_GachaEggId = gachaEggId;
	}

	protected override void OnInitialize()
	{
		m_disposable = Single.User.ObserveEveryValueChanged(x => x.BlackGachaTicket).
												DistinctUntilChanged().Subscribe(_ => OnChangedBlackGacha());

		for (int i = 0; i < view.m_GoodsSprites.Length; ++i )
		{
			view.m_GoodsSprites[i].SetVisible(false);
		}

		view.m_GoodsSprites[4].SetVisible(true);

		view.m_Background.sprite = view.m_BackgroundSprite[0];

		view.m_ValueText.transform.localPosition = view.GachaValueTextPosition;

		GachaEggInfo eggTbl = Single.Table.GetGachaEggInfo(m_GachaEggId);
		// With no egg entry the plus image keeps whatever visibility it already had.
		if (eggTbl == null)
		{
			return;
		}

		if (eggTbl.IsTicketPurchase)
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

	private void OnChangedBlackGacha()
	{
		// Counts above the limit show the limit itself: with a limit of 999, 1200 tickets read
		// 999.
		if (Single.User.BlackGachaTicket > view.LIMIT_DISPLAY_GOODS)
		{
			view.m_ValueText.text = view.LIMIT_DISPLAY_GOODS.ToString();
		}
		else
		{
			view.m_ValueText.text = Single.User.BlackGachaTicket.ToString();
		}
	}

	// ショップのアイテムタブを表示
	private void OnOpenShopPanel()
	{
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
		{
			if (LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture))
			{
				return;
			}
		}

		if (Single.UIPanel.Get<ShopPanel>().IsOpened())
		{
			Single.UIPanel.Get<ShopPanel>().ChangeTab(Cook2.CShopMenuTabType.Item);
		}
		else
		{
			Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Item, null);
		}
	}
}
