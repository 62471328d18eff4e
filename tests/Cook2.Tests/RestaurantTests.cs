using System;
using System.Linq;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// Part restaurant (issue 8): the restaurant reached from the program's start, as the player reaches it.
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

		// R1: entering the restaurant builds its layers from the player's map: every layer by category, the floor's tiles
		// shown for the map's size, and the main menu (UIManager) present.
		[Fact]
		public void R1_EnteringTheRestaurantBuildsItsLayersFromTheMap()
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
		// layout button, which opens the layout panel on its buy tab (its card list wired as the panel's prefab wires it).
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
			panel.m_ScrollRect.m_CellPrefab = (RectTransform)Resources.Load<GameObject>("LayoutView_Card").transform;
			ui.Indicator_LayoutUI.Button_Layout.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, ui.Indicator_LayoutUI.Button_Layout.gameObject));
			PlayerLoop.RunFrames(60);
			Assert.True(panel.IsOpened());
			return panel;
		}

		// The player taps the layout panel's card of that object.
		static void TapCard(LayoutPanel panel, uint objectId)
		{
			LayoutView_Card card = panel.GetComponentsInChildren<LayoutView_Card>(true).First(c => c.gameObject.activeInHierarchy && c.model != null && c.model.ObjectID == objectId);
			((UnityEngine.UI.Button)card.GetComponent<Cook2.Framework.UI.CKButton>()).onClick.Invoke();
			PlayerLoop.RunFrames(30);
		}

		static void Tap(DispatcherObject button, string type = BaseEvent.SELECTED)
		{
			button.DispatchEvent(new BaseEvent(type, button.gameObject));
			PlayerLoop.RunFrames(30);
		}

		// R2: in layout mode the player buys a table from the layout panel: the table stands on the floor to be placed, turns,
		// is bought through the trade and trade-check panels (BuyCobject for the store's price), and the user's coin and placed
		// objects become the server's answer.
		[Fact]
		public void R2_LayoutBuysAndPlacesAnObject()
		{
			Boot.ToRestaurant();
			Single.User.Coin = 1000;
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
			Assert.Equal(1, Single.User.GetDisposeObjectCountByID(20001));
			Assert.Equal(777UL, table.GetUniqueID());
		}

		// R6: the restaurant HUD's coin and ruby indicators follow the user's values as they change.
		[Fact]
		public void R6_HudIndicatorsFollowTheUsersValues()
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
	}
}
