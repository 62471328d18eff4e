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
		[Fact]
		public void MainMenuGachaOpensThePanelAndAsksForTheList()
		{
			Boot.ToRestaurant();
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

		// Job G1: a first-time-sale one-draw with fewer rubies than its price shows the gacha warning and asks the server nothing.
		[Fact]
		public void OneDrawWithTooFewRubiesShowsTheWarningAndSendsNothing()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetGacha2List", new Res_GetGacha2List { Result = 0, GachaList = { new NGacha2Info { GachaId = 2, OneAbleType = (int)Cook2Network.Gacha2OneAbleType.FirstTimeSale, TenAbleType = 1 } } });
				Single.UIPanel.OpenPanel<GachaPanel>();
				PlayerLoop.RunFrames(60);
				GachaPanel panel = Object.FindObjectOfType<GachaPanel>();
				Assert.True(panel.GetSelectedItemInfo().OnePrice1st > 10);
				Single.User.Ruby = 10;
				PlayerLoop.RunFrames(60);
				panel.Button_One.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, panel.Button_One.gameObject));
				PlayerLoop.RunFrames(30);
				Assert.Null(Host.Server.LastRequest<Req_SetGacha2OneOpen>());
				Assert.True(panel.Panel_Warning.gameObject.activeInHierarchy);
				Assert.Equal(10, Single.User.Ruby);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Job G1: with enough rubies a one-draw (confirmed where the panel asks) asks the server, and the rubies become its answer.
		[Fact]
		public void OneDrawWithEnoughRubiesSendsTheDrawAndTakesTheServersRubies()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetGacha2List", new Res_GetGacha2List { Result = 0, GachaList = { new NGacha2Info { GachaId = 2, OneAbleType = (int)Cook2Network.Gacha2OneAbleType.FirstTimeSale, TenAbleType = 1 } } });
				Single.UIPanel.OpenPanel<GachaPanel>();
				PlayerLoop.RunFrames(60);
				GachaPanel panel = Object.FindObjectOfType<GachaPanel>();
				int price = panel.GetSelectedItemInfo().OnePrice1st;
				Single.User.Ruby = price + 100;
				PlayerLoop.RunFrames(60);
				Host.Server.Queue("SetGacha2OneOpen", new Res_SetGacha2Open { Result = 0, RefreshGoodsList = { new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 100 } } });
				panel.Button_One.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, panel.Button_One.gameObject));
				PlayerLoop.RunFrames(30);
				if (Host.Server.LastRequest<Req_SetGacha2OneOpen>() == null && panel.Panel_Warning.gameObject.activeInHierarchy)
					panel.Panel_Warning.DispatchEvent(new BaseEvent("confirm", panel.Panel_Warning.gameObject));
				PlayerLoop.RunFrames(60);
				Req_SetGacha2OneOpen req = Host.Server.LastRequest<Req_SetGacha2OneOpen>();
				Assert.NotNull(req);
				Assert.Equal(2u, req.GachaId);
				Assert.Equal((int)CGoodsType.Ruby, req.Goods.GoodsType);
				Assert.Equal(price, req.Goods.Resource);
				Assert.Equal(100, Single.User.Ruby);
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
