using GameProtocol;
using UnityEngine;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	// The gacha panel opened from the restaurant's main menu as the player taps it, eggs drawn one and ten at a time
	// with each currency the panel takes, the server's results shown and the currencies changed.
	[Collection("Host")]
	public class GachaTests
	{
		// The player taps the main menu's gacha button (UIManager's "main menu gacha"); the server answers the egg list with one egg.
		static GachaPanel OpenGacha(uint eggId, Cook2Network.Gacha2OneAbleType one, Cook2Network.Gacha2TenAbleType ten, bool boot = true)
		{
			if (boot)
				Boot.ToRestaurant();
			Host.Server.Queue("GetGacha2List", new Res_GetGacha2List { Result = 0, GachaList = { new NGacha2Info { GachaId = eggId, OneAbleType = (int)one, TenAbleType = (int)ten } } });
			Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.DispatchEvent(new BaseEvent("main menu gacha"));
			PlayerLoop.RunFrames(60);
			GachaPanel panel = Object.FindObjectOfType<GachaPanel>();
			Assert.True(panel != null && panel.gameObject.activeInHierarchy);
			Assert.Equal(eggId, panel.GetSelectedItemInfo().EggID);
			return panel;
		}

		// The player taps one of the panel's buttons (its "selected" event, as the button sends it).
		static void Tap(DispatcherObject button)
		{
			button.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, button.gameObject));
		}

		// A ten-draw with pecori medals (first-time price) sends SetGacha2TenOpen, the medals become the server's count
		// (also on the HUD's pecori medal indicator) and the ten results the server answered are shown once the player skips the
		// eggs' opening.
		[Fact]
		public void TenDrawWithPecoriMedalsShowsTheTenResultsAndTakesTheServersMedals()
		{
			GachaPanel panel = OpenGacha(4, Cook2Network.Gacha2OneAbleType.FirstTimeSale, Cook2Network.Gacha2TenAbleType.FirstTimeSale);
			try
			{
				Single.User.PecoriMedal = 100;
				PlayerLoop.RunFrames(5);
				// the HUD shows the egg's currency (the pecori medal indicator) and follows it
				IndicatorView_Goods hud = Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GoodsView;
				Assert.Equal(HUDView.State.PecoriMedal, Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State);
				Assert.Equal("100", hud.m_ValueText.text);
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
				PlayerLoop.RunFrames(5);
				Assert.Equal("20", hud.m_ValueText.text);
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
		// What a ten-draw sends to the mailbox (exception 102: a black gacha ticket and a material the player has none of) is not
		// the player's yet once the ten results show: the black tickets and the storage stay as they were until the mail is taken.
		[Fact]
		public void TenDrawsMailedTicketAndMaterialAreNotCountedYet()
		{
			GachaPanel panel = OpenGacha(4, Cook2Network.Gacha2OneAbleType.FirstTimeSale, Cook2Network.Gacha2TenAbleType.FirstTimeSale);
			try
			{
				Single.User.PecoriMedal = 100;
				Single.User.BlackGachaTicket = 2;
				Assert.Null(Single.User.m_pStorage.GetMaterial(501));
				Res_SetGacha2Open answer = new Res_SetGacha2Open { Result = 0, GachaId = 4, RefreshGoodsList = { new NTotalGoods { GoodsType = (int)CGoodsType.PekoriMedal, Resource = 20 } } };
				for (int i = 0; i < 10; i++)
					answer.NewRecipeList.Add(new NRecipeInfo { RecipeUniqueId = (ulong)(900 + i), RecipeId = 1001, RareStar = 1, Level = 1, MaxLevel = 5 });
				answer.NewItemList.Add(new NItemInfo { ItemId = 3020000, Count = 1, Exception = 102 });
				answer.NewMaterialList.Add(new NMaterialInfo { MaterialId = 501, Qty = 3, Exception = 102 });
				Host.Server.Queue("SetGacha2TenOpen", answer);
				Tap(panel.Button_Ten);
				PlayerLoop.RunFrames(60);
				Tap(panel.Button_AnimationGacha);
				PlayerLoop.RunFrames(30);
				Tap(panel.Button_Skip);
				Assert.True(PlayerLoop.RunUntil(() => panel.Panel_GachaGetTen.IsOpened(), 600) < 600, "the ten results never showed");
				Assert.Equal(2, Single.User.BlackGachaTicket);
				Assert.Null(Single.User.m_pStorage.GetMaterial(501));
			}
			finally
			{
				Host.Stop();
			}
		}

		// The main menu's gacha button opens the panel, which asks the server for its eggs and shows the selected egg's
		// one-draw price (egg 2's first-draw price).
		[Fact]
		public void MainMenuGachaOpensThePanelAndAsksForTheList()
		{
			GachaPanel panel = OpenGacha(2, Cook2Network.Gacha2OneAbleType.FirstTimeSale, Cook2Network.Gacha2TenAbleType.FirstTimeSale);
			try
			{
				Assert.NotNull(Host.Server.LastRequest<Req_GetGacha2List>());
				Assert.Equal("30", panel.Text_OnePrice.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The one-draw's results the server answered are shown: the recipe card first, then, after its OK, the omake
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

		// Extra pecori medals the server gives with a draw (item 1050000, exception 103) are added to the player's medals
		// with the result, and shown on their own panel after the result's OK.
		[Fact]
		public void OneDrawsExtraPecoriMedalsAreShownAfterTheResult()
		{
			GachaPanel panel = OpenGacha(2, Cook2Network.Gacha2OneAbleType.FirstTimeSale, Cook2Network.Gacha2TenAbleType.Impossible);
			try
			{
				Single.User.Ruby = 100;
				Single.User.PecoriMedal = 4;
				Res_SetGacha2Open answer = new Res_SetGacha2Open { Result = 0, GachaId = 2 };
				answer.NewRecipeList.Add(new NRecipeInfo { RecipeUniqueId = 904, RecipeId = 1001, RareStar = 1, Level = 1, MaxLevel = 5 });
				answer.NewItemList.Add(new NItemInfo { ItemId = 1050000, Count = 3, Exception = 103 });
				Host.Server.Queue("SetGacha2OneOpen", answer);
				Tap(panel.Button_One);
				PlayerLoop.RunFrames(30);
				Tap(panel.Button_AnimationGacha);
				Assert.True(PlayerLoop.RunUntil(() => panel.Panel_GachaGetOne.IsOpened(), 600) < 600, "the draw's result never showed");
				PlayerLoop.RunUntil(() => panel.Panel_GachaGetOne.Button_Confirm.gameObject.activeSelf, 600);
				Assert.Equal(7, Single.User.PecoriMedal);
				Assert.False(panel.Panel_PecoriOne.IsOpened());
				panel.Panel_GachaGetOne.Button_Confirm.onClick.Invoke();
				Assert.True(PlayerLoop.RunUntil(() => panel.Panel_PecoriOne.IsOpened(), 600) < 600, "the extra medals never showed");
			}
			finally
			{
				Host.Stop();
			}
		}

		// Rule: a draw without enough of the egg's currency shows that currency's warning and asks the server nothing
		// (one-draws: rubies, egg 2 at its first price of 30; gacha points, egg 3 at its price of 200; pecori medals, egg 4 at
		// its first price of 5; black gacha, egg 30001 without a black ticket. Ten-draw: pecori medals, egg 4 at its first
		// price of 80).
		[Theory]
		[InlineData(2u, Cook2Network.Gacha2OneAbleType.FirstTimeSale, false, 1010008u)]
		[InlineData(3u, Cook2Network.Gacha2OneAbleType.Ticket, false, 8010004u)]
		[InlineData(4u, Cook2Network.Gacha2OneAbleType.FirstTimeSale, false, 1010010u)]
		[InlineData(30001u, Cook2Network.Gacha2OneAbleType.Impossible, false, 8010008u)]
		[InlineData(4u, Cook2Network.Gacha2OneAbleType.FirstTimeSale, true, 1010010u)]
		public void DrawWithoutEnoughOfTheEggsCurrencyShowsItsWarningAndSendsNothing(uint eggId, Cook2Network.Gacha2OneAbleType one, bool tenDraw, uint warning)
		{
			Boot.ToRestaurant();
			Single.User.Ruby = 10;
			Single.User.GachaPoint = 0;
			Single.User.PecoriMedal = 0;
			Single.User.BlackGachaTicket = 0;
			GachaPanel panel = OpenGacha(eggId, one, tenDraw ? Cook2Network.Gacha2TenAbleType.FirstTimeSale : Cook2Network.Gacha2TenAbleType.Impossible, boot: false);
			try
			{
				Tap(tenDraw ? panel.Button_Ten : panel.Button_One);
				PlayerLoop.RunFrames(30);
				Assert.True(panel.Panel_Warning.IsOpened());
				Assert.Equal(Boot.Text(warning).Replace("###", Boot.Text(9070005)).InsertNewLine(18), panel.Panel_Warning.Text_Message.text);	// the medal row names the medal
				Assert.Null(Host.Server.LastRequest<Req_SetGacha2OneOpen>());
				Assert.Null(Host.Server.LastRequest<Req_SetGacha2TenOpen>());
				Assert.Equal(10, Single.User.Ruby);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The black gacha draws with a black ticket: the request names the ticket, and the ticket is spent once the
		// server has answered.
		[Fact]
		public void BlackGachaDrawSpendsABlackTicket()
		{
			Boot.ToRestaurant();
			Single.User.BlackGachaTicket = 2;
			GachaPanel panel = OpenGacha(30001, Cook2Network.Gacha2OneAbleType.Ticket, Cook2Network.Gacha2TenAbleType.Impossible, boot: false);
			try
			{
				Res_SetGacha2Open answer = new Res_SetGacha2Open { Result = 0, GachaId = 30001 };
				answer.NewRecipeList.Add(new NRecipeInfo { RecipeUniqueId = 902, RecipeId = 1001, RareStar = 1, Level = 1, MaxLevel = 5 });
				Host.Server.Queue("SetGacha2OneOpen", answer);
				Tap(panel.Button_One);
				PlayerLoop.RunFrames(30);
				Req_SetGacha2OneOpen req = Host.Server.LastRequest<Req_SetGacha2OneOpen>();
				Assert.NotNull(req);
				Assert.Equal(30001u, req.GachaId);
				Assert.Equal(3020000u, req.TickeId);
				Assert.Equal(1, Single.User.BlackGachaTicket);
			}
			finally
			{
				Host.Stop();
			}
		}

		// An egg drawn with a gacha ticket asks first (the ticket warning, naming the one ticket), and on the player's confirm
		// the draw names the ticket, costs no rubies and spends the ticket once answered.
		[Fact]
		public void GachaTicketDrawIsConfirmedAndSpendsTheTicket()
		{
			Boot.ToRestaurant();
			Single.User.GachaTicket = 1;
			Single.User.Ruby = 100;
			GachaPanel panel = OpenGacha(5, Cook2Network.Gacha2OneAbleType.Ticket, Cook2Network.Gacha2TenAbleType.Impossible, boot: false);
			try
			{
				Res_SetGacha2Open answer = new Res_SetGacha2Open { Result = 0, GachaId = 5 };
				answer.NewRecipeList.Add(new NRecipeInfo { RecipeUniqueId = 903, RecipeId = 1001, RareStar = 1, Level = 1, MaxLevel = 5 });
				Host.Server.Queue("SetGacha2OneOpen", answer);
				Tap(panel.Button_One);
				PlayerLoop.RunFrames(30);
				Assert.True(panel.Panel_Warning.IsOpened());
				Assert.Equal(Boot.Text(8010024).Replace("###", "1").InsertNewLine(18), panel.Panel_Warning.Text_Message.text);
				Assert.Contains("1", panel.Panel_Warning.Text_Message.text);
				Assert.Null(Host.Server.LastRequest<Req_SetGacha2OneOpen>());
				Tap(panel.Panel_Warning.Button_Confirm);
				PlayerLoop.RunFrames(30);
				Req_SetGacha2OneOpen req = Host.Server.LastRequest<Req_SetGacha2OneOpen>();
				Assert.NotNull(req);
				Assert.Equal(3010000u, req.TickeId);
				Assert.Equal(0, req.Goods.Resource);
				Assert.Equal(0, Single.User.GachaTicket);
				Assert.Equal(100, Single.User.Ruby);
			}
			finally
			{
				Host.Stop();
			}
		}

		// With no gacha ticket left, a draw of the ticket egg (egg 5) asks first whether to use its ruby price of 50.
		[Fact]
		public void TicketEggWithoutATicketAsksForItsRubyPrice()
		{
			Boot.ToRestaurant();
			Single.User.GachaTicket = 0;
			Single.User.Ruby = 100;
			GachaPanel panel = OpenGacha(5, Cook2Network.Gacha2OneAbleType.Ticket, Cook2Network.Gacha2TenAbleType.Impossible, boot: false);
			try
			{
				Tap(panel.Button_One);
				PlayerLoop.RunFrames(30);
				Assert.True(panel.Panel_Warning.IsOpened());
				Assert.Equal(Boot.Text(8010000).Replace("###", "50").InsertNewLine(18), panel.Panel_Warning.Text_Message.text);
				Assert.Contains("50", panel.Panel_Warning.Text_Message.text);
				Assert.Null(Host.Server.LastRequest<Req_SetGacha2OneOpen>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// With enough of the egg's currency a one-draw asks the server for the egg's price in that currency, and the
		// currency becomes the server's count (rubies: egg 2's first price; coins: egg 6's first price; gacha points: egg 3's price).
		[Theory]
		[InlineData(2u, Cook2Network.Gacha2OneAbleType.FirstTimeSale, CGoodsType.Ruby, 30)]
		[InlineData(6u, Cook2Network.Gacha2OneAbleType.FirstTimeSale, CGoodsType.Coin, 100)]
		[InlineData(3u, Cook2Network.Gacha2OneAbleType.Ticket, CGoodsType.GachaPoint, 200)]
		public void OneDrawSendsTheEggsPriceAndTakesTheServersCount(uint eggId, Cook2Network.Gacha2OneAbleType one, CGoodsType currency, int price)
		{
			GachaPanel panel = OpenGacha(eggId, one, Cook2Network.Gacha2TenAbleType.Impossible);
			try
			{
				SetCurrency(currency, price + 30);
				Host.Server.Queue("SetGacha2OneOpen", new Res_SetGacha2Open { Result = 0, GachaId = eggId, RefreshGoodsList = { new NTotalGoods { GoodsType = (int)currency, Resource = 25 } } });
				Tap(panel.Button_One);
				PlayerLoop.RunFrames(60);
				Req_SetGacha2OneOpen req = Host.Server.LastRequest<Req_SetGacha2OneOpen>();
				Assert.NotNull(req);
				Assert.Equal(eggId, req.GachaId);
				Assert.Equal((int)currency, req.Goods.GoodsType);
				Assert.Equal(price, req.Goods.Resource);
				Assert.Equal(25, Currency(currency));
			}
			finally
			{
				Host.Stop();
			}
		}

		static void SetCurrency(CGoodsType currency, int value)
		{
			switch (currency)
			{
				case CGoodsType.Ruby: Single.User.Ruby = value; break;
				case CGoodsType.Coin: Single.User.Coin = value; break;
				case CGoodsType.GachaPoint: Single.User.GachaPoint = value; break;
			}
		}

		static int Currency(CGoodsType currency)
		{
			switch (currency)
			{
				case CGoodsType.Ruby: return Single.User.Ruby;
				case CGoodsType.Coin: return Single.User.Coin;
				default: return Single.User.GachaPoint;
			}
		}
	}
}
