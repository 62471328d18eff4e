using System;
using System.Linq;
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
		static Cook2.Town.TownStep_WorldMap EnterTown(bool fresh = true)
		{
			Boot.ToRestaurant(fresh);
			UIManager ui = UnityEngine.Object.FindObjectOfType<UIManager>();
			ui.Indicator_MainUI.Menu_Main.DispatchEvent(new GameEvent("main village", ui.Indicator_MainUI.Menu_Main.gameObject));
			PlayerLoop.RunUntil(() => InScene("Town"), 300);
			PlayerLoop.RunFrames(10);
			return Single.TownStep.GetCurrent<Cook2.Town.TownStep_WorldMap>();
		}

		// Storehouse: with two farm materials (Specialty 1) in the server's town data, the ranch tab shows no card and the
		// empty balloon, the farm tab both cards.
		[Fact]
		public void StorageExpandsForARuby_AndWithoutRubyOnlyAsksToShop()
		{
			Host.Start();
			GameProtocol.RES_LOADTOWN_DATA town = new GameProtocol.RES_LOADTOWN_DATA();
			town.MaterialList.Add(new GameProtocol.NMaterialInfo { MaterialId = 501, Qty = 1 });
			town.MaterialList.Add(new GameProtocol.NMaterialInfo { MaterialId = 10070, Qty = 1 });
			Host.Server.Queue("LoadTownData", town);
			Cook2.Town.TownStep_WorldMap map = EnterTown(false);
			map.OnClick_Storage();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.StoreHouse, Single.TownStep.m_eCurrentStep);
			Cook2.Town.StorageView_MaterialWindow storage = Single.UIPanel.Get<Cook2.Town.StorageView_MaterialWindow>();
			Assert.NotNull(storage);
			Func<int> shownCards = () => storage.scrollMaterials.GetChildList<Cook2.Town.MaterialView_CommonCard>().FindAll(c => c.gameObject.activeSelf).Count;
			TapTab(storage.togglesCategory, 2);
			Assert.Equal(0, shownCards());
			Assert.True(storage.m_ObjectBaloon.activeSelf);
			TapTab(storage.togglesCategory, 1);
			Assert.Equal(2, shownCards());
			Assert.False(storage.m_ObjectBaloon.activeSelf);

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

		// The shipped rows of a data table (001_Assets/Resources/Table).
		static System.Collections.Generic.List<System.Xml.XmlElement> ShippedRows(string table)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(System.IO.Path.Combine(PlayerLoop.DataRoot, "Resources", "Table", table + ".xml"));
			return new System.Collections.Generic.List<System.Xml.XmlElement>(System.Linq.Enumerable.OfType<System.Xml.XmlElement>(doc.DocumentElement.ChildNodes));
		}

		static uint[] CardIds(UGUIScrollView scroll)
		{
			return scroll.GetChildren().ConvertAll(c => c.GetComponent<Cook2.MVC.IViewComponent<Cook2.Town.PiyoShopItemModel>>().model.GetID()).ToArray();
		}

		// The player taps a tab's button: it is shown, as are the other tabs' buttons; then it shows its selected image.
		static void TapTab(UGUIToggleGroup tabs, int index)
		{
			Assert.All(tabs.GetToggls(), t => Assert.True(t.gameObject.activeInHierarchy, "a tab's button is hidden"));
			tabs.GetToggle(index).OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(10);
			Assert.True(tabs.GetToggle(index).selectedImage.gameObject.activeInHierarchy, "the tapped tab does not show as selected");
		}

		// Buy: the Piyo shop's four tabs list the shipped table's rows of their menu tab (recipe 6, interior 7, item 8,
		// package 9); the counters show the player's medals and stamps; each tab's button stays as the player goes through
		// the tabs and back to the recipe tab; the package (20 medals) with 12 medals brings the shortage warning; on the
		// interior tab the player taps the object's card and says yes; the server's object joins the town's objects.
		[Fact]
		public void PiyoShopTabsListTheShippedRows_AndTheInteriorTabBuys()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			Single.User.Coin = 90;
			Single.User.PecoriMedal = 12;
			Single.User.PiyoStamp = 30;
			map.OnClick_Shop();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.PiyopiShop, Single.TownStep.m_eCurrentStep);
			Tap(Single.UIPanel.Get<Cook2.Town.PiyoShopView_MainWindow>().buyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.PiyoShopView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.PiyoShopView_BuyWindow>();
			Assert.Equal("12", buy.pecoriMedalHud.moneyLabel.text);
			Assert.Equal("30", buy.piyoStampHud.moneyLabel.text);
			System.Collections.Generic.List<System.Xml.XmlElement> rows = ShippedRows("XMLShopInfoDB");
			Func<int, uint[]> tab = menuTab => rows.FindAll(r => r.GetAttribute("MenuTab") == menuTab.ToString()).ConvertAll(r => uint.Parse(r.GetAttribute("ProductID"))).ToArray();
			UGUIScrollView[] scrolls = { buy.recipeScroll, buy.interiorScroll, buy.itemScroll, buy.packageItemScroll };
			for (int i = 0; i < scrolls.Length; ++i)
			{
				Assert.NotEmpty(tab((int)CShopMenuTabType.Piyopi_Recipe + i));
				Assert.Equal(tab((int)CShopMenuTabType.Piyopi_Recipe + i), CardIds(scrolls[i]));
			}
			Cook2.Town.PiyoShopItemView_PackageItemCard package = buy.packageItemScroll.GetChildren()[0].GetComponent<Cook2.Town.PiyoShopItemView_PackageItemCard>();
			string nameId = rows.Find(r => r.GetAttribute("MenuTab") == ((int)CShopMenuTabType.PackageItem).ToString()).GetAttribute("StringID_Name");
			Assert.Equal(ShippedRows("XMLStringInfoDB").Find(r => r.GetAttribute("StringID") == nameId).GetAttribute("String_JP"), package.nameText.text);

			// the tabs: interior, item, package, then the recipe tab again; each shows its own list only
			foreach (int index in new[] { 1, 2, 3, 0 })
			{
				TapTab(buy.categoryTogglges, index);
				Assert.Equal(index, Array.FindIndex(scrolls, s => s.gameObject.activeSelf));
				Assert.Single(scrolls, s => s.gameObject.activeSelf);
			}

			// the package tab: 20 medals, the player has 12: the shortage warning, nothing sent
			TapTab(buy.categoryTogglges, (int)Cook2.Town.PiyoShopView_BuyWindow.Category.PackageItem);
			Tap(package.cardImage);
			PlayerLoop.RunFrames(10);
			Cook2.Town.CommonView_OkWindow warning = Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>();
			Assert.True(warning.gameObject.activeInHierarchy);
			Assert.Equal(Boot.Text(14010030).InsertNewLine(18), warning.descriptionLabel.text);
			Assert.Contains("medals", Boot.Text(14010030));	// it names the medals the package costs
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_BuyShopItem>());
			warning.Dismiss();
			PlayerLoop.RunFrames(30);

			// the interior tab: its card, yes, the server's object
			TapTab(buy.categoryTogglges, (int)Cook2.Town.PiyoShopView_BuyWindow.Category.Interior);
			Assert.True(buy.interiorScroll.gameObject.activeSelf);
			Cook2.Town.PiyoShopItemView_CobjectCard card = buy.interiorScroll.GetChildren()[0].GetComponent<Cook2.Town.PiyoShopItemView_CobjectCard>();
			Assert.Equal(30, card.model.GetMoney().GetValue());
			Tap(card.cardImage);
			PlayerLoop.RunFrames(10);
			Cook2.Town.CommonView_YesNoWindow yes = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
			Host.Server.Queue("BuyPiyopiCobject", new GameProtocol.Res_BuyPiyopiCobject { CobjectList = { new GameProtocol.NCOBJECT { CobjectUniqueId = 701, CobjectId = card.model.cobject.GetID() } },
				TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.PiyoStamp, Resource = 0 } });
			yes.yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			Assert.Equal(card.model.GetID(), Host.Server.LastRequest<GameProtocol.Req_BuyPiyopiCobject>().ShopId);
			Assert.Equal(card.model.cobject.GetID(), Single.User.m_pTownCobjectInven.Get(701UL).GetID());
			Assert.Equal(1, Single.User.GetObjectInventoryCountByID(card.model.cobject.GetID()));
			Assert.Equal(0, Single.User.PiyoStamp);
			Assert.Equal("0", buy.piyoStampHud.moneyLabel.text);
			Host.Stop();
		}

		// Sell: the player's two stored tables (object inventory, from the player's data) are on the sell window; the
		// player closes it, buys the package on the buy window's package tab (the server's answer brings a third table;
		// the medal counter follows), reopens the sell window: it lists the three tables; the player sells them all and
		// confirms; the server's stamps come and the tables leave the list.
		[Fact]
		public void PiyoShopSellsAnOwnedObject()
		{
			Host.Start();
			Host.Server.Queue("LoadPlayerData", new GameProtocol.RES_LOADPLAYER_DATA { Name = "Cook", Level = 1,
				CobjectList = { new GameProtocol.NCOBJECT { CobjectUniqueId = 601, CobjectId = 20001, Location = 0, Category = (int)ObjectCategory.Table },
					new GameProtocol.NCOBJECT { CobjectUniqueId = 602, CobjectId = 20001, Location = 0, Category = (int)ObjectCategory.Table } } });
			Cook2.Town.TownStep_WorldMap map = EnterTown(false);
			Single.User.PecoriMedal = 25;
			map.OnClick_Shop();
			PlayerLoop.RunFrames(60);
			Cook2.Town.PiyoShopView_MainWindow main = Single.UIPanel.Get<Cook2.Town.PiyoShopView_MainWindow>();
			Tap(main.sellButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.PiyoShopView_SellWindow sell = Single.UIPanel.Get<Cook2.Town.PiyoShopView_SellWindow>();
			Assert.Equal("2 / 2", Assert.Single(sell.cobjectScroll.GetChildren()).GetComponent<Cook2.Town.CobjectView_Card>().quantityText.text);
			sell.window.closeButton.onClick.Invoke(sell.window.closeButton);
			PlayerLoop.RunFrames(30);

			// the package: its card, yes, the server's table
			Tap(main.buyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.PiyoShopView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.PiyoShopView_BuyWindow>();
			TapTab(buy.categoryTogglges, (int)Cook2.Town.PiyoShopView_BuyWindow.Category.PackageItem);
			Tap(buy.packageItemScroll.GetChildren()[0].GetComponent<Cook2.Town.PiyoShopItemView_PackageItemCard>().cardImage);
			PlayerLoop.RunFrames(10);
			Host.Server.Queue("BuyShopItem", new GameProtocol.Res_BuyShopItem { CobjectList = { new GameProtocol.NCobjectInfo { CobjectUniqueId = 603, CobjectId = 20001 } },
				TotalGoodsList = { new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.PekoriMedal, Resource = 5 } } });
			Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			Assert.Equal(4000004u, Host.Server.LastRequest<GameProtocol.Req_BuyShopItem>().ShopId);
			Assert.Equal("5", buy.pecoriMedalHud.moneyLabel.text);
			Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>().Dismiss();
			buy.window.closeButton.onClick.Invoke(buy.window.closeButton);
			PlayerLoop.RunFrames(30);

			// the sell window again: the three tables; all three sold
			Tap(main.sellButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CobjectView_Card card = Assert.Single(sell.cobjectScroll.GetChildren()).GetComponent<Cook2.Town.CobjectView_Card>();
			Assert.Equal("3 / 3", card.quantityText.text);
			Tap(card.cardImage);
			PlayerLoop.RunFrames(10);
			Cook2.Town.CommonView_SellItemWindow window = Single.UIPanel.Get<Cook2.Town.CommonView_SellItemWindow>();
			window.plusButton.onClick.Invoke(window.plusButton);
			window.plusButton.onClick.Invoke(window.plusButton);
			window.sellButton.onClick.Invoke(window.sellButton);
			PlayerLoop.RunFrames(10);
			Cook2.Town.CommonView_SellItemNoticeWindow notice = Single.UIPanel.Get<Cook2.Town.CommonView_SellItemNoticeWindow>();
			Host.Server.Queue("SellCobject", new GameProtocol.RES_SELLCOBJECT { CobjectUniqueIdList = { 601UL, 602UL, 603UL }, TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.PiyoStamp, Resource = 15 } });
			notice.confirmButton.onClick.Invoke(notice.confirmButton);
			// the stamp effect plays the stamps won and loops until the player taps it
			PlayerLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<Cook2.Town.PiyoShopView_StampEffect>()?.state == Cook2.Town.PiyoShopView_StampEffect.State.Loop, 300);
			UnityEngine.Object.FindObjectOfType<Cook2.Town.PiyoShopView_StampEffect>().stampSpine.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(10);
			Assert.Equal(new[] { 601UL, 602UL, 603UL }, Host.Server.LastRequest<GameProtocol.REQ_SELLCOBJECT>().CobjectUniqueIdList.OrderBy(id => id));
			Assert.Equal(15, Single.User.PiyoStamp);
			Assert.Null(Single.User.m_pTownCobjectInven.Get(603UL));
			Assert.Empty(sell.cobjectScroll.GetChildren());
			Host.Stop();
		}

		// Sell: the sell window's filter button opens the filter window, whose sort button turns the order at each tap
		// (descending, ascending, descending) with its label; confirm hands the order to the sell window.
		[Fact]
		public void PiyoShopSellFilterSortButtonTurnsTheOrderAtEachTap()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			map.OnClick_Shop();
			PlayerLoop.RunFrames(60);
			Tap(Single.UIPanel.Get<Cook2.Town.PiyoShopView_MainWindow>().sellButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.PiyoShopView_SellWindow sell = Single.UIPanel.Get<Cook2.Town.PiyoShopView_SellWindow>();
			sell.categoryButton.onClick.Invoke(sell.categoryButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.PiyoShopView_FilteringWindow filter = Single.UIPanel.Get<Cook2.Town.PiyoShopView_FilteringWindow>();
			foreach (SORT_TYPE order in new[] { SORT_TYPE.Descending, SORT_TYPE.Ascending, SORT_TYPE.Descending })
			{
				filter.sortButton.onClick.Invoke();
				Assert.Equal(order, filter.m_SortType);
				Assert.Equal(Boot.Text(order == SORT_TYPE.Descending ? 1010055u : 1010056u), filter.sortText.text);
			}
			filter.confirmButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			Assert.Equal(SORT_TYPE.Descending, sell.m_sortType);
			Host.Stop();
		}

		// The toast (recipe level-up): the academy's toast button, a main food recipe from the main recipe window, sub
		// recipes ticked in the sub recipe window; the server's answer levels the main recipe up, takes the subs and sets the coins.
		[Fact]
		public void AcademyToastLevelsARecipeUpWithSubRecipes_TheServersResult()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			Single.User.CountRecipeInventory = 20;
			Single.User.Coin = 5000;
			Single.User.AddRecipeInfo(new CUserRecipeInfo(new GameProtocol.NRecipeInfo { RecipeUniqueId = 8003, RecipeId = 1013, Level = 1, RareStar = 3 }), false);
			Single.User.AddRecipeInfo(new CUserRecipeInfo(new GameProtocol.NRecipeInfo { RecipeUniqueId = 8005, RecipeId = 1013, Level = 1, RareStar = 3 }), false);
			map.OnClick_Academy();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.Academy, Single.TownStep.m_eCurrentStep);
			Cook2.Town.AcademyView_MainWindow academy = Single.UIPanel.Get<Cook2.Town.AcademyView_MainWindow>();
			academy.toastGraphic.onClick.Invoke(academy.toastGraphic);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_ToastWindow toast = Single.UIPanel.Get<Cook2.Town.AcademyView_ToastWindow>();
			Assert.True(toast.gameObject.activeInHierarchy);

			toast.mainSlot.onClick.Invoke(toast.mainSlot);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_MainRecipeWindow main = Single.UIPanel.Get<Cook2.Town.AcademyView_MainRecipeWindow>();
			Assert.Equal(2, main.recipeScroll.GetChildren().Count);
			Tap(main.recipeScroll.GetChildren().Find(c => c.GetComponent<RecipeView_CommonCard>().model.m_ulRecipeUID == 8003).GetComponent<RecipeView_CommonCard>().cardImage);
			PlayerLoop.RunFrames(30);
			Assert.Equal(8003ul, toast.mainCard.model.m_ulRecipeUID);

			toast.subSlot.onClick.Invoke(toast.subSlot);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_SubRecipeWindow sub = Single.UIPanel.Get<Cook2.Town.AcademyView_SubRecipeWindow>();
			Assert.Empty(sub.recipeScroll.GetChildren());	// three stars and more show only on "show all"
			sub.showAllButton.onClick.Invoke(sub.showAllButton);
			PlayerLoop.RunFrames(10);
			Tap(sub.recipeScroll.GetChildren().Find(c => c.GetComponent<RecipeView_CommonCard>().model.m_ulRecipeUID == 8005).GetComponent<RecipeView_CommonCard>().cardImage);
			PlayerLoop.RunFrames(10);
			sub.confirmButton.onClick.Invoke(sub.confirmButton);
			PlayerLoop.RunFrames(30);
			Assert.Equal(8005ul, Assert.Single(toast.subCards).model.m_ulRecipeUID);
			Assert.Equal("300", toast.moneyLabel.text);

			Host.Server.Queue("SetSynthesisRecipeLevelUp", new GameProtocol.Res_SetSynthesisRecipeLevelUp
			{
				RefreshRecipeInfo = new GameProtocol.NRecipeInfo { RecipeUniqueId = 8003, RecipeId = 1013, Level = 2, RareStar = 3, Exp = 10 },
				TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 4000 },
			});
			int synthesized = AppsFlyer.SentEvents.Count(e => e.Key == "af_recipe_synthesis");
			toast.okButton.onClick.Invoke(toast.okButton);
			PlayerLoop.RunFrames(60);
			GameProtocol.Req_SetSynthesisRecipeLevelUp sent = Host.Server.LastRequest<GameProtocol.Req_SetSynthesisRecipeLevelUp>();
			Assert.Equal(8003ul, sent.TargetRecipeUniqueId);
			Assert.Equal(8005ul, Assert.Single(sent.UseRecipeUniqueIdList));
			Assert.Equal(2, Single.User.GetRecipeInfoByUniqueID(8003).m_iLevel);
			Assert.False(Single.User.HasRecipeInfoByUniqueID(8005));
			Assert.Equal(4000, Single.User.Coin);
			// the toaster's effect takes the cards in, then shows its result (the level-up without a new max level)
			Cook2.Town.AcademyView_ToastEffect effect = Single.UITown.GetComponentInChildren<Cook2.Town.AcademyView_ToastEffect>();
			PlayerLoop.RunUntil(() => effect.description.activeSelf, 300);
			Assert.Equal(synthesized + 1, AppsFlyer.SentEvents.Count(e => e.Key == "af_recipe_synthesis"));
			Assert.True(effect.description.activeSelf);
			Host.Stop();
		}

		[Fact]
		public void RestaurantToTownAreasAndBack()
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
		public void AcademyMixerSynthesizesFromMaterials_TheServersResultAndGoods()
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

		// The mixer's filters and its rule on materials: a recipe the player lacks materials for shows its card covered,
		// the "with my materials" filter hides it, as does the filter window without its food category; its confirm only
		// warns (no request).
		[Fact]
		public void MixerFilters_WithoutTheMaterialsConfirmWarnsAndSendsNothing()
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
			Assert.Single(list.m_pRecipeScroll.GetChildren());

			// the filter window: the soup category (the result recipe's) unticked hides it, ticked again shows it
			foreach (bool soup in new[] { false, true })
			{
				list.m_pButtonFilter.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Cook2.Town.AcademyView_RecipeFilteringWindow filter = Single.UIPanel.Get<Cook2.Town.AcademyView_RecipeFilteringWindow>();
				filter.foodCategoryToggles.GetToggle(1).isOn = soup;
				filter.confirmButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Equal(soup ? 1 : 0, list.m_pRecipeScroll.GetChildren().Count);
			}
			card = Assert.Single(list.m_pRecipeScroll.GetChildren()).GetComponent<Cook2.Town.RecipeView_MiniCard>();

			Tap(card.cardImage);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_MixerWindow mixer = Single.UIPanel.Get<Cook2.Town.AcademyView_MixerWindow>();
			mixer.confirmButton.onClick.Invoke(mixer.confirmButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_OkWindow warning = Single.UIPanel.Get<Cook2.Town.CommonView_OkWindow>();
			Assert.True(warning != null && warning.gameObject.activeInHierarchy);
			Assert.Equal(Boot.Text(14010023), warning.descriptionLabel.text);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetSynthesisRecipeCreate>());
			Assert.True(Single.User.m_pStorage.HasMaterial(501, 1));
			Host.Stop();
		}

		// The player's town as the server's town data has it (sent on the way into the town): three of the area's tool
		// (9x, tag x) and the area's plot (x001) open and empty; and the server's chef list (also asked on the way in): a ready
		// town chef (unique id 501, in no place). Then into the area from the world map.
		static Cook2.Town.TownStep_Plantation EnterPlantation(Action<Cook2.Town.TownStep_WorldMap> click, PlantationTag tag, GameProtocol.NChefInfo firstChef = null)
		{
			Host.Start();
			GameProtocol.RES_LOADTOWN_DATA town = new GameProtocol.RES_LOADTOWN_DATA();
			town.ToolList.Add(new GameProtocol.NToolInfo { ToolId = 90 + (uint)tag, Qty = 3 });
			town.PlantationList.Add(new GameProtocol.NPlantationInfo { PlantationId = (uint)tag * 1000 + 1 });
			Host.Server.Queue("LoadTownData", town);
			GameProtocol.Res_GetChefList chefs = new GameProtocol.Res_GetChefList();
			if (firstChef != null)
				chefs.ChefInfoList.Add(firstChef);
			chefs.ChefInfoList.Add(new GameProtocol.NChefInfo { CharacterUniqueId = 501, CharacterId = 10010, ChefId = 1, ChefLevel = 1 });
			Host.Server.Queue("GetChefList", chefs);
			Cook2.Town.TownStep_WorldMap map = EnterTown(false);
			Assert.NotNull(Host.Server.LastRequest<GameProtocol.REQ_LOADTOWN_DATA>());
			Assert.NotNull(Host.Server.LastRequest<GameProtocol.Req_GetChefList>());
			click(map);
			PlayerLoop.RunFrames(60);
			return Single.TownStep.GetCurrent<Cook2.Town.TownStep_Plantation>();
		}

		// A tap on a plantation object (its InputEvent_Click's click, as a touch on its collider gives it).
		static void TapPlot(Cook2.Town.PlantationView_Object plot)
		{
			plot.spineObject.SendMessage("OnClick");
			PlayerLoop.RunFrames(30);
		}

		// The server's answer to the work button: the plot planted with the tool by the chef until endTicks.
		static GameProtocol.Res_SetPlantingBegin PlantingBegun(uint plotId, uint toolId, long endTicks)
		{
			return new GameProtocol.Res_SetPlantingBegin
			{
				PlantationInfo = new GameProtocol.NPlantationInfo { PlantationId = plotId, IsPlanting = true, ToolId = toolId, CharacterUniqueId = 501, PlantingEndTimeTicks = endTicks },
				RefreshToolInfo = new GameProtocol.NToolInfo { ToolId = toolId, Qty = 2 },
				RefreshChefInfo = new GameProtocol.NChefInfo { CharacterUniqueId = 501, CharacterId = 10010, ChefId = 1, ChefLevel = 1, ChefLocation = (int)Cook2Network.CharacterLocation.Farm, PlantingEndTimeTicks = endTicks },
			};
		}

		// A tap on the ripe field opens its harvest window; the player drags the window's tool over the field (every harvest
		// object under the pointer); the server answers the check and the harvest with three of material 501.
		static Cook2.Town.PlantationView_RewardWindow Harvest(Cook2.Town.PlantationView_Object field, uint plotId)
		{
			Host.Server.Queue("SetPlantingRewardCheck", new GameProtocol.Res_SetPlantingRewardCheck());
			TapPlot(field);
			PlantationView_HarvestWindow harvest = Single.UIPanel.Get<PlantationView_HarvestWindow>();
			Assert.Same(field, harvest.Target);
			Host.Server.Queue("SetPlantingRewardCheck", new GameProtocol.Res_SetPlantingRewardCheck());
			GameProtocol.Res_SetPlantingReward reward = new GameProtocol.Res_SetPlantingReward
			{
				RefreshPlantationInfo = new GameProtocol.NPlantationInfo { PlantationId = plotId },
				RefreshChefInfo = new GameProtocol.NChefInfo { CharacterUniqueId = 501, CharacterId = 10010, ChefId = 1, ChefLevel = 1 },
			};
			reward.RefreshMaterialList.Add(new GameProtocol.NMaterialInfo { MaterialId = 501, Qty = 3 });
			Host.Server.Queue("SetPlantingReward", reward);
			UGUIEvent_Drag drag = harvest._frame.GetComponent<UGUIEvent_Drag>();
			UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(null);
			drag.OnPointerDown(pointer);
			drag.OnBeginDrag(pointer);
			field.BroadcastMessage("OnMouseEnter");
			drag.OnEndDrag(pointer);
			drag.OnPointerUp(pointer);
			PlayerLoop.RunFrames(120);
			Assert.Equal(plotId, Host.Server.LastRequest<GameProtocol.Req_SetPlantingReward>().PlantationId);
			Cook2.Town.PlantationView_RewardWindow window = Single.UIPanel.Get<Cook2.Town.PlantationView_RewardWindow>();
			Assert.True(window.gameObject.activeInHierarchy);
			return window;
		}

		[Fact]
		public void FarmWork_FinishedAtOnceWithRuby_HarvestedIntoTheRewardWindow()
		{
			Cook2.Town.TownStep_Plantation farm = EnterPlantation(m => m.OnClick_Farm(), PlantationTag.Farm);
			Cook2.Town.PlantationModel plot = Single.User.m_pPlantationInven.GetItem(1001);

			// the empty plot opens the work window with the ready chef and the farm tool; work starts on the server's answer
			TapPlot(farm.GetPlantation(1001));
			Cook2.Town.PlantationView_WorkWindow work = Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>();
			Assert.True(work.gameObject.activeInHierarchy);
			Assert.Equal(501ul, work.m_selectedChef.GetUniqueID());
			Host.Server.Queue("SetPlantingBegin", PlantingBegun(1001, 91, ServerTime.Now.AddHours(1).Ticks));
			work.buttonWork.onClick.Invoke(work.buttonWork);
			PlayerLoop.RunFrames(60);
			GameProtocol.Req_SetPlantingBegin begin = Host.Server.LastRequest<GameProtocol.Req_SetPlantingBegin>();
			Assert.Equal((1001u, 91u, 501ul), (begin.PlantationId, begin.ToolId, begin.ChefUniqueId));
			Assert.False(work.gameObject.activeInHierarchy);
			Assert.Equal(PlantationState.Planting, plot.state);
			Assert.Equal(2, Single.User.GetToolItem(91).GetQuantity());
			Cook2.Town.FarmPlantationView_Farm field = Assert.IsType<Cook2.Town.FarmPlantationView_Farm>(farm.GetPlantation(1001));

			// the planted field shows its cool time; its ruby button finishes it at once
			TapPlot(field);
			PlantationView_CoolTimeWindow cool = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
			Assert.True(cool.gameObject.activeInHierarchy);
			Assert.Contains(cool._time.text, new[] { "1時間0分0秒", "0時間59分59秒" });	// the hour of work left
			Single.User.Ruby = 10;
			cool._immediatelyButton.onClick.Invoke(cool._immediatelyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.CommonView_BuyWindow>();
			Host.Server.Queue("SetPlantingImmediatelyComplete", new GameProtocol.Res_SetPlantingImmediatelyComplete
			{
				PlantationInfo = new GameProtocol.NPlantationInfo { PlantationId = 1001, IsPlanting = true, ToolId = 91, CharacterUniqueId = 501 },
				RefreshChefInfo = new GameProtocol.NChefInfo { CharacterUniqueId = 501, CharacterId = 10010, ChefId = 1, ChefLevel = 1 },
				TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 7 },
			});
			buy.buyButton.onClick.Invoke(buy.buyButton);
			PlayerLoop.RunFrames(60);
			Assert.Equal(1001u, Host.Server.LastRequest<GameProtocol.Req_SetPlantingImmediatelyComplete>().PlantationId);
			Assert.Equal(PlantationState.CompletePlant, plot.state);
			Assert.Equal(3, Host.Server.LastRequest<GameProtocol.Req_SetPlantingImmediatelyComplete>().Ruby);
			Assert.Equal(7, Single.User.Ruby);

			// the ripe field opens the harvest window; the tool dragged over every crop harvests it; the reward window lists the server's materials
			Cook2.Town.PlantationView_RewardWindow rewardWindow = Harvest(field, 1001);
			Cook2.Town.MaterialView_MiniCard card = Assert.Single(rewardWindow.rewardScroll.GetChildList<Cook2.Town.MaterialView_MiniCard>());
			Assert.Equal((501u, 3), (card.model.GetID(), card.model.GetQuantity()));
			Assert.Equal(PlantationState.Cultivate, plot.state);
			Host.Stop();
		}

		// The other four areas take the same path with their own fields (fishing and mine crops, forest fruits, ranch animals):
		// the work ends on its cool time (the plot's timer on the server's clock), then harvest and reward.
		[Fact]
		public void FishingForestMineRanch_WorkEndsOnItsCoolTime_HarvestedIntoTheRewardWindow()
		{
			var areas = new (Action<Cook2.Town.TownStep_WorldMap> click, PlantationTag tag)[]
			{
				(m => m.OnClick_Fishing(), PlantationTag.Fishing), (m => m.OnClick_Forest(), PlantationTag.Forest),
				(m => m.OnClick_Mine(), PlantationTag.Mine), (m => m.OnClick_Ranch(), PlantationTag.Ranch),
			};
			foreach (var area in areas)
			{
				Cook2.Town.TownStep_Plantation step = EnterPlantation(area.click, area.tag);
				uint plotId = (uint)area.tag * 1000 + 1;
				Cook2.Town.PlantationModel plot = Single.User.m_pPlantationInven.GetItem(plotId);
				TapPlot(step.GetPlantation(plotId));
				Cook2.Town.PlantationView_WorkWindow work = Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>();
				Host.Server.Queue("SetPlantingBegin", PlantingBegun(plotId, 90 + (uint)area.tag, ServerTime.Now.AddSeconds(1).Ticks));
				work.buttonWork.onClick.Invoke(work.buttonWork);
				PlayerLoop.RunFrames(30);
				Assert.Equal(PlantationState.Planting, plot.state);
				PlayerLoop.RunUntil(() => { System.Threading.Thread.Sleep(5); return plot.state == PlantationState.CompletePlant; }, 1000);
				Assert.Equal(PlantationState.CompletePlant, plot.state);
				Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetPlantingImmediatelyComplete>());
				Harvest(step.GetPlantation(plotId), plotId);
				Assert.Equal(PlantationState.Cultivate, plot.state);
				Host.Stop();
			}
		}

		// At work the ranch's animals walk the grid from the node each one stands on: the first node each reaches is a
		// neighbour of its start node.
		[Fact]
		public void RanchAnimalsAtWorkWalkFromTheNodeTheyStandOn()
		{
			Cook2.Town.TownStep_Plantation ranch = EnterPlantation(m => m.OnClick_Ranch(), PlantationTag.Ranch);
			uint plotId = (uint)PlantationTag.Ranch * 1000 + 1;
			TapPlot(ranch.GetPlantation(plotId));
			Cook2.Town.PlantationView_WorkWindow work = Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>();
			Host.Server.Queue("SetPlantingBegin", PlantingBegun(plotId, 90 + (uint)PlantationTag.Ranch, ServerTime.Now.AddHours(1).Ticks));
			work.buttonWork.onClick.Invoke(work.buttonWork);
			PlayerLoop.RunFrames(30);
			Cook2.Town.FarmPlantationView_Ranch field = Assert.IsType<Cook2.Town.FarmPlantationView_Ranch>(ranch.GetPlantation(plotId));
			PlayerLoop.RunUntil(() => field.animalList.All(a => a.currentIndex != a.startIndex), 600);
			Assert.NotEmpty(field.animalList);
			foreach (Cook2.Town.PlantationView_AnimalObject animal in field.animalList)
				Assert.Contains(animal.grid.GetNode(animal.startIndex).edges, e => e.nextIndex == animal.currentIndex);
			Host.Stop();
		}

		// A harvest whose answer names a chef the town does not hold gives the field back: the loading panel closes, the
		// plantation takes taps again and its exit buttons return.
		[Fact]
		public void AHarvestAnsweredWithAnotherChefGivesTheFieldBack()
		{
			Cook2.Town.TownStep_Plantation farm = EnterPlantation(m => m.OnClick_Farm(), PlantationTag.Farm);
			Cook2.Town.PlantationModel plot = Single.User.m_pPlantationInven.GetItem(1001);
			TapPlot(farm.GetPlantation(1001));
			Cook2.Town.PlantationView_WorkWindow work = Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>();
			Host.Server.Queue("SetPlantingBegin", PlantingBegun(1001, 91, ServerTime.Now.AddSeconds(1).Ticks));
			work.buttonWork.onClick.Invoke(work.buttonWork);
			PlayerLoop.RunUntil(() => { System.Threading.Thread.Sleep(5); return plot.state == PlantationState.CompletePlant; }, 1000);

			Host.Server.Queue("SetPlantingRewardCheck", new GameProtocol.Res_SetPlantingRewardCheck());
			TapPlot(farm.GetPlantation(1001));
			PlantationView_HarvestWindow harvest = Single.UIPanel.Get<PlantationView_HarvestWindow>();
			Host.Server.Queue("SetPlantingRewardCheck", new GameProtocol.Res_SetPlantingRewardCheck());
			Host.Server.Queue("SetPlantingReward", new GameProtocol.Res_SetPlantingReward
			{
				RefreshPlantationInfo = new GameProtocol.NPlantationInfo { PlantationId = 1001 },
				RefreshChefInfo = new GameProtocol.NChefInfo { CharacterUniqueId = 502, CharacterId = 10010, ChefId = 1, ChefLevel = 1 },
			});
			UGUIEvent_Drag drag = harvest._frame.GetComponent<UGUIEvent_Drag>();
			UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(null);
			drag.OnPointerDown(pointer);
			drag.OnBeginDrag(pointer);
			farm.GetPlantation(1001).BroadcastMessage("OnMouseEnter");
			drag.OnEndDrag(pointer);
			drag.OnPointerUp(pointer);
			PlayerLoop.RunFrames(120);

			Assert.Equal(1001u, Host.Server.LastRequest<GameProtocol.Req_SetPlantingReward>().PlantationId);
			Assert.Equal(PlantationState.Cultivate, plot.state);
			Assert.False(Single.UIGlobal.IsOpenedLoadingPanel());
			Assert.Equal(Cook2.Town.TownStep_Plantation.State.Plantation, farm.stateMachine.current);
			Assert.True(Single.UITown.m_pExitButtons.gameObject.activeSelf);
			Host.Stop();
		}

		// Finishing at once costs rubies by the time left (an hour: 3): short of them, the game asks to go to the shop and
		// sends nothing. A harvest the server refuses for a full storage asks to expand it; yes goes to the storehouse.
		[Fact]
		public void FinishAtOnceShortOfRuby_AsksForTheShop_AndAFullStorageSendsTheHarvestToTheStorehouse()
		{
			Cook2.Town.TownStep_Plantation farm = EnterPlantation(m => m.OnClick_Farm(), PlantationTag.Farm);
			Cook2.Town.PlantationModel plot = Single.User.m_pPlantationInven.GetItem(1001);
			TapPlot(farm.GetPlantation(1001));
			Cook2.Town.PlantationView_WorkWindow work = Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>();
			Host.Server.Queue("SetPlantingBegin", PlantingBegun(1001, 91, ServerTime.Now.AddHours(1).Ticks));
			work.buttonWork.onClick.Invoke(work.buttonWork);
			PlayerLoop.RunFrames(60);

			Single.User.Ruby = 2;
			TapPlot(farm.GetPlantation(1001));
			PlantationView_CoolTimeWindow cool = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
			cool._immediatelyButton.onClick.Invoke(cool._immediatelyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.CommonView_BuyWindow>();
			buy.buyButton.onClick.Invoke(buy.buyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_YesNoWindow question = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
			Assert.True(question.gameObject.activeInHierarchy);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetPlantingImmediatelyComplete>());
			Assert.Equal(PlantationState.Planting, plot.state);
			question.noButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);

			plot.CompletePlanting();
			PlayerLoop.RunFrames(10);
			Host.Server.Queue("SetPlantingRewardCheck", new GameProtocol.Res_SetPlantingRewardCheck { Result = 11010035 });
			TapPlot(farm.GetPlantation(1001));
			Assert.Null(Single.UIPanel.Get<PlantationView_HarvestWindow>().Target);
			question = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
			Assert.True(question.gameObject.activeInHierarchy);
			question.yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(60);
			Assert.Equal(eTownStep.StoreHouse, Single.TownStep.m_eCurrentStep);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetPlantingReward>());
			Host.Stop();
		}

		// The waffle (recipe upgrade): the main recipe chosen in the main recipe window (its "all" tab), a powder recipe in
		// the powder window; short of the price (3 stars: 3000 coins) it asks for the shop and sends nothing, else the
		// server's answer takes the powder and sets the coins, and the waffle effect plays.
		[Fact]
		public void AcademyWaffleUpgradesARecipeWithAPowder_ShortOfCoinsAsksForTheShop()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			Single.User.CountRecipeInventory = 20;
			Single.User.AddRecipeInfo(new CUserRecipeInfo(new GameProtocol.NRecipeInfo { RecipeUniqueId = 8003, RecipeId = 1013, Level = 1, RareStar = 3 }), false);
			Single.User.AddRecipeInfo(new CUserRecipeInfo(new GameProtocol.NRecipeInfo { RecipeUniqueId = 8004, RecipeId = 1014, Level = 1, RareStar = 3 }), false);
			map.OnClick_Academy();
			PlayerLoop.RunFrames(60);
			Cook2.Town.AcademyView_MainWindow academy = Single.UIPanel.Get<Cook2.Town.AcademyView_MainWindow>();
			academy.puffsGraphic.onClick.Invoke(academy.puffsGraphic);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_WaffleWindow waffle = Single.UIPanel.Get<Cook2.Town.AcademyView_WaffleWindow>();

			Tap(waffle.mainRecipeImage);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_MainRecipeWindow main = Single.UIPanel.Get<Cook2.Town.AcademyView_MainRecipeWindow>();
			RectTransform mainCard = Assert.Single(main.recipeScroll.GetChildren());	// the food recipe of 3 stars, not the powder
			Tap(mainCard.GetComponent<RecipeView_CommonCard>().cardImage);
			PlayerLoop.RunFrames(30);
			Assert.Equal(8003ul, waffle.mainCard.model.m_ulRecipeUID);
			Assert.Equal("3000", waffle.moneyLabel.text);
			Tap(waffle.subRecipeImage);
			PlayerLoop.RunFrames(30);
			Cook2.Town.AcademyView_PowderRecipeWindow powder = Single.UIPanel.Get<Cook2.Town.AcademyView_PowderRecipeWindow>();
			Tap(Assert.Single(powder.recipeScroll.GetChildren()).GetComponent<RecipeView_CommonCard>().cardImage);
			PlayerLoop.RunFrames(30);
			Assert.Equal(8004ul, waffle.subCard.model.m_ulRecipeUID);

			Single.User.Coin = 500;
			Tap(waffle.okButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_YesNoWindow question = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
			Assert.True(question.gameObject.activeInHierarchy);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetSynthesisRecipeUpgrade>());
			question.noButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);

			Single.User.Coin = 5000;
			Host.Server.Queue("SetSynthesisRecipeUpgrade", new GameProtocol.Res_SetSynthesisRecipeUpgrade
			{
				RefreshRecipeInfo = new GameProtocol.NRecipeInfo { RecipeUniqueId = 8003, RecipeId = 1013, Level = 1, RareStar = 3, DeepFlavor = 5 },
				TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 2000 },
			});
			Tap(waffle.okButton);
			PlayerLoop.RunFrames(60);
			GameProtocol.Req_SetSynthesisRecipeUpgrade sent = Host.Server.LastRequest<GameProtocol.Req_SetSynthesisRecipeUpgrade>();
			Assert.Equal((8003ul, 8004ul), (sent.TargetRecipeUniqueId, sent.UseRecipeUniqueId));
			Assert.Equal(2000, Single.User.Coin);
			Assert.False(Single.User.HasRecipeInfoByUniqueID(8004));
			Assert.NotNull(Single.UITown.GetComponentInChildren<Cook2.Town.AcademyView_WaffleEffect>());
			Host.Stop();
		}

		// A plot not yet opened (not in the server's town data) shows its price (the plantation row's 100 coins): short of coins the game asks for the shop and
		// sends nothing; with them the server opens it and the plot becomes workable.
		[Fact]
		public void ALockedPlotOpensForItsCoins_ShortOfCoinsAsksForTheShop()
		{
			Cook2.Town.TownStep_WorldMap map = EnterTown();
			Cook2.Town.PlantationModel plot = Single.User.m_pPlantationInven.GetItem(1001);
			Assert.Equal(PlantationState.Uncultivate, plot.state);	// the server's town data does not list it
			map.OnClick_Farm();
			PlayerLoop.RunFrames(60);
			Cook2.Town.TownStep_Plantation farm = Single.TownStep.GetCurrent<Cook2.Town.TownStep_Plantation>();

			Single.User.Coin = 50;
			TapPlot(farm.GetPlantation(1001));
			Cook2.Town.CommonView_BuyWindow buy = Single.UIPanel.Get<Cook2.Town.CommonView_BuyWindow>();
			buy.buyButton.onClick.Invoke(buy.buyButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_YesNoWindow question = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
			Assert.True(question.gameObject.activeInHierarchy);
			Assert.Null(Host.Server.LastRequest<GameProtocol.Req_SetOpenPlantation>());
			question.noButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);

			Single.User.Coin = 500;
			Host.Server.Queue("SetOpenPlantation", new GameProtocol.Res_SetOpenPlantation { TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 400 } });
			TapPlot(farm.GetPlantation(1001));
			buy = Single.UIPanel.Get<Cook2.Town.CommonView_BuyWindow>();
			buy.buyButton.onClick.Invoke(buy.buyButton);
			PlayerLoop.RunFrames(60);
			Assert.Equal(1001u, Host.Server.LastRequest<GameProtocol.Req_SetOpenPlantation>().PlantationId);
			Assert.Equal(PlantationState.Cultivate, plot.state);
			Assert.Equal(400, Single.User.Coin);
			Host.Stop();
		}

		// The fishing rod bought from the work window's tool list (rod 96 from the tool store, 10 coins) starts the fishing tool
		// timer on the server's buying end time; it counts down on the device's clock and at its end the bought rods are gone
		// and the reloaded list still offers the store's rod.
		[Fact]
		public void FishingRodBoughtFromTheToolList_ItsTimerEndsTheRods()
		{
			Cook2.Town.TownStep_Plantation fishing = EnterPlantation(m => m.OnClick_Fishing(), PlantationTag.Fishing);
			TapPlot(fishing.GetPlantation(3001));
			Cook2.Town.PlantationView_WorkWindow work = Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>();
			work.uiToolSelect.buttonSelect.onClick.Invoke(work.uiToolSelect.buttonSelect);
			PlayerLoop.RunFrames(30);
			Cook2.Town.ToolView_ListWindow list = Single.UIPanel.Get<Cook2.Town.ToolView_ListWindow>();
			Func<uint, Cook2.Town.ToolView_CardUI> card = id => list.toolScroll.GetChildList<Cook2.Town.ToolView_CardUI>().Find(c => c.model.GetID() == id);
			Single.User.Coin = 100;
			card(96).cardButton.onClick.Invoke(card(96).cardButton);
			PlayerLoop.RunFrames(30);
			Cook2.Town.CommonView_BuyItemWindow buy = Single.UIPanel.Get<Cook2.Town.CommonView_BuyItemWindow>();
			Host.Server.Queue("SetBuyTool", new GameProtocol.Res_SetBuyTool { RefreshToolInfo = new GameProtocol.NToolInfo { ToolId = 96, Qty = 1 }, TotalGoods = new GameProtocol.NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 90 } });
			Host.Server.Queue("GetAbleBuyFishingTool", new GameProtocol.Res_GetAbleBuyFishingTool { AbleBuyEndTicks = ServerTime.Now.AddSeconds(2).Ticks });
			buy.buyButton.onClick.Invoke(buy.buyButton);
			PlayerLoop.RunFrames(60);
			Assert.Equal(9601u, Host.Server.LastRequest<GameProtocol.Req_SetBuyTool>().ToolStoreId);
			Assert.Equal((1, 90), (Single.User.GetToolItem(96).GetQuantity(), Single.User.Coin));
			Timer timer = Single.FishingToolTimer._timer;
			Assert.Equal(Timer.State.RUNNING, timer.state);
			Assert.InRange(timer.remainedTotalSecond, 1, 2);

			PlayerLoop.RunUntil(() => { System.Threading.Thread.Sleep(5); return Single.User.BuyFishingLodRemainTicks == 0; }, 1000);
			PlayerLoop.RunFrames(5);
			Assert.Equal(0L, Single.User.BuyFishingLodRemainTicks);
			Assert.Equal(Timer.State.STOP, timer.state);
			Assert.Equal(0, Single.User.GetToolItem(96).GetQuantity());
			Assert.NotNull(card(96));
			Host.Stop();
		}

		// The server's chef list sets each town chef's state: listed first, a chef at work in the mine for an hour is busy,
		// and the farm's work window offers the ready chef instead.
		[Fact]
		public void TheWorkWindowOffersTheReadyChef_NotOneTheServerListsAtWork()
		{
			Cook2.Town.TownStep_Plantation farm = EnterPlantation(m => m.OnClick_Farm(), PlantationTag.Farm, new GameProtocol.NChefInfo
				{ CharacterUniqueId = 502, CharacterId = 10010, ChefId = 1, ChefLevel = 1, ChefLocation = (int)Cook2Network.CharacterLocation.Mine, PlantingEndTimeTicks = ServerTime.Now.AddHours(1).Ticks });
			Assert.Equal(ChefState.Planting, Single.User.m_pTownChefInven.GetChef(502).state);
			TapPlot(farm.GetPlantation(1001));
			Assert.Equal(501ul, Single.UIPanel.Get<Cook2.Town.PlantationView_WorkWindow>().m_selectedChef.GetUniqueID());
			Host.Stop();
		}
	}
}
