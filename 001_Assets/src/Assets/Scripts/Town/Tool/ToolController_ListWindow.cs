/*
 * Drives the tool-selection popup. The list controller opens the window and fills its scroll list
 * with one card per tool of a single plantation tag. It then attaches a card controller to each
 * card, and that controller reports clicks back to the list. A click does one of three things: it
 * selects an owned tool for the work window, opens a purchase popup, or offers the shop when money
 * is short. After a purchase, or when the fishing tool timer completes, the cards are destroyed
 * and rebuilt from Single.User's current tool models. Fishing cards the user owns none of are
 * covered and show a countdown while BuyFishingLodRemainTicks is above zero.
 */
using UnityEngine;
using Cook2.MVC;
using GameProtocol;
using System;

namespace Cook2.Town
{
	/// <summary>
	/// Plain card controller: it hides the disable cover and forwards every button click to the
	/// callback given by the list controller.
	/// </summary>
	public class ToolController_Card : IController<ToolModel, ToolView_CardUI>
	{
		Action<ToolView_CardUI> m_onClick;

		public ToolController_Card(Action<ToolView_CardUI> onClick)
		{
			m_onClick = onClick;
		}

		protected override void OnInitialize()
		{
			UGUIExpansion.SetVisible(view._disableCover, false);
			view.cardButton.onClick.AddListener(OnClick_ToolCard);
		}

		protected override void OnRelease()
		{
			// Removes the listener added in OnInitialize, so a released card no longer calls back.
			view.cardButton.onClick.RemoveListener(OnClick_ToolCard);
		}

		private void OnClick_ToolCard(UGUIButton button)
		{
			if (m_onClick != null)
			{
				m_onClick(this.view);
			}
		}
	}

	/// <summary>
	/// Fishing variant that chooses once, at initialization, between a clickable card and a covered
	/// one. The choice is not revisited afterwards, so the list controller rebuilds the cards when
	/// the state changes.
	/// </summary>
	public class ToolController_FishingCard : IController<ToolModel, ToolView_CardUI>
	{
		Action<ToolView_CardUI> m_onClick;

		public ToolController_FishingCard(Action<ToolView_CardUI> onClick)
		{
			m_onClick = onClick;
		}

		protected override void OnInitialize()
		{
			if (model.GetQuantity() > 0)
			{
				UGUIExpansion.SetVisible(view._disableCover, false);
				view.cardButton.onClick.AddListener(OnClick_ToolCard);
			}
			else if (model.GetQuantity() <= 0 && Single.User.BuyFishingLodRemainTicks > 0)
			{
				UGUIExpansion.SetVisible(view._disableCover, true);
				view._TimeDescription.text = Single.Table.GetString(11010060u);
				view.cardButton.onClick.AddListener(OnClick_DisableToolCard);
				Single.FishingToolTimer.eventSecondChange.AddListener(OnSecondChanged);
			}
			else
			{
				UGUIExpansion.SetVisible(view._disableCover, false);
				view.cardButton.onClick.AddListener(OnClick_ToolCard);
			}
		}

		protected override void OnRelease()
		{
			// All three listeners are removed whichever branch OnInitialize took, so release needs
			// no record of that branch.
			view.cardButton.onClick.RemoveListener(OnClick_ToolCard);
			view.cardButton.onClick.RemoveListener(OnClick_DisableToolCard);
			Single.FishingToolTimer.eventSecondChange.RemoveListener(OnSecondChanged);
		}

		private void OnClick_ToolCard(UGUIButton button)
		{
			if (m_onClick != null)
			{
				m_onClick(this.view);
			}
		}

		private void OnClick_DisableToolCard(UGUIButton button)
		{
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(11010061u));
		}

