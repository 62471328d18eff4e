/*
 * Shows the user's coin count in an indicator opened for a given gacha egg, using goods sprite 0
 * on background 1. The coin shop button is enabled only when the egg's table entry allows ticket
 * purchase. Coin is checked on every Update frame and rendered by OnChangedCoin, capped at the
 * display limit. OnRelease disposes the subscription if one was made and removes the button
 * listener.
 */
using Cook2.MVC;
using Cook2.Tutorial;
using UniRx;
using UnityEngine;

public class IndicatorController_GachaCoin : IController<IndicatorView_Goods>
{
	private System.IDisposable m_disposable;

	private uint m_GachaEggId;

	public IndicatorController_GachaCoin(uint gachaEggId)
	{
		this.m_GachaEggId = gachaEggId;
	}

	protected override void OnInitialize()
	{
		// Every setup step is skipped unless the user, view, sprite array and table all exist. In
		// that case m_disposable stays null, which OnRelease checks before disposing.
		if (Single.User != null && this.view != null && this.view.m_GoodsSprites != null && Single.Table != null)
		{
			this.m_disposable = Single.User.ObserveEveryValueChanged(delegate(CKUserData x)
			{
				return x.Coin;
			}, FrameCountType.Update, false).DistinctUntilChanged().Subscribe(delegate(int _)
			{
				this.OnChangedCoin();
			});
			for (int i = 0; i < this.view.m_GoodsSprites.Length; i++)
			{
				UGUIExpansion.SetVisible(this.view.m_GoodsSprites[i], false);
			}
			UGUIExpansion.SetVisible(this.view.m_GoodsSprites[0], true);
			this.view.m_Background.sprite = this.view.m_BackgroundSprite[1];
			this.view.m_ValueText.transform.localPosition = this.view.ValueTextPosition;
			GachaEggInfo gachaEggInfo = Single.Table.GetGachaEggInfo(this.m_GachaEggId);
			// With no entry for the egg, the plus image is left as it was and no click listener is
			// added.
			if (gachaEggInfo == null)
			{
				return;
			}
			if (gachaEggInfo.IsTicketPurchase)
			{
				UGUIExpansion.SetVisible(this.view.m_PlusImage, true);
				this.view.m_PlusButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnOpenShopPanel));
			}
			else
			{
				UGUIExpansion.SetVisible(this.view.m_PlusImage, false);
			}
		}
	}

	protected override void OnRelease()
	{
		if (this.m_disposable != null)
		{
			this.m_disposable.Dispose();
		}
		this.m_disposable = null;
		this.view.m_PlusButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnOpenShopPanel));
	}

	private void OnChangedCoin()
	{
		// A coin count above LIMIT_DISPLAY_GOODS shows as the limit itself.
		if (Single.User.Coin > this.view.LIMIT_DISPLAY_GOODS)
		{
			this.view.m_ValueText.text = this.view.LIMIT_DISPLAY_GOODS.ToString() ?? "";
		}
		else
		{
			this.view.m_ValueText.text = Single.User.Coin.ToString() ?? "";
		}
	}

	private void OnOpenShopPanel()
	{
		// Ignored in the restaurant's picture-taking mode. An open shop only switches to the coin
		// tab, and the GA log is written only when the shop is newly opened.
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture))
		{
			return;
		}
		if (Single.UIPanel.Get<ShopPanel>().IsOpened())
		{
			Single.UIPanel.Get<ShopPanel>().ChangeTab(Cook2.CShopMenuTabType.Coin);
		}
		else
		{
			Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Coin, null);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Coin Shop");
			}
		}
	}
}
