using System.Collections.Generic;
using Cook2;
using GameProtocol;

//==============================================
// comment : 재화 반영 조각 (우편, 출석 구매) : 서버가 보낸 수령 결과를 유저 데이터에 반영
//==============================================
public partial class CKGoodsUpdater
{
	/// <summary>
	/// 일반 우편 모두 받기 (하나 받기도 이 형식으로 : GeneralMailRewardModel)
	/// </summary>
	public void Update(Res_SetMailOpenAll pReward)
	{
		if (null == pReward)
			return;

		// 재화, 경험치, 프리미엄, 아이템, 오브젝트, 재료, 도구, 셰프, 종업원 (보상 목록 반영과 같다)
		UpdateReward(pReward.TotalGoodsList, (long)pReward.TotalPlayerExp, pReward.PremiumEndTimeTicks, pReward.NewItemList, pReward.NewCobjectList,
			null, pReward.NewMaterialList, pReward.NewToolList, pReward.NewChefList, pReward.NewWaiterList);
	}

	/// <summary>
	/// 레시피 우편 모두 받기 (하나 받기도 이 형식으로 : RecipeMailRewardModel)
	/// </summary>
	public void Update(Res_SetRecipeMailOpenAll pReward)
	{
		if (null == pReward)
			return;

		AddRecipes(pReward.NewRecipeList);
	}

	/// <summary>
	/// 구매 영수증 확인 (출석 보상 창의 재구매) : 재화 합계와 프리미엄 남은 시간
	/// </summary>
	public void Update(Res_CheckReceipt pReceipt)
	{
		if (null == pReceipt)
			return;

		TotalGoods(pReceipt.TotalGoods);

		if (0 < pReceipt.RemainedPremiumTicks)
			Single.User.SetPremiumRemainTimeTicks(pReceipt.RemainedPremiumTicks);
	}

	private static void AddRecipes(List<NRecipeInfo> pRecipeList)
	{
		if (null == pRecipeList)
			return;

		for (int i = 0; i < pRecipeList.Count; ++i)
		{
			if (null != pRecipeList[i] && 0 < pRecipeList[i].RecipeId)
				Single.User.AddRecipeInfo(new CUserRecipeInfo(pRecipeList[i]));
		}
	}
}
