using System;
using System.Linq;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// The restaurant reached from the program's start, as the player reaches it.
	public class RestaurantTests : IDisposable
	{
		public RestaurantTests()
		{
			Host.Start();
		}

		public void Dispose()
		{
			PlayerLoop.Reset();
			Host.Stop();
		}

		// Entering the restaurant builds its layers from the player's map: every layer by category, the floor's tiles
		// shown for the map's size, and the main menu (UIManager) present.
		[Fact]
		public void EnteringTheRestaurantBuildsItsLayersFromTheMap()
		{
			Boot.ToRestaurant();
			LayerManager layers = UnityEngine.Object.FindObjectOfType<LayerManager>();
			Assert.IsType<SkyLayer>(layers.getLayerByCategory(LayerCategory.Sky));
			Assert.IsType<IslandLayer>(layers.getLayerByCategory(LayerCategory.Island));
			Assert.IsType<InteriorLayer>(layers.getLayerByCategory(LayerCategory.Interior));
			Assert.IsType<WallLayer>(layers.getLayerByCategory(LayerCategory.Wall));
			Grid size = Single.User.MapGridSize;
			Assert.True(size.X > 0 && size.Y > 0, "the player's map has a size");
			int shownTiles = layers.getLayerByCategory(LayerCategory.Floor).GetComponentsInChildren<TileObject>(true).Count(t => t.gameObject.activeSelf);
			Assert.Equal(size.X * size.Y, shownTiles);
			Assert.NotNull(Single.UIRestaurant);
		}

		// The player opens the main menu and taps its layout button (UIManager's "main layout"), then the layout bar's
		// layout button, which opens the layout panel on its buy tab.
		static LayoutPanel OpenLayoutPanel()
		{
			UIManager ui = Single.UIRestaurant;
			MainMenu menu = ui.Indicator_MainUI.Menu_Main;
			menu.Button_Menu.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Menu.gameObject));
			PlayerLoop.RunFrames(30);
			menu.Button_Layout.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Layout.gameObject));
			PlayerLoop.RunFrames(30);
			Assert.True(ui.IsLayoutMode);
			LayoutPanel panel = Single.UIPanel.Get<LayoutPanel>();
			ui.Indicator_LayoutUI.Button_Layout.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, ui.Indicator_LayoutUI.Button_Layout.gameObject));
			PlayerLoop.RunFrames(60);
			Assert.True(panel.IsOpened());
			return panel;
		}

		// The player scrolls the layout panel's list down to the card of that object and taps it.
		static void TapCard(LayoutPanel panel, uint objectId)
		{
			Func<LayoutView_Card> shown = () => panel.GetComponentsInChildren<LayoutView_Card>(true).FirstOrDefault(c => c.gameObject.activeInHierarchy && c.model != null && c.model.ObjectID == objectId);
			for (int step = 1; shown() == null && step <= 10; step++)
			{
				panel.m_ScrollRect.ScrollRect.verticalNormalizedPosition = 1f - step / 10f;
				PlayerLoop.RunFrames(1);
			}
			LayoutView_Card card = shown();
			((UnityEngine.UI.Button)card.GetComponent<Cook2.Framework.UI.CKButton>()).onClick.Invoke();
			PlayerLoop.RunFrames(30);
		}

		static void Tap(DispatcherObject button, string type = BaseEvent.SELECTED)
		{
			button.DispatchEvent(new BaseEvent(type, button.gameObject));
			PlayerLoop.RunFrames(30);
		}

		// In layout mode the player buys a table from the layout panel: the table stands on the floor to be placed, turns,
		// is bought through the trade and trade-check panels (BuyCobject for the store's price), and the user's coin and placed
		// objects become the server's answer.
		[Fact]
		public void LayoutBuysAndPlacesAnObject()
		{
			BootWithKitchen(coin: 1000);
			LayoutPanel panel = OpenLayoutPanel();
			TapCard(panel, 20001);
			BaseObject table = LayerManager.Instance.GetSelectedObject();
			Assert.Equal(LayerModeType.DisposeObject, LayerManager.Instance.GetLayerMode());
			Assert.Equal(20001u, table.GetID());
			ObjectDisposeMenu menu = Single.UIRestaurant.Menu_ObjectDispose;
			Assert.True(menu.IsOpened());
			Tap(menu.Button_Rotate);
			Assert.Equal(ObjectDirection.Front_Right, table.GetDirection());
			Tap(menu.Button_Purchase);
			TradePanel trade = Single.UIPanel.Get<TradePanel>();
			Assert.Equal("100", trade.Text_Price.text);
			Tap(trade.Button_Ok, "button up");
			TradeCheckPanel check = Single.UIPanel.Get<TradeCheckPanel>();
			Assert.True(check.IsOpened());
			Host.Server.Queue("BuyCobject", new RES_BUYCOBJECT { Result = 0, CobjectUniqueIdList = { 777UL }, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 900 } });
			Tap(check.m_ButtonConfirm, "button up");
			PlayerLoop.RunFrames(30);
			REQ_BUYCOBJECT req = Host.Server.LastRequest<REQ_BUYCOBJECT>();
			Assert.Equal(20001u, req.CobjectId);
			Assert.Equal(100, req.Price);
			Assert.Equal((int)CGoodsType.Coin, req.GoodsType);
			Assert.Equal(1, req.Count);
			Assert.Equal(900, Single.User.Coin);
			Assert.Equal(2, Single.User.GetDisposeObjectCountByID(20001));
			Assert.Equal(777UL, table.GetUniqueID());
		}

		// Rule: with fewer coins than the store's price, tapping the card shows the coin shortage warning; nothing is put on
		// the floor, nothing is bought and the coins stay.
		[Fact]
		public void TooFewCoinsWarnAndBuyNothing()
		{
			BootWithKitchen(coin: 50);
			LayoutPanel panel = OpenLayoutPanel();
			TapCard(panel, 20001);
			WarningPanel warning = Single.UIPanel.Get<WarningPanel>();
			Assert.True(warning.IsOpened());
			Assert.Equal(Boot.Text(1010007u), warning.Text_Message.text);
			Assert.NotEqual(LayerModeType.DisposeObject, LayerManager.Instance.GetLayerMode());
			Assert.Null(LayerManager.Instance.GetSelectedObject());
			Assert.Null(Host.Server.LastRequest<REQ_BUYCOBJECT>());
			Assert.Equal(50, Single.User.Coin);
		}

		// Rule: with fewer coins than a floor's store price, tapping its card on the buy tab shows the coin shortage message
		// alone; the layout warning, whose buttons nothing would answer, stays shut.
		[Fact]
		public void TooFewCoinsForAFloorShowOnlyTheShortageMessage()
		{
			BootWithKitchen(coin: 10);
			LayoutPanel panel = OpenLayoutPanel();
			TapCard(panel, 13001);
			WarningPanel warning = Single.UIPanel.Get<WarningPanel>();
			Assert.True(warning.IsOpened());
			Assert.Equal(Boot.Text(1010007u), warning.Text_Message.text);
			Assert.False(panel.Panel_Warning.IsOpened());
		}

		// A returning player whose restaurant holds its sky and island, a stove (501 at 2,2), a table (502 at 1,4) and a
		// distribution table (503 at 4,2), with one
		// recipe (9001: recipe 1101), full cook and body points and the game options gameOption (all off by default).
		internal static void BootWithKitchen(int coin = 1000, int ruby = 50, int cookPoint = 50, NWaiterInfo waiter = null, int gameOption = 0, params NCOBJECT[] more)
		{
			RES_LOADPLAYER_DATA player = new RES_LOADPLAYER_DATA { Result = 0, Name = "Cook", Level = 1, Coin = coin, Ruby = ruby, MaxRecipeInventory = 20, GuestVisitSec = 10, GameOption = gameOption,
				MapInfoList = { new NMapInfo { Location = 1, MapSize = 6, MapSlotCount = 2 } },
				CobjectList = {
					new NCOBJECT { CobjectUniqueId = 501, CobjectId = 30001, PosX = 2, PosY = 2, Location = 1, Category = (int)ObjectCategory.Stove },
					new NCOBJECT { CobjectUniqueId = 502, CobjectId = 20001, PosX = 1, PosY = 4, Location = 1, Category = (int)ObjectCategory.Table },
					new NCOBJECT { CobjectUniqueId = 503, CobjectId = 40001, PosX = 4, PosY = 2, Location = 1, Category = (int)ObjectCategory.Distribution },
					new NCOBJECT { CobjectUniqueId = 505, CobjectId = 11001, Location = 1, Category = (int)ObjectCategory.Sky },
					new NCOBJECT { CobjectUniqueId = 506, CobjectId = 12001, Location = 1, Category = (int)ObjectCategory.Island } } };
			player.CobjectList.AddRange(more);
			if (waiter != null)
			{
				// a chef at work comes first in the player's list, the waiter after it
				player.CharacterInfoList.Add(new NCharacterInfo { CharacterUniqueId = 21, CharacterId = 20001, Location = 1, level = 1 });
				player.WaiterInfoList.Add(waiter);
				player.CharacterInfoList.Add(new NCharacterInfo { CharacterUniqueId = waiter.CharacterUniqueId, CharacterId = waiter.CharacterId, Location = 1, level = 1 });
			}
			// the maxima of body and cook points come as the cash-object options
			player.m_pCobjectOption.Add(new NCobjectOption { OptionType = (uint)BoostType.BoostVitalPoint, Value = 100 });
			player.m_pCobjectOption.Add(new NCobjectOption { OptionType = (uint)BoostType.BoostCookPoint, Value = 50 });
			Host.Server.Queue("LoadPlayerData", player);
			Host.Server.Queue("GetRecipeList", new Res_GetRecipeList { Result = 0, RecipeList = { new NRecipeInfo { RecipeUniqueId = 9001, RecipeId = 1101, RareStar = 1, Level = 1 } } });
			Host.Server.Queue("GetChargeTime", new Res_GetChargeTime { Result = 0, Vital = 100, CookPoint = cookPoint });
			Boot.ToRestaurant(false);
			// the input opens once the layers have settled and the curtain is up
			PlayerLoop.RunUntil(() => !Single.Input.m_Locked && !Single.UIGlobal.IsActiveUI(), 300);
		}

		internal static void Touch(Vector2 screen, TouchPhase phase)
		{
			UnityEngine.Input.SetTouches(new UnityEngine.Touch { fingerId = 0, position = screen, phase = phase });
			PlayerLoop.RunFrames(1);
		}

		// The screen point the layer manager reads as that layer position (its camera revision: centred, zoomed, less the
		// layers' offset), found to the float so a placeholder object's point-sized bounds are hit.
		internal static Vector2 ScreenOf(Vector3 local)
		{
			CameraManager camera = CameraManager.Instance;
			Vector2 half = camera.GetScreenSize() * 0.5f;
			Vector3 layer = LayerManager.Instance.transform.localPosition;
			return new Vector2(ScreenAxis(local.x, half.x, layer.x, camera.GetZoomRatio(), camera.GetInvertResolutionRatio()),
				ScreenAxis(local.y, half.y, layer.y, camera.GetZoomRatio(), camera.GetInvertResolutionRatio()));
		}

		static float ScreenAxis(float target, float half, float layer, float zoom, float invert)
		{
			float screen = (target + layer) / (zoom * invert) + half;
			for (int i = 0; i < 64; i++)
			{
				float read = (((screen - half) * zoom) * invert) - layer;
				if (read == target)
					break;
				screen = read < target ? MathF.BitIncrement(screen) : MathF.BitDecrement(screen);
			}
			return screen;
		}

		// A point of the object's art that no other interior object or character covers (the player taps what they see of it).
		static Vector3 PointOn(BaseObject obj)
		{
			InteriorLayer interior = LayerManager.Instance.getInteriorLayer();
			foreach (float dy in new[] { 0f, 5f, 15f, 30f, 45f, 60f, 75f, 90f })
			{
				foreach (float dx in new[] { 0f, -30f, 30f })
				{
					Vector3 point = obj.GetLocalPos() + new Vector3(dx, dy, 0f);
					if (interior.GetIntersectObject(point) == obj && interior.GetInterSectCharacter(point) == null)
						return point;
				}
			}
			return obj.GetLocalPos();
		}

		// The player taps a restaurant object on the screen.
		static void TapObject(BaseObject obj)
		{
			Vector2 screen = ScreenOf(PointOn(obj));
			Touch(screen, TouchPhase.Began);
			Touch(screen, TouchPhase.Ended);
			UnityEngine.Input.SetTouches();
			PlayerLoop.RunFrames(30);
		}

		// The player's finger presses a UI button and stays down until the UI it answers is gone (the input manager
		// eats the touch that closed a recipe panel or a cook menu), then lifts.
		static void PressUI(Action click, Func<bool> closed)
		{
			Vector2 screen = CameraManager.Instance.GetScreenSize() * 0.5f;
			Touch(screen, TouchPhase.Began);
			click();
			UnityEngine.Input.SetTouches(new UnityEngine.Touch { fingerId = 0, position = screen, phase = TouchPhase.Stationary });
			PlayerLoop.RunUntil(closed, 300);
			Touch(screen, TouchPhase.Ended);
			UnityEngine.Input.SetTouches();
			PlayerLoop.RunFrames(30);
		}

		static BaseObject Stove
		{
			get { return LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(new Grid(2, 2)); }
		}

		static CUserFoodInfo StoveFood
		{
			get { return FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(501); }
		}

		// The player taps the empty stove and picks the recipe's card: DoCooking for that stove and recipe; the cook and body
		// points become the server's and the food cooks on the stove until the server's end time.
		internal static void CookOnTheStove(long endTicks)
		{
			TapObject(Stove);
			RecipePanel panel = Single.UIPanel.Get<RecipePanel>();
			Assert.True(panel.IsOpened());
			RecipeView_GonroCard card = panel.GetComponentsInChildren<RecipeView_GonroCard>(true).Single(c => c.model.m_ulRecipeUID == 9001);
			Host.Server.Queue("DoCooking", new Res_DoCooking { Result = 0, RecipeUniqueId = 9001, FoodUniqueId = 7001, PlayerCookPoint = 47, TotalVital = 95, FoodEndTimeTicks = endTicks, FreshEndTimeTicks = ServerTime.Now.Ticks + TimeSpan.TicksPerHour });
			PressUI(() => card.cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(null), () => !panel.IsOpened());
		}

		// The player cooks a recipe on the stove, it cooks until the server's end time, and the cooked food is served out
		// to the distribution table from the stove's cook menu (DisposeFood), which levels the restaurant as the server says.
		[Fact]
		public void CookOnAStoveAndDistributeTheFood()
		{
			BootWithKitchen();
			CookOnTheStove(ServerTime.Now.Ticks + TimeSpan.TicksPerSecond);
			Req_DoCooking cook = Host.Server.LastRequest<Req_DoCooking>();
			Assert.Equal(501UL, cook.CobjectUniqueID);
			Assert.Equal(9001UL, cook.RecipeUniqueId);
			Assert.Equal(47, Single.User.CookPoint);
			Assert.Equal(95, Single.User.BodyPowerPoint);
			Assert.Equal(CFoodState.Cooking, StoveFood.State);
			Assert.Equal(7001UL, StoveFood.FoodUniqueID);
			Assert.Equal(5, StoveFood.Amount);
			Assert.True(PlayerLoop.RunUntil(() => StoveFood.State == CFoodState.Fresh, 100000) < 100000, "the food never finished cooking");

			TapObject(Stove);
			CookDisposeMenu menu = Single.UIRestaurant.Menu_CookDispose;
			Assert.True(Single.UIRestaurant.IsOpenedCookMenu());
			Host.Server.Queue("DisposeFood", new Res_DisposeFood { Result = 0, FoodUniqueId = 7001, CobjectUniqueID = 503, State = (int)CFoodState.Fresh, PlayerExp = 12, PlayerLevel = 1 });
			PressUI(() => menu.Button_Dispose.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Dispose.gameObject)), () => !menu.IsOpened());
			Req_DisposeFood dispose = Host.Server.LastRequest<Req_DisposeFood>();
			Assert.Equal(7001UL, dispose.FoodUniqueId);
			Assert.Equal(503UL, dispose.CobjectUniqueID);
			Assert.Equal(503UL, FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(503).ObjectUniqueID);
			Assert.Equal(0UL, StoveFood.FoodUniqueID);
			Assert.Equal(12, Single.User.RestaurantExp);
		}

		// The food served out levels the restaurant up (the server's PlayerLevel 2): the level-up panel opens with the
		// level's description, the string row its level table row names, less the row's "[@n]" icon mark.
		[Fact]
		public void ALevelUpShowsTheNewLevelsDescription()
		{
			BootWithKitchen();
			CookOnTheStove(ServerTime.Now.Ticks + TimeSpan.TicksPerSecond);
			Assert.True(PlayerLoop.RunUntil(() => StoveFood.State == CFoodState.Fresh, 100000) < 100000, "the food never finished cooking");
			TapObject(Stove);
			CookDisposeMenu menu = Single.UIRestaurant.Menu_CookDispose;
			Host.Server.Queue("DisposeFood", new Res_DisposeFood { Result = 0, FoodUniqueId = 7001, CobjectUniqueID = 503, State = (int)CFoodState.Fresh, PlayerExp = 12, PlayerLevel = 2 });
			PressUI(() => menu.Button_Dispose.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Dispose.gameObject)), () => !menu.IsOpened());
			PlayerLoop.RunFrames(60);
			RestaurantLevelupPanel panel = Single.UIPanel.Get<RestaurantLevelupPanel>();
			Assert.True(panel.gameObject.activeInHierarchy, "the level-up panel opens");
			Assert.Equal("2", panel.m_TextLevel.text);
			string row = Boot.Text(uint.Parse(Boot.Row("XMLLevelDataInfoDB", "Level", "2", "StringID_Description1")));
			Assert.Equal(row.Substring(row.IndexOf(']') + 1), panel.m_TextDescription.text);
			Assert.NotEqual(string.Empty, panel.m_TextDescription.text);
		}

		// The player opens the cook menu of the stove whose food is still cooking and taps "complete at once".
		static CookDisposeMenu PressQuickFinish()
		{
			TapObject(Stove);
			CookDisposeMenu menu = Single.UIRestaurant.Menu_CookDispose;
			Assert.True(Single.UIRestaurant.IsOpenedCookMenu());
			Tap(menu.Button_QuickFinish);
			return menu;
		}

		// Food still cooking is completed at once for the rubies the completion table asks for the time left
		// (ImmediatelyCompleteCooking); the rubies become the server's and the food is cooked.
		[Fact]
		public void CompletingTheCookingAtOnceTakesRubies()
		{
			BootWithKitchen(ruby: 50);
			CookOnTheStove(ServerTime.Now.Ticks + 1800 * TimeSpan.TicksPerSecond);
			PressQuickFinish();
			WarningPanel warning = Single.UIPanel.Get<WarningPanel>();
			Assert.True(warning.IsOpened());
			Assert.Equal(WarningMessageText.QUICK_COOK_BY_RUBY, Single.UIRestaurant.m_WarningMessage);
			Host.Server.Queue("ImmediatelyCompleteCooking", new Res_ImmediatelyCompleteCooking { Result = 0, FoodUniqueId = 7001, EndTimeTicks = ServerTime.Now.Ticks, State = (int)CFoodState.Fresh, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 45 } });
			Tap(warning.Button_Confirm);
			PlayerLoop.RunFrames(30);
			Req_ImmediatelyCompleteCooking req = Host.Server.LastRequest<Req_ImmediatelyCompleteCooking>();
			Assert.Equal(7001UL, req.FoodUniqueId);
			Assert.Equal(3, req.Ruby);
			Assert.Equal(45, Single.User.Ruby);
			Assert.Equal(CFoodState.Fresh, StoveFood.State);
		}

		// Rule: with fewer cook points than the recipe costs, picking it shows the cook point warning and asks no cooking.
		[Fact]
		public void TooFewCookPointsWarnAndCookNothing()
		{
			BootWithKitchen(cookPoint: 2);
			TapObject(Stove);
			RecipePanel panel = Single.UIPanel.Get<RecipePanel>();
			Assert.True(panel.IsOpened());
			RecipeView_GonroCard card = panel.GetComponentsInChildren<RecipeView_GonroCard>(true).Single(c => c.model.m_ulRecipeUID == 9001);
			PressUI(() => card.cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(null), () => true);
			Assert.True(Single.UIPanel.Get<WarningPanel>().IsOpened());
			Assert.Equal(WarningMessageText.LackOfCookpointAndUseRecover, Single.UIRestaurant.m_WarningMessage);
			Assert.Null(Host.Server.LastRequest<Req_DoCooking>());
			Assert.Equal(2, Single.User.CookPoint);
			Assert.Equal(0UL, StoveFood.FoodUniqueID);
		}

		// Rule: with fewer rubies than completing at once costs, the cook menu shows the ruby warning, asks nothing, and the
		// rubies and the cooking food stay.
		[Fact]
		public void TooFewRubiesWarnAndCompleteNothing()
		{
			BootWithKitchen(ruby: 2);
			CookOnTheStove(ServerTime.Now.Ticks + 1800 * TimeSpan.TicksPerSecond);
			PressQuickFinish();
			Assert.True(Single.UIPanel.Get<WarningPanel>().IsOpened());
			Assert.Equal(WarningMessageText.LackOfRuby, Single.UIRestaurant.m_WarningMessage);
			Assert.Null(Host.Server.LastRequest<Req_ImmediatelyCompleteCooking>());
			Assert.Equal(2, Single.User.Ruby);
			Assert.Equal(CFoodState.Cooking, StoveFood.State);
		}

		// Rule: the server refuses completing at once: its message shows and the rubies and the cooking food stay; once the
		// message is closed the restaurant answers the player's taps again: a tap on the table closes the cook menu and a tap
		// on the stove opens it again.
		[Fact]
		public void ARefusedCompletionLeavesTheRestaurantAnswering()
		{
			BootWithKitchen(ruby: 50);
			CookOnTheStove(ServerTime.Now.Ticks + 1800 * TimeSpan.TicksPerSecond);
			PressQuickFinish();
			Host.Server.Queue("ImmediatelyCompleteCooking", new Res_ImmediatelyCompleteCooking { Result = 1010154 });
			Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
			PlayerLoop.RunFrames(30);
			Assert.NotNull(Host.Server.LastRequest<Req_ImmediatelyCompleteCooking>());
			NetworkWarningPanel message = Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning;
			Assert.True(Single.UIGlobal.IsOpenedWarning());
			Assert.Equal(Boot.Text(1010154), message.m_pMessage.text);
			Assert.Equal(50, Single.User.Ruby);
			Assert.Equal(CFoodState.Cooking, StoveFood.State);
			message.RightBtn.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			TapObject(LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(new Grid(1, 4)));
			Assert.False(Single.UIRestaurant.IsOpenedCookMenu());
			TapObject(Stove);
			Assert.True(Single.UIRestaurant.IsOpenedCookMenu());
		}

		// In layout mode the player drags the table to another grid and places it, stores the distribution table from its
		// menu, and saves the map in the first save slot: the new layout goes to the server (MultiDisposeCobject: the table
		// at its new grid, the distribution table stored) before SaveMap for that slot, whose save date the slot keeps.
		[Fact]
		public void LayoutMovesStoresAndSavesTheMap()
		{
			BootWithKitchen();
			UIManager ui = Single.UIRestaurant;
			Tap(ui.Indicator_MainUI.Menu_Main.Button_Menu);
			Tap(ui.Indicator_MainUI.Menu_Main.Button_Layout);
			Assert.Equal(LayerModeType.ObjectSelect, LayerManager.Instance.GetLayerMode());
			BaseObject table = LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(new Grid(1, 4));
			TapObject(table);
			Assert.Same(table, LayerManager.Instance.GetSelectedObject());
			Vector3 grip = PointOn(table) - table.GetLocalPos();
			Vector2 from = ScreenOf(table.GetLocalPos() + grip);
			Vector2 to = ScreenOf(LayerManager.Instance.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(new Grid(1, 5)) + grip);
			Touch(from, TouchPhase.Began);
			for (int i = 1; i <= 5; i++)
			{
				Touch(Vector2.Lerp(from, to, i / 5f), TouchPhase.Moved);
			}
			Touch(to, TouchPhase.Ended);
			UnityEngine.Input.SetTouches();
			Assert.Equal(new Grid(1, 5), table.GetCurrentGrid());
			Tap(ui.Menu_ObjectDispose.Button_Place);
			Assert.Equal(new Grid(1, 5), Single.User.GetDisposeObjectByUniqueID(502).DispositionGrid);

			TapObject(LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(new Grid(4, 2)));
			Tap(ui.Menu_ObjectDispose.Button_Dispose);
			Assert.Equal(1, Single.User.GetObjectInventoryCountByID(40001));
			Assert.Equal(0, Single.User.GetDisposeObjectCountByID(40001));

			Tap(ui.Indicator_LayoutUI.Button_ScreenShot);
			ScreenShotPanel slots = Single.UIPanel.Get<ScreenShotPanel>();
			Assert.True(slots.IsOpened());
			Tap(slots.Button_ScreenShot[0].Button_Save);
			WarningPanel confirm = Single.UIPanel.Get<WarningPanel>();
			Assert.True(confirm.IsOpened());
			Host.Server.Queue("SaveMap", new Res_SaveMap { Result = 0, Slot = 0, SaveDate = "2026-12-10 21:00:00" });
			Tap(confirm.Button_Confirm);
			PlayerLoop.RunFrames(90);
			REQ_MULTIDISPOSECOBJECT layout = Host.Server.LastRequest<REQ_MULTIDISPOSECOBJECT>();
			NCobjectLocation moved = layout.CobjectList.Single(c => c.CobjectUniqueId == 502);
			Assert.Equal(1, moved.PosX);
			Assert.Equal(5, moved.PosY);
			Assert.False(moved.IsInventoried);
			Assert.True(layout.CobjectList.Single(c => c.CobjectUniqueId == 503).IsInventoried);
			Assert.Equal(0, Host.Server.LastRequest<Req_SaveMap>().Slot);
			Assert.True(Host.Server.Requests.FindIndex(r => r.Request is Req_SaveMap) > Host.Server.Requests.FindIndex(r => r.Request is REQ_MULTIDISPOSECOBJECT));
			Assert.Equal("2026-12-10 21:00:00", Single.User.GetMapScreenShotListBySlot(0).SaveDate);
		}

		// Rule: the server refuses the layout sent on leaving layout mode: its message shows, and the layout bar's back
		// button still answers, so the player leaves layout mode once the server takes the layout.
		[Fact]
		public void ARefusedLayoutKeepsTheBackButtonWorking()
		{
			BootWithKitchen();
			UIManager ui = Single.UIRestaurant;
			Tap(ui.Indicator_MainUI.Menu_Main.Button_Menu);
			Tap(ui.Indicator_MainUI.Menu_Main.Button_Layout);
			TapObject(LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(new Grid(4, 2)));
			Tap(ui.Menu_ObjectDispose.Button_Dispose);
			Host.Server.Queue("MultiDisposeCobject", new RES_MULTIDISPOSECOBJECT { Result = 6010003 });
			Tap(ui.Indicator_LayoutUI.Button_Back);
			PlayerLoop.RunFrames(60);
			Assert.True(Single.UIGlobal.IsOpenedWarning());
			Assert.Equal(Boot.Text(6010003u), Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.m_pMessage.text);
			Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.RightBtn.onClick.Invoke();
			PlayerLoop.RunFrames(30);

			Tap(ui.Indicator_LayoutUI.Button_Back);
			PlayerLoop.RunFrames(60);
			Assert.Equal(2, Host.Server.Requests.Count(r => r.Request is REQ_MULTIDISPOSECOBJECT));
			Assert.Equal(LayerModeType.LayerWork, LayerManager.Instance.GetLayerMode());
		}

		// The layout panel's floor list offers the next map size (the floor table's, for coins); the player scrolls to it,
		// taps it and confirms: ExpandMap for that size and price, the coins become the server's and the map grows by one.
		[Fact]
		public void LayoutExpandsTheMap()
		{
			BootWithKitchen(coin: 1000);
			LayoutPanel panel = OpenLayoutPanel();
			panel.m_ScrollRect.ScrollRect.verticalNormalizedPosition = 0f;
			PlayerLoop.RunFrames(5);
			LayoutView_Card card = panel.GetComponentsInChildren<LayoutView_Card>(true).Single(c => c.gameObject.activeInHierarchy && c.model.LayoutCategory == LayoutCategory.Floor_Expansion);
			((UnityEngine.UI.Button)card.GetComponent<Cook2.Framework.UI.CKButton>()).onClick.Invoke();
			PlayerLoop.RunFrames(30);
			WarningPanel confirm = Single.UIPanel.Get<WarningPanel>();
			Assert.True(confirm.IsOpened());
			Host.Server.Queue("ExpandMap", new Res_ExpandMap { Result = 0, MapSize = 7, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 500 } });
			Tap(confirm.Button_Confirm);
			PlayerLoop.RunFrames(300);
			Req_ExpandMap req = Host.Server.LastRequest<Req_ExpandMap>();
			Assert.Equal(7, req.MapSize);
			Assert.Equal(500, req.Price);
			Assert.Equal((int)CGoodsType.Coin, req.GoodsType);
			Assert.Equal(500, Single.User.Coin);
			Assert.Equal(7, Single.User.MapGridSize.X);
		}

		// On the layout panel's arrange tab the player taps a floor held in the storage and not laid: the layout warning
		// offers to sell it, and selling sends SellCobject for that object; the coins become the server's and it leaves the storage.
		[Fact]
		public void LayoutSellsAStoredObject()
		{
			BootWithKitchen(more: new NCOBJECT { CobjectUniqueId = 507, CobjectId = 13001, Location = 0, Category = (int)ObjectCategory.Floor });
			Assert.Equal(1, Single.User.GetObjectInventoryCountByID(13001));
			LayoutPanel panel = OpenLayoutPanel();
			panel.m_LayoutTabButton[(int)LayoutTabCategory.Arrange].GetComponent<UnityEngine.UI.Button>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));	// the player taps the arrange tab
			PlayerLoop.RunFrames(30);
			TapCard(panel, 13001);
			LayoutWarningPanel warning = panel.Panel_Warning;
			Assert.True(warning.IsOpened());
			Assert.Equal(LayoutWarningPanel.LayoutWarningState.YesOrNoWithSell, warning.GetWarningState());
			Host.Server.Queue("SellCobject", new RES_SELLCOBJECT { Result = 0, CobjectUniqueIdList = { 507UL }, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 1010 } });
			Tap(warning.Button_Sell);
			PlayerLoop.RunFrames(30);
			Assert.Equal(new[] { 507UL }, Host.Server.LastRequest<REQ_SELLCOBJECT>().CobjectUniqueIdList);
			Assert.Equal(1010, Single.User.Coin);
			Assert.Equal(0, Single.User.GetObjectInventoryCountByID(13001));
		}

		// The restaurant HUD's coin and ruby indicators follow the user's values as they change.
		[Fact]
		public void HudIndicatorsFollowTheUsersValues()
		{
			Boot.ToRestaurant();
			HUDView hud = Single.UIGlobal.m_pGlobalCanvas.m_pHUD;
			PlayerLoop.RunUntil(() => hud.m_State == HUDView.State.Restaurant, 300);
			Single.User.Coin = 4321;
			Single.User.Ruby = 55;
			PlayerLoop.RunFrames(3);
			Assert.Equal("4321", hud.m_GoodsView.m_ValueText.text);
			Assert.Equal("55", hud.m_RubyView.m_ValueText.text);
		}
	


		// With a chair facing the table, a guest walks in on game time, sits and is served the distributed food by the
		// waiter (who walks in though a chef is listed before it); the served food goes out with the next serving request
		// (ServingFood) and the reputation becomes the server's.
		[Fact]
		public void AGuestIsServedTheDistributedFood()
		{
			BootWithKitchen(waiter: new NWaiterInfo { UserId = 1, CharacterUniqueId = 31, CharacterId = 30001, Name = "Waiter 1", Level = 1, Location = 1 }, more: new NCOBJECT { CobjectUniqueId = 504, CobjectId = 89001060, PosX = 0, PosY = 4, CobjectDirection = (int)ObjectDirection.Front_Left, Location = 1, Category = (int)ObjectCategory.Chair });
			CookOnTheStove(ServerTime.Now.Ticks + TimeSpan.TicksPerSecond);
			PlayerLoop.RunUntil(() => StoveFood.State == CFoodState.Fresh, 100000);
			TapObject(Stove);
			CookDisposeMenu menu = Single.UIRestaurant.Menu_CookDispose;
			Host.Server.Queue("DisposeFood", new Res_DisposeFood { Result = 0, FoodUniqueId = 7001, CobjectUniqueID = 503, State = (int)CFoodState.Fresh, PlayerExp = 12, PlayerLevel = 1 });
			PressUI(() => menu.Button_Dispose.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Dispose.gameObject)), () => !menu.IsOpened());
			Assert.True(PlayerLoop.RunUntil(() => CharacterManager.Instance.GetRestaurantCharInfoListByCharacterType(CharacterType.Guest).Any(g => g.IsSit), 30 * 120) < 30 * 120, "no guest sat down");

			// the serving request goes out on its 60 s schedule (a guest who found no chair may send one before)
			for (int i = 0; i < 2; i++)
				Host.Server.Queue("ServingFood", new Res_ServingFood { Result = 0, ReputationPoint = 120, TotalGoods = new NTotalGoods { GoodsType = 0, Resource = 50 } });
			Assert.True(PlayerLoop.RunUntil(() => Host.Server.LastRequest<Req_ServingFood>()?.ServingFoodList.Count > 0, 30 * 200) < 30 * 200, "no serving request went out");
			PlayerLoop.RunFrames(30);
			NServingFood served = Host.Server.LastRequest<Req_ServingFood>().ServingFoodList.Single();
			Assert.Equal(7001UL, served.FoodUniqueId);
			Assert.Equal(1101u, (uint)served.RecipeId);
			Assert.Equal(120, Single.User.ReputationPoint);
		}

		// Two stoves cook: stove 504 (4,4) has free cells beside it, the stove listed after it (509, in the corner) is walled
		// in by two other stoves. The chef at work still walks to stove 504.
		[Fact]
		public void TheChefWalksToTheReachableStoveThoughALaterOneIsWalledIn()
		{
			long end = ServerTime.Now.Ticks + TimeSpan.TicksPerHour;
			Host.Server.Queue("GetFoodList", new Res_GetFoodList { Result = 0, FoodList = {
				new NUserFoodInfo { FoodUniqueID = 7001, RecipeID = 1101, CobjectUniqueID = 504, State = (int)CFoodState.Cooking, Amount = 5, FoodEndTimeTicks = end, FreshEndTimeTicks = end, RecipeUniqueId = 9001 },
				new NUserFoodInfo { FoodUniqueID = 7002, RecipeID = 1101, CobjectUniqueID = 509, State = (int)CFoodState.Cooking, Amount = 5, FoodEndTimeTicks = end, FreshEndTimeTicks = end, RecipeUniqueId = 9001 } } });
			BootWithKitchen(waiter: new NWaiterInfo { UserId = 1, CharacterUniqueId = 31, CharacterId = 30001, Name = "Waiter 1", Level = 1, Location = 1 }, more: new[] {
				new NCOBJECT { CobjectUniqueId = 504, CobjectId = 30001, PosX = 4, PosY = 4, CobjectDirection = (int)ObjectDirection.Front_Left, Location = 1, Category = (int)ObjectCategory.Stove },
				new NCOBJECT { CobjectUniqueId = 509, CobjectId = 30001, PosX = 0, PosY = 0, CobjectDirection = (int)ObjectDirection.Front_Left, Location = 1, Category = (int)ObjectCategory.Stove },
				new NCOBJECT { CobjectUniqueId = 507, CobjectId = 30001, PosX = 1, PosY = 0, CobjectDirection = (int)ObjectDirection.Front_Left, Location = 1, Category = (int)ObjectCategory.Stove },
				new NCOBJECT { CobjectUniqueId = 508, CobjectId = 30001, PosX = 0, PosY = 1, CobjectDirection = (int)ObjectDirection.Front_Left, Location = 1, Category = (int)ObjectCategory.Stove } });
			CharacterManager chars = CharacterManager.Instance;
			Assert.True(PlayerLoop.RunUntil(() => chars.GetRestaurantCharInfoListByCharacterType(CharacterType.Chef).Any(c => c.State == CharacterState.ToStove)
				&& chars.m_pairedCharIndexAndTargetObjUIDList.ContainsValue(504), 30 * 120) < 30 * 120, "the chef never walked to the stove");
		}

		// Rule: the server refuses serving the cooked food out (DisposeFood): its message shows and the food stays on the
		// stove; once the message is closed the restaurant answers the player's taps again: a tap on the table closes the
		// cook menu.
		[Fact]
		public void ARefusedDistributionLeavesTheRestaurantAnswering()
		{
			BootWithKitchen();
			CookOnTheStove(ServerTime.Now.Ticks + TimeSpan.TicksPerSecond);
			PlayerLoop.RunUntil(() => StoveFood.State == CFoodState.Fresh, 100000);
			TapObject(Stove);
			CookDisposeMenu menu = Single.UIRestaurant.Menu_CookDispose;
			Host.Server.Queue("DisposeFood", new Res_DisposeFood { Result = 1010154 });
			PressUI(() => menu.Button_Dispose.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Dispose.gameObject)), () => Single.UIGlobal.IsOpenedWarning());
			Assert.NotNull(Host.Server.LastRequest<Req_DisposeFood>());
			NetworkWarningPanel message = Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning;
			Assert.Equal(Boot.Text(1010154), message.m_pMessage.text);
			Assert.Equal(7001UL, StoveFood.FoodUniqueID);
			message.RightBtn.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			TapObject(LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(new Grid(1, 4)));
			Assert.False(Single.UIRestaurant.IsOpenedCookMenu());
		}
	}
}
