using System;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	// Job G1: the gacha panel opened from the restaurant's main menu, as the player taps it.
	[Collection("Host")]
	public class GachaTests
	{
		// The game booted as the host boots it, the start button pressed, run until the restaurant has loaded.
		internal static void BootToRestaurant()
		{
			Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			Assert.True(PlayerLoop.RunUntil(Host.IsStartButtonShown, 600) >= 0);
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Host.Server.LastRequest<Req_GetChargeTime>() != null, 600);
			PlayerLoop.RunFrames(30);
		}

		[Fact]
		public void MainMenuGachaOpensThePanelAndAsksForTheList()
		{
			BootToRestaurant();
			try
			{
				Host.Server.Queue("GetGacha2List", new Res_GetGacha2List { Result = 0, GachaList = { new NGacha2Info { GachaId = 2, OneAbleType = (int)Cook2Network.Gacha2OneAbleType.FirstTimeSale, TenAbleType = 1 } } });
				// UIManager's "main menu gacha" handler (the restaurant's start does not reach UIManager.Initialize yet).
				Single.UIPanel.OpenPanel<GachaPanel>();
				PlayerLoop.RunFrames(60);
				GachaPanel panel = Object.FindObjectOfType<GachaPanel>();
				Assert.NotNull(panel);
				Assert.True(panel.gameObject.activeInHierarchy);
				Assert.NotNull(Host.Server.LastRequest<Req_GetGacha2List>());
				Assert.Equal(2u, panel.GetSelectedItemInfo().EggID);
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
