using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Xunit.Abstractions;

namespace Cook2.Tests
{
	public class TownTests
	{
		readonly ITestOutputHelper m_Out;
		public TownTests(ITestOutputHelper output) { m_Out = output; }

		static bool InScene(string name) { return SceneManager.GetActiveScene().name == name; }

		// Boots to the restaurant and takes the main menu's village button (UIManager "main village" ->
		// GameSceneManager.onEventVisitTown -> Single.Scene.GoTo(Town)); returns the town's world map.
		static Cook2.Town.TownStep_WorldMap EnterTown()
		{
			Boot.ToRestaurant();
			UIManager ui = UnityEngine.Object.FindObjectOfType<UIManager>();
			ui.Indicator_MainUI.Menu_Main.DispatchEvent(new GameEvent("main village", ui.Indicator_MainUI.Menu_Main.gameObject));
			PlayerLoop.RunUntil(() => InScene("Town"), 300);
			PlayerLoop.RunFrames(10);
			return Single.TownStep.GetCurrent<Cook2.Town.TownStep_WorldMap>();
		}

		[Fact]
		public void W4_StorageExpandsForARuby_AndWithoutRubyOnlyAsksToShop()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			map.OnClick_Storage();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.StoreHouse, Single.TownStep.m_eCurrentStep);
			Cook2.Town.StorageView_MaterialWindow storage = Single.UIPanel.Get<Cook2.Town.StorageView_MaterialWindow>();
			Assert.NotNull(storage);