		private void OnSecondChanged(Timer timer)
		{
			// Each part is padded to two digits; for example 1 h, 5 min, 9 s gives "01:05:09".
			var RemainTimeText = string.Format("{0:00}:{1:00}:{2:00}", timer.remainedHour, timer.remainedMinute, timer.remainedSecond);
			view._BuyFishingLodRemainTime.text = RemainTimeText;
		}
	}

	public class ToolController_ListWindow : IController
	{
		/// <summary>
		/// The tool family this window lists; it selects the fishing or the plain card path in
		/// every method below.
		/// </summary>
		private PlantationTag m_plantationTag;

		public ToolController_ListWindow(PlantationTag plantationTag)
		{
			m_plantationTag = plantationTag;
		}

		public ToolView_ListWindow view
		{
			get { return base.view as ToolView_ListWindow; }
		}

		protected override void OnInitialize()
		{
			// Listeners are added before Open so that the open and close starts of this opening
			// are caught.
			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);
			view.window.Open();

			// The completion listener is only needed for a fishing list while a buy window
			// countdown is running.
			if (m_plantationTag != PlantationTag.Fishing || Single.User.BuyFishingLodRemainTicks <= 0)
				return;
			Single.FishingToolTimer.eventTimerComplete.AddListener(OnCompleteTimer);
		}

		private void OnOpen_Window(UGUIWindow window)
		{
			// Removed on its first call, so cards load once per opening.
			view.window.onOpenStarted.RemoveListener(OnOpen_Window);

			if (m_plantationTag == PlantationTag.Fishing)
			{
				view.LoadFishingCard(Single.User.GetToolModel(m_plantationTag), OnLoad_ToolCard);
			}
			else
			{
				view.LoadCard(Single.User.GetToolModel(m_plantationTag), OnLoad_ToolCard);
			}
		}

		private void OnClose_Window(UGUIWindow window)
		{
			view.window.onCloseStarted.RemoveListener(OnClose_Window);

			// Dropping the timer listener here keeps a closed window from rebuilding cards later.
			Single.FishingToolTimer.eventTimerComplete.RemoveListener(OnCompleteTimer);
			view.toolScroll.DoChildren<ToolView_CardUI>((card) =>
			{
				ToolView_CardUI.Release(card);
			});
		}

		private void OnLoad_ToolCard(ToolView_CardUI card)
		{
			if (m_plantationTag == PlantationTag.Fishing)
			{
				card.SetController(new ToolController_FishingCard(OnClick_ToolCard));
			}
			else
			{
				card.SetController(new ToolController_Card(OnClick_ToolCard));
			}
		}

		/// <summary>
		/// Chooses by ownership and funds. With a quantity above zero, it selects the tool in the
		/// work window and dismisses the list. Otherwise, if the price is affordable, it opens a
		/// buy popup for one bundle. Failing both, it shows a yes/no prompt whose yes opens the
		/// shop.
		/// </summary>
		private void OnClick_ToolCard(ToolView_CardUI card)
		{
			if (card.model.GetQuantity() > 0)
			{
				Single.UIPanel.Get<PlantationView_WorkWindow>().SelectTool(card.model);
				Single.UIPanel.Get<ToolView_ListWindow>().Dismiss();
			}
			else if (Single.User.HasMoney(card.model.GetMoney()))
			{
				Single.UIPanel.OpenPopup<CommonView_BuyItemWindow>((window) =>
				{
					window.SetModel(card.model);
					window.SetItemName(card.model.GetName());
					window.SetItemSprite(card.model.GetSprite());
					window.SetMoney(card.model.GetMoney(), 1);
					window.SetQuantity(card.model.GetBundleCount());
					window.SetPlusMinusButton(false);
					window.SetOnBuy(OnBuy_Tool);
					// The buy limit notice is shown only for fishing tools.
					window.EnableBuyLimitNotice(card.model.GetPlantationType() == PlantationTag.Fishing);
				});
			}
			else
			{
				// Both the message and the shop tab follow the money type: Coin picks the coin
				// entries, and any other type picks the premium ones.
				Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(card.model.GetMoneyType() == CGoodsType.Coin ? 1010007u : 1010008u),
					() => { Single.UIPanel.OpenShopPanel(card.model.GetMoneyType() == CGoodsType.Coin ? CShopMenuTabType.Coin : CShopMenuTabType.Premium); }
				);
			}
		}

		private void OnBuy_Tool(CommonView_BuyItemWindow window)
		{
			// The model is read before Dismiss. The loading panel opened here stays up until the
			// refresh in OnSuccess_SetSaleMaterial closes it.
			ToolModel toolModel = window.model as ToolModel;
			window.Dismiss();
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.SetBuyTool(toolModel.GetStoreID(), OnSuccess_SetSaleMaterial);
		}

		/// <summary>
		/// Applies the purchase result to the user's goods and tools, then asks the server for the
		/// fishing buy window end ticks. After the reply it restarts the fishing timer and rebuilds
		/// the cards, so quantities and covers match the new data.
		/// </summary>
		private void OnSuccess_SetSaleMaterial(Res_SetBuyTool result)
		{
			CKGoodsUpdater goodsUpdater = new CKGoodsUpdater();
			goodsUpdater.TotalGoods(result.TotalGoods, false, false, false, false);
			goodsUpdater.NewTool(result.RefreshToolInfo, false);

            // Removed before the request so that the re-add inside the callback cannot leave two
            // subscriptions.
            Single.FishingToolTimer.eventTimerComplete.RemoveListener(OnCompleteTimer);
            Single.Web.GetAbleBuyFishingTool((pResult) =>
			{
				Single.User.BuyFishingLodRemainTicks = pResult.AbleBuyEndTicks;
				Single.FishingToolTimer.Play();

				// Re-subscribed under the same condition OnInitialize uses: a fishing list with
				// ticks remaining.
				if (m_plantationTag == PlantationTag.Fishing && Single.User.BuyFishingLodRemainTicks > 0)
					Single.FishingToolTimer.eventTimerComplete.AddListener(OnCompleteTimer);

				view.toolScroll.DoChildren<ToolView_CardUI>((card) =>
				{
					ToolView_CardUI.Release(card);
				});

				if (m_plantationTag == PlantationTag.Fishing)
				{
					view.LoadFishingCard(Single.User.GetToolModel(m_plantationTag), OnLoad_ToolCard);
				}
				else
				{
					view.LoadCard(Single.User.GetToolModel(m_plantationTag), OnLoad_ToolCard);
				}

				// Closed only after the cards are rebuilt, ending the loading state begun in
				// OnBuy_Tool.
				Single.UIGlobal.CloseLoadingPanel();
			});
		}

		/// <summary>
		/// Fires once: it unsubscribes itself, then rebuilds the fishing cards so each card re-runs
		/// its quantity and tick checks against the current user state.
		/// </summary>
		private void OnCompleteTimer(Timer timer)
		{
			Single.FishingToolTimer.eventTimerComplete.RemoveListener(OnCompleteTimer);
			view.toolScroll.DoChildren<ToolView_CardUI>((card) =>
			{
				ToolView_CardUI.Release(card);
			});
			view.LoadFishingCard(Single.User.GetToolModel(m_plantationTag), OnLoad_ToolCard);
		}
	}
}
