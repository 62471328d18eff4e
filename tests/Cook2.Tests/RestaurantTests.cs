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
