using System;
using System.Linq;
using Cook2.Tutorial;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// A player whose data says the tutorial is due goes from the login into the tutorial, chapter by chapter.
	public class TutorialTests
	{
		// Boots the game for a new player (terms agreed, no chapter done), presses start and runs into the first chapter.
		static void BootNewPlayerIntoTutorial(TutorialChapter saved = TutorialChapter.None)
		{
			RES_LOGIN login = Host.ReturningPlayerLogin();
			login.TutorialChapter = (int)saved;
			Host.Server.Queue("Login", login);
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => CKSingleton<TutorialManager>.IsExists && Single.Tutorial.CurrentChapter != null, 3000);
		}

		// The server refusing a chapter's save keeps the player in that chapter: the name is kept, the gacha does not come.
		[Fact]
		public void RefusedSaveKeepsThePlayerInTheChapter()
		{
			Host.Start();
			try
			{
				BootNewPlayerIntoTutorial();
				ReadDialogue();
				Host.Server.Queue("FilterPlayerName", new Res_FilterPlayerName { IsSuccess = true });
				Host.Server.Queue("SaveTutorial", new Res_SaveTutorial { Result = 1 });
				EnterName("Piyo");
				PlayerLoop.RunUntil(() => Host.Server.LastRequest<Req_SaveTutorial>() != null, 900);
				PlayerLoop.RunFrames(120);

				Assert.Equal((int)TutorialChapter.Input_Name, Host.Server.LastRequest<Req_SaveTutorial>().Chapter);
				Assert.Equal("Piyo", Single.User.NickName);
				Assert.Equal(TutorialChapter.Input_Name, Single.User.m_eCurrentTutorialChapter);
				Assert.DoesNotContain(TutorialChapter.Gacha, Single.Tutorial.History);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A player who stopped mid-way starts again at the chapter after the one saved, on that chapter's screen (the jelly's
		// utensil on the stove).
		[Fact]
		public void ResumedTutorialStartsAtTheSavedChapter()
		{
			Host.Start();
			try
			{
				BootNewPlayerIntoTutorial(TutorialChapter.Learn_Cook);

				Assert.Equal("Tutorial", SceneManager.GetActiveScene().name);
				Assert.Equal(new[] { TutorialChapter.ImmediatelyCompleteCooking }, Single.Tutorial.History);
				Assert.IsType<ImmediatelyCookingChapter>(Single.Tutorial.CurrentChapter);
				SpineObject stove = (SpineObject)Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(new Grid(3, 0));
				Assert.Equal(ObjectExtensionType.Utensil, ((SpineObject)stove.GetLinkedObject()).GetExtensionType());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A player who finished the tutorial (the server holds 23, what its end saves) signs in again to the restaurant.
		[Fact]
		public void FinishedPlayerSignsInToTheRestaurant()
		{
			Host.Start();
			try
			{
				RES_LOGIN login = Host.ReturningPlayerLogin();
				login.TutorialChapter = 23;
				Host.Server.Queue("Login", login);
				SceneManager.LoadScene("Intro");
				PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);
				Host.PressStartButton();
				PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant", 3000);

				Assert.Equal("Restaurant", SceneManager.GetActiveScene().name);
				Assert.Equal(TutorialChapter.Complete, Single.Web.GetTutorialChapter());
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player taps the dialogue until it closes.
		static void ReadDialogue()
		{
			Tutorial_DialoguePanel dialogue = Single.UITutorial.Get<Tutorial_DialoguePanel>();
			PlayerLoop.RunUntil(() => dialogue.gameObject.activeInHierarchy, 600);
			for (int i = 0; i < 50 && dialogue.gameObject.activeInHierarchy; i++)
			{
				PlayerLoop.RunFrames(30);
				dialogue.ScreenButton.onClick.Invoke();
			}
			PlayerLoop.RunFrames(30);
		}

		// The player types a name in the name panel and confirms it.
		static Tutorial_InputNamePanel EnterName(string name)
		{
			Tutorial_InputNamePanel panel = Single.UITutorial.Get<Tutorial_InputNamePanel>();
			PlayerLoop.RunUntil(() => panel.gameObject.activeInHierarchy, 600);
			PlayerLoop.RunFrames(40);
			panel.Panel.InputField.text = name;
			panel.Panel.InputField.onEndEdit.Invoke(name);
			panel.Panel.ConfirmButton.m_button.onClick.Invoke();
			return panel;
		}

		// A name the player leaves empty is not sent; one the server refuses is not saved and the name is asked again.
		[Fact]
		public void RefusedNameIsNotSavedAndTheNameIsAskedAgain()
		{
			Host.Start();
			try
			{
				BootNewPlayerIntoTutorial();
				ReadDialogue();

				// an empty name is not sent: the panel stays
				Tutorial_InputNamePanel panel = EnterName("");
				PlayerLoop.RunFrames(60);
				Assert.Null(Host.Server.LastRequest<Req_FilterPlayerName>());
				Assert.True(panel.gameObject.activeInHierarchy);

				Host.Server.Queue("FilterPlayerName", new Res_FilterPlayerName { IsSuccess = false });
				EnterName("Bad");
				PlayerLoop.RunFrames(120);

				Assert.False(panel.FilterSuccess);
				Assert.Equal("Bad", Host.Server.LastRequest<Req_FilterPlayerName>().Name);
				Assert.Null(Host.Server.LastRequest<Req_UpdatePlayerName>());
				Assert.Null(Host.Server.LastRequest<Req_SaveTutorial>());
				Assert.Equal(TutorialChapter.Input_Name, Single.User.m_eCurrentTutorialChapter);
				// back through the dialogue (its second talk; the name chapter has no dialogue rows) to the name panel again
				Assert.Equal(InputNameChapter.State.InputName, ((InputNameChapter)Single.Tutorial.CurrentChapter).stateMachine.current);
				Assert.True(panel.gameObject.activeInHierarchy);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A name check the server answers with an error leaves the name panel open and its confirm working: the player
		// confirms again and the tutorial goes on.
		[Fact]
		public void FailedNameCheckLetsThePlayerConfirmAgain()
		{
			Host.Start();
			try
			{
				BootNewPlayerIntoTutorial();
				ReadDialogue();
				Host.Server.Queue("FilterPlayerName", new Res_FilterPlayerName { Result = 5 });
				Tutorial_InputNamePanel panel = EnterName("Piyo");
				PlayerLoop.RunFrames(120);
				Assert.True(panel.gameObject.activeInHierarchy);

				Host.Server.Queue("FilterPlayerName", new Res_FilterPlayerName { IsSuccess = true });
				panel.Panel.ConfirmButton.m_button.onClick.Invoke();
				WaitChapter(TutorialChapter.Gacha);
				Assert.Equal("Piyo", Single.User.NickName);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The tutorial's cursor points at what the player is to tap next.
		static bool CursorShown()
		{
			return Single.UITutorial.Cursor.Cursor.gameObject.activeSelf;
		}

		// The player taps a button or toggle once the chapter has made it tappable.
		static void Tap(UnityEngine.UI.Selectable target)
		{
			PlayerLoop.RunUntil(() => target.gameObject.activeInHierarchy && target.interactable && CursorShown(), 900);
			PlayerLoop.RunFrames(60);
			UnityEngine.EventSystems.PointerEventData tap = new UnityEngine.EventSystems.PointerEventData(null);
			(target as UnityEngine.EventSystems.IPointerDownHandler)?.OnPointerDown(tap);
			(target as UnityEngine.EventSystems.IPointerUpHandler)?.OnPointerUp(tap);
			(target as UnityEngine.EventSystems.IPointerClickHandler)?.OnPointerClick(tap);
		}

		// The player taps a thing in the world (a stove, a field) where it stands on the screen.
		static void TapWorld(Component target)
		{
			PlayerLoop.RunUntil(CursorShown, 900);
			PlayerLoop.RunFrames(60);
			Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position + Vector3.up * 0.5f);
			Input.SetMouseButton(0, true);
			PlayerLoop.RunFrames(1);
			Input.SetMouseButton(0, false);
			PlayerLoop.RunFrames(1);
		}

		// The player clicks a graphic that a panel listens to (UGUIEvent_Click), once it listens.
		static void Click(Component target)
		{
			PlayerLoop.RunUntil(() => target.GetComponent<UGUIEvent_Click>() != null && target.GetComponent<UGUIEvent_Click>().enabled, 600);
			PlayerLoop.RunFrames(30);
			target.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
		}

		// The player drags the harvest tool over each crop of the farm and lets it go.
		static void DragToolOverCrops(Tutorial_PlantationObject farm)
		{
			PlayerLoop.RunUntil(() => farm.toolUI.toolImage.GetComponent<UGUIEvent_Drag>() != null && farm.toolUI.toolImage.GetComponent<UGUIEvent_Drag>().enabled, 600);
			PlayerLoop.RunFrames(30);
			UGUIEvent_Drag drag = farm.toolUI.toolImage.GetComponent<UGUIEvent_Drag>();
			Input.SetMouseButton(0, true);
			drag.OnBeginDrag(new UnityEngine.EventSystems.PointerEventData(null));
			foreach (Cook2.Town.PlantationView_CropObject crop in farm.cropList)
			{
				Input.mousePosition = Camera.main.WorldToScreenPoint(crop.transform.position);
				drag.OnDrag(new UnityEngine.EventSystems.PointerEventData(null) { position = Input.mousePosition });
				PlayerLoop.RunFrames(2);
			}
			drag.OnEndDrag(new UnityEngine.EventSystems.PointerEventData(null));
			Input.SetMouseButton(0, false);
		}

		static void WaitChapter(TutorialChapter chapter)
		{
			PlayerLoop.RunUntil(() => Single.Tutorial.History.Contains(chapter), 1500);
			Assert.Equal(chapter, Single.User.m_eCurrentTutorialChapter);
		}

		// A new player goes through every chapter by the input each asks for (the cursor's target, a panel's button, a tap in
		// the world, the harvest drag) to the tutorial's end message; its OK signs the player in again for the restaurant.
		[Fact]
		public void NewPlayerWalksTheWholeTutorial()
		{
			Host.Start();
			try
			{
				BootNewPlayerIntoTutorial();
				ReadDialogue();
				Host.Server.Queue("FilterPlayerName", new Res_FilterPlayerName { IsSuccess = true });
				EnterName("Piyo");
				WaitChapter(TutorialChapter.Gacha);
				Assert.Equal("Piyo", Host.Server.LastRequest<Req_FilterPlayerName>().Name);
				Assert.Equal("Piyo", Single.User.NickName);

				// Gacha: the gacha button on the quick menu, the egg, confirm, the reward's confirm
				Host.Server.Queue("GetPlayerName", new Res_GetPlayerName { Name = "Piyo" });
				ReadDialogue();
				Tap(Single.UITutorial.QuickMenu.GachaButton);
				Tap(Single.UITutorial.Get<Tutorial_GachaPanel>().Egg);
				Tap(Single.UITutorial.Get<Tutorial_GachaPanel>().Confirm);
				Tap(Single.UITutorial.Get<Tutorial_GachaRewardPanel>().Reward.Confirm);
				WaitChapter(TutorialChapter.Learn_Cook);

				// Learn_Cook: the stove, then the recipe card
				ReadDialogue();
				TapWorld(Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(new Grid(3, 0)));
				Tap(Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button);
				WaitChapter(TutorialChapter.ImmediatelyCompleteCooking);

				// ImmediatelyCompleteCooking: the stove, finish now, the stove again, take the food out, the level-up panel
				ReadDialogue();
				SpineObject stove = (SpineObject)Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(new Grid(3, 0));
				TapWorld(stove);
				Tap(Single.UITutorial.DisposeMenu.ImmediatelyButton);
				TapWorld(stove);
				Tap(Single.UITutorial.DisposeMenu.DistributionButton);
				Click(Single.UITutorial.Get<Tutorial_RestaurantLevelupPanel>().Effect.graphic);
				WaitChapter(TutorialChapter.Distribute_Food);

				// Distribute_Food: a guest comes, the waiter serves, the guest pays and leaves
				ReadDialogue();
				WaitChapter(TutorialChapter.Extension_Restaurant);

				// Extension_Restaurant: menu, layout, the layout panel's shop, the first item, back
				ReadDialogue();
				Tap(Single.UITutorial.MainMenu.MenuButton);
				Tap(Single.UITutorial.MainMenu.LayoutButton);
				Tap(Single.UITutorial.LayoutIndicator.LayoutPanelButton);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<UnityEngine.UI.Button>());
				Tap(Single.UITutorial.LayoutIndicator.BackButton);
				WaitChapter(TutorialChapter.Layout_Dispose);

				// Layout_Dispose: menu, layout, the layout panel; a table placed, a chair placed; back
				ReadDialogue();
				Tap(Single.UITutorial.MainMenu.MenuButton);
				Tap(Single.UITutorial.MainMenu.LayoutButton);
				Tap(Single.UITutorial.LayoutIndicator.LayoutPanelButton);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<UnityEngine.UI.Button>());
				Tap(Single.UITutorial.ObjectDisposeMenu._placementButton);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[1].GetComponent<UnityEngine.UI.Button>());
				Tap(Single.UITutorial.ObjectDisposeMenu._placementButton);
				Tap(Single.UITutorial.LayoutIndicator.BackButton);
				WaitChapter(TutorialChapter.Challenge_1);

				// Challenge_1: pecori comes in; the challenge panel's category and its challenge, serve, the recipe card
				ReadDialogue();
				ReadDialogue();
				Tap(Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton);
				Tap(Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton);
				Tap(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton);
				Tap(Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button);
				WaitChapter(TutorialChapter.Challenge_2);

				// Challenge_2: recover, serve, the recipe card, the reward, the recipe reward panel, the level-up panel
				ReadDialogue();
				Tap(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RecoveryButton);
				Tap(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton);
				Tap(Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button);
				Tap(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton);
				Click(Single.UITutorial.Get<Tutorial_RecipeRewardPanel>().Background.graphic);
				Click(Single.UITutorial.Get<Tutorial_RestaurantLevelupPanel>().Effect.graphic);
				WaitChapter(TutorialChapter.Synthesis_1);

				// Synthesis_1: the academy, its toast, the main slot's card, the sub slot's powder, synthesise, close the academy
				ReadDialogue();
				Tap(Single.UITutorial.QuickMenu.AcademyButton);
				Click(Single.UITutorial.Get<Tutorial_AcademyMainPanel>().Toast.graphic);
				Tap(Single.UITutorial.Get<Tutorial_AcademyToastPanel>().mainSlotButton);
				Tap(Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button);
				Tap(Single.UITutorial.Get<Tutorial_AcademyToastPanel>().subSlotButton);
				Tap(Single.UITutorial.Get<Tutorial_SubRecipePanel>().showAllButton);
				Tap(Single.UITutorial.Get<Tutorial_SubRecipePanel>().Card.button);
				Tap(Single.UITutorial.Get<Tutorial_SubRecipePanel>().confirmButton);
				Tap(Single.UITutorial.Get<Tutorial_AcademyToastPanel>().okButton);
				Tap(Single.UITutorial.Get<Tutorial_AcademyMainPanel>().CloseButton);
				WaitChapter(TutorialChapter.Challenge_3);

				// Challenge_3: the second challenge, serve, the recipe card, the reward, the recipe reward, level-up, the new chef (under both effects)
				ReadDialogue();
				Tap(Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton);
				Tap(Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton);
				Tap(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton);
				Tap(Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button);
				Tap(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton);
				Click(Single.UITutorial.Get<Tutorial_RecipeRewardPanel>().Background.graphic);
				Click(Single.UITutorial.Get<Tutorial_RestaurantLevelupPanel>().Effect.graphic);
				Tutorial_ChefRewardPanel chefReward = Single.UITutorial.Get<Tutorial_ChefRewardPanel>();
				PlayerLoop.RunUntil(() => chefReward.Chef.gameObject.activeInHierarchy, 600);
				Assert.True(chefReward.Effect_fr.gameObject.activeInHierarchy, "the new chef comes in under the front effect too");
				Click(chefReward.Effect.graphic);
				WaitChapter(TutorialChapter.Entry_Town);

				// Entry_Town: the sign post out to the town
				ReadDialogue();
				TapWorld(Single.TutorialLayer.DecoLayer.SignObject);
				WaitChapter(TutorialChapter.GoFarm);

				// GoFarm: the farm on the town map
				TapWorld(((GoFarmChapter)Single.Tutorial.CurrentChapter).farmIcon);
				WaitChapter(TutorialChapter.Harvest_Farm);

				// Harvest_Farm: the field, work, the field, finish with a ruby, the field, drag the tool over the crops, the reward, back
				HarvestChapter harvest = (HarvestChapter)Single.Tutorial.CurrentChapter;
				ReadDialogue();
				TapWorld(harvest.Plantation[0]);
				Tap(Single.UITutorial.Get<Tutorial_PlantationWorkPanel>().buttonWork);
				ReadDialogue();
				TapWorld(harvest.Plantation[0]);
				Tap(Single.UITutorial.PlantationCooltimeUI.rubyButton);
				ReadDialogue();
				TapWorld(harvest.Plantation[0]);
				DragToolOverCrops(harvest.PlantationObject);
				Tap(Single.UITutorial.Get<Tutorial_PlantationRewardPanel>().window.closeButton);
				ReadDialogue();
				Tap(Single.UITutorial.BackButton);
				WaitChapter(TutorialChapter.GoAcademy);

				// GoAcademy: the academy on the town map
				TapWorld(((GoAcademyChapter)Single.Tutorial.CurrentChapter).academyIcon);
				WaitChapter(TutorialChapter.TownSynthesis);

				// TownSynthesis: the mixer, its recipe card, synthesise; the reward plays out
				ReadDialogue();
				Click(Single.UITutorial.Get<Tutorial_AcademyMainPanel>().Mixer.graphic);
				PlayerLoop.RunUntil(() => Single.UITutorial.Get<Tutorial_AcademyMixerPanel>().GetComponentInChildren<Cook2.Town.RecipeView_MiniCard>() != null, 600);
				Click(Single.UITutorial.Get<Tutorial_AcademyMixerPanel>().GetComponentInChildren<Cook2.Town.RecipeView_MiniCard>().cardImage);
				Tap(Single.UITutorial.Get<Tutorial_AcademyMixerSynthesisPanel>().ConfirmButton);
				WaitChapter(TutorialChapter.Quest1);

				// Quest1: the quest button shows the request
				ReadDialogue();
				Tap(Single.UITutorial.QuickMenu.QuestButton);
				WaitChapter(TutorialChapter.Quest2);

				// Quest2: the request's confirm, its reward
				ReadDialogue();
				Tap(Single.UITutorial.Get<Tutorial_QuestPanel>().QuestContent.ConfirmButton);
				Click(Single.UITutorial.Get<Tutorial_RecipeRewardPanel>().Background.graphic);
				WaitChapter(TutorialChapter.Quest3);

				// Quest3: the quest button, the trophy tab, the trophy's reward, the reward box, its reward
				ReadDialogue();
				Tap(Single.UITutorial.QuickMenu.QuestButton);
				Tap(Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyToggle);
				Tap(Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyContent[1].RewardButton);
				Tap(Single.UITutorial.Get<Tutorial_QuestRewardPanel>().RewardBoxButton);
				Click(Single.UITutorial.Get<Tutorial_RecipeRewardPanel>().Background.graphic);
				WaitChapter(TutorialChapter.ExpandMyRoom);

				// ExpandMyRoom: menu, layout, the layout panel's shop, the basement room
				ReadDialogue();
				Tap(Single.UITutorial.MainMenu.MenuButton);
				Tap(Single.UITutorial.MainMenu.LayoutButton);
				Tap(Single.UITutorial.LayoutIndicator.LayoutPanelButton);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[2].GetComponent<UnityEngine.UI.Button>());
				WaitChapter(TutorialChapter.EntryMyRoom);

				// EntryMyRoom: the warp down to the room
				ReadDialogue();
				TapWorld(Single.TutorialLayer.DecoLayer.WarpObject);
				WaitChapter(TutorialChapter.DisposeTrophy);

				// DisposeTrophy: the room's layout, the layout panel, the trophy, placed
				ReadDialogue();
				Tap(Single.UITutorial.MyRoomMenu.LayoutButton);
				Tap(Single.UITutorial.LayoutIndicator.LayoutPanelButton);
				Tap(Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<UnityEngine.UI.Button>());
				Tap(Single.UITutorial.ObjectDisposeMenu._placementButton);
				WaitChapter(TutorialChapter.BackRestaurant);

				// BackRestaurant: back up to the restaurant, the last words, the tutorial's end message and its OK
				ReadDialogue();
				ReadDialogue();
				PlayerLoop.RunUntil(() => Single.UIGlobal.IsOpenedWarning(), 900);
				Assert.Equal(Boot.Text(1010150), Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.m_pMessage.text);
				Assert.Equal(23, Host.Server.LastRequest<Req_SaveTutorial>().Chapter);
				// OK: the game signs the player in again to open the restaurant
				Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.RightBtn.onClick.Invoke();
				PlayerLoop.RunUntil(() => Host.Server.LastRequest<REQ_LOADPLAYER_DATA>() != null, 900);
				Assert.NotNull(Host.Server.LastRequest<REQ_LOADPLAYER_DATA>());
				PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant", 3000);
				// the sign-in chain runs on from the tutorial scene to its end and the restaurant opens
				Assert.Equal("Restaurant", SceneManager.GetActiveScene().name);
				Assert.Equal(eSceneType.Restaurant, Single.Scene.GetCurrentScene());
				Assert.NotNull(Single.UIRestaurant);
				Assert.True(Single.Web.LoginFinish);

				// every chapter ran in the order the chapters hand on, and each saved itself with the server
				TutorialChapter[] order =
				{
					TutorialChapter.Input_Name, TutorialChapter.Gacha, TutorialChapter.Learn_Cook, TutorialChapter.ImmediatelyCompleteCooking,
					TutorialChapter.Distribute_Food, TutorialChapter.Extension_Restaurant, TutorialChapter.Layout_Dispose, TutorialChapter.Challenge_1,
					TutorialChapter.Challenge_2, TutorialChapter.Synthesis_1, TutorialChapter.Challenge_3, TutorialChapter.Entry_Town, TutorialChapter.GoFarm,
					TutorialChapter.Harvest_Farm, TutorialChapter.GoAcademy, TutorialChapter.TownSynthesis, TutorialChapter.Quest1, TutorialChapter.Quest2,
					TutorialChapter.Quest3, TutorialChapter.ExpandMyRoom, TutorialChapter.EntryMyRoom, TutorialChapter.DisposeTrophy, TutorialChapter.BackRestaurant,
				};
				Assert.Equal(order, Single.Tutorial.History);
				System.Collections.Generic.List<int> saved = new System.Collections.Generic.List<int>();
				lock (Host.Server.Requests)
				{
					foreach (GameServer.GameServerStub.Received received in Host.Server.Requests)
					{
						if (received.Request is Req_SaveTutorial save)
							saved.Add(save.Chapter);
					}
				}
				// (the last chapter saves the number 23 as its code writes it, checked above)
				Assert.Equal(System.Linq.Enumerable.Select(order, c => (int)c).SkipLast(1), saved.SkipLast(1));
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
