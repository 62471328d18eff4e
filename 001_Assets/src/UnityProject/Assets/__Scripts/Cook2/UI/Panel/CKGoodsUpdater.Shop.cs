using System.Collections.Generic;
using Cook2;
using GameProtocol;

//==============================================
// comment : 재화 반영 조각 (상점 구매) : 서버가 보낸 구매 결과(Res_BuyShopItem)를 유저 데이터에 반영
//           재화는 합계, 아이템/도구/재료는 산 만큼 더한다 (ShopPanel, PiyoShopController_BuyWindow)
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

		for (int i = 0; i < pResult.ItemList.Count; ++i)
		{
			if (null != pResult.ItemList[i])
				AddItem(pResult.ItemList[i].ItemId, pResult.ItemList[i].Count);
		}

		for (int i = 0; i < pResult.CobjectList.Count; ++i)
		{
			NCobjectInfo pCobject = pResult.CobjectList[i];
			if (null != pCobject && 0 < pCobject.CobjectUniqueId)
				Single.User.AddObjectInventoryInfo(pCobject.CobjectUniqueId, pCobject.CobjectId);
		}

		AddRecipes(pResult.RecipeList);

		for (int i = 0; i < pResult.ChefList.Count; ++i)
		{
			NChefInfo pChef = pResult.ChefList[i];
			if (null != pChef && 0 < pChef.CharacterUniqueId)
				Single.User.AddCharacterInfo(pChef.CharacterUniqueId, pChef.CharacterId, false);
		}

		for (int i = 0; i < pResult.WaiterList.Count; ++i)
		{
			if (null != pResult.WaiterList[i] && 0 < pResult.WaiterList[i].CharacterUniqueId)
				Single.User.AddWaiterInfo(pResult.WaiterList[i]);
		}

		for (int i = 0; i < pResult.MaterialList.Count; ++i)
		{
			if (null != pResult.MaterialList[i])
				Single.User.m_pStorage.AddMaterial(pResult.MaterialList[i]);
		}

		for (int i = 0; i < pResult.ToolList.Count; ++i)
		{
			NToolInfo pTool = pResult.ToolList[i];
			if (null == pTool)
				continue;

			var pToolItem = Single.User.GetToolItem(pTool.ToolId);
			if (null != pToolItem)
				pToolItem.SetQuantity(pToolItem.GetQuantity() + pTool.Qty);
		}
	}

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
