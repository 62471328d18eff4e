/*
 * Applies a waiter skill's coin effect when a food item is resolved, using the recipe's cookPrice
 * and whether the food was dumped. Most skills change User.Coin directly, clearing bCoinLackAdd
 * while the coin change runs and setting it back afterwards. NotDecreaseFoodCount instead queues
 * the sale through EnqueueFoodSales. DisappearFood removes one served portion and dequeues the
 * food. CheckLeftImageFood shows the left image on each stove whose food is Ready, once the
 * selection lists are empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cook2;

public partial class CharacterManager : DispatcherObject
{
    private void SetFoodSales_Skill(WaiterSkill _skill, CUserFoodInfo userFoodInfo)
    {
        RecipeData recipeData = Cook2.Single.Table.GetRecipeData((Int32)userFoodInfo.RecipeID);
        int coinCount = 0;

        // _skill holds one value, so at most one of the following skill blocks runs.
        if (_skill == WaiterSkill.GainCoinWhenCleanDish)
        {
            // Both branches grant exactly one coin, whatever the food state.
            if (userFoodInfo.State == CFoodState.Dump)
            {
                coinCount = 1;
                if (coinCount < 1) coinCount = 1;
                Cook2.Single.User.bCoinLackAdd = false;
                Cook2.Single.User.Coin += coinCount;
                Cook2.Single.User.bCoinLackAdd = true;
            }
            else
            {
                coinCount = 1;
                Cook2.Single.User.bCoinLackAdd = false;
                Cook2.Single.User.Coin += coinCount;
                Cook2.Single.User.bCoinLackAdd = true;
            }
        }
        if (_skill == WaiterSkill.DecreasePay)
        {
            if (userFoodInfo.State == CFoodState.Dump)
            {
                // The cast applies before the halving. With cookPrice 25: 2.5 becomes 2, and 2 / 2
                // gives 1. With cookPrice 8: 0.8 becomes 0, which the clamp raises to 1.
                coinCount = (int)((float)recipeData.cookPrice * 0.1f) / 2;
                if (coinCount < 1) coinCount = 1;
                Cook2.Single.User.bCoinLackAdd = false;
                Cook2.Single.User.Coin -= coinCount;
                Cook2.Single.User.bCoinLackAdd = true;
            }
            else
            {
                // Integer halving, so a cookPrice of 25 deducts 12, and a cookPrice of 1 gives 0,
                // which the clamp raises to 1.
                coinCount = recipeData.cookPrice / 2;
                if (coinCount < 1) coinCount = 1;
                Cook2.Single.User.bCoinLackAdd = false;
                Cook2.Single.User.Coin -= coinCount;
                Cook2.Single.User.bCoinLackAdd = true;
            }
        }
        if (_skill == WaiterSkill.NotDecreaseFoodCount)
        {
            if (userFoodInfo.State == CFoodState.Dump)
            {
                // A dumped food is worth ten percent of cookPrice, with a minimum of one coin. The
                // full-price branch below has no minimum.
                coinCount = (int)((float)recipeData.cookPrice * 0.1f);
                if (coinCount < 1) coinCount = 1;

                // The amount is queued against the food's unique ID rather than added to Coin
                // here.
                Cook2.Single.User.EnqueueFoodSales(userFoodInfo.FoodUniqueID, coinCount, WaiterSkill.NotDecreaseFoodCount);
            }
            else
            {
                coinCount = recipeData.cookPrice;
                Cook2.Single.User.EnqueueFoodSales(userFoodInfo.FoodUniqueID, coinCount, WaiterSkill.NotDecreaseFoodCount);
            }
        }
        if (_skill == WaiterSkill.IncreasePayAmount)
        {
            if (userFoodInfo.State == CFoodState.Dump)
            {
                coinCount = (int)((float)recipeData.cookPrice * 0.1f);
                if (coinCount < 1) coinCount = 1;
                Cook2.Single.User.bCoinLackAdd = false;
                Cook2.Single.User.Coin += coinCount;
                Cook2.Single.User.bCoinLackAdd = true;
            }
            else
            {
                coinCount = recipeData.cookPrice;
                Cook2.Single.User.bCoinLackAdd = false;
                Cook2.Single.User.Coin += coinCount;
                Cook2.Single.User.bCoinLackAdd = true;
            }
        }
        if (_skill == WaiterSkill.DisappearFood)
        {
            ServedFoodInfo servedFoodInfo = Cook2.Single.GameScene.GetFoodInfo(userFoodInfo.FoodUniqueID);
            // One portion is taken off the served count and written back before the food leaves
            // the user's queue.
            servedFoodInfo.Count = servedFoodInfo.Count - 1;
            Cook2.Single.GameScene.SetFoodInfo(servedFoodInfo);
            Cook2.Single.User.DequeueFood(userFoodInfo.FoodUniqueID);
        }
    }

    // 레프트 이미지 노노 기능 추가
    private void CheckLeftImageFood()
    {
        // This runs only when the flag is set and no stove, delivery waiter or food ID is pending.
        // Clearing the flag makes the scan happen once per time it is set.
        if (bCheckLeftImageOnGonro && m_SelectedStoveList.Count == 0 && m_SelectedWaiterToDeliveryList.Count == 0 && m_FoodUniqueIDList.Count == 0)
        {
            bCheckLeftImageOnGonro = false;
            List<UserObjectDisposeInfo> userObjectList = Cook2.Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Stove);
            if (userObjectList != null && userObjectList.Count > 0)
            {
                for (int i = 0; i < userObjectList.Count; i++)
                {
                    UserObjectDisposeInfo userObjectDisposeInfo = userObjectList[i];
                    CUserFoodInfo userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(userObjectDisposeInfo.ObjectUniqueID);
                    // Only stoves whose food is in the Ready state get the left image thrown.
                    if (userFoodInfo.State == CFoodState.Ready)
                    {
                        LayerManager.Instance.getInteriorLayer().ThrowLeftImageByObjectUniqueID(userObjectDisposeInfo.ObjectUniqueID);
                    }
                }
            }
        }
    }
    
    public void CloseMainMenu()
	{
        Cook2.Single.UIRestaurant.CloseMainMenu();
	}
}
