using System.Linq;
using GameProtocol;
using UnityEngine;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	// Part restaurant (issue 8), jobs R4 (chefs and waiters) and R5 (recipes): each reached from the program's start through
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
			// the storage prefab's scroll view: its cell is the recipe card prefab, as the prefab wires it
			Single.UIPanel.Get<RecipeStoragePanel>().ScrollView.m_CellPrefab = (RectTransform)Resources.Load<GameObject>("RecipeView_CommonCard").transform;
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

		// R5: the storage lists the inventory's recipes (oldest first), the descending button turns the order, and a card
		// tapped and confirmed moves that recipe to the storage with the server's consent (UpdateRecipeLocation).
		[Fact]
		public void R5_RecipeStorageListsSortsAndStoresARecipe()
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

		// R5 expand slots: too few coins for the next 10 slots ((10 + 10) x the table's 500) shows the lack-of-coin warning and
		// sends nothing; with enough, the player's yes sends the price and the server's slot count and coins are taken; at the
		// table's most (50) slots the max message shows and nothing is sent.
		[Fact]
		public void R5_ExpandingTheStorageNeedsTheCoinsAndStopsAtTheMost()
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
			}
			finally
			{
				Host.Stop();
			}
		}

		// R5 recipe info window: a long press on a card opens the recipe's info window with its name; locking it there and
		// closing the window sends the recipe's protection to the server and keeps it on the user's recipe.
		[Fact]
		public void R5_LongPressOpensTheRecipeInfoWindowAndItsLockIsSent()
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

		// R5 storing rules: no recipe is stored in a full storage, nor the inventory's last recipe (each its message, nothing
		// sent).
		[Fact]
		public void R5_TheLastRecipeAndAFullStorageAreRefused()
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
				Assert.Equal(Single.Table.GetString(5010047).InsertNewLine(18), refused.descriptionLabel.text);
				Assert.False(IsOpen<Cook2.Town.CommonView_YesNoWindow>());
				Assert.Null(Host.Server.LastRequest<Req_UpdateRecipeLocation>());
				Assert.True(Single.User.HasRecipeInfoByUniqueID(11));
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

		// R4 chefs: the chef list shows the server's chefs; the idle chef tapped and confirmed is placed in the restaurant
		// (DisposeRestaurantChef) and becomes the user's chef in place of the former one.
		[Fact]
		public void R4_ChefListPlacesTheChosenChef()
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

		// R4 chef details and level reset: a long press opens the chef's detail window with its level; the working chef's reset
		// is refused, too few coins offer the shop and send nothing, and with the coins two yeses reset the idle chef to level 1
		// (ResetChef) and take the server's coins.
		[Fact]
		public void R4_ChefDetailsAndLevelResetRules()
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

				Press(cards[1], hold: true);
				Assert.Equal("3", detail.levelLabel.text);
				Assert.Equal(100000u, detail.ChefResetPrice);
				detail.resetButton.onClick.Invoke(detail.resetButton);
				PlayerLoop.RunFrames(30);
				Assert.True(IsOpen<Cook2.Town.CommonView_YesNoWindow>(), "too few coins: the shop is offered");
				Assert.Equal(Single.Table.GetString(1010007u).InsertNewLine(18), Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().descriptionText.text);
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

		// R4 waiters: the waiter list shows the user's waiters with the best one chosen; another tapped shows its name and level;
		// a meal for coins, confirmed, is sent (GiveFoodWaiter) and the server's level, coins and meals left are taken, and the
		// waiter's level-up panel shows.
		[Fact]
		public void R4_WaiterListFeedsAWaiterWhoLevelsUp()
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
	}
}
