/*
 * Shows the user's coin count in a goods indicator and opens the coin shop from its plus button,
 * picking how to open it from the current town step. Setup and release work as in the restaurant
 * coin indicator. Coin is checked on every Update frame and only changed values go to
 * OnChangedCoin, which caps the text at the view's display limit.
 */
using Cook2.Town;
using Cook2.MVC;
using UniRx;
using UnityEngine;

public class IndicatorController_TownCoin : IController<IndicatorView_Goods>
{
	private System.IDisposable m_disposable;

	public IndicatorController_TownCoin()
	{
	}

	protected override void OnInitialize()
	{
		this.m_disposable = Single.User.ObserveEveryValueChanged(delegate(CKUserData x)
		{
			return x.Coin;
		}, FrameCountType.Update, false).DistinctUntilChanged().Subscribe(delegate(int _)
		{
			this.OnChangedCoin();
		});
		UGUIExpansion.SetVisible(this.view.m_PlusImage, true);
		this.view.m_PlusButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnOpenShopPanel));
		for (int i = 0; i < this.view.m_GoodsSprites.Length; i++)
		{
			UGUIExpansion.SetVisible(this.view.m_GoodsSprites[i], false);
		}
		UGUIExpansion.SetVisible(this.view.m_GoodsSprites[0], true);
		this.view.m_Background.sprite = this.view.m_BackgroundSprite[1];
		this.view.m_ValueText.transform.localPosition = this.view.ValueTextPosition;
	}

	protected override void OnRelease()
	{
		this.m_disposable.Dispose();
		this.m_disposable = null;
		this.view.m_PlusButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnOpenShopPanel));
	}

	private void OnChangedCoin()
	{
		// A count at or below LIMIT_DISPLAY_GOODS is shown as is; any higher count shows the
		// limit.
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
		// An already open shop only switches to the coin tab and returns, so no GA log is written
		// in that case.
		if (Single.UIPanel.Get<ShopPanel>().IsOpened())
		{
			Single.UIPanel.Get<ShopPanel>().ChangeTab(Cook2.CShopMenuTabType.Coin);
			return;
		}
		switch (Single.TownStep.m_eCurrentStep)
		{
		case eTownStep.Farm:
		case eTownStep.Fishing:
		case eTownStep.Forest:
		case eTownStep.Mine:
		case eTownStep.Ranch:
		{
			// All five gathering steps are read as the same plantation step type, and that step
			// opens its own shop window.
			TownStep_Plantation current = Single.TownStep.GetCurrent<TownStep_Plantation>();
			current.OpenShopWindow(Cook2.CShopMenuTabType.Coin);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Coin Shop");
			}
			break;
		}
		case eTownStep.WorldMap:
		{
			TownStep_WorldMap step = Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap;
			// On the world map, camera movement and icon input are turned off while the shop is
			// open. The callback passed to OpenShopPanel turns them back on, and only then writes
			// the GA log.
			step.CameraMovement.enabled = false;
			step.ReleaseIconInputEvent();
			Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Coin, delegate
			{
				step.CameraMovement.enabled = true;
				step.RegistIconInputEvent();
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("HUD : Coin Shop");
				}
			});
			break;
		}
		default:
			Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Coin, null);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Coin Shop");
			}
			break;
		}
	}
}
