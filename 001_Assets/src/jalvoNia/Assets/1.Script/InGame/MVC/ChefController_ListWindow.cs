/*
 * Shows the player's town chefs as cards and routes card input. Initialization opens the window.
 * While it is open, a plantation timer completion reloads the cards from the user's chef
 * inventory, and closing releases every card and drops that listener. A click selects the chef for
 * the work window and closes the list, but only when the chef's state is None. A press opens the
 * detail popup.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using System.Linq;
using Cook2;
using Cook2.MVC;

namespace Cook2.Town
{
	public class ChefController_ListWindow : IController<ChefView_ListWindow>
	{
		protected override void OnInitialize()
		{
			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);
			view.window.Open();
		}

		protected override void OnRelease()
		{
			view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			view.window.onCloseStarted.RemoveListener(OnClose_Window);
		}

		void OnOpen_Window(UGUIWindow window)
		{
			Single.EventPlantationTimer.onComplete.AddListener(ReloadCard);

			// 요리사 카드 리스트를 초기화합니다.
			view.LoadCards(Single.User.m_pTownChefInven.ToList(), OnSet_ChefCard);
		}

		void OnClose_Window(UGUIWindow window)
		{
			// 요리사 카드 리스트를 해제합니다. 
			view.chefScroll.GetChildren().ForEach(v => {
				var card = v.GetComponent<ChefView_CardUI>();
				card.Release();
			});


			Single.EventPlantationTimer.onComplete.RemoveListener(ReloadCard);
		}

		void ReloadCard()
		{
			view.LoadCards(Single.User.m_pTownChefInven.ToList(), OnSet_ChefCard);
		}

		// - 이벤트 핸들러

		void OnSet_ChefCard(ChefView_CardUI card)
		{
			card.onClick = OnClick_Card;
			card.onPress = OnPress_Card;
		}

		void OnClick_Card(ChefView_CardUI card)
		{
			if (card.model.state == Cook2.ChefState.None)
			{
				Single.UIPanel.Get<PlantationView_WorkWindow>().SelectChef(card.model);
				Single.UIPanel.Get<ChefView_ListWindow>().Dismiss();
			}
		}

		void OnPress_Card(ChefView_CardUI card)
		{
			Single.UIPanel.OpenPopup<ChefView_InfoWindow>(w =>
			{
				w.Initialize(card.model, new ChefController_UserDataDetailInfo());
				// Notify runs right after Initialize so the popup fills its fields from the model
				// at once.
				w.controller.Notify();
			});
		}
	}
}
