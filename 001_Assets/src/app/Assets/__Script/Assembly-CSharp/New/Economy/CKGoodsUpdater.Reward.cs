using System.Collections.Generic;
using Cook2;
using Cook2.Town;
using GameProtocol;

//==============================================
// comment : 보상 응답(챌린지, 랭킹, 친구 슬롯)을 유저 데이터에 반영 (Single.User)
//           재화/경험치/프리미엄은 서버가 보낸 합계로, 아이템/오브젝트/레시피/재료/도구/요리사/웨이터는 새로 받은 것을 더한다.
//           우편함으로 간 보상(Exception == REWARD_EXCEPTION_SEND_MAIL)은 더하지 않는다.
//==============================================
public partial class CKGoodsUpdater
{
    public const int REWARD_EXCEPTION_SEND_MAIL = 100;     // 보관함이 차서 우편함으로 보냄

    // 챌린지 보상 받기
    public void Update(Res_RewardChallenge pReward)
    {
        if (null == pReward)
            return;

        UpdateReward(pReward.TotalGoodsList, pReward.TotalPlayerExp, pReward.PremiumEndTimeTicks, pReward.NewItemList, pReward.NewCobjectList, pReward.NewRecipeList,
            pReward.NewMaterialList, pReward.NewToolList, pReward.NewChefList, pReward.NewWaiterList);
    }

    // 챌린지 보상 모두 받기
    public void Update(Res_AllRewardChallenge pReward)
    {
        if (null == pReward || null == pReward.ChallengeRewardDataList)
            return;

        for (int i = 0; i < pReward.ChallengeRewardDataList.Count; i++)
        {
            NChallengeRewardData pData = pReward.ChallengeRewardDataList[i];
            if (null == pData)
                continue;

            UpdateReward(pData.TotalGoodsList, pData.TotalPlayerExp, pData.PremiumEndTimeTicks, pData.NewItemList, pData.NewCobjectList, pData.NewRecipeList,
                pData.NewMaterialList, pData.NewToolList, pData.NewChefList, pData.NewWaiterList);
        }
    }

    // 랭킹 보상 받기
    public void Update(Res_GetRankingReward pReward)
    {
        if (null == pReward)
            return;

        UpdateReward(pReward.TotalGoodsList, (long)pReward.TotalPlayerExp, pReward.PremiumEndTimeTicks, pReward.NewItemList, pReward.NewCobjectList, pReward.NewRecipeList,
            pReward.NewMaterialList, pReward.NewToolList, pReward.NewChefList, null);
    }

    // 친구 슬롯 보상 받기
    public void Update(Res_GetSocialSlotReward pReward)
    {
        if (null == pReward)
            return;

        UpdateReward(pReward.TotalGoodsList, (long)pReward.TotalPlayerExp, pReward.PremiumEndTimeTicks, pReward.NewItemList, pReward.NewCobjectList, pReward.NewRecipeList,
            pReward.NewMaterialList, pReward.NewToolList, pReward.NewChefList, pReward.NewWaiterList);
    }

