// The rewards, run from the program's start: the host boots the game to the restaurant as a
// returning player, the player opens the reward menus and the server stand-in answers what each test queued.
using System;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	public class RewardsTests : IDisposable
	{
		public RewardsTests()
		{
			Host.Start();
		}

		public void Dispose()
		{
			PlayerLoop.Reset();
			Host.Stop();
		}

		// A week-long mail holding a chef (character 10010, in the shipped table).
		static NReceiveMail ChefMail(ulong id)
		{
			return new NReceiveMail { MailUniqueId = id, ExpireTimeTicks = DateTime.UtcNow.AddDays(7).Ticks, AttachedType = (int)MailAttachedType.Chef, AttachedId = 10010, AttachedOption = 1 };
		}

		// The player opens the main menu and taps its mail box button (MainMenu.Button_Post: "main menu mail box").
		static MailBoxPanel OpenMailBox(Res_GetMailboxList mails)
		{
			Host.Server.Queue("GetMailboxList", mails);
			MainMenu menu = Single.UIRestaurant.Indicator_MainUI.Menu_Main;
			menu.Button_Menu.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Menu.gameObject));
			PlayerLoop.RunFrames(30);
			menu.Button_Post.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Post.gameObject));
			PlayerLoop.RunFrames(60);
			return Single.UIPanel.Get<MailBoxPanel>();
		}

		// The mail box asks the server for the mail and lists it, a row per mail.
		[Fact]
		public void MailBoxListsTheServersMail()
		{
			Boot.ToRestaurant();
			Res_GetMailboxList list = new Res_GetMailboxList();
			list.MailList.Add(ChefMail(11));
			list.MailList.Add(ChefMail(12));
			MailBoxPanel panel = OpenMailBox(list);

			Assert.NotNull(Host.Server.LastRequest<Req_GetMailboxList>());
			Assert.True(panel.IsOpened());
			Assert.Equal(2, Single.User.GeneralMailContainer.Count);
			Assert.Equal(2, panel.ScrollRect.GetChildren().Count);
		}

		// The player opens a mail holding a chef: the chef and the coins reach the user's data, the mail leaves the
		// box and the reward window shows.
		[Fact]
		public void OpeningAMailGivesItsRewardAndShowsTheRewardWindow()
		{
			Boot.ToRestaurant();
			Res_GetMailboxList mails = new Res_GetMailboxList();
			mails.MailList.Add(ChefMail(21));
			OpenMailBox(mails);
			MailBoxView_MailItem item = Object.FindObjectOfType<MailBoxView_MailItem>();
			Assert.NotNull(item);

			int coins = Single.User.Coin;
			Host.Server.Queue("SetMailOpen", new Res_SetMailOpen
			{
				DeleteUnique = 21,
				AttachedType = (int)MailAttachedType.Chef,
				NewChef = new NChefInfo { CharacterUniqueId = 9001, CharacterId = 10010, ChefLevel = 1 },
				TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = coins + 500 },
			});
			item.ReceiveButtonFrame.Button.onClick.Invoke();
			PlayerLoop.RunFrames(60);

			Assert.Equal(21ul, Host.Server.LastRequest<Req_SetMailOpen>().MailUniqueId);
			Assert.True(Single.User.HasCharacterInfoByUniqueID(9001));
			Assert.Equal(coins + 500, Single.User.Coin);
			Assert.Empty(Single.User.GeneralMailContainer);
			Assert.True(Single.UIPanel.IsPopupOpened<CommonView_RewardWindow>());
		}

		// The player taps one of the panel's buttons.
		static void Tap(BaseUIButton button)
		{
			UnityEngine.EventSystems.PointerEventData touch = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(touch);
			button.OnPointerUp(touch);
			PlayerLoop.RunFrames(30);
		}

		// Receive all: the player confirms, every mail's reward reaches the user's data and the all-receive window shows.
		[Fact]
		public void ReceiveAllGivesEveryRewardAndShowsTheAllReceiveWindow()
		{
			Boot.ToRestaurant();
			Res_GetMailboxList mails = new Res_GetMailboxList();
			mails.MailList.Add(ChefMail(31));
			mails.MailList.Add(ChefMail(32));
			MailBoxPanel panel = OpenMailBox(mails);

			Res_SetMailOpenAll all = new Res_SetMailOpenAll();
			all.DeleteUniqueList.AddRange(new ulong[] { 31, 32 });
			all.NewChefList.Add(new NChefInfo { CharacterUniqueId = 9101, CharacterId = 10010, ChefLevel = 1 });
			all.NewChefList.Add(new NChefInfo { CharacterUniqueId = 9102, CharacterId = 10010, ChefLevel = 1 });
			all.NewCobjectList.Add(new NCobjectInfo { CobjectUniqueId = 9103, CobjectId = 20001 });
			all.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = Single.User.Ruby + 20 });
			Host.Server.Queue("SetMailOpenAll", all);
			int rubies = Single.User.Ruby;
			Tap(panel.ReceiveAllButton);
			Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(60);

			Req_SetMailOpenAll sent = Host.Server.LastRequest<Req_SetMailOpenAll>();
			Assert.Equal(2, sent.SelectedCount);
			Assert.Equal(32ul, sent.LastMailUniqueId);
			Assert.True(Single.User.HasCharacterInfoByUniqueID(9101) && Single.User.HasCharacterInfoByUniqueID(9102));
			Assert.Equal(rubies + 20, Single.User.Ruby);
			Assert.Empty(Single.User.GeneralMailContainer);
			Assert.True(Single.UIPanel.IsPopupOpened<AllReceivePanel>());
			// the window's list has a card per reward, the object first, then the chefs (named though their skeleton holds no idle animation)
			AllReceiveButton[] shown = Single.UIPanel.Get<AllReceivePanel>().m_ScrollView.GetComponentsInChildren<AllReceiveButton>();
			Assert.Equal(3, shown.Length);
			Assert.Equal("x1 シンプルなテーブル", shown[0].Text_ItemCount.text + " " + shown[0].Text_Name.text);
			Assert.Equal("x1 " + Boot.Text(1100005), shown[1].Text_ItemCount.text + " " + shown[1].Text_Name.text);
		}

		// Delete read mail: only the opened mails are sent for deletion and leave the box; with none read, nothing is sent.
		[Fact]
		public void DeleteReadMailRemovesOnlyTheOpenedMails()
		{
			Boot.ToRestaurant();
			Res_GetMailboxList mails = new Res_GetMailboxList();
			mails.MailList.Add(new NReceiveMail { MailUniqueId = 41, ExpireTimeTicks = DateTime.UtcNow.AddDays(7).Ticks, IsOpen = true });
			mails.MailList.Add(ChefMail(42));
			MailBoxPanel panel = OpenMailBox(mails);

			Res_SetMailDeleteAll deleted = new Res_SetMailDeleteAll();
			deleted.DeleteUniqueList.Add(41);
			Host.Server.Queue("SetMailDeleteAll", deleted);
			Tap(panel.DeleteReadMailButton);
			PlayerLoop.RunFrames(30);

			Assert.Equal(new ulong[] { 41 }, Host.Server.LastRequest<Req_SetMailDeleteAll>().SelectedUniqueIdList);
			Assert.Equal(new ulong[] { 42 }, Single.User.GeneralMailContainer.Keys);

			int sent = Host.Server.Requests.Count;
			Tap(panel.DeleteReadMailButton);
			Assert.Equal(sent, Host.Server.Requests.Count);
		}

		// The server's login bonus answer (its required items blank unless given).
		static Res_GetLoginBonusList LoginBonus(NRewardLoginBonusItem day, NRewardLoginBonusItem total = null)
		{
			return new Res_GetLoginBonusList { RewardDayItem = day ?? new NRewardLoginBonusItem(), RewardTotalItem = total ?? new NRewardLoginBonusItem(), RewardReturnItem = new NRewardLoginBonusItem() };
		}

		// Enters the restaurant with the login bonus the server answers, and lets the window play its opening.
		static AttendanceRewardPanel EnterWithLoginBonus(Res_GetLoginBonusList bonus)
		{
			Host.Server.Queue("GetLoginBonusList", bonus);
			Boot.ToRestaurant(fresh: false);
			PlayerLoop.RunFrames(150);
			return Single.UIPanel.Get<AttendanceRewardPanel>();
		}

		// Entering the restaurant asks for the login bonus and the attendance window shows the day's reward card
		// (the table's object 20001 by name); the player closes it to receive it and is back in the restaurant.
		[Fact]
		public void EnteringTheRestaurantShowsTheDaysAttendanceReward()
		{
			AttendanceRewardPanel attendance = EnterWithLoginBonus(LoginBonus(new NRewardLoginBonusItem { Day = 3, RewardUnitType = (int)UnitType.CookObject, RewardItemId = 20001, RewardItemCount = 1 }));

			Assert.NotNull(Host.Server.LastRequest<Req_GetLoginBonusList>());
			AttendanceDailyRewardPanel daily = attendance.DailyRewardPanel;
			Assert.True(attendance.IsOpened() && daily.IsOpened());
			Assert.True(daily.Animation_Card.gameObject.activeInHierarchy);
			Assert.Equal(Single.Table.GetObjectInfo(20001).Name, daily.Animation_Card.Indicator_OpendCard.object_Card.Text_CobjectName_0.text);

			Tap(daily.Button_Close);
			PlayerLoop.RunFrames(60);
			Assert.False(attendance.IsOpened());
			Assert.True(Single.User.bComeBackToRestaurant);
		}

		// A day's reward of a recipe: the card shows the table's recipe 1001 by name.
		[Fact]
		public void AttendanceShowsTheDaysRecipeReward()
		{
			AttendanceRewardPanel attendance = EnterWithLoginBonus(LoginBonus(new NRewardLoginBonusItem { Day = 2, RewardUnitType = (int)UnitType.Recipe, RewardItemId = 1001, RewardItemCount = 1 }));

			AttendanceDailyRewardPanel daily = attendance.DailyRewardPanel;
			Assert.True(daily.IsOpened());
			Assert.Equal(Single.Table.GetRecipeData(1001).name, daily.Animation_Card.Indicator_OpendCard.recipe_Card.nameLabel.text);
		}

		// A day's reward of a chef (character 10010, whose skeleton holds no idle animation): the card still names it and counts one.
		[Fact]
		public void AttendanceShowsTheDaysChefReward()
		{
			AttendanceRewardPanel attendance = EnterWithLoginBonus(LoginBonus(new NRewardLoginBonusItem { Day = 2, RewardUnitType = (int)UnitType.Character, RewardItemId = 10010, RewardItemCount = 1 }));

			RecipeCardIndicator card = attendance.DailyRewardPanel.Animation_Card.Indicator_OpendCard;
			Assert.Equal(Boot.Text(1100005) + " 1", card.object_Card.Text_ItemName.text + " " + card.object_Card.Text_ItemAmount.text);
		}

		// With a total (streak) reward too, closing the day's card shows the total reward next; with nothing to give
		// the window closes at once.
		[Fact]
		public void AttendanceShowsTheTotalRewardAfterTheDaysAndClosesWhenNothingIsGiven()
		{
			NRewardLoginBonusItem day = new NRewardLoginBonusItem { Day = 7, RewardUnitType = (int)UnitType.CookObject, RewardItemId = 20001, RewardItemCount = 1 };
			NRewardLoginBonusItem total = new NRewardLoginBonusItem { Day = 7, RewardUnitType = (int)UnitType.CookObject, RewardItemId = 20001, RewardItemCount = 2 };
			AttendanceRewardPanel attendance = EnterWithLoginBonus(LoginBonus(day, total));
			Tap(attendance.DailyRewardPanel.Button_Close);
			PlayerLoop.RunFrames(60);
			Assert.False(attendance.DailyRewardPanel.IsOpened());
			Assert.True(attendance.TotalRewardPanel.IsOpened());
			Assert.True(attendance.IsOpened());

			PlayerLoop.Reset();
			Host.Start();
			attendance = EnterWithLoginBonus(LoginBonus(null));
			Assert.NotNull(Host.Server.LastRequest<Req_GetLoginBonusList>());
			Assert.False(attendance.IsOpened() || attendance.DailyRewardPanel.IsOpened());
		}

		// A login whose player data holds the chef collection (chef 10020 of the table's 10020 and 10030) and the recipe
		// collection (recipe 1001 of 1001 and 1002).
		static void QueuePlayerWithCollections()
		{
			RES_LOADPLAYER_DATA data = new RES_LOADPLAYER_DATA { Name = "Cook", Level = 1 };
			data.collectionDataList.Add(new NCollectionData { CollectionType = 0, IdList = { 10020 } });
			data.collectionDataList.Add(new NCollectionData { CollectionType = 1, IdList = { 1001 } });
			Host.Server.Queue("LoadPlayerData", data);
		}

		// The player opens the main menu and taps its collection button (MainMenu.Button_Collection: "main menu collection").
		static CollectionPanel OpenCollection()
		{
			MainMenu menu = Single.UIRestaurant.Indicator_MainUI.Menu_Main;
			menu.Button_Menu.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Menu.gameObject));
			PlayerLoop.RunFrames(30);
			menu.Button_Collection.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Collection.gameObject));
			PlayerLoop.RunFrames(60);
			return Single.UIPanel.Get<CollectionPanel>();
		}

		static int Cards()
		{
			int n = 0;
			foreach (CollectionView_MiniCard card in Object.FindObjectsOfType<CollectionView_MiniCard>())
				if (card.gameObject.activeInHierarchy) n++;
			return n;
		}

		// The collection opens on the chefs (every specialty of the chef filter on), then lists the recipes and the
		// synthesis recipes, with the owned / total progress toward the collection rewards; the chef filter's select-all
		// first turns every specialty off.
		[Fact]
		public void CollectionShowsChefRecipeAndSynthesisProgress()
		{
			QueuePlayerWithCollections();
			Boot.ToRestaurant(fresh: false);
			CollectionPanel panel = OpenCollection();
			Assert.True(panel.IsOpened());
			Assert.Equal(CollectionPanel.TAB_CATEGORY.Chef, panel.CategoryType);
			Assert.Equal("1 / 2", panel.RewardCountText.text);
			Assert.Equal(2, Cards());

			Tap(panel.CategoryButton);
			ChefSortCategoryPanel filter = panel.ChefSortCategoryPanel;
			Assert.True(filter.IsOpened());
			Tap(filter.ToggleSwitchAll);
			Tap(filter.ConfirmButton);
			Assert.Equal("0 / 0", panel.RewardCountText.text);
			Assert.Equal(0, Cards());

			panel.CategoryToggleGroup.m_Toggles[(int)CollectionPanel.TAB_CATEGORY.Recipe].isOn = true;
			PlayerLoop.RunFrames(30);
			Assert.Equal(CollectionPanel.TAB_CATEGORY.Recipe, panel.CategoryType);
			Assert.Equal("1 / " + Single.Table.GetRecipeDatas().Count, panel.RewardCountText.text);
			Assert.True(panel.RewardIndicator.activeSelf);

			panel.CategoryToggleGroup.m_Toggles[(int)CollectionPanel.TAB_CATEGORY.Synthesis].isOn = true;
			PlayerLoop.RunFrames(30);
			Assert.Equal(CollectionPanel.TAB_CATEGORY.Synthesis, panel.CategoryType);
			Assert.False(panel.RewardIndicator.activeSelf);
		}

		// The player taps the collection's tab that is already selected (the chefs): it stays selected and the chefs
		// stay listed.
		[Fact]
		public void CollectionTabTappedAgainStaysSelected()
		{
			QueuePlayerWithCollections();
			Boot.ToRestaurant(fresh: false);
			CollectionPanel panel = OpenCollection();
			Cook2.Framework.UI.CKToggle chefTab = panel.CategoryToggleGroup.m_Toggles[(int)CollectionPanel.TAB_CATEGORY.Chef];
			Assert.True(chefTab.isOn);

			chefTab.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(30);
			Assert.True(chefTab.isOn, "the selected tab turned off");
			Assert.Equal(CollectionPanel.TAB_CATEGORY.Chef, panel.CategoryType);
			Assert.Equal(2, Cards());
		}

		// The collection reward the server answers for a slot: the ruby it gives and the player's rubies after it.
		static Res_GetCollectionSlotRward CollectionReward(int type, int slot, int rubies, int result = 0)
		{
			Res_GetCollectionSlotRward reward = new Res_GetCollectionSlotRward { Result = result, CollectionType = type, Slot = slot };
			reward.NewGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 10 });
			reward.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = rubies });
			return reward;
		}

		// A chef collection reward is waiting (slot 2; no answer of this protocol carries the waiting slots, so the
		// test gives them as the player's data); the player taps the collection's reward button: the slot's reward is
		// asked for, the rubies reach the user, the slot is received and the reward panel opens.
		[Fact]
		public void CollectionRewardButtonGivesTheWaitingReward()
		{
			QueuePlayerWithCollections();
			Boot.ToRestaurant(fresh: false);
			Single.User.CollectionChefRewardHistory.Add(2);
			CollectionPanel panel = OpenCollection();
			Assert.Equal("Chefs collected", panel.RewardTitleText.text);

			int rubies = Single.User.Ruby;
			Host.Server.Queue("GetCollectionSlotRward", CollectionReward(0, 2, rubies + 10));
			Tap(panel.RewardButton);
			PlayerLoop.RunFrames(30);

			Req_GetCollectionSlotRward sent = Host.Server.LastRequest<Req_GetCollectionSlotRward>();
			Assert.Equal(0, sent.CollectionType);
			Assert.Equal(2, sent.Slot);
			Assert.Equal(rubies + 10, Single.User.Ruby);
			Assert.Empty(Single.User.CollectionChefRewardHistory);
			Assert.Equal(2, Single.User.LastCollectionChefRewardIndex);
			Assert.Equal("Got Ruby x10", panel.CollectionRewardPanel.CollectionReward.RewardText.text);
		}

		// On the recipe tab the button asks for the recipe reward; with none waiting nothing is sent; a refused answer
		// keeps the slot waiting, gives nothing and opens no reward panel.
		[Fact]
		public void CollectionRewardNeedsAWaitingSlotAndAnAcceptedAnswer()
		{
			QueuePlayerWithCollections();
			Boot.ToRestaurant(fresh: false);
			CollectionPanel panel = OpenCollection();
			panel.CategoryToggleGroup.m_Toggles[(int)CollectionPanel.TAB_CATEGORY.Recipe].isOn = true;
			PlayerLoop.RunFrames(30);
			Assert.Equal("Recipes collected", panel.RewardTitleText.text);

			int sent = Host.Server.Requests.Count;
			Tap(panel.RewardButton);
			Assert.Equal(sent, Host.Server.Requests.Count);

			Single.User.CollectionRecipeRewardHistory.Add(5);
			int rubies = Single.User.Ruby;
			Host.Server.Queue("GetCollectionSlotRward", CollectionReward(1, 5, rubies + 10, result: 1));
			Tap(panel.RewardButton);
			PlayerLoop.RunFrames(30);
			Req_GetCollectionSlotRward req = Host.Server.LastRequest<Req_GetCollectionSlotRward>();
			Assert.Equal(1, req.CollectionType);
			Assert.Equal(5, req.Slot);
			Assert.Equal(rubies, Single.User.Ruby);
			Assert.Equal(new[] { 5 }, Single.User.CollectionRecipeRewardHistory);
			Assert.Equal("", panel.CollectionRewardPanel.CollectionReward.RewardText.text);
		}

		// A login whose player data holds today's quests: 5001 done (its reward waiting), 5002 running (3 to do, quick
		// complete for 10 rubies); both in the quest table, 5001 rewarding object 20001 (chance group 1).
		static void QueuePlayerWithQuests(int rubies = 0)
		{
			RES_LOADPLAYER_DATA data = new RES_LOADPLAYER_DATA { Name = "Cook", Level = 1, Ruby = rubies };
			data.DailyQuestIdList.Add(new QuestStateByNew { QuestId = 5001, State = (int)QuestState.Success });
			data.DailyQuestIdList.Add(new QuestStateByNew { QuestId = 5002, State = (int)QuestState.Running });
			Host.Server.Queue("LoadPlayerData", data);
		}

		// What the quick menu's quest button does (MainMenuLeftBottom -> UIManager.onEventMainUI "main quest").
		static QuestPanel OpenQuests()
		{
			Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.DispatchEvent(new BaseEvent("main quest"));
			PlayerLoop.RunFrames(60);
			return Single.UIPanel.Get<QuestPanel>();
		}

		// The player taps a quest's row in the list.
		static void TapQuest(QuestPanel panel, uint questId)
		{
			foreach (QuestContent row in panel.ScrollRect.List_Contents)
			{
				if (row.gameObject.activeSelf && row.GetQuestID() == questId)
				{
					row.DispatchEvent(new BaseEvent("selected", row.gameObject));
					PlayerLoop.RunFrames(60);
					return;
				}
			}
			Assert.Fail("quest " + questId + " is not listed");
		}

		// The quest list saves the quests' progress (GetQuestList) and lists today's quests, the done one offering its
		// reward; tapping it receives the reward (GetRewardQuest), the quest is complete and the reward window shows it.
		[Fact]
		public void QuestListShowsTodaysQuestsAndGivesADoneQuestsReward()
		{
			QueuePlayerWithQuests();
			Boot.ToRestaurant(fresh: false);
			QuestPanel panel = OpenQuests();

			Assert.True(panel.IsOpened());
			Assert.NotNull(Host.Server.LastRequest<Req_GetQuestList>());
			QuestContent[] rows = Array.FindAll(panel.ScrollRect.List_Contents, r => r.gameObject.activeSelf);
			Assert.Equal(new uint[] { 5001, 5002 }, Array.ConvertAll(rows, r => r.GetQuestID()));
			Assert.NotEqual("", rows[0].Text_Reward.text);
			Assert.Equal("", rows[1].Text_Reward.text);

			TapQuest(panel, 5001);
			Assert.Equal(5001u, Host.Server.LastRequest<Req_GetRewardQuest>().QuestId);
			Assert.Equal((int)QuestState.Complete, Single.User.GetQuestInfoByID(5001).State);
			Assert.True(Single.UIPanel.IsPopupOpened<CommonView_RewardWindow>());
		}

		// A running quest (5003) rewarding a chef (character 10010, chance group 2) whose skeleton holds no idle animation:
		// its row and its description still show the reward's count, the description the chef's name and the progress.
		[Fact]
		public void QuestRewardingAChefShowsItsReward()
		{
			RES_LOADPLAYER_DATA data = new RES_LOADPLAYER_DATA { Name = "Cook", Level = 1 };
			data.DailyQuestIdList.Add(new QuestStateByNew { QuestId = 5003, State = (int)QuestState.Running });
			Host.Server.Queue("LoadPlayerData", data);
			Boot.ToRestaurant(fresh: false);
			QuestPanel panel = OpenQuests();
			QuestContent row = Array.Find(panel.ScrollRect.List_Contents, r => r.gameObject.activeSelf && r.GetQuestID() == 5003);
			Assert.Equal("x 1", row.Text_RewardCount.text);
			Assert.True(row.Button_Detail.gameObject.activeSelf);

			TapQuest(panel, 5003);
			QuestPanelDescription description = Single.UIPanel.Get<QuestPanelDescription>();
			Assert.True(description.IsOpened());
			Assert.Equal(Boot.Text(1100005), description.Text_ItemName.text);
			Assert.Equal("x1", description.Text_ItemCount.text);
			Assert.Equal("0/3", description.Text_Count.text);
		}

		// Quick complete of a running quest asks to confirm, then with too few rubies warns and sends nothing; with
		// enough it sends ImmediatelyCompleteQuest and the quest is done.
		[Fact]
		public void QuickCompleteNeedsTheQuestsRubies()
		{
			foreach (int rubies in new[] { 5, 50 })
			{
				PlayerLoop.Reset();
				Host.Start();
				QueuePlayerWithQuests(rubies);
				Boot.ToRestaurant(fresh: false);
				QuestPanel panel = OpenQuests();
				TapQuest(panel, 5002);
				QuestPanelDescription description = Single.UIPanel.Get<QuestPanelDescription>();
				Assert.True(description.IsOpened());
				Tap(description.Button_Quick);
				WarningPanel confirm = Single.UIPanel.Get<WarningPanel>();
				Assert.True(confirm.IsOpened());
				int sent = Host.Server.Requests.Count;
				Host.Server.Queue("ImmediatelyCompleteQuest", new Res_ImmediatelyCompleteQuest { QuestId = 5002, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = rubies - 10 } });
				Tap(confirm.Button_OK);
				PlayerLoop.RunFrames(60);

				if (rubies < 10)
				{
					Assert.Equal(sent, Host.Server.Requests.Count);
					Assert.True(Single.UIPanel.IsPopupOpened<Cook2.Town.CommonView_OkWindow>());
					Assert.Equal((int)QuestState.Running, Single.User.GetQuestInfoByID(5002).State);
				}
				else
				{
					Req_ImmediatelyCompleteQuest req = Host.Server.LastRequest<Req_ImmediatelyCompleteQuest>();
					Assert.Equal(5002u, req.QuestId);
					Assert.Equal(10, req.Price);
					Assert.Equal((int)QuestState.Success, Single.User.GetQuestInfoByID(5002).State);
					Assert.Equal(40, Single.User.Ruby);
				}
			}
		}

		// Quest 5002 has a guide (the table's guide rows: 1 open the quick menu, 2 tap its quest button). The player
		// picks the guide in the quest's description; the quest window closes and, the quick menu being open, the guide
		// skips step 1 and points at the quest button. Closing the menu takes it back to step 1 (pointing at the menu's
		// open button); opening the menu again advances it to step 2.
		[Fact]
		public void GuideQuestAdvancesAsItsStepsAreDone()
		{
			QueuePlayerWithQuests();
			Boot.ToRestaurant(fresh: false);
			QuestPanel panel = OpenQuests();
			TapQuest(panel, 5002);
			QuestPanelDescription description = Single.UIPanel.Get<QuestPanelDescription>();
			description.Button_Guide.onClick.Invoke(description.Button_Guide);
			PlayerLoop.RunFrames(90);

			Assert.Equal(5002u, GuideQuestManager.Instance.SelectedQuestID);
			Assert.False(panel.IsOpened());
			GuideQuestPanel guide = Single.UIPanel.Get<GuideQuestPanel>();
			MainMenuLeftBottom quickMenu = Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main;
			Assert.True(quickMenu.IsOpened());
			Assert.True(guide.IsOpened());
			Assert.Same(quickMenu.Button_Quest.transform, guide.Spine_ArrowForUI.transform.parent);

			Tap(quickMenu.Button_Close);
			PlayerLoop.RunFrames(60);
			Assert.False(quickMenu.IsOpened());
			Assert.True(guide.IsOpened());
			Assert.Same(quickMenu.Button_Open.transform, guide.Spine_ArrowForUI.transform.parent);

			Tap(quickMenu.Button_Open);
			PlayerLoop.RunFrames(60);
			Assert.True(quickMenu.IsOpened());
			Assert.True(guide.IsOpened());
			Assert.Same(quickMenu.Button_Quest.transform, guide.Spine_ArrowForUI.transform.parent);
		}
	}
}
