using System.Linq;
using GameProtocol;
using UnityEngine;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	// The restaurant's chefs, waiters and recipes: each reached from the program's start through
	// the game's own entry, the server stand-in answering what the test queued.
	[Collection("Host")]
	public class RestaurantCrewTests
	{
		// The player taps one of the game's buttons.
		static void Tap(BaseUIButton button)
		{
			UnityEngine.EventSystems.PointerEventData touch = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(touch);
			button.OnPointerUp(touch);
			PlayerLoop.RunFrames(30);
		}

		static bool IsOpen<T>() where T : Component
		{
			T panel = Object.FindObjectOfType<T>();
			return panel != null && panel.gameObject.activeInHierarchy;
		}

		static void Yes()
		{
			Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
		}

		static NRecipeInfo Recipe(ulong uid, uint id, int location = 0)
		{
			return new NRecipeInfo { RecipeUniqueId = uid, RecipeId = id, RareStar = 1, Level = 1, MaxLevel = 10, Location = location };
		}

		// A player with recipes 11 (table recipe 1001) and 12 (1002) in the inventory and 13 in the storage, 10 storage
		// slots, signs in and opens the recipe storage from the main menu (Menu_Main.Button_RecipeStorage).
		static RecipeStoragePanel OpenRecipeStorage(int coin = 10000, int storageSlots = 10, params NRecipeInfo[] recipes)
		{
			Host.Start();
			Res_GetRecipeList list = new Res_GetRecipeList();
			list.RecipeList.AddRange(recipes.Length > 0 ? recipes : new[] { Recipe(11, 1001), Recipe(12, 1002), Recipe(13, 1001, 1) });
			Host.Server.Queue("GetRecipeList", list);
			Host.Server.Queue("LoadPlayerData", new RES_LOADPLAYER_DATA { Name = "Cook", Level = 5, Coin = coin, MaxRecipeInventory = 30, MaxRecipeStore = storageSlots });
			Boot.ToRestaurant(false);
			MainMenu menu = Single.UIRestaurant.Indicator_MainUI.Menu_Main;
			Tap(menu.Button_Menu);
			Tap(menu.Button_RecipeStorage);
			Assert.True(IsOpen<RecipeStoragePanel>(), "the recipe storage opens");
			return Object.FindObjectOfType<RecipeStoragePanel>();
		}

		static ulong[] Cards(RecipeStoragePanel panel)
		{
			return panel.ScrollView.GetChildren().Select(c => c.GetComponent<RecipeView_CommonCard>().model.m_ulRecipeUID).ToArray();
		}

		// The storage lists the inventory's recipes (oldest first), the descending button turns the order, and a card
		// tapped and confirmed moves that recipe to the storage with the server's consent (UpdateRecipeLocation).
		[Fact]
		public void RecipeStorageListsSortsAndStoresARecipe()
		{
			RecipeStoragePanel panel = OpenRecipeStorage();
			try
			{
				Assert.Equal(new ulong[] { 11, 12 }, Cards(panel));
				Tap(panel.DescendingButton);
				Assert.Equal(new ulong[] { 12, 11 }, Cards(panel));

				panel.ScrollView.GetChildren()[1].GetComponent<RecipeView_CommonCard>().cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Yes();
				NRecipeLocationInfo moved = Host.Server.LastRequest<Req_UpdateRecipeLocation>().RecipeLocationInfoList.Single();
				Assert.Equal(11ul, moved.RecipeUniqueId);
				Assert.Equal(1, moved.RecipeLocation);
				Assert.False(Single.User.HasRecipeInfoByUniqueID(11));
				Assert.True(Single.User.m_pRecipeStorage.HasItem(11));
				Assert.Equal(2, Single.User.m_pRecipeStorage.Count());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Expand slots: too few coins for the next 10 slots ((10 + 10) x the table's 500) shows the lack-of-coin warning and
		// sends nothing; with enough, the player's yes sends the price and the server's slot count and coins are taken; at the
		// table's most (50) slots the max message shows and nothing is sent; more inventory slots send the player to the item shop.
		[Fact]
		public void ExpandingTheStorageNeedsTheCoinsAndStopsAtTheMost()
		{
			RecipeStoragePanel panel = OpenRecipeStorage(coin: 9999);
			try
			{
				Tap(panel.StorageIndicator.Button);
				Assert.True(IsOpen<WarningPanel>(), "the lack-of-coin warning shows");
				Assert.False(IsOpen<Cook2.Town.CommonView_YesNoWindow>());
				Single.UIPanel.Get<WarningPanel>().Dismiss();
				PlayerLoop.RunFrames(30);

				Single.User.Coin = 10000;
				Res_ExpandRecipeStoreSlot answer = new Res_ExpandRecipeStoreSlot { SlotCount = 20, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 0 } };
				Host.Server.Queue("ExpandRecipeStoreSlot", answer);
				Tap(panel.StorageIndicator.Button);
				Yes();
				PlayerLoop.RunFrames(30);
				Assert.Equal(10000, Host.Server.LastRequest<Req_ExpandRecipeStoreSlot>().Price);
				Assert.Equal(20, Single.User.CountRecipeStorage);
				Assert.Equal(0, Single.User.Coin);
				Assert.True(IsOpen<Cook2.Town.CommonView_OkWindow>(), "the success message shows");
				Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>().Dismiss();
				PlayerLoop.RunFrames(30);

				Single.User.CountRecipeStorage = 50;
				Single.User.Coin = 1000000;
				Tap(panel.StorageIndicator.Button);
				Assert.True(IsOpen<Cook2.Town.CommonView_OkWindow>(), "the max message shows");
				Assert.False(IsOpen<Cook2.Town.CommonView_YesNoWindow>());
				Assert.Single(Host.Server.Requests, r => r.Request is Req_ExpandRecipeStoreSlot);
				Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>().Dismiss();
				PlayerLoop.RunFrames(30);

				// the inventory's slots below the table's most (30) come from the item shop
				Single.User.CountRecipeInventory = 20;
				Tap(panel.InventoryIndicator.Button);
				Yes();
				Assert.True(IsOpen<ShopPanel>(), "the item shop opens");
				Assert.Equal(CShopMenuTabType.Item, Single.UIPanel.Get<ShopPanel>().GetMenuTab());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Recipe info window: a long press on a card opens the recipe's info window with its name; locking it there and
		// closing the window sends the recipe's protection to the server and keeps it on the user's recipe.
		[Fact]
		public void LongPressOpensTheRecipeInfoWindowAndItsLockIsSent()
		{
			RecipeStoragePanel panel = OpenRecipeStorage();
			try
			{
				RecipeView_CommonCard card = panel.ScrollView.GetChildren()[0].GetComponent<RecipeView_CommonCard>();
				card.cardImage.GetComponent<UGUIEvent_DeepPress>().OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Assert.True(IsOpen<RecipeView_InfoWindow>(), "the recipe info window opens");
				RecipeView_InfoWindow info = Object.FindObjectOfType<RecipeView_InfoWindow>();
				Assert.Equal(Single.User.GetRecipeInfoByUniqueID(11).GetName(), info.nameText.text);

				info.lockToggle.isOn = true;
				info.window.closeButton.onClick.Invoke(info.window.closeButton);
				PlayerLoop.RunFrames(60);
				NRecipeProtection sent = Host.Server.LastRequest<Req_SetProtectionRecipe>().RecipeProtectionList.Single();
				Assert.Equal(11ul, sent.RecipeUniqueId);
				Assert.True(sent.IsProtection);
				Assert.True(Single.User.GetRecipeInfoByUniqueID(11).m_bIsProtection);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Storing rules: no recipe is stored in a full storage, nor the inventory's last recipe (each its message, nothing
		// sent).
		[Fact]
		public void TheLastRecipeAndAFullStorageAreRefused()
		{
			RecipeStoragePanel panel = OpenRecipeStorage(storageSlots: 1, recipes: new[] { Recipe(11, 1001), Recipe(13, 1002, 1) });
			try
			{
				panel.ScrollView.GetChildren()[0].GetComponent<RecipeView_CommonCard>().cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Cook2.Town.CommonView_OkWindow refused = Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>();
				Assert.True(refused.gameObject.activeInHierarchy, "the storage-full message shows");
				Assert.False(IsOpen<Cook2.Town.CommonView_YesNoWindow>());
				refused.Dismiss();
				PlayerLoop.RunFrames(30);

				Single.User.CountRecipeStorage = 10;
				panel.ScrollView.GetChildren()[0].GetComponent<RecipeView_CommonCard>().cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Assert.True(refused.gameObject.activeInHierarchy, "the last-recipe message shows");
				Assert.Equal(Boot.Text(5010047).InsertNewLine(18), refused.descriptionLabel.text);
				Assert.False(IsOpen<Cook2.Town.CommonView_YesNoWindow>());
				Assert.Null(Host.Server.LastRequest<Req_UpdateRecipeLocation>());
				Assert.True(Single.User.HasRecipeInfoByUniqueID(11));
			}
			finally
			{
				Host.Stop();
			}
		}

		// Filter: the storage's filter button opens the filter window with a toggle per theme of the player's recipes; the
		// player turns blue off and confirms, and the list keeps only the red recipe (1001), blue on again lists both; then
		// theme 10 off keeps only the recipe of theme 20 (table recipe 1004, blue).
		[Fact]
		public void TheFilterWindowNarrowsTheListToTheChosenThemes()
		{
			RecipeStoragePanel panel = OpenRecipeStorage(recipes: new[] { Recipe(11, 1001), Recipe(12, 1004), Recipe(13, 1001, 1) });
			try
			{
				Tap(panel.CategoryButton);
				Assert.True(IsOpen<Cook2.Town.AcademyView_RecipeFilteringWindow>(), "the filter window opens");
				Cook2.Town.AcademyView_RecipeFilteringWindow filter = Single.UIPanel.Get<Cook2.Town.AcademyView_RecipeFilteringWindow>();
				Assert.Equal(new uint[] { 10, 20 }, filter.themeToggles.GetToggls().Select(t => t.GetComponent<Cook2.Town.ThemeView_RecipeToggle>().model.GetID()).ToArray());

				Assert.True(filter.themeToggles.GetToggls().All(t => t.isOn), "the player's themes start chosen");
				filter.mainCategoryToggles.GetToggle(0).OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));	// blue off
				filter.confirmButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Equal(new ulong[] { 11 }, Cards(panel));
				Tap(panel.CategoryButton);
				filter.mainCategoryToggles.GetToggle(0).OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));	// blue on
				filter.confirmButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Equal(new ulong[] { 11, 12 }, Cards(panel));
				Tap(panel.CategoryButton);
				filter.themeToggles.GetToggle(0).OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				filter.confirmButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.False(IsOpen<Cook2.Town.AcademyView_RecipeFilteringWindow>());
				Assert.Equal(new ulong[] { 12 }, Cards(panel));
			}
			finally
			{
				Host.Stop();
			}
		}

		// The themes the storage's filter window shows (the player opens it and confirms it unchanged).
		static uint[] ShownThemes(RecipeStoragePanel panel)
		{
			Tap(panel.CategoryButton);
			Cook2.Town.AcademyView_RecipeFilteringWindow filter = Single.UIPanel.Get<Cook2.Town.AcademyView_RecipeFilteringWindow>();
			uint[] shown = filter.themeToggles.GetToggls().Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<Cook2.Town.ThemeView_RecipeToggle>().model.GetID()).ToArray();
			filter.confirmButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			return shown;
		}

		// Filter themes: the filter window offers the themes of the open tab's recipes: the inventory's (1001: theme 10) on
		// the inventory tab, the storage's (1004: theme 20) on the storage tab.
		[Fact]
		public void TheFilterWindowOffersTheThemesOfTheTabsRecipes()
		{
			RecipeStoragePanel panel = OpenRecipeStorage(recipes: new[] { Recipe(11, 1001), Recipe(12, 1001), Recipe(13, 1004, 1) });
			try
			{
				Assert.Equal(new uint[] { 10 }, ShownThemes(panel));
				ToggleButton storageTab = panel.ContainerToggleGroup.ToggleButtonList[1];
				storageTab.OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
				storageTab.OnPointerUp(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Assert.Equal(new ulong[] { 13 }, Cards(panel));
				Assert.Equal(new uint[] { 20 }, ShownThemes(panel));
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player's data at sign-in: chef 21 (table character 20001) works in the restaurant, waiters as given.
		static RES_LOADPLAYER_DATA Player(int coin, params NWaiterInfo[] waiters)
		{
			RES_LOADPLAYER_DATA player = new RES_LOADPLAYER_DATA { Name = "Cook", Level = 5, Coin = coin, MaxRecipeInventory = 30, MaxRecipeStore = 10, MaxWaiterInventory = 3 };
			player.CharacterInfoList.Add(new NCharacterInfo { CharacterUniqueId = 21, CharacterId = 20001, Location = 1, level = 1 });
			player.WaiterInfoList.AddRange(waiters);
			return player;
		}

		// Chef strokes: the stroke recharge time ends while the chef has four strokes left, and one stroke is added (five).
		[Fact]
		public void TheStrokeRechargeAddsOneStroke()
		{
			RES_LOADPLAYER_DATA player = Player(10000);
			player.RemainedFeverChargeCount = 4;
			player.RemainedOneFeverCountTicks = ServerTime.Now.Ticks + 10 * System.TimeSpan.TicksPerSecond;
			Host.Start();
			Host.Server.Queue("LoadPlayerData", player);
			try
			{
				Boot.ToRestaurant(false);
				Assert.Equal(4, Single.User.FeverChargeRemainedCount);
				PlayerLoop.RunUntil(() => Single.User.FeverChargeRemainedCount != 4, 1000000);
				PlayerLoop.RunFrames(90);
				Assert.Equal(5, Single.User.FeverChargeRemainedCount);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player signs in and taps the HUD's profile button (IndicatorController_RestaurantUserInfo opens ProfileUIPanel).
		static void OpenProfile(RES_LOADPLAYER_DATA player)
		{
			Host.Start();
			Host.Server.Queue("LoadPlayerData", player);
			Boot.ToRestaurant(false);
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_UserInfoView.m_ProfileButton.onClick.Invoke();
			PlayerLoop.RunFrames(60);
			Assert.True(IsOpen<ProfilePanel>(), "the profile opens");
		}

		// The profile's chef button opens the chef list with the server's chefs: 21 in the restaurant, 22 (level 3) idle.
		static ProfileChefListPanel OpenChefList(int coin = 10000)
		{
			OpenProfile(Player(coin));
			Res_GetChefList chefs = new Res_GetChefList();
			chefs.ChefInfoList.Add(new NChefInfo { CharacterUniqueId = 21, CharacterId = 20001, ChefId = 1, ChefLevel = 1, ChefLocation = 1 });
			chefs.ChefInfoList.Add(new NChefInfo { CharacterUniqueId = 22, CharacterId = 20002, ChefId = 2, ChefLevel = 3, ChefLocation = 0 });
			Host.Server.Queue("GetChefList", chefs);
			ProfilePanel.s_chefUI.Button_Refresh.onClick.Invoke();
			PlayerLoop.RunFrames(90);
			Assert.True(IsOpen<ProfileChefListPanel>(), "the chef list opens");
			return Object.FindObjectOfType<ProfileChefListPanel>();
		}

		// The player's finger on a chef card: a tap, or a press held past the long-press time.
		static void Press(ProfilePanelChefButton card, bool hold = false)
		{
			card.OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(hold ? 45 : 3);
			if (!hold)
				card.OnPointerUp(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(30);
		}

		// Chefs: the chef list shows the server's chefs; the idle chef tapped and confirmed is placed in the restaurant
		// (DisposeRestaurantChef) and becomes the user's chef in place of the former one.
		[Fact]
		public void ChefListPlacesTheChosenChef()
		{
			ProfileChefListPanel list = OpenChefList();
			try
			{
				ProfilePanelChefButton[] cards = list.m_ChefCardScrollRect.List_ChefCardContents[0].Contents;
				Assert.Equal(21ul, cards[0].m_ChefInfo.CharacterUniqueId);
				Assert.Equal(22ul, cards[1].m_ChefInfo.CharacterUniqueId);
				Assert.False(cards[2].gameObject.activeSelf);

				Host.Server.Queue("DisposeRestaurantChef", new Res_DisposeRestaurantChef { DisposeCharacterUniqueId = 22, Location = 1 });
				Press(cards[1]);
				Assert.True(IsOpen<ProfileChefSelectPanel>(), "the chef change asks to confirm");
				list.m_ChefSelectPanel.Button_Ok.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Req_DisposeRestaurantChef sent = Host.Server.LastRequest<Req_DisposeRestaurantChef>();
				Assert.Equal(22ul, sent.DisposeCharacterUniqueId);
				Assert.Equal((int)Cook2Network.CharacterLocation.Floor1, sent.Location);
				Assert.True(Single.User.HasCharacterInfoByUniqueID(22));
				Assert.False(Single.User.HasCharacterInfoByUniqueID(21));
				Assert.Equal(1, ProfileChefListPanel.m_InitChefInfoList.Single(c => c.CharacterUniqueId == 22).ChefLocation);
				Assert.Equal(0, ProfileChefListPanel.m_InitChefInfoList.Single(c => c.CharacterUniqueId == 21).ChefLocation);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Chef details and level reset: a long press opens the chef's detail window with its level; the working chef's reset
		// is refused, too few coins offer the shop and send nothing, and with the coins two yeses reset the idle chef to level 1
		// (ResetChef) and take the server's coins.
		[Fact]
		public void ChefDetailsAndLevelResetRules()
		{
			ProfileChefListPanel list = OpenChefList(coin: 99999);
			try
			{
				ProfilePanelChefButton[] cards = list.m_ChefCardScrollRect.List_ChefCardContents[0].Contents;
				Press(cards[0], hold: true);
				Cook2.Town.ChefView_InfoWindow detail = Object.FindObjectOfType<Cook2.Town.ChefView_InfoWindow>();
				Assert.True(detail != null && detail.gameObject.activeInHierarchy, "the chef's detail window opens");
				Assert.Equal("1", detail.levelLabel.text);
				detail.resetButton.onClick.Invoke(detail.resetButton);
				PlayerLoop.RunFrames(30);
				Cook2.Town.CommonView_OkWindow refused = Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>();
				Assert.True(refused.gameObject.activeInHierarchy, "a working chef can't be reset");
				refused.Dismiss();
				detail.Dismiss();
				PlayerLoop.RunFrames(30);

				// the reset price is the level reset cost table's, read without the missing-table error
				System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
				Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
				Application.logMessageReceived += onLog;
				Press(cards[1], hold: true);
				Application.logMessageReceived -= onLog;
				Assert.Equal("3", detail.levelLabel.text);
				Assert.Equal(Boot.Row("XMLLevelResetCostInfoDB", null, null, "Coin"), detail.ChefResetPrice.ToString());
				Assert.Equal(detail.ChefResetPrice.ToString(), detail.resetPriceLabel.text);
				Assert.DoesNotContain(errors, e => e.Contains("XMLLevelResetCostInfoDB"));
				detail.resetButton.onClick.Invoke(detail.resetButton);
				PlayerLoop.RunFrames(30);
				Assert.True(IsOpen<Cook2.Town.CommonView_YesNoWindow>(), "too few coins: the shop is offered");
				Assert.Equal(Boot.Text(1010007u).InsertNewLine(18), Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().descriptionText.text);
				Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().noButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Null(Host.Server.LastRequest<Req_ResetChef>());

				Single.User.Coin = 100000;
				Host.Server.Queue("ResetChef", new Res_ResetChef { CharacterUniqueId = 22, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 0 } });
				detail.resetButton.onClick.Invoke(detail.resetButton);
				PlayerLoop.RunFrames(30);
				Yes();
				Yes();
				PlayerLoop.RunFrames(30);
				Assert.Equal(22ul, Host.Server.LastRequest<Req_ResetChef>().CharacterUniqueId);
				Assert.Equal(0, Single.User.Coin);
				Assert.Equal(1, ProfileChefListPanel.m_InitChefInfoList.Single(c => c.CharacterUniqueId == 22).ChefLevel);
				Assert.Equal("1", detail.levelLabel.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The profile's waiter button opens the waiter list of the user's waiters: 32 (level 4) works in the restaurant, 31
		// (level 1) waits in the inventory; 3 meals left today.
		static ProfileWaiterListPanel OpenWaiterList(int coin = 10000, int foodLeft = 3)
		{
			RES_LOADPLAYER_DATA player = Player(coin,
				new NWaiterInfo { UserId = 1, CharacterUniqueId = 31, CharacterId = 30001, Name = "Waiter 1", Level = 1, Location = 0 },
				new NWaiterInfo { UserId = 1, CharacterUniqueId = 32, CharacterId = 30001, Name = "Waiter 2", Level = 4, Location = 1 });
			player.RemainedWaiterFoodCount = foodLeft;
			OpenProfile(player);
			ProfilePanel.s_waiterUI.Button_Refresh.onClick.Invoke();
			PlayerLoop.RunFrames(90);
			Assert.True(IsOpen<ProfileWaiterListPanel>(), "the waiter list opens");
			return Object.FindObjectOfType<ProfileWaiterListPanel>();
		}

		static ProfilePanelWaiterButton WaiterCard(ProfileWaiterListPanel list, ulong uid)
		{
			return list.m_WaiterCardScrollRect.List_WaiterCardContents.SelectMany(row => row.Contents).First(c => c.m_WaiterInfo != null && c.m_WaiterInfo.CharacterUniqueId == uid);
		}

		static void Select(ProfilePanelWaiterButton card)
		{
			card.OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(3);
			card.OnPointerUp(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(30);
		}

		// The message box's confirm button.
		static void Confirm()
		{
			Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
		}

		// Waiters: the waiter list shows the user's waiters with the best one chosen; another tapped shows its name and level;
		// a meal for coins, confirmed, is sent (GiveFoodWaiter) and the server's level, coins and meals left are taken, and the
		// waiter's level-up panel shows.
		[Fact]
		public void WaiterListFeedsAWaiterWhoLevelsUp()
		{
			ProfileWaiterListPanel list = OpenWaiterList();
			try
			{
				Assert.Equal("Waiter 2", list.m_Waiter_Name.text);
				Assert.Equal("4", list.m_Waiter_Level.text);
				Select(WaiterCard(list, 31));
				Assert.Equal("Waiter 1", list.m_Waiter_Name.text);
				Assert.Equal("1", list.m_Waiter_Level.text);

				Res_GiveFoodWaiter fed = new Res_GiveFoodWaiter { CharacterUniqueId = 31, WaiterLevel = 2, RemainedWaiterFoodCount = 2, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 9900 } };
				Host.Server.Queue("GiveFoodWaiter", fed);
				Tap(list.m_Button_Waiter_Food_Coin);
				Assert.True(IsOpen<WarningPanel>(), "the meal's price is asked");
				Confirm();
				PlayerLoop.RunFrames(30);
				Req_GiveFoodWaiter sent = Host.Server.LastRequest<Req_GiveFoodWaiter>();
				Assert.Equal(31ul, sent.CharacterUniqueId);
				Assert.Equal((int)Cook2Network.GoodsType.Coin, sent.GoodsType);
				Assert.Equal(100, sent.Price);
				Assert.Equal(2, Single.User.GetWaiterInfoByUniqueID(31).Level);
				Assert.True(Single.User.GetWaiterInfoByUniqueID(31).IsEatFood);
				Assert.Equal(9900, Single.User.Coin);
				Assert.Equal(2, Single.User.RemainedWaiterFoodCount);
				Assert.True(list.WaiterLevelUpPanel.gameObject.activeInHierarchy, "the level-up panel shows");
			}
			finally
			{
				Host.Stop();
			}
		}

		// Waiter put to work and renamed: the idle waiter's work button places it in the restaurant (DisposeWaiter) as one
		// of the user's characters; its name typed in the name window is sent (UpdateWaiterName) and shown.
		[Fact]
		public void WaiterIsPutToWorkAndRenamed()
		{
			ProfileWaiterListPanel list = OpenWaiterList();
			try
			{
				Select(WaiterCard(list, 31));
				Host.Server.Queue("DisposeWaiter", new Res_DisposeWaiter { CharacterUniqueId = 31, Location = 1 });
				Tap(list.m_Button_Waiter_Dispose);
				Req_DisposeWaiter placed = Host.Server.LastRequest<Req_DisposeWaiter>();
				Assert.Equal(31ul, placed.CharacterUniqueId);
				Assert.Equal(1, placed.Location);
				Assert.Equal(1, Single.User.GetWaiterInfoByUniqueID(31).Location);
				Assert.True(Single.User.HasCharacterInfoByUniqueID(31));

				list.m_Waiter_Name_Button[0].onClick.Invoke();
				PlayerLoop.RunFrames(30);
				InputWindow input = Object.FindObjectOfType<InputWindow>();
				Assert.True(input != null && input.gameObject.activeInHierarchy, "the name window opens");
				input.inputField.text = "Hanako";
				input.buttonYes.onClick.Invoke(input.buttonYes);
				PlayerLoop.RunFrames(30);
				Req_UpdateWaiterName renamed = Host.Server.LastRequest<Req_UpdateWaiterName>();
				Assert.Equal(31ul, renamed.CharacterUniqueId);
				Assert.Equal("Hanako", renamed.Name);
				Assert.Equal("Hanako", Single.User.GetWaiterInfoByUniqueID(31).Name);
				Assert.Equal("Hanako", list.m_Waiter_Name.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Firing rules: a working waiter and one below level 4 can't be fired (each its message, nothing sent); the level-4
		// waiter sent to rest (KeepWaiter) is fired for the fire table's 50 coins per level (SaleWaiter), leaves the user's
		// waiters and the server's coins are taken.
		[Fact]
		public void FiringAWaiterRules()
		{
			ProfileWaiterListPanel list = OpenWaiterList();
			try
			{
				Tap(list.m_Button_Waiter_Sell);
				Assert.Equal(Boot.Text(4090005), Single.UIPanel.Get<WarningPanel>().GetMessage().Replace("\n", ""));
				Tap(Single.UIPanel.Get<WarningPanel>().Button_OK);
				Select(WaiterCard(list, 31));
				Tap(list.m_Button_Waiter_Sell);
				Assert.Equal(Boot.Text(4090006), Single.UIPanel.Get<WarningPanel>().GetMessage().Replace("\n", ""));
				Tap(Single.UIPanel.Get<WarningPanel>().Button_OK);
				Assert.Null(Host.Server.LastRequest<Req_SaleWaiter>());

				Select(WaiterCard(list, 32));
				Host.Server.Queue("KeepWaiter", new Res_KeepWaiter { CharacterUniqueId = 32 });
				Tap(list.m_Button_Waiter_Rest);
				Assert.Equal(0, Single.User.GetWaiterInfoByUniqueID(32).Location);
				Host.Server.Queue("SaleWaiter", new Res_SaleWaiter { CharacterUniqueId = 32, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 10200 } });
				Tap(list.m_Button_Waiter_Sell);
				Confirm();
				PlayerLoop.RunFrames(30);
				Req_SaleWaiter fired = Host.Server.LastRequest<Req_SaleWaiter>();
				Assert.Equal(32ul, fired.CharacterUniqueId);
				Assert.Equal(200, fired.Price);
				Assert.False(Single.User.GetWaiterDic().ContainsKey(32));
				Assert.Equal(10200, Single.User.Coin);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Meal rules: too few coins for the meal says so and its confirm opens the coin shop, sending nothing; a waiter at the
		// top level (15) gets no meal.
		[Fact]
		public void MealRulesNeedTheCoinsAndStopAtTheTopLevel()
		{
			ProfileWaiterListPanel list = OpenWaiterList(coin: 99);
			try
			{
				Select(WaiterCard(list, 31));
				Tap(list.m_Button_Waiter_Food_Coin);
				Assert.Equal(StringUtility.ReplaceByParameter(Boot.Text(1010009), new[] { CKHard.GetGoodsString(Cook2Network.GoodsType.Coin) }), Single.UIPanel.Get<WarningPanel>().GetMessage().Replace("\n", ""));
				Confirm();
				PlayerLoop.RunFrames(30);
				Assert.True(IsOpen<ShopPanel>(), "the coin shop opens");
				Assert.Null(Host.Server.LastRequest<Req_GiveFoodWaiter>());
				Single.UIPanel.Get<ShopPanel>().Dismiss();
				PlayerLoop.RunFrames(30);

				Single.User.GetWaiterInfoByUniqueID(32).Level = 15;
				ProfileWaiterListPanel.RefreshScrollList();
				Select(WaiterCard(list, 32));
				Tap(list.m_Button_Waiter_Food_Coin);
				Assert.Equal(Boot.Text(4090047), Single.UIPanel.Get<WarningPanel>().GetMessage().Replace("\n", ""));
				Assert.Null(Host.Server.LastRequest<Req_GiveFoodWaiter>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player taps the restaurant's chef: the chef menu opens as LayerManager's chef focus opens it (UIManager.OpenChefMenu),
		// asking the server for the fever point.
		static ChefMenu OpenChefMenu(int feverPoint)
		{
			Host.Start();
			Host.Server.Queue("LoadPlayerData", Player(10000));
			Boot.ToRestaurant(false);
			Host.Server.Queue("GetFeverPoint", new Res_GetFeverPoint { FeverPoint = feverPoint });
			Single.UIRestaurant.OpenChefMenu(Vector3.zero, 21, false);
			PlayerLoop.RunFrames(60);
			ChefMenu menu = Single.UIRestaurant.Menu_Chef;
			Assert.True(menu.Indicator_ChefMenu.Button_Back.gameObject.activeSelf, "the chef menu is open");
			return menu;
		}

		// Fever time: with the fever gauge full (the table's 1000) the max button starts the chef's fever time
		// (RunChefFeverTime) until the server's end time.
		[Fact]
		public void FullFeverGaugeStartsTheFeverTime()
		{
			ChefMenu menu = OpenChefMenu(1000);
			try
			{
				Assert.Equal(1f, menu.Slider_Fever.value);
				long end = ServerTime.Now.AddMinutes(10).Ticks;
				Host.Server.Queue("RunChefFeverTime", new Res_RunChefFeverTime { MaxFeverPointTicks = end });
				Tap(menu.Button_Max);
				Assert.NotNull(Host.Server.LastRequest<Req_RunChefFeverTime>());
				Assert.Equal(end, Single.User.MaxFeverPointRemainedTime);
				Assert.True(menu.IsFeverTime(), "the fever time runs");
				Assert.True(Single.User.GetFeverMode());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Fever rule: a gauge short of full leaves the max button unheard: nothing is sent, no fever time.
		[Fact]
		public void FeverGaugeShortOfFullStartsNothing()
		{
			ChefMenu menu = OpenChefMenu(999);
			try
			{
				Assert.True(menu.Slider_Fever.value < 1f);
				Tap(menu.Button_Max);
				Assert.Null(Host.Server.LastRequest<Req_RunChefFeverTime>());
				Assert.False(menu.IsFeverTime());
			}
			finally
			{
				Host.Stop();
			}
		}

		// The price of table waiter 30001 (its waiter table row, through its character's ability).
		static int WaiterPrice()
		{
			return (int)Single.Table.GetWaiterData(Single.Table.GetCharacterInfo(30001).abilityID).Price;
		}

		// The player with one waiter at work opens head hunting from the main menu (Menu_Main.Button_HeadHunting); the server's
		// list offers table waiter 30001, its price in coins by the waiter table. coinsShort: one coin short of that price.
		static HeadHuntingServicePanel OpenHeadHunting(bool coinsShort = false)
		{
			Host.Start();
			Host.Server.Queue("LoadPlayerData", Player(10000, new NWaiterInfo { UserId = 1, CharacterUniqueId = 31, CharacterId = 30001, Name = "Waiter 1", Level = 1, Location = 1 }));
			Boot.ToRestaurant(false);
			if (coinsShort)
				Single.User.Coin = WaiterPrice() - 1;
			Res_GetWaiterIntroList intro = new Res_GetWaiterIntroList { EndTimeTicks = ServerTime.Now.AddHours(8).Ticks };
			intro.CharacterList.Add(new NWaiterIntro { CharacterId = 30001 });
			Host.Server.Queue("GetWaiterIntroList", intro);
			MainMenu menu = Single.UIRestaurant.Indicator_MainUI.Menu_Main;
			Tap(menu.Button_Menu);
			Tap(menu.Button_HeadHunting);
			Assert.True(IsOpen<HeadHuntingServicePanel>(), "head hunting opens");
			return Object.FindObjectOfType<HeadHuntingServicePanel>();
		}

		static void Choose(HeadHuntingServiceContent card)
		{
			card.OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(3);
			card.OnPointerUp(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(30);
		}

		// Hire: head hunting shows the server's waiter; chosen and confirmed it is bought (BuyWaiter for its table price),
		// joins the user's waiters, the server's coins are taken and the hired window shows.
		[Fact]
		public void HeadHuntingHiresAWaiter()
		{
			HeadHuntingServicePanel panel = OpenHeadHunting();
			try
			{
				HeadHuntingServiceContent card = panel.ScrollRect.Contents[0];
				Assert.Equal(30001u, card.ContentData.CharacterId);
				Host.Server.Queue("BuyWaiter", new Res_BuyWaiter { CharacterUniqueId = 33, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 10000 - WaiterPrice() } });
				Choose(card);
				Assert.True(IsOpen<HeadHuntingPurchaseMessagePanel>(), "the price is asked");
				Tap(Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().Confirm);
				Req_BuyWaiter bought = Host.Server.LastRequest<Req_BuyWaiter>();
				Assert.Equal(30001u, bought.CharacterId);
				Assert.Equal(WaiterPrice(), bought.Price);
				Assert.Equal((int)Cook2Network.GoodsType.Coin, bought.GoodsType);
				Assert.True(Single.User.GetWaiterDic().ContainsKey(33));
				Assert.Equal(10000 - WaiterPrice(), Single.User.Coin);
				Assert.True(IsOpen<HeadHuntingPurchaseCompletePanel>(), "the hired window shows");
			}
			finally
			{
				Host.Stop();
			}
		}

		// Hiring rules: too few coins offer the coin shop and ask nothing; with the coins but every waiter slot taken, the
		// confirm says so; neither sends BuyWaiter.
		[Fact]
		public void HiringNeedsTheCoinsAndAFreeSlot()
		{
			HeadHuntingServicePanel panel = OpenHeadHunting(coinsShort: true);
			try
			{
				Choose(panel.ScrollRect.Contents[0]);
				Cook2.Town.CommonView_YesNoWindow shop = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
				Assert.True(shop.gameObject.activeInHierarchy, "too few coins: the shop is offered");
				Assert.Equal(Boot.Text(1010007).InsertNewLine(18), shop.descriptionText.text);
				Assert.False(IsOpen<HeadHuntingPurchaseMessagePanel>());
				shop.noButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);

				Single.User.Coin = WaiterPrice();
				Single.User.WaiterSlotCount = 1;
				Choose(panel.ScrollRect.Contents[0]);
				Tap(Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().Confirm);
				Cook2.Town.CommonView_OkWindow full = Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>();
				Assert.True(full.gameObject.activeInHierarchy, "no free slot: it says so");
				Assert.Equal(Boot.Text(4090028).InsertNewLine(18), full.descriptionLabel.text);
				Assert.Null(Host.Server.LastRequest<Req_BuyWaiter>());
				Assert.False(Single.User.GetWaiterDic().Count > 1);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A refused chef list: the server answers the profile's chef button with an error, and the chef list still finishes
		// opening: it is shown and the profile behind it is put away.
		[Fact]
		public void ARefusedChefListStillFinishesOpening()
		{
			OpenProfile(Player(10000));
			try
			{
				Host.Server.Queue("GetChefList", new Res_GetChefList { Result = 10010072 });
				ProfilePanel.s_chefUI.Button_Refresh.onClick.Invoke();
				PlayerLoop.RunFrames(90);
				Assert.True(Object.FindObjectOfType<ProfileChefListPanel>().IsOpened(), "the chef list opens");
				Assert.False(Object.FindObjectOfType<ProfilePanel>().IsOpened(), "the profile is put away once the list has opened");
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
