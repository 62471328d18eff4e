using GameProtocol;
using SelleDor.Native;
using UnityEngine;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	// The shop opened as the game's buttons open it (Single.UIPanel.OpenShopPanel), a product bought by
	// tapping its card and answering the windows the game opens (yes, or the age asked before a cash purchase).
	[Collection("Host")]
	public class ShopTests
	{
		static ShopPanel OpenShop(CShopMenuTabType tab, bool fresh = true)
		{
			Boot.ToRestaurant(fresh);
			Single.UIPanel.OpenShopPanel(tab);
			PlayerLoop.RunFrames(30);
			ShopPanel shop = Object.FindObjectOfType<ShopPanel>();
			Assert.NotNull(shop);
			Assert.True(shop.gameObject.activeInHierarchy);
			return shop;
		}

		// The player taps the item card and says yes: the server is asked to buy it and the coins become its answer.
		[Fact]
		public void CoinItemIsBoughtFromTheServerAndTheCoinsChange()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Item);
			try
			{
				Single.User.Coin = 500;
				Res_BuyShopItem answer = new Res_BuyShopItem { Result = 0 };
				answer.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 400 });
				Host.Server.Queue("BuyShopItem", answer);
				Tap(Card(shop, 2000001));
				Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Req_BuyShopItem request = Host.Server.LastRequest<Req_BuyShopItem>();
				Assert.NotNull(request);
				Assert.Equal(2000001u, request.ShopId);
				Assert.Equal(400, Single.User.Coin);
			}
			finally
			{
				Host.Stop();
			}
		}

		// With fewer coins than the price, tapping the card shows the coin shortage and asks the server nothing.
		[Fact]
		public void CoinItemWithTooFewCoinsShowsTheShortageAndSendsNothing()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Item);
			try
			{
				Single.User.Coin = 99;
				Tap(Card(shop, 2000001));
				Cook2.Town.CommonView_OkWindow shortage = Object.FindObjectOfType<Cook2.Town.CommonView_OkWindow>();
				Assert.True(shortage != null && shortage.gameObject.activeInHierarchy);
				Assert.Equal(Single.Table.GetString(1010007).InsertNewLine(18), shortage.descriptionLabel.text);
				Assert.Null(Host.Server.LastRequest<Req_BuyShopItem>());
				Assert.Equal(99, Single.User.Coin);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A pack sold for cash goes to billing (SelleDorManager.Purchase), which answers unpaid: the game takes its failed
		// purchase path (the error message), asks the server nothing and grants nothing.
		[Fact]
		public void CashPackAsksBillingWhichAnswersUnpaidSoNothingIsGranted()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Ruby);
			try
			{
				int ruby = Single.User.Ruby;
				BuyForCash(shop, 1000001);
				Assert.Null(Host.Server.LastRequest<Req_BuyShopItem>());
				Assert.Null(Host.Server.LastRequest<Req_CheckReceipt>());
				Assert.Equal(ruby, Single.User.Ruby);
				Cook2.Town.CommonView_OkWindow failed = Object.FindObjectOfType<Cook2.Town.CommonView_OkWindow>();
				Assert.NotNull(failed);
				Assert.True(failed.gameObject.activeInHierarchy);
				Assert.Equal(Single.Table.GetString(1010123).InsertNewLine(18), failed.descriptionLabel.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The shop's card of a product, as its list shows it.
		static ShopView_ItemCard Card(ShopPanel shop, uint shopId)
		{
			foreach (RectTransform cell in shop.ShopScrollRect.GetChildren())
			{
				ShopView_ItemCard card = cell.GetComponent<ShopView_ItemCard>();
				if (card != null && card.model != null && card.model.ShopID == shopId)
					return card;
			}
			throw new Xunit.Sdk.XunitException("the shop lists no card of " + shopId);
		}

		// The player taps a card (the card is its own button): pointer down, up, click; held is a long press.
		static void Tap(ShopView_ItemCard card, bool held = false)
		{
			Cook2.Framework.UI.CKButton button = card.GetComponent<Cook2.Framework.UI.CKButton>();
			UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(pointer);
			PlayerLoop.RunFrames(held ? 30 : 1);
			button.OnPointerUp(pointer);
			((UnityEngine.UI.Button)button).onClick.Invoke();
			PlayerLoop.RunFrames(30);
		}

		// The player taps a cash product's card: the game first asks the player's age (PurchaseRestrictionsPanel), then billing.
		static void BuyForCash(ShopPanel shop, uint shopId)
		{
			Tap(Card(shop, shopId));
			PurchaseRestrictionsPanel age = Single.UIPanel.Get<PurchaseRestrictionsPanel>();
			Assert.True(age.gameObject.activeInHierarchy);
			age.Button_Over20.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, age.Button_Over20.gameObject));
			PlayerLoop.RunFrames(30);
		}

		// The player presses the OK of the restaurant's message box (WarningPanel, UIManager.OpenMessageBox).
		static WarningPanel PressMessageBoxOk(uint message)
		{
			WarningPanel box = Single.UIPanel.Get<WarningPanel>();
			Assert.True(box.gameObject.activeInHierarchy, "no message box");
			Assert.Equal(Single.Table.GetString(message), box.GetMessage().Replace("\n", ""));
			box.Button_OK.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, box.Button_OK.gameObject));
			PlayerLoop.RunFrames(30);
			return box;
		}

		// Package: a long press on the package's card shows what it holds (ShopPackageItemConfirmPanel, from the package
		// table); a tap and yes buys it with rubies: the server's rubies and the black tickets it holds are the player's.
		[Fact]
		public void PackageShowsItsContentsAndIsBoughtWithRubies()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Item);
			try
			{
				Single.User.Ruby = 100;
				Single.User.BlackGachaTicket = 0;
				ShopView_ItemCard card = Card(shop, 3000001);
				Tap(card, held: true);
				ShopPackageItemConfirmPanel contents = Single.UIPanel.Get<ShopPackageItemConfirmPanel>();
				Assert.True(contents.IsOpened());
				Assert.Equal(1u, contents.m_ID);
				ShopPackageItemButton first = contents.Panel_ScrollRect.List_ChallengeContents[0].List_ItemButtons[0];
				Assert.Equal(Single.Table.GetObjectInfo(20001).Name, first.Text_Name.text);
				Assert.Equal("x1", first.Text_ItemCount.text);
				Assert.Equal("x2", contents.Panel_ScrollRect.List_ChallengeContents[0].List_ItemButtons[1].Text_ItemCount.text);
				contents.Button_Confirm.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, contents.Button_Confirm.gameObject));
				PlayerLoop.RunFrames(30);
				Res_BuyShopItem answer = new Res_BuyShopItem { Result = 0 };
				answer.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 50 });
				answer.ItemList.Add(new NItemInfo { ItemId = 3020000, Count = 2 });
				Host.Server.Queue("BuyShopItem", answer);
				Tap(card);
				Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Req_BuyShopItem request = Host.Server.LastRequest<Req_BuyShopItem>();
				Assert.NotNull(request);
				Assert.Equal(3000001u, request.ShopId);
				Assert.Equal(50, Single.User.Ruby);
				Assert.Equal(2, Single.User.BlackGachaTicket);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Premium extension: a player whose premium ran out while playing is offered its extension (PremiumView_NoticeWindow
		// with the extension controller, opened by LayerManager); its confirm opens the shop on the premium tab, where the premium
		// card is bought for cash (age asked, billing paid by the test's own call, receipt checked) and the premium runs again.
		[Fact]
		public void ExpiredPremiumOffersTheExtensionWhichIsBoughtInThePremiumShop()
		{
			Host.Start();
			System.DateTime end = System.DateTime.UtcNow.AddSeconds(3);
			Host.Server.Queue("LoadPlayerData", new RES_LOADPLAYER_DATA { PremiumItemTicks = end.Ticks });
			Boot.ToRestaurant(fresh: false);
			try
			{
				Assert.Equal(1, PlayerPrefs.GetInt("Premium"));
				while (System.DateTime.UtcNow < end)
					System.Threading.Thread.Sleep(50);
				PlayerLoop.RunFrames(30);
				PremiumView_NoticeWindow notice = Object.FindObjectOfType<PremiumView_NoticeWindow>();
				Assert.True(notice != null && notice.gameObject.activeInHierarchy, "no premium extension offered");
				Assert.Equal(Single.Table.GetString(9010052), notice._noticeText.text);
				ShopPanel shop = Single.UIPanel.Get<ShopPanel>();
				((UnityEngine.UI.Button)notice._confirmButton).onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.True(shop.IsOpened());
				Assert.Equal(CShopMenuTabType.Premium, shop.CurrentShopCategory);
				Assert.Equal(0u, Single.User.GetPremiumRemainTimeForSec());

				SelleDorNative.PayNextPurchase("com.valrevo.cook2.premium30");
				Host.Server.Queue("CheckReceipt", new Res_CheckReceipt { Result = 0, ProductId = "com.valrevo.cook2.premium30", RemainedPremiumTicks = System.DateTime.UtcNow.AddDays(30).Ticks, TotalGoods = new NTotalGoods() });
				Cook2.Framework.UI.CKButton card = shop.PremiumScrollRect.GetChildren()[0].GetComponent<Cook2.Framework.UI.CKButton>();
				((UnityEngine.UI.Button)card).onClick.Invoke();
				PlayerLoop.RunFrames(30);
				PurchaseRestrictionsPanel age = Single.UIPanel.Get<PurchaseRestrictionsPanel>();
				age.Button_Over20.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, age.Button_Over20.gameObject));
				PlayerLoop.RunFrames(30);
				Req_CheckReceipt request = Host.Server.LastRequest<Req_CheckReceipt>();
				Assert.NotNull(request);
				Assert.Equal(1000011u, request.ShopId);
				Assert.True(Single.User.GetPremiumRemainTimeForSec() > 29 * 86400);
			}
			finally
			{
				Host.Stop();
			}
		}

		// With the store's purchase paid (the test's own call), the receipt goes to the server's check, the rubies become
		// the server's, the store's purchase is finished and the success message shows.
		[Fact]
		public void PaidCashPackHasItsReceiptCheckedAndTheRubiesBecomeTheServers()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Ruby);
			try
			{
				ShopInfo pack = Single.Table.GetShopInfo(1000001);
				SelleDorNative.PayNextPurchase(pack.ChargeCode);
				Host.Server.Queue("CheckReceipt", new Res_CheckReceipt { Result = 0, ProductId = pack.ChargeCode, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 510 } });
				BuyForCash(shop, pack.ShopID);
				Req_CheckReceipt request = Host.Server.LastRequest<Req_CheckReceipt>();
				Assert.NotNull(request);
				Assert.Equal(pack.ChargeCode, request.ProductId);
				Assert.Equal(pack.ShopID, request.ShopId);
				Assert.False(string.IsNullOrEmpty(request.PurchaseToken));
				Assert.Equal(510, Single.User.Ruby);
				PressMessageBoxOk(1010121);
				Assert.Null(Host.Server.LastRequest<Req_BuyShopItem>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A paid purchase the store still holds unfinished (handed over at sign-in into m_RetryPurchaseInfo) is announced when
		// the shop opens; the player's OK sends its receipt to the server's check, the rubies are granted and the purchase is finished.
		[Fact]
		public void UnfinishedPurchaseIsRetriedWhenTheShopOpens()
		{
			Host.Start();
			SelleDorNative.HoldUnfinishedPurchase("com.valrevo.cook2.ruby10");
			ShopPanel shop = OpenShop(CShopMenuTabType.Ruby, fresh: false);
			try
			{
				Assert.Single(SelleDorManager.Instance.m_RetryPurchaseInfo);
				Host.Server.Queue("CheckReceipt", new Res_CheckReceipt { Result = 0, ProductId = "com.valrevo.cook2.ruby10", TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 520 } });
				PressMessageBoxOk(1010125);
				Req_CheckReceipt request = Host.Server.LastRequest<Req_CheckReceipt>();
				Assert.NotNull(request);
				Assert.Equal("com.valrevo.cook2.ruby10", request.ProductId);
				Assert.Equal(1000001u, request.ShopId);
				Assert.Equal(520, Single.User.Ruby);
				Assert.Empty(SelleDorManager.Instance.m_RetryPurchaseInfo);
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
