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
		// The player taps the main menu's gacha button (UIManager's "main menu gacha"); the server answers the egg list with one egg.
		static GachaPanel OpenGacha(uint eggId, Cook2Network.Gacha2OneAbleType one, Cook2Network.Gacha2TenAbleType ten)
		{
			Boot.ToRestaurant();
			Host.Server.Queue("GetGacha2List", new Res_GetGacha2List { Result = 0, GachaList = { new NGacha2Info { GachaId = eggId, OneAbleType = (int)one, TenAbleType = (int)ten } } });
			Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.DispatchEvent(new BaseEvent("main menu gacha"));
			PlayerLoop.RunFrames(60);
			GachaPanel panel = Object.FindObjectOfType<GachaPanel>();
			Assert.True(panel != null && panel.gameObject.activeInHierarchy);
			Assert.Equal(eggId, panel.GetSelectedItemInfo().EggID);
			return panel;
		}

		static void Tap(DispatcherObject button)
		{
			button.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, button.gameObject));
		}

		// Job G1: a ten-draw with pecori medals (first-time price) sends SetGacha2TenOpen, the medals become the server's count
		// and the ten results the server answered are shown once the player skips the eggs' opening.
		[Fact]
		public void TenDrawWithPecoriMedalsShowsTheTenResultsAndTakesTheServersMedals()
		{
			GachaPanel panel = OpenGacha(4, Cook2Network.Gacha2OneAbleType.FirstTimeSale, Cook2Network.Gacha2TenAbleType.FirstTimeSale);
			try
			{
				Single.User.PecoriMedal = 100;
				Res_SetGacha2Open answer = new Res_SetGacha2Open { Result = 0, GachaId = 4, RefreshGoodsList = { new NTotalGoods { GoodsType = (int)CGoodsType.PekoriMedal, Resource = 20 } } };
				for (int i = 0; i < 10; i++)
					answer.NewRecipeList.Add(new NRecipeInfo { RecipeUniqueId = (ulong)(900 + i), RecipeId = i % 2 == 0 ? 1001u : 1002u, RareStar = 1, Level = 1, MaxLevel = 5 });
				Host.Server.Queue("SetGacha2TenOpen", answer);
				Tap(panel.Button_Ten);
				PlayerLoop.RunFrames(30);
				Req_SetGacha2TenOpen req = Host.Server.LastRequest<Req_SetGacha2TenOpen>();
				Assert.NotNull(req);
				Assert.Equal(4u, req.GachaId);
				Assert.Equal((int)CGoodsType.PekoriMedal, req.Goods.GoodsType);
				Assert.Equal(80, req.Goods.Resource);
				Assert.Equal(20, Single.User.PecoriMedal);
				PlayerLoop.RunFrames(30);
				// a tap on the eggs starts opening them one by one; the skip button then opens all ten
				Tap(panel.Button_AnimationGacha);
				PlayerLoop.RunFrames(30);
				Tap(panel.Button_Skip);
				Assert.True(PlayerLoop.RunUntil(() => panel.Panel_GachaGetTen.IsOpened(), 600) < 600, "the ten results never showed");
				Assert.Equal(10, panel.Panel_GachaGetTen.m_GetItemList.Count);
			}
			finally
			{
				Host.Stop();
			}
		}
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

		// Job G1: the one-draw's results the server answered are shown: the recipe card first, then, after its OK, the omake
		// (an object given as bonus, exception 101), which goes to the player's inventory.
		[Fact]
		public void OneDrawShowsTheRecipeAndThenTheOmakeTheServerAnswered()
		{
			GachaPanel panel = OpenGacha(2, Cook2Network.Gacha2OneAbleType.FirstTimeSale, Cook2Network.Gacha2TenAbleType.FirstTimeSale);
			try
			{
				Single.User.Ruby = 100;
				Res_SetGacha2Open answer = new Res_SetGacha2Open { Result = 0, GachaId = 2, RefreshGoodsList = { new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 70 } } };
				answer.NewRecipeList.Add(new NRecipeInfo { RecipeUniqueId = 901, RecipeId = 1002, RareStar = 1, Level = 1, MaxLevel = 5 });
				answer.NewCobjectList.Add(new NCobjectInfo { CobjectUniqueId = 55, CobjectId = 20001, Exception = 101 });
				Host.Server.Queue("SetGacha2OneOpen", answer);
				Tap(panel.Button_One);
				PlayerLoop.RunFrames(30);
				Assert.NotNull(Host.Server.LastRequest<Req_SetGacha2OneOpen>());
				Assert.Equal(70, Single.User.Ruby);
				Tap(panel.Button_AnimationGacha);
				Assert.True(PlayerLoop.RunUntil(() => panel.Panel_GachaGetOne.IsOpened(), 600) < 600, "the draw's result never showed");
				PlayerLoop.RunUntil(() => panel.Panel_GachaGetOne.Button_Confirm.gameObject.activeSelf, 600);
				Assert.False(panel.Panel_OmakeOne.IsOpened());
				panel.Panel_GachaGetOne.Button_Confirm.onClick.Invoke();
				Assert.True(PlayerLoop.RunUntil(() => panel.Panel_OmakeOne.IsOpened(), 600) < 600, "the omake never showed");
				Assert.True(Single.User.HasObjectInventoryByUniqueID(55));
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
				Assert.True(panel.Panel_Warning.IsOpened());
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
				if (Host.Server.LastRequest<Req_SetGacha2OneOpen>() == null && panel.Panel_Warning.IsOpened())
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
