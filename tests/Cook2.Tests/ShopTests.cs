using GameProtocol;
using UnityEngine;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	// Job H1 and the cash purchase: the shop opened as the game's buttons open it (Single.UIPanel.OpenShopPanel), a
	// product bought as the player's "yes" in the confirm window buys it (ShopPanel.OnConfirmPurchase).
	[Collection("Host")]
	public class ShopTests
	{
		static ShopPanel OpenShop(CShopMenuTabType tab)
		{
			Boot.ToRestaurant();
			// the shop prefab's item list: its cell is the item card prefab, as the prefab wires it
			Single.UIPanel.Get<ShopPanel>().ShopScrollRect.m_CellPrefab = (RectTransform)Resources.Load<GameObject>("ShopView_ItemCard").transform;
			Single.UIPanel.OpenShopPanel(tab);
			PlayerLoop.RunFrames(30);
			ShopPanel shop = Object.FindObjectOfType<ShopPanel>();
			Assert.NotNull(shop);
			Assert.True(shop.gameObject.activeInHierarchy);
			return shop;
		}

		[Fact]
		public void CoinItemIsBoughtFromTheServerAndTheCoinsChange()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Item);
			try
			{
				// the item list shows the table's item cards
				Assert.Equal(2000001u, shop.ShopScrollRect.GetChildren()[0].GetComponent<ShopView_ItemCard>().model.ShopID);
				Single.User.Coin = 500;
				Res_BuyShopItem answer = new Res_BuyShopItem { Result = 0 };
				answer.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = 400 });
				Host.Server.Queue("BuyShopItem", answer);
				shop.OnConfirmPurchase(Single.Table.GetShopInfo(2000001));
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

		[Fact]
		public void CashPackAsksBillingWhichAnswersUnpaidSoNothingIsGranted()
		{
			ShopPanel shop = OpenShop(CShopMenuTabType.Ruby);
			try
			{
				int ruby = Single.User.Ruby;
				shop.OnConfirmPurchase(Single.Table.GetShopInfo(1000001));
				PlayerLoop.RunFrames(30);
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
	}
}
