using Cook2;
using GameProtocol;

//==============================================
// comment : 재화 반영 조각 (상점 구매) : 서버가 보낸 구매 결과(Res_BuyShopItem)를 유저 데이터에 반영
//           재화는 합계, 아이템/오브젝트/레시피/재료/도구/요리사/웨이터는 산 것을 더한다 (ShopPanel, PiyoShopController_BuyWindow)
//==============================================
public partial class CKGoodsUpdater
{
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

		if (0 < pResult.RemainedPremiumTimeTicks)
			Single.User.SetPremiumRemainTimeTicks(pResult.RemainedPremiumTimeTicks);

		UpdateReward(null, 0, pResult.ItemList, pResult.CobjectList, pResult.RecipeList, pResult.MaterialList, pResult.ToolList,
			pResult.ChefList, pResult.WaiterList);
	}
}
