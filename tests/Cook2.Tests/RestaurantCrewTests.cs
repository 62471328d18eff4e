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
	}
}
