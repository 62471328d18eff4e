/*
 * Town-scene Ruby indicator: it shows the user's Ruby count capped at 99999, plays a sound when
 * the count rises, and opens the shop's Ruby tab from the plus button. Opening is routed by the
 * current town step, because plantation steps open their own shop window and the world map must
 * suspend camera and icon input while the shop opens. OnRelease undoes OnInitialize's subscription
 * and listener.
 */
using System;
using UniRx;
using Cook2;
using Cook2.MVC;
using Cook2.Town;

public class IndicatorController_TownRuby : IController<IndicatorView_Goods>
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
		int ruby = int.Parse(view.m_ValueText.text);

		// For example, 123456 rubies display as 99999.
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
		// A shop that is already open only switches tab, and nothing is logged.
		if (Single.UIPanel.Get<ShopPanel>().IsOpened() == true)
		{
			Single.UIPanel.Get<ShopPanel>().ChangeTab(CShopMenuTabType.Ruby);
		}
		else
		{
			eTownStep current = Single.TownStep.m_eCurrentStep;
			switch (current)
			{
				// All five gathering steps are reached as the plantation step type through
				// GetCurrent.
				case eTownStep.Farm:	case eTownStep.Fishing:		case eTownStep.Forest:
				case eTownStep.Mine:	case eTownStep.Ranch:
				{
					Single.TownStep.GetCurrent<TownStep_Plantation>().OpenShopWindow(CShopMenuTabType.Ruby);

					if (SelectServerSetting.m_ApplyGA == true)
					{
						if (GAManager.Instance != null)
						{
							GAManager.Instance.LogMenu("HUD : Ruby Shop");
						}
					}

					break;
				}

				case eTownStep.WorldMap:
				{
					// 월드맵에서는 상점 뜬 후에 카메라 이동 및 이벤트 입력이 가능하다.
					TownStep_WorldMap step = Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap;
					step.CameraMovement.enabled = false;
					step.ReleaseIconInputEvent();

					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby, () =>
					{
						// 상점 오픈이 완료되면 제어권 돌려줌
						step.CameraMovement.enabled = true;
						step.RegistIconInputEvent();

						// Unlike the other cases, this GA log runs only inside the completion
						// callback, after input has been restored.
						if (SelectServerSetting.m_ApplyGA == true)
						{
							if (GAManager.Instance != null)
							{
								GAManager.Instance.LogMenu("HUD : Ruby Shop");
							}
						}
					});

					break;
				}

				default:
				{
					// Every other step opens the shop directly through the panel manager.
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);

					if (SelectServerSetting.m_ApplyGA == true)
					{
						if (GAManager.Instance != null)
						{
							GAManager.Instance.LogMenu("HUD : Ruby Shop");
						}
					}

					break;
				}
			}
		}
	}
}