			// No ruby: the yes/no window asks to go to the shop, nothing is sent.
			Single.User.Ruby = 0;
			storage.buttonCapacityPlus.onClick.Invoke(storage.buttonCapacityPlus);
			PlayerLoop.RunFrames(10);
			Assert.True(Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>() != null && Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().gameObject.activeInHierarchy);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetMaxMaterialInventoryUpgrade>());

			// A ruby: the buy window, then the server's new capacity.
			Single.User.Ruby = 3;
			int before = Single.User.m_pStorage.capacity;
			Host.Server.Queue("SetMaxMaterialInventoryUpgrade", new GameProtocol.Res_SetMaxMaterialInventoryUpgrade { RefreshMaxMaterialInventorySlot = before + 10, TotalGoods = new GameProtocol.NTotalGoods() });
			storage.buttonCapacityPlus.onClick.Invoke(storage.buttonCapacityPlus);
			PlayerLoop.RunFrames(10);
			Cook2.Town.CommonView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.CommonView_BuyWindow>();
			buy.buyButton.onClick.Invoke(buy.buyButton);
			PlayerLoop.RunUntil(() => Single.User.m_pStorage.capacity != before, 300);
			Assert.NotNull(Host.Server.LastRequest<GameProtocol.Req_SetMaxMaterialInventoryUpgrade>());
			Assert.Equal(before + 10, Single.User.m_pStorage.capacity);
			Host.Stop();
		}

		static void Tap(Component target)
		{
			target.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
		}

		// The shipped shop table is empty: the test puts one Piyopi-shop recipe row on it (the table's own XML loader).
		static void AddPiyopiRecipeRow(uint shopId, uint recipeId, int price)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(string.Format("<Row ProductID=\"{0}\" StartDate=\"2000-01-01\" EndDate=\"2100-01-01\" Active=\"1\" Market=\"{1}\" MenuTab=\"{2}\" Order=\"1\" Day=\"{3}\" Unit_Type=\"{4}\" Unit_ID=\"{5}\" Unit_Count=\"1\" Unit_Bonus=\"0\" MoneyType=\"{6}\" Price=\"{7}\" Discount=\"0\" ChargeCode=\"\" RestrictionCount=\"0\" Tag=\"0\" StringID_Name=\"0\" StringID_Description=\"0\" IconFile=\"\" />",
				shopId, (int)MarketType.All, (int)CShopMenuTabType.Piyopi_Recipe, (int)eDay.All, (int)UnitType.Recipe, recipeId, (int)CGoodsType.PekoriMedal, price));
			Single.Table.GetTable("XMLShopInfoDB").LoadXMLTable(doc.DocumentElement);
			Single.User.m_pPiyoShop.Initialize();
		}

		[Fact]
		public void W5_PiyoShopOpensItsBuyWindowWithTheTablesRecipe()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			AddPiyopiRecipeRow(9001, 1001, 10);
			map.OnClick_Shop();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.PiyopiShop, Single.TownStep.m_eCurrentStep);
			Cook2.Town.PiyoShopView_MainWindow shop = Single.UIPanel.Get<Cook2.Town.PiyoShopView_MainWindow>();
			Assert.NotNull(shop);
			// the buy window prefab's recipe list: its cell is the recipe card prefab, as the prefab wires it
			Cook2.Town.PiyoShopView_BuyWindow window = Single.UIPanel.Get<Cook2.Town.PiyoShopView_BuyWindow>();
			window.recipeScroll.m_CellPrefab = (RectTransform)Resources.Load<GameObject>("PiyoShopItemView_RecipeCard").transform;
			Tap(shop.buyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.PiyoShopView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.PiyoShopView_BuyWindow>();
			Assert.NotNull(buy);
			Cook2.Town.PiyoShopItemModel item = Assert.Single(Single.User.m_pPiyoShop.GetItems(UnitType.Recipe));
			Assert.Equal(1001u, item.recipe.GetRecipeID());
			Assert.Equal(9001u, item.GetID());
			// the buy window's recipe list shows that item's card
			RectTransform card = Assert.Single(buy.recipeScroll.GetChildren());
			Assert.Equal(9001u, card.GetComponent<Cook2.Town.PiyoShopItemView_RecipeCard>().model.GetID());
			Host.Stop();
		}

		[Fact]
		public void W2_AcademyOpensItsMainWindowAndTheToastWindow()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			map.OnClick_Academy();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.Academy, Single.TownStep.m_eCurrentStep);
			Cook2.Town.AcademyView_MainWindow academy = Single.UIPanel.Get<Cook2.Town.AcademyView_MainWindow>();
			Assert.NotNull(academy);
			academy.toastGraphic.onClick.Invoke(academy.toastGraphic);
			PlayerLoop.RunFrames(30);
			Assert.NotNull(Single.UIPanel.Get<Cook2.Town.AcademyView_ToastWindow>());
			Host.Stop();
		}

		[Fact]
		public void W1_RestaurantToTownAreasAndBack()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			Assert.True(InScene("Town"));
			Assert.Equal(eSceneType.Town, Single.Scene.GetCurrentScene());
			Assert.Equal(eTownStep.WorldMap, Single.TownStep.m_eCurrentStep);
			Assert.NotNull(map);

			var areas = new (Action click, eTownStep step)[]
			{
				(map.OnClick_Mine, eTownStep.Mine), (map.OnClick_Ranch, eTownStep.Ranch), (map.OnClick_Farm, eTownStep.Farm),
				(map.OnClick_Forest, eTownStep.Forest), (map.OnClick_Fishing, eTownStep.Fishing), (map.OnClick_Storage, eTownStep.StoreHouse),
				(map.OnClick_Academy, eTownStep.Academy), (map.OnClick_Shop, eTownStep.PiyopiShop),
			};
			foreach (var area in areas)
			{
				area.click();
				PlayerLoop.RunFrames(60);
				Assert.Equal(area.step, Single.TownStep.m_eCurrentStep);
				// The exit button (TownUIExitButtons): back to the world map.
				Single.TownStep.GoTo(eTownStep.WorldMap);
				PlayerLoop.RunFrames(10);
				Assert.Equal(eTownStep.WorldMap, Single.TownStep.m_eCurrentStep);
			}

			map.OnClick_Restaurant();
			PlayerLoop.RunUntil(() => InScene("Restaurant"), 600);
			Assert.True(InScene("Restaurant"));
			Host.Stop();
		}

		// Boots into the town, gives the player two of material 501 (the synthesis row 101's element) and coins,
		// and opens the academy's mixer (the main window's mixer button): the recipe list of the success tab.
		static Cook2.Town.AcademyView_SynthesisWindow OpenMixer(int materials, int coin)
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			Single.User.m_pStorage.AddMaterial(new Cook2.Town.MaterialModel(501, materials));
			Single.User.Coin = coin;
			Single.User.CountRecipeInventory = 20;
			map.OnClick_Academy();
			PlayerLoop.RunFrames(60);
			Cook2.Town.AcademyView_MainWindow academy = Single.UIPanel.Get<Cook2.Town.AcademyView_MainWindow>();
			academy.mixerGraphic.onClick.Invoke(academy.mixerGraphic);
			PlayerLoop.RunFrames(60);
			return Single.UIPanel.Get<Cook2.Town.AcademyView_SynthesisWindow>();
		}

		[Fact]
		public void W2_AcademyMixerSynthesizesFromMaterials_TheServersResultAndGoods()
		{
			Cook2.Town.AcademyView_SynthesisWindow list = OpenMixer(2, 500);
			Assert.NotNull(Host.Server.LastRequest<GameProtocol.Req_GetSynthesisEffectList>());
			Cook2.Town.RecipeView_MiniCard card = Assert.Single(list.m_pRecipeScroll.GetChildren()).GetComponent<Cook2.Town.RecipeView_MiniCard>();
			Assert.Equal(1002u, card.model.GetRecipeID());
			Tap(card.cardImage);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_MixerWindow mixer = Single.UIPanel.Get<Cook2.Town.AcademyView_MixerWindow>();
			Assert.Equal("100", mixer.m_costLabel.m_costLabel.text);

			GameProtocol.Res_SetSynthesisRecipeCreate answer = new GameProtocol.Res_SetSynthesisRecipeCreate { SynthesisResult = (int)SynthesisResultType.Success };
			answer.NewRecipeInfoList.Add(new GameProtocol.NRecipeInfo { RecipeUniqueId = 7700, RecipeId = 1002, Level = 1, RareStar = 1 });
			answer.TotalGoodsList.Add(new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 400 });
			Host.Server.Queue("SetSynthesisRecipeCreate", answer);
			mixer.confirmButton.onClick.Invoke(mixer.confirmButton);
			PlayerLoop.RunUntil(() => Single.UIPanel.Get<Cook2.Town.AcademyView_MixerEffect>() != null, 300);
			PlayerLoop.RunFrames(10);
			GameProtocol.Req_SetSynthesisRecipeCreate sent = Host.Server.LastRequest<GameProtocol.Req_SetSynthesisRecipeCreate>();
			Assert.Equal(101u, sent.SynthesisId);
			GameProtocol.NMaterialQtyInfo used = Assert.Single(sent.UseMaterialQuantityList);
			Assert.Equal(501u, used.MaterialId);
			Assert.Equal(2, used.Qty);
			Assert.False(Single.User.m_pStorage.HasMaterial(501));
			Assert.Equal(400, Single.User.Coin);
			Assert.Equal(1002u, Single.User.GetRecipeInfoByUniqueID(7700).GetRecipeID());
			Host.Stop();
		}

		// The mixer's rules on materials: a recipe the player lacks materials for shows its card covered, the "with my
		// materials" filter hides it, and its confirm button only warns (no request).
		[Fact]
		public void W2_MixerWithoutTheMaterials_FilterHidesIt_ConfirmWarnsAndSendsNothing()
		{
			Cook2.Town.AcademyView_SynthesisWindow list = OpenMixer(1, 500);
			Cook2.Town.RecipeView_MiniCard card = Assert.Single(list.m_pRecipeScroll.GetChildren()).GetComponent<Cook2.Town.RecipeView_MiniCard>();
			Assert.True(card.coverImage.gameObject.activeSelf);

			list.m_pToggleMixer.isOn = true;
			PlayerLoop.RunFrames(5);
			Assert.Empty(list.m_pRecipeScroll.GetChildren());
			Assert.True(list.m_pEmptyBaloon.activeSelf);
			list.m_pToggleMixer.isOn = false;
			PlayerLoop.RunFrames(5);
			card = Assert.Single(list.m_pRecipeScroll.GetChildren()).GetComponent<Cook2.Town.RecipeView_MiniCard>();

			Tap(card.cardImage);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_MixerWindow mixer = Single.UIPanel.Get<Cook2.Town.AcademyView_MixerWindow>();
			mixer.confirmButton.onClick.Invoke(mixer.confirmButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_OkWindow warning = Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>();
			Assert.True(warning != null && warning.gameObject.activeInHierarchy);
			Assert.Equal(Single.Table.GetString(14010023), warning.descriptionLabel.text);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetSynthesisRecipeCreate>());
			Assert.True(Single.User.m_pStorage.HasMaterial(501, 1));
			Host.Stop();
		}
	}
}