    /// <summary>
    /// 보상 목록 반영 (없는 목록은 null)
    /// </summary>
    public void UpdateReward(List<NTotalGoods> totalGoodsList, long lTotalPlayerExp, long lPremiumEndTicks, List<NItemInfo> itemList, List<NCobjectInfo> cobjectList,
        List<NRecipeInfo> recipeList, List<NMaterialInfo> materialList, List<NToolInfo> toolList, List<NChefInfo> chefList, List<NWaiterInfo> waiterList)
    {
        if (null != totalGoodsList)
        {
            for (int i = 0; i < totalGoodsList.Count; i++)
            {
                TotalGoods(totalGoodsList[i]);
            }
        }

        if (0 < lPremiumEndTicks)
        {
            long lRemain = lPremiumEndTicks - ServerTime.Now.Ticks;
            if (0 < lRemain)
                Single.User.SetPremiumRemainTimeTicks(lRemain);
        }

        // 경험치 합계 (레벨은 경험치를 따라 오른다)
        if (lTotalPlayerExp > 0 && lTotalPlayerExp > Single.User.RestaurantExp)
        {
            Single.User.RestaurantExp = (int)lTotalPlayerExp;
        }

        if (null != itemList)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                if (null != itemList[i] && REWARD_EXCEPTION_SEND_MAIL != itemList[i].Exception)
                    AddItem(itemList[i].ItemId, itemList[i].Count);
            }
        }

        if (null != cobjectList)
        {
            for (int i = 0; i < cobjectList.Count; i++)
            {
                if (null != cobjectList[i] && 0 < cobjectList[i].CobjectUniqueId && REWARD_EXCEPTION_SEND_MAIL != cobjectList[i].Exception)
                {
                    Single.User.AddObjectInventoryInfo(cobjectList[i].CobjectUniqueId, cobjectList[i].CobjectId);
                    Single.User.m_pTownCobjectInven.Add(new CobjectModel(cobjectList[i].CobjectUniqueId, cobjectList[i].CobjectId));
                }
            }
        }

        if (null != recipeList)
        {
            for (int i = 0; i < recipeList.Count; i++)
            {
                if (null != recipeList[i] && REWARD_EXCEPTION_SEND_MAIL != recipeList[i].Exception)
                    AddRecipe(recipeList[i]);
            }
        }

        if (null != materialList)
        {
            for (int i = 0; i < materialList.Count; i++)
            {
                if (null != materialList[i] && REWARD_EXCEPTION_SEND_MAIL != materialList[i].Exception)
                    Single.User.m_pStorage.AddMaterial(materialList[i]);
            }
        }

        if (null != toolList)
        {
            for (int i = 0; i < toolList.Count; i++)
            {
                if (null == toolList[i] || REWARD_EXCEPTION_SEND_MAIL == toolList[i].Exception)
                    continue;

                ToolModel pTool = Single.User.GetToolItem(toolList[i].ToolId);
                if (null != pTool)
                    pTool.SetQuantity(pTool.GetQuantity() + toolList[i].Qty);
            }
        }

        if (null != chefList)
        {
            for (int i = 0; i < chefList.Count; i++)
            {
                if (null != chefList[i] && 0 < chefList[i].CharacterUniqueId && REWARD_EXCEPTION_SEND_MAIL != chefList[i].Exception)
                    Single.User.AddCharacterInfo(chefList[i].CharacterUniqueId, chefList[i].CharacterId, false);
            }
        }

        if (null != waiterList)
        {
            for (int i = 0; i < waiterList.Count; i++)
            {
                if (null != waiterList[i] && 0 < waiterList[i].CharacterUniqueId && REWARD_EXCEPTION_SEND_MAIL != waiterList[i].Exception)
                    Single.User.AddWaiterInfo(waiterList[i]);
            }
        }
    }

    // 새 레시피 더하기 (맛은 레벨/희귀도의 기본 맛 + 깊은 맛)
    private static void AddRecipe(NRecipeInfo pRecipe)
    {
        RecipeData pData = Single.Table.GetRecipeData((int)pRecipe.RecipeId);
        if (null == pData)
            return;

        int iFlavor = Single.Table.GetRecipeFlavor(pRecipe.Level, pRecipe.RareStar) + pRecipe.DeepFlavor;
        CUserRecipeInfo pInfo = CUserRecipeInfo.Create(pData, pRecipe.RecipeUniqueId, iFlavor, pRecipe.Level, pRecipe.MaxLevel,
            pRecipe.Exp, pRecipe.CookPoint, pRecipe.CoolTimeTicks, pRecipe.IsProtection);

        pInfo.m_iAddedQuantity = pRecipe.AddQuantity;
        pInfo.m_iImprovedFlavor = pRecipe.ImprovedDefault;

        Single.User.AddRecipeInfo(pInfo, true);
    }
}
