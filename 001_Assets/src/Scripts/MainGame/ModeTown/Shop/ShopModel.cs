/*
 * Builds and holds the shop's four product lists, one per menu tab, from the shop table rows of a
 * single market. Initialize rebuilds all four lists, each sorted by the row's Order, and GetItems
 * returns the list for a tab.
 */
using System.Collections.Generic;
using Cook2.MVC;

namespace Cook2.Town
{
	public class ShopModel : IModel
	{
		#region Data

		public ShopModel()
		{
			m_premiumItems = new List<ShopItemModel>();
			m_commonItems = new List<ShopItemModel>();
			m_coinItems = new List<ShopItemModel>();
			m_rubyItems = new List<ShopItemModel>();
		}

		private List<ShopItemModel> m_premiumItems;
		private List<ShopItemModel> m_commonItems;
		private List<ShopItemModel> m_coinItems;
		private List<ShopItemModel> m_rubyItems;

		#endregion


		#region Function

		public void Initialize()
		{
			// 상품목록을 모두 초기화 한다.
			m_premiumItems.Clear();
			m_commonItems.Clear();
			m_coinItems.Clear();
			m_rubyItems.Clear();

			// ShopInfo List에서 해당 MenuTab정보에 맞는 항목만 모델로 만들어서 각 탭에 보여줄 상품목록에 저장한다.
			SetShopItem(out m_premiumItems, CShopMenuTabType.Premium, MarketType.Android_PlayStore_JP);
			SetShopItem(out m_commonItems, CShopMenuTabType.Item, MarketType.Android_PlayStore_JP);
			SetShopItem(out m_coinItems, CShopMenuTabType.Coin, MarketType.Android_PlayStore_JP);
			SetShopItem(out m_rubyItems, CShopMenuTabType.Ruby, MarketType.Android_PlayStore_JP);
		}

		/// <summary>
		/// The out parameter replaces the caller's list with a new one sized to the row count, so
		/// each field ends up pointing at a fresh list.
		/// </summary>
		private void SetShopItem(out List<ShopItemModel> list, CShopMenuTabType menuType, MarketType marketType)
		{
			// 해당 마켓, MenuTab 정보를 넘겨서 ShopInfo에서 등록된 마켓별 상품정보 리스트를 가져온다.
			List<ShopInfo> infos = Single.Table.GetShopInfoListByMenuTabAndMarket(menuType, marketType);
			// Sorts ascending by Order; List.Sort is not stable, so rows with equal Order may come
			// out in either order.
			infos.Sort(delegate(ShopInfo a, ShopInfo b)
			           {
				return a.Order.CompareTo(b.Order);
			}
			);

			// ShopInfo에서 가져온 상품정보를 모델로 만들어 리스트로 저장한다.
			list = new List<ShopItemModel>(infos.Count);
			for (int i = 0; i < infos.Count; i++)
				list.Add(new ShopItemModel(infos[i]));
		}

		/// <summary>
		/// Returns the model's own list, not a copy; a tab outside the four gives null.
		/// </summary>
		public List<ShopItemModel> GetItems(CShopMenuTabType menuType)
		{
			switch(menuType)
			{
			case CShopMenuTabType.Premium : 	return m_premiumItems;
			case CShopMenuTabType.Item : 		return m_commonItems;
			case CShopMenuTabType.Coin : 		return m_coinItems;
			case CShopMenuTabType.Ruby : 		return m_rubyItems;
			}

			return null;
		}
		#endregion
	}
}
