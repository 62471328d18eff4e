using Cook2;
using GameProtocol;

//==============================================
// comment : 재화 반영 조각 (상점 구매) : 서버가 보낸 구매 결과(Res_BuyShopItem)를 유저 데이터에 반영
//           재화는 합계, 아이템/오브젝트/레시피/재료/도구/요리사/웨이터는 산 것을 더한다 (ShopPanel, PiyoShopController_BuyWindow)
//           AddItem : 개수로 세는 아이템 (보상 조각 UpdateReward 도 쓴다)
//==============================================
public partial class CKGoodsUpdater
{
	// 개수로 세는 아이템 (상점 아이템 ID, WebManager.GetItemCountList 와 같은 번호)
	public const uint ITEM_GACHA_TICKET = 3010000u;
	public const uint ITEM_BLACK_GACHA_TICKET = 3020000u;
	public const uint ITEM_MAKANAI_TICKET = 3110000u;
	public const uint ITEM_CP_DRINK = 3120000u;
	public const uint ITEM_BATH_TICKET = 3130000u;
	public const uint ITEM_FRIEND_FOOD_ALL_EAT_STICK = 3140000u;
	public const uint ITEM_FRIEND_CHEF_ALL_PALM_STICK = 3150000u;

	/// <summary>
	/// 상점 구매 결과 반영
	/// </summary>
	/// <param name="pResult">구매 결과</param>
	/// <param name="addEffect">재화 연출</param>
	public void Update(Res_BuyShopItem pResult, bool addEffect)
	{
		if (null == pResult)
			return;

		for (int i = 0; i < pResult.TotalGoodsList.Count; ++i)
		{
			TotalGoods(pResult.TotalGoodsList[i], addEffect, addEffect, addEffect, addEffect);
		}

		// 구매 결과의 프리미엄은 남은 시간 (끝나는 시각이 아님)
		if (0 < pResult.RemainedPremiumTimeTicks)
			Single.User.SetPremiumRemainTimeTicks(pResult.RemainedPremiumTimeTicks);

		UpdateReward(null, 0, 0, pResult.ItemList, pResult.CobjectList, pResult.RecipeList, pResult.MaterialList, pResult.ToolList,
			pResult.ChefList, pResult.WaiterList);
	}

	/// <summary>개수로 세는 아이템 더하기</summary>
	private static void AddItem(uint uiItemID, int iCount)
	{
		switch (uiItemID)
		{
			case ITEM_GACHA_TICKET:					Single.User.GachaTicket += iCount; break;
			case ITEM_BLACK_GACHA_TICKET:			Single.User.BlackGachaTicket += iCount; break;
			case ITEM_MAKANAI_TICKET:				Single.User.MakanaiTicket += iCount; break;
			case ITEM_CP_DRINK:						Single.User.CPDrink += iCount; break;
			case ITEM_BATH_TICKET:					Single.User.BathTicket += iCount; break;
			case ITEM_FRIEND_FOOD_ALL_EAT_STICK:	Single.User.FriendFoodAllEatStick += iCount; break;
			case ITEM_FRIEND_CHEF_ALL_PALM_STICK:	Single.User.FriendChefAllPalmStick += iCount; break;
		}
	}
}
