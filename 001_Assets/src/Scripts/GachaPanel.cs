/*
 * Runs the ten-draw gacha flow. CheckRequestSetGacha2TenOpen waits until the web queue is empty,
 * prepares the stove and NPC animations and sends the request. onCompleteSetGacha2OpenTen parses
 * the reply into resultData_Ten, adjusts currency totals, sets the rare-recipe and limited-object
 * flags and starts the animation. SetResultGachaOpenTen turns each reward list into cards on
 * Panel_GachaGetTen or Panel_OmakeTen and adds the rewards to Single.User. It reads
 * resultData_Ten, so it needs a reply stored by the handler first. UpdateGachaInfo merges the
 * server's refreshed gacha states into m_GachaEggInfoList and the selected egg.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class GachaPanel : BasePanel
{
    /// <summary>
    /// Applies a ten-draw result by walking each reward list in turn. Each entry is routed by its
    /// Exception value. 101 or 102 puts a card on Panel_OmakeTen at the next cardindex. Any other
    /// value except 103 puts a card on Panel_GachaGetTen. Separately, 102 or 100 only raises
    /// m_Send_MailCount, and every other value adds the reward to the user's holdings.
    /// </summary>
    private void SetResultGachaOpenTen(Res_SetGacha2Open resultData)
    {
        // bSetResult makes the method run once: after a result is applied, later calls return at
        // once, so cards and inventory are not added twice. Nothing in this method clears it.
        if (bSetResult)
            return;

        // cardindex counts Panel_OmakeTen cards, which take slots in order. icardindex counts
        // main-panel cards; only the first 10 are drawn, but icardindex keeps counting past 10.
        var cardindex = 0;
        var icardindex = 0;
        // Clears the main panel's list before new cards are set, so cards from an earlier draw do
        // not remain.
        Panel_GachaGetTen.m_GetItemList.Clear();
        // Stays true unless a non-recipe entry lands on the main panel. Recipe entries and
        // Panel_OmakeTen cards never clear it, and with no main cards at all it stays true. It is
        // passed to IsAllRecipe at the end.
        var cardisrecipe = true;
        if (resultData.NewCobjectList != null)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.Log("resultData.NewCobjectList count = " + resultData.NewCobjectList.Count);
            for (var i = 0; i < resultData.NewCobjectList.Count; i++)
            {
                // Looked up before the branch because both card paths and the PossessionLimit test
                // use it.
                var objectInfo = Single.Table.GetObjectInfo(resultData.NewCobjectList[i].CobjectId);

                if (resultData.NewCobjectList[i].Exception == 101 || resultData.NewCobjectList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;
                    if (SelectServerSetting.m_ShowLog)
                        Debug.Log("Omake On");

                    CGachaGetItem newobjectInfo = new CGachaGetItem(0);
                    newobjectInfo.objectInfo = objectInfo;
                    // Objects with a PossessionLimit of 1 or more get the Sprite_ETC_Gold frame;
                    // all others use Sprite_ETC.
                    if (objectInfo.PossessionLimit >= 1)
                        Panel_OmakeTen.SetCard(cardindex, newobjectInfo, CGachaItemKind.COBJECT, 0,
                            Sprite_ETC_Gold, "GachaPanel");
                    else
                        Panel_OmakeTen.SetCard(cardindex, newobjectInfo, CGachaItemKind.COBJECT, 0, Sprite_ETC, "GachaPanel");

                    cardindex++;
                }
                else if (resultData.NewCobjectList[i].Exception != 103)
                {
                    cardisrecipe = false;
                    var itemInfo = new CGachaGetItem(0);
                    itemInfo.objectInfo = objectInfo;
                    if (objectInfo.PossessionLimit >= 1)
                    {
                        // CardRandomIndexList maps draw order to a panel slot. For example, the
                        // third main card (icardindex 2) goes to slot CardRandomIndexList[2]. The
                        // < 10 guard keeps the lookup inside ten slots.
                        if (icardindex < 10)
                            Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                                CGachaItemKind.COBJECT, Sprite_ETC_Gold, "GachaPanel");
                    }
                    else if (icardindex < 10)
                    {
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.COBJECT, Sprite_ETC, "GachaPanel");
                    }

                    icardindex++;
                }

                // Mail-or-inventory routing does not depend on the card choice. A 102 entry both
                // shows on Panel_OmakeTen and counts as mail. A 103 entry shows no card but still
                // reaches the inventory.
                if (resultData.NewCobjectList[i].Exception == 102 || resultData.NewCobjectList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                }
                else
                {
                    // Adds the object under its unique ID, so the client inventory matches the
                    // server without a reload.
                    Single.User.AddObjectInventoryInfo(resultData.NewCobjectList[i].CobjectUniqueId,
                        resultData.NewCobjectList[i].CobjectId);
                }
            }
        }

        if (resultData.NewWaiterList != null)
        {
            for (var i = 0; i < resultData.NewWaiterList.Count; i++)
            {
                if (SelectServerSetting.m_ShowLog)
                    Debug.LogWarning("Waiter Get");

                var characterInfo = Single.Table.GetCharacterInfo(resultData.NewWaiterList[i].CharacterId);
                var itemInfo = new CGachaGetItem(0);
                itemInfo.characterInfo = characterInfo;
                // Waiters and chefs follow the same routing as objects. Character cards pass 1 as
                // the Panel_OmakeTen count.
                if (resultData.NewWaiterList[i].Exception == 101 || resultData.NewWaiterList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;

                    Panel_OmakeTen.SetCard(cardindex, itemInfo, CGachaItemKind.CHARACTER, 1, Sprite_ETC, "GachaPanel");
                    cardindex++;
                }
                else if (resultData.NewWaiterList[i].Exception != 103)
                {
                    cardisrecipe = false;
                    if (icardindex < 10)
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.CHARACTER, Sprite_ETC, "GachaPanel");

                    icardindex++;
                }

                if (resultData.NewWaiterList[i].Exception == 102 || resultData.NewWaiterList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                }
                else
                {
                    // A waiter that arrives with an empty Name gets its display name from the
                    // table. If the table has no row (CharacterID comes back 0), the waiter is
                    // left out of the user data rather than stored without a name.
                    var bIsNull = false;
                    var newWaiter = resultData.NewWaiterList[i];
                    if (newWaiter.Name.Length == 0 && newWaiter.CharacterId != 0)
                    {
                        var newWaiterChInfo = Single.Table.GetCharacterInfo(newWaiter.CharacterId);
                        if (newWaiterChInfo.CharacterID == 0)
                        {
                            if (SelectServerSetting.m_ShowLog)
                                Debug.Log("CCharacterInfo is NULL - " + newWaiter.CharacterId);
                            bIsNull = true;
                        }
                        else
                        {
                            newWaiter.Name = Single.Table.GetString(newWaiterChInfo.NameIndex);
                        }
                    }

                    if (bIsNull == false)
                        Single.User.AddWaiterInfo(newWaiter);
                }
            }
        }

        if (resultData.NewChefList != null)
        {
            for (var i = 0; i < resultData.NewChefList.Count; i++)
            {
                if (SelectServerSetting.m_ShowLog)
                    Debug.LogWarning("chef Get");
                var characterInfo = Single.Table.GetCharacterInfo(resultData.NewChefList[i].CharacterId);
                var itemInfo = new CGachaGetItem(0);
                itemInfo.characterInfo = characterInfo;
                if (resultData.NewChefList[i].Exception == 101 || resultData.NewChefList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;

                    Panel_OmakeTen.SetCard(cardindex, itemInfo, CGachaItemKind.CHARACTER, 1, Sprite_ETC, "GachaPanel");
                    cardindex++;
                }
                else if (resultData.NewChefList[i].Exception != 103)
                {
                    cardisrecipe = false;
                    if (icardindex < 10)
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.CHARACTER, Sprite_ETC, "GachaPanel");
                    icardindex++;
                }

                if (resultData.NewChefList[i].Exception == 102 || resultData.NewChefList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                }
                else
                {
                    // Chefs are registered by their unique ID and table ID.
                    Single.User.AddCharacterInfo(resultData.NewChefList[i].CharacterUniqueId,
                        resultData.NewChefList[i].CharacterId, false);
                }
            }
        }

        if (resultData.NewToolList != null)
        {
            for (var i = 0; i < resultData.NewToolList.Count; i++)
            {
                if (SelectServerSetting.m_ShowLog)
                    Debug.LogWarning("tool Get");

                // viewTool is the user's own tool entry. When the reward is not mailed, its
                // quantity rises by Qty: for example, 3 held plus Qty 2 gives 5.
                var toolInfo = Single.Table.GetToolData(resultData.NewToolList[i].ToolId);
                var viewTool = Single.User.GetToolItem(resultData.NewToolList[i].ToolId);
                var itemInfo = new CGachaGetItem(0);
                itemInfo.toolData = toolInfo;
                itemInfo.toolCount = resultData.NewToolList[i].Qty;
                if (resultData.NewToolList[i].Exception == 101 || resultData.NewToolList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;

                    Panel_OmakeTen.SetCard(cardindex, itemInfo, CGachaItemKind.TOOL, resultData.NewToolList[i].Qty,
                        Sprite_ETC, "GachaPanel");
                    cardindex++;
                }
                else if (resultData.NewToolList[i].Exception != 103)
                {
                    cardisrecipe = false;
                    if (icardindex < 10)
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.TOOL, Sprite_ETC, "GachaPanel", resultData.NewToolList[i].Qty);
                    icardindex++;
                }

                if (resultData.NewToolList[i].Exception == 102 || resultData.NewToolList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                }
                else
                {
                    viewTool.SetQuantity(viewTool.GetQuantity() + resultData.NewToolList[i].Qty);
                }
            }
        }

        if (resultData.NewMaterialList != null)
        {
            for (var i = 0; i < resultData.NewMaterialList.Count; i++)
            {
                var materialInfo = Single.Table.GetMaterialData(resultData.NewMaterialList[i].MaterialId);
                var viewMaterial =
                    Single.User.m_pStorage.GetMaterial(resultData.NewMaterialList[i].MaterialId);
                // isnew marks a material created here. When the user has no entry and the reward
                // is not mailed, AddMaterial creates the entry with this reward. The later
                // AddMaterial is then skipped so the Qty is not counted twice.
                var isnew = false;
                if (viewMaterial == null && resultData.NewMaterialList[i].Exception != 102 &&
                    resultData.NewMaterialList[i].Exception != 100)
                {
                    isnew = true;
                    Single.User.m_pStorage.AddMaterial(resultData.NewMaterialList[i]);
                    viewMaterial =
                        Single.User.m_pStorage.GetMaterial(resultData.NewMaterialList[i].MaterialId);
                }

                var itemInfo = new CGachaGetItem(0);
                itemInfo.materialData = materialInfo;
                itemInfo.materialCount = resultData.NewMaterialList[i].Qty;
                if (resultData.NewMaterialList[i].Exception == 101 || resultData.NewMaterialList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;

                    Panel_OmakeTen.SetCard(cardindex, itemInfo, CGachaItemKind.MATERIAL,
                        resultData.NewMaterialList[i].Qty, Sprite_ETC, "GachaPanel");
                    cardindex++;
                }
                else if (resultData.NewMaterialList[i].Exception != 103)
                {
                    cardisrecipe = false;
                    if (icardindex < 10)
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.MATERIAL, Sprite_ETC, "GachaPanel", resultData.NewMaterialList[i].Qty);
                    icardindex++;
                }

                if (resultData.NewMaterialList[i].Exception == 102 || resultData.NewMaterialList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                }
                else
                {
                    if (isnew == false)
                    {
                        // Only materials that already existed are added here; new ones were added
                        // above.
                        Single.User.m_pStorage.AddMaterial(resultData.NewMaterialList[i]);
                    }
                }
            }
        }

        if (resultData.NewRecipeList != null)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.Log("resultData.NewRecipeList count = " + resultData.NewRecipeList.Count);

            var qaRareStar = new List<NRecipeInfo>();
            for (var i = 0; i < resultData.NewRecipeList.Count; i++)
            {
                var iteminfo = resultData.NewRecipeList[i];

                var userRecipeInfo = Single.User.GetRecipeInfoByUniqueID(iteminfo.RecipeUniqueId);
                // The gained Exp is the recipe's Exp minus the previous level's threshold for its
                // RareStar. Example: Level 3, RareStar 4, level-2 exp[3] = 500 and Exp 620 give
                // addheal 120. At Level 1 the threshold stays 0, so all Exp counts. A negative
                // difference is clamped to 0.
                var beforemaxhp = 0;
                if (iteminfo.Level - 1 > 0)
                    beforemaxhp = Single.Table.GetRecipeExpInfo(iteminfo.Level - 1).exp[
                        iteminfo.RareStar - 1];
                var addheal = iteminfo.Exp - beforemaxhp;
                if (addheal <= 0)
                    addheal = 0;
                var recipeData = Single.Table.GetRecipeData((int)iteminfo.RecipeId);
                // Flavor is the table value for this level and RareStar plus the entry's
                // DeepFlavor. For example, a table value of 40 with DeepFlavor 5 gives 45.
                var flavor = Single.Table.GetRecipeFlavor(iteminfo.Level, iteminfo.RareStar) +
                             iteminfo.DeepFlavor;
                // Builds the client recipe object from the server fields. AddedQuantity and
                // ImprovedDefault are copied onto it afterwards.
                var newUserRecipeInfo = CUserRecipeInfo.Create(recipeData,
                    iteminfo.RecipeUniqueId, flavor, iteminfo.Level, iteminfo.MaxLevel, iteminfo.Exp, iteminfo.CookPoint,
                    iteminfo.CoolTimeTicks, iteminfo.IsProtection);
                newUserRecipeInfo.m_iAddedQuantity = iteminfo.AddQuantity;
                newUserRecipeInfo.m_iImprovedFlavor = iteminfo.ImprovedDefault;
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("DeepFlavor = " + iteminfo.DeepFlavor);
                    Debug.Log("ImprovedDefault = " + newUserRecipeInfo.m_iImprovedFlavor);
                }

                var itemInfo = new CGachaGetItem(0);
                itemInfo.recipeInfo = iteminfo;
                itemInfo.recipeInfo.DeepFlavor = iteminfo.DeepFlavor;
                // The card shows the Exp gained at the current level, not the total Exp.
                itemInfo.recipeInfo.Exp = (int)addheal;
                itemInfo.userrecipeInfo = newUserRecipeInfo;
                // Recipes decide mail or inventory before choosing a card. Recipes kept here are
                // added to the user's recipes at once.
                if (resultData.NewRecipeList[i].Exception == 102 || resultData.NewRecipeList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                }
                else
                {
                    Single.User.AddRecipeInfo(newUserRecipeInfo, true);
                    qaRareStar.Add(itemInfo.recipeInfo);
                }

                if (resultData.NewRecipeList[i].Exception == 101 || resultData.NewRecipeList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;
                    if (SelectServerSetting.m_ShowLog)
                        Debug.Log("Omake On");

                    Panel_OmakeTen.SetCard(cardindex, itemInfo, CGachaItemKind.RECIPE, 0, Sprite_Silver, "GachaPanel");
                    cardindex++;
                }
                else if (resultData.NewRecipeList[i].Exception != 103)
                {
                    // Recipe cards use Sprite_Silver and pass 0 as the count. Unlike the other
                    // kinds, they leave cardisrecipe as it is.
                    if (icardindex < 10)
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.RECIPE, Sprite_Silver, "GachaPanel", 0);
                    icardindex++;
                }
            }
        }

        if (resultData.NewItemList != null)
        {
            for (var i = 0; i < resultData.NewItemList.Count; i++)
            {
                var shopItemInfo = Single.Table.GetShopItemInfo(resultData.NewItemList[i].ItemId);
                // Items missing from the shop table are skipped entirely: no card, no mail count
                // and no currency change.
                if (shopItemInfo == null)
                {
                    if (SelectServerSetting.m_ShowLog)
                        Debug.LogError(string.Format("테이블에 존재하지 않는 아이템입니다.(ID : {0})",
                            resultData.NewItemList[i].ItemId));
                    continue;
                }

                var itemInfo = new CGachaGetItem(0);
                itemInfo.shopItemInfo = shopItemInfo;
                if (resultData.NewItemList[i].Exception == 101 || resultData.NewItemList[i].Exception == 102)
                {
                    Panel_GachaGetTen.bOmakeOn = true;
                    if (SelectServerSetting.m_ShowLog)
                        Debug.Log("Omake On");

                    Panel_OmakeTen.SetCard(cardindex, itemInfo, CGachaItemKind.SHOPITEM,
                        resultData.NewItemList[i].Count, Sprite_ETC, "GachaPanel");
                    cardindex++;
                }
                else if (resultData.NewItemList[i].Exception != 103)
                {
                    cardisrecipe = false;
                    if (icardindex < 10)
                    {
                        // shopitemCount is set only on cards that are actually drawn.
                        itemInfo.shopitemCount = resultData.NewItemList[i].Count;
                        Panel_GachaGetTen.SetCard(CardRandomIndexList[icardindex], itemInfo,
                            CGachaItemKind.SHOPITEM, Sprite_ETC, "GachaPanel", resultData.NewItemList[i].Count);
                    }

                    icardindex++;
                }

                if (resultData.NewItemList[i].Exception == 102 || resultData.NewItemList[i].Exception == 100)
                {
                    m_Send_MailCount++;
                    // Mailed items stop here, so their Count is not added to any total.
                    continue;
                }

                // Each listed shop item ID adds its Count to one user total; unlisted IDs change
                // nothing. Example: an item with ID 1020000 and Count 500 raises Coin by 500.
                if (shopItemInfo.ID == 1010000)
                    Single.User.Ruby += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 1020000)
                    Single.User.Coin += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 1030000)
                    Single.User.GachaPoint += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 1040000)
                    Single.User.PiyoStamp += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 1050000)
                {
                    Single.User.PecoriMedal += resultData.NewItemList[i].Count;
                    // A 103 entry for ID 1050000 still counts into PecoriMedal. Its Count is also
                    // kept in ExtraPecoriMedal, which UpdateGachaInfo shows as a card on both
                    // pecori panels.
                    if (resultData.NewItemList[i].Exception == 103)
                        ExtraPecoriMedal = resultData.NewItemList[i].Count;
                }

                if (shopItemInfo.ID == 2000000)
                    Single.User.RestaurantExp += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 3010000)
                    Single.User.GachaTicket += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 3020000)
                    Single.User.BlackGachaTicket += resultData.NewItemList[i].Count;

                if (shopItemInfo.ID == 3110000)
                    Single.User.MakanaiTicket += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 3120000)
                    Single.User.CPDrink += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 3130000)
                    Single.User.BathTicket += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 3140000)
                    Single.User.FriendFoodAllEatStick += resultData.NewItemList[i].Count;
                if (shopItemInfo.ID == 3150000)
                    Single.User.FriendChefAllPalmStick += resultData.NewItemList[i].Count;
            }
        }

        // Sets the five goods to the server totals in resultData_Ten. For those goods, the final
        // values are the server's Resource whatever the additions above produced.
        for (var i = 0; i < resultData_Ten.RefreshGoodsList.Count; i++)
        {
            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.Ruby)
                Single.User.Ruby = resultData_Ten.RefreshGoodsList[i].Resource;
            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.Coin)
                Single.User.Coin = resultData_Ten.RefreshGoodsList[i].Resource;
            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.GachaPoint)
                Single.User.GachaPoint = resultData_Ten.RefreshGoodsList[i].Resource;
            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.PecoriMedal)
                Single.User.PecoriMedal = resultData_Ten.RefreshGoodsList[i].Resource;
            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.PiyoStamp)
                Single.User.PiyoStamp = resultData_Ten.RefreshGoodsList[i].Resource;
        }

        // Hands the results to the panels: the all-recipe flag first, then the Panel_OmakeTen card
        // count, used both as its random count and for its card layout.
        Panel_GachaGetTen.IsAllRecipe(cardisrecipe);
        Panel_OmakeTen.RandomCount = cardindex;
        Panel_OmakeTen.SetCardPos(cardindex);
        GachaRecipeGetPecoriPanel.bTenOpen = true;
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("Omake OmakeIndex = " + cardindex);
        // Passing false skips UpdateGachaInfo's final one-draw button check.
        UpdateGachaInfo(resultData, false);

        // Set only after every list is applied, so the guard at the top blocks later calls.
        bSetResult = true;
    }

    /// <summary>
    /// Merges the server's refreshed gacha states into the egg list and the selected egg, and shows
    /// any extra medal card. It then hides "once more" buttons when the black ticket or the
    /// one-draw state no longer allows another draw. When RefreshGachaList is null, nothing
    /// happens, including the medal and button steps.
    /// </summary>
    private void UpdateGachaInfo(Res_SetGacha2Open resultData, bool _isOne = true)
    {
        if (resultData.RefreshGachaList == null)
            return;

        // Matches eggs to refresh entries by EggID == GachaId, and break stops at the first match
        // for each egg. Each match is read into a local, updated and written back at index i.
        for (var i = 0; i < m_GachaEggInfoList.Count; i++)
        {
            for (var j = 0; j < resultData.RefreshGachaList.Count; j++)
            {
                if (m_GachaEggInfoList[i].EggID == resultData.RefreshGachaList[j].GachaId)
                {
                    var item = m_GachaEggInfoList[i];
                    item.OneAbleType = (Gacha2OneAbleType)resultData.RefreshGachaList[j].OneAbleType;
                    item.TenAbleType = (Gacha2TenAbleType)resultData.RefreshGachaList[j].TenAbleType;
                    item.OneAbleBonusType = (Gacha2BonusAbleType)resultData.RefreshGachaList[j].OneBonusAbleType;
                    item.TenAbleBonusType = (Gacha2BonusAbleType)resultData.RefreshGachaList[j].TenBonusAbleType;
                    item.OneRestrictionCount = resultData.RefreshGachaList[j].OneAbleCount;
                    item.TenRestrictionCount = resultData.RefreshGachaList[j].TenAbleCount;

                    m_GachaEggInfoList[i] = item;

                    // When the updated egg is the selected one, the selection and its restriction
                    // counts are refreshed and its UI is redrawn for the one-draw or ten-draw
                    // view.
                    if (m_selectedItemInfo.EggID == m_GachaEggInfoList[i].EggID)
                    {
                        m_selectedItemInfo = m_GachaEggInfoList[i];
                        m_selectedOneRestrictCount = resultData.RefreshGachaList[j].OneAbleCount;
                        m_selectedTenRestrictCount = resultData.RefreshGachaList[j].TenAbleCount;

                        SetEggUIByAbleType(m_GachaEggInfoList[i], _isOne);
                    }

                    break;
                }
            }
        }

        // ExtraPecoriMedal is set by SetResultGachaOpenTen. The same card object is given to both
        // pecori panels.
        if (ExtraPecoriMedal > 0)
        {
            var itemInfo = new CGachaGetItem(0);
            itemInfo.PecoriPoint = ExtraPecoriMedal;
            Panel_PecoriOne.SetCard(itemInfo, CGachaItemKind.PECORI, Sprite_ETC, "GachaPanel");
            Panel_PecoriTen.SetCard(itemInfo, CGachaItemKind.PECORI, Sprite_ETC, "GachaPanel");
        }

        //if BONUS added
        if (resultData.NewItemList != null && resultData.NewItemList.Count > 0)
        {
            for (var i = 0; i < resultData.NewItemList.Count; i++)
            {
                // 3020000 is the ID that SetResultGachaOpenTen adds to BlackGachaTicket. When it
                // was received, both once-more buttons hide if no ticket is left, or if one is
                // left and the selected egg's OneAbleBonusType is 0. The Panel_OmakeOne button
                // also hides when ExtraPecoriMedal is positive.
                if (resultData.NewItemList[i].ItemId == 3020000)
                {
                    if (Single.User.BlackGachaTicket <= 0)
                    {
                        Panel_GachaGetOne.Button_OnceMore.gameObject.SetActive(false);
                        Panel_OmakeOne.Button_OnceMore.gameObject.SetActive(false);
                    }

                    if (Single.User.BlackGachaTicket == 1 && m_selectedItemInfo.OneAbleBonusType == 0)
                    {
                        Panel_GachaGetOne.Button_OnceMore.gameObject.SetActive(false);
                        Panel_OmakeOne.Button_OnceMore.gameObject.SetActive(false);
                    }

                    if (Single.UIPanel.Get<GachaPanel>().ExtraPecoriMedal > 0)
                    {
                        Panel_OmakeOne.Button_OnceMore.gameObject.SetActive(false);
                    }
                }
            }
        }

        // Pushes the updated list to the scroll view after all merges.
        m_GachaScrollRect.SetEggList(m_GachaEggInfoList);

        // One-draw only: a zero rare rate or an exceeded restriction count hides the main
        // once-more button.
        if (_isOne)
        {
            if (m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.OneRareRateZero
                || m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.RestrictionCountOver)
                Panel_GachaGetOne.Button_OnceMore.gameObject.SetActive(false);
        }
    }

    #region Spine Type

    /// <summary>
    /// Hides the first graphic of the EGG, NPC, NPC_RARE, SHINE and STOVE spine entries before a
    /// new draw animation is set up.
    /// </summary>
    private void HideGraphic()
    {
        m_dicSpineUI[SPINE_UI_TYPE.EGG][0].m_graphic.gameObject.SetActive(false);
        m_dicSpineUI[SPINE_UI_TYPE.NPC][0].m_graphic.gameObject.SetActive(false);
        m_dicSpineUI[SPINE_UI_TYPE.NPC_RARE][0].m_graphic.gameObject.SetActive(false);
        m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.gameObject.SetActive(false);

        m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.gameObject.SetActive(false);
    }


    #endregion

    /// <summary>
    /// Coroutine that sends the ten-draw request once no other request is pending. The gacha ID and
    /// able type are kept in fields; the response handler reads _tempgachaid for analytics.
    /// </summary>
    IEnumerator CheckRequestSetGacha2TenOpen(uint _gachaid, NTotalGoods _totalgoods,
        Gacha2TenAbleType _abletype)
    {
        _tempgachaid = _gachaid;
        _temptentype = _abletype;

        // Polls once per frame until Single.Web reports no pending sends.
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            // Shows and enables the animation button, hides the graphics, resets both animation
            // states to fl_start and clears every spine RepeatCount. The stove graphic also stops
            // taking raycasts.
            Button_AnimationGacha.gameObject.SetActive(true);
            Button_AnimationGacha.GetComponent<UnityEngine.UI.Image>().enabled = true;
            Button_AnimationGacha.enabled = true;
            HideGraphic();
            m_StoveAnimationState = StoveAnimationState.fl_start;
            m_NPCAnimationState = NPCAnimationState.fl_start;

            m_dicSpineUI[GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic.raycastTarget = false;
            m_dicSpineUI[SPINE_UI_TYPE.EGG][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.NPC][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.NPC_RARE][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount = 0;

            // The listener is registered before the request is sent, so the completion event
            // cannot arrive first.
            bSkipBackTen = true;
            Single.Web.AddEventListener("common web complete", onCompleteSetGacha2OpenTen);
            Single.Web.RequestSetGacha2TenOpen(Single.Web.GetProtocolSeq(), _gachaid, _totalgoods, _abletype);
        }
    }

    /// <summary>
    /// Handles the ten-draw reply on the shared "common web complete" event. It stores the parsed
    /// packet in resultData_Ten and, on success, prepares flags and totals and then starts the
    /// animation.
    /// </summary>
    private void onCompleteSetGacha2OpenTen(BaseEvent _event)
    {
        var strResult = Single.Web.GetStringResultData(PROTODEF.SetGacha2TenOpen);
        resultData_Ten = GameReceivePacket.ResponsePacketData<Res_SetGacha2Open>(strResult);

        // A null packet, a non-zero Result or an empty string counts as failure. The animation
        // button is hidden, clicks are allowed again, the loading panel closes and the listener is
        // removed.
        if (resultData_Ten == null || resultData_Ten.Result != 0 || string.IsNullOrEmpty(strResult))
        {
            Button_AnimationGacha.GetComponent<UnityEngine.UI.Image>().enabled = false;
            Button_AnimationGacha.enabled = false;
            Button_AnimationGacha.gameObject.SetActive(false);
            PreventDoubleClick(false);
            Single.UIGlobal.CloseLoadingPanel();

            Single.Web.RemoveEventListener("common web complete", onCompleteSetGacha2OpenTen);
            return;
        }

        // The listener is removed on success too, because the event name is shared and it would
        // otherwise also fire on later requests.
        Single.Web.RemoveEventListener("common web complete", onCompleteSetGacha2OpenTen);

        Dictionary<string, string> param = new Dictionary<string, string>();
        param.Add("gachaid", _tempgachaid.ToString());
        AppsFlyer.trackRichEvent("af_total_use_gacha_premium10", param);

        // Clears RareFiveRecipeReceiveList, then fills it from the front with one true per
        // received recipe of RareStar 5 or more, skipping 101 and 103 entries. Example: RareStar
        // 3, 5 and 5 give true, true, then false.
        var qaReciveIndex = 0;
        for (var i = 0; i < RareFiveRecipeReceiveList.Length; i++)
            RareFiveRecipeReceiveList[i] = false;

        if (resultData_Ten.NewRecipeList != null)
        {
            for (var i = 0; i < resultData_Ten.NewRecipeList.Count; i++)
            {
                if (resultData_Ten.NewRecipeList[i].Exception == 101)
                    continue;

                if (resultData_Ten.NewRecipeList[i].Exception != 103 &&
                    resultData_Ten.NewRecipeList[i].RareStar >= 5)
                {
                    RareFiveRecipeReceiveList[qaReciveIndex] = true;
                    qaReciveIndex += 1;
                }
            }
        }

        // subRuby is the Ruby spent. Example: Ruby 1000, Resource 700 and bonus 50 give subRuby
        // 350. FreeRuby then drops by 350 and rises by 50, and Ruby becomes 650. FreeRubyZero
        // records whether FreeRuby was 0 before the deduction.
        for (var i = 0; i < resultData_Ten.RefreshGoodsList.Count; i++)
        {
            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.Ruby)
            {
                var bonusRuby = CheckBonus(CGoodsType.Ruby, resultData_Ten.NewItemList);
                int subRuby = Single.User.Ruby - resultData_Ten.RefreshGoodsList[i].Resource + (int)bonusRuby;

                if (subRuby > 0)
                {
                    Dictionary<string, string> param2 = new Dictionary<string, string>();
                    param2.Add("af_gachaten", _tempgachaid.ToString());
                    AppsFlyer.trackRichEvent("af_ruby_type", param2);

                    if (Single.User.FreeRuby == 0)
                        Single.User.FreeRubyZero = true;
                    else
                        Single.User.FreeRubyZero = false;

                    Single.User.FreeRuby = Single.User.FreeRuby - subRuby;

                    if (AppsFlyerManager.Instance != null)
                        AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(subRuby, "af_gachaten", false, 0, true, _tempgachaid);
                }

                if (bonusRuby > 0)
                {
                    Single.User.FreeRuby = Single.User.FreeRuby + (int)bonusRuby;

                    if (AppsFlyerManager.Instance != null)
                        AppsFlyerManager.Instance.MeasureGetFreeRuby((int)bonusRuby, "af_gachaten");
                }

                // This Ruby total and the other four goods below are set to the server total minus
                // CheckBonus's amount for that goods type from NewItemList.
                Single.User.Ruby = resultData_Ten.RefreshGoodsList[i].Resource - (int)bonusRuby;
            }

            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.Coin)
            {
                var bonusValue = CheckBonus(CGoodsType.Coin, resultData_Ten.NewItemList);
                Single.User.Coin = resultData_Ten.RefreshGoodsList[i].Resource - (int)bonusValue;
            }

            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.GachaPoint)
            {
                var bonusValue = CheckBonus(CGoodsType.GachaPoint, resultData_Ten.NewItemList);
                Single.User.GachaPoint = resultData_Ten.RefreshGoodsList[i].Resource - (int)bonusValue;
            }

            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.PecoriMedal)
            {
                var bonusValue = CheckBonus(CGoodsType.PekoriMedal, resultData_Ten.NewItemList);
                Single.User.PecoriMedal = resultData_Ten.RefreshGoodsList[i].Resource - (int)bonusValue;
            }

            if (resultData_Ten.RefreshGoodsList[i].GoodsType == (byte)GameProtocol.EGoodsType.PiyoStamp)
            {
                var bonusValue = CheckBonus(CGoodsType.PiyoStamp, resultData_Ten.NewItemList);
                Single.User.PiyoStamp = resultData_Ten.RefreshGoodsList[i].Resource - (int)bonusValue;
            }
        }

        if (SelectServerSetting.m_ShowLog)
            Debug.Log("onCompleteSetGachaOpenTen");

        // Becomes true when any object not marked 101, 102 or 103 has a PossessionLimit of 1 or
        // more, the same test that chooses the gold frame.
        bLimitQtyReceived = false;
        if (resultData_Ten.NewCobjectList != null)
        {
            for (var i = 0; i < resultData_Ten.NewCobjectList.Count; i++)
            {
                var newobjectInfo = Single.Table.GetObjectInfo(resultData_Ten.NewCobjectList[i].CobjectId);
                if (resultData_Ten.NewCobjectList[i].Exception == 101 ||
                    resultData_Ten.NewCobjectList[i].Exception == 102)
                    continue;

                if (resultData_Ten.NewCobjectList[i].Exception != 103 && newobjectInfo.PossessionLimit >= 1)
                {
                    bLimitQtyReceived = true;
                }
            }
        }

        // The animation starts only after the flags and totals above are set.
        PlayAnimation();

        // The selected listener is added only when it is absent, so repeated draws do not stack
        // handlers.
        if (!Button_AnimationGacha.HasEventListener("selected", onSelectedButton))
        {
            Button_AnimationGacha.gameObject.SetActive(true);
            Button_AnimationGacha.AddEventListener("selected", onSelectedButton);
        }

        // Closes the loading panel 0.3 seconds later through Single.Coroutine.
        Single.Coroutine.WaitTime(() => { Single.UIGlobal.CloseLoadingPanel(); }, 0.3f);

    }
}
