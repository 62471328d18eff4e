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
	}
}
