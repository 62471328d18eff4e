/*
 * Turns the server reply to a single gacha draw into local user state and result cards.
 * onCompleteSetGacha2OpenOne parses the reply into resultData_One and sends analytics events. It
 * also consumes any flagged tickets, sets goods balances to the server totals less their bonus
 * amounts, marks five-star recipes and starts the reveal animation with the selection button
 * armed. SetResultGachaOpenOne later routes every reward by its Exception code to the omake card,
 * the main card, the mail count or local inventory, and finally restores goods balances to the
 * exact server totals. ShuffleTenCards produces a random order of card indices in
 * CardRandomIndexList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;
using DG.Tweening;
using System.Text;
using Cook2Network;
using System;
using UnityEngine.SocialPlatforms;
using GameProtocol;

#pragma warning disable 0219

public partial class GachaPanel : BasePanel {

    /// <summary>
    /// Handler for the shared web completion event. It reads and parses the stored response string
    /// for the one-open protocol, then unregisters itself before any other step, so a later
    /// completion event for a different request does not run this code again.
    /// </summary>
    public void onCompleteSetGacha2OpenOne(BaseEvent _event) {
        string GameFileData = Single.Web.GetStringResultData(PROTODEF.SetGacha2OneOpen);
        resultData_One = GameReceivePacket.ResponsePacketData<Res_SetGacha2Open>(GameFileData);

        Single.Web.RemoveEventListener("common web complete", onCompleteSetGacha2OpenOne);

		// A null parse, a nonzero Result or an empty response string all take the same path. The
		// animation button is hidden and disabled, loading closes, clicks are re-enabled, and the
		// method returns without touching any user state or ticket flags.
		if( null == resultData_One || resultData_One.Result != 0 || string.IsNullOrEmpty( GameFileData ) ) {
			Button_AnimationGacha.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Button_AnimationGacha.enabled = false;
            Button_AnimationGacha.gameObject.SetActive(false);
            Single.UIGlobal.CloseLoadingPanel();

            PreventDoubleClick(false);

            return;
		}

		// The first two branches are exclusive: DailyFree sends the free-gacha event, and every
		// other type sends the premium one. Premium then also matches the check below, so a
		// premium draw sends two events.
		if(_temptype == Gacha2OneAbleType.DailyFree)
        {
            Dictionary<string, string> myDictionary = new Dictionary<string, string>();
            myDictionary.Add("gachaid", _tempgachaid.ToString());
            AppsFlyer.trackRichEvent("af_total_use_freegacha", myDictionary);
        }
        else // 아담스가챠
        {

            Dictionary<string, string> myDictionary = new Dictionary<string, string>();
            myDictionary.Add("gachaid", _tempgachaid.ToString());
            AppsFlyer.trackRichEvent("af_total_use_premiumgacha", myDictionary);
        }

        if(_temptype == Gacha2OneAbleType.Premium)
        {
            Dictionary<string, string> myDictionary = new Dictionary<string, string>();
            myDictionary.Add("gachaid", _tempgachaid.ToString());
            AppsFlyer.trackRichEvent("af_total_usefreeruby_premiumgachagacha", myDictionary);
        }

        // The ticket flags are set before the request was sent. Each one removes a single ticket
        // locally and is cleared, so a later reply cannot decrement the count a second time.
        if (bGachaTicket) {
            Single.User.GachaTicket = Single.User.GachaTicket - 1;
            bGachaTicket = false;
        }

        if (bBlackGachaTicket) {
            Single.User.BlackGachaTicket = Single.User.BlackGachaTicket - 1;
            bBlackGachaTicket = false;
        }

        // For every refreshed goods entry, the local balance is set to the server total minus the
        // amount CheckBonus returns for that goods type from NewItemList. SetResultGachaOpenOne
        // later adds item counts and then overwrites these balances with the full server totals.
        for (int i = 0; i < resultData_One.RefreshGoodsList.Count; i++) {
            if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.Ruby) {
                int bonusruby = (int)CheckBonus(CGoodsType.Ruby, resultData_One.NewItemList);
                int oldruby = Single.User.Ruby;
                // Spent ruby is old balance minus new server balance plus bonus. For example, old
                // 500, server 400 and bonus 20 give 500 - 400 + 20 = 120, which is taken from
                // FreeRuby. FreeRubyZero records whether FreeRuby was already zero before that
                // subtraction.
                int usefreeruby = oldruby - resultData_One.RefreshGoodsList[i].Resource + bonusruby;
                if (usefreeruby > 0)
                {
                    Dictionary<string, string> myDictionary = new Dictionary<string, string>();
                    myDictionary.Add("af_gachaone", _tempgachaid.ToString());
                    AppsFlyer.trackRichEvent("af_ruby_type", myDictionary);

                    if (Single.User.FreeRuby == 0)
                    {
                        Single.User.FreeRubyZero = true;
                    }
                    else
                    {
                        Single.User.FreeRubyZero = false;
                    }
                    Single.User.FreeRuby -= usefreeruby;

                    if (AppsFlyerManager.Instance != null)
                    {
                        AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(usefreeruby, "af_gachaone", false, 0, true, _tempgachaid);
                    }
                }

                // A positive bonus is credited back to FreeRuby and reported as acquired free
                // ruby. This is separate from the spend reported above.
                if (bonusruby > 0)
                {
                    Single.User.FreeRuby += bonusruby;

                    if (AppsFlyerManager.Instance != null)
                    {
                        AppsFlyerManager.Instance.MeasureGetFreeRuby(bonusruby, "af_gachaone");
                    }
                }

                // With the numbers above, Ruby becomes 400 - 20 = 380 until the final loop of
                // SetResultGachaOpenOne sets it to 400.
                Single.User.Ruby = resultData_One.RefreshGoodsList[i].Resource - bonusruby;
            } else if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.Coin) {
                int bonuscoin = (int) CheckBonus( CGoodsType.Coin, resultData_One.NewItemList );
                Single.User.Coin = resultData_One.RefreshGoodsList[i].Resource - bonuscoin;
            } else if( resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.GachaPoint ) {
                int bonuspoint = (int) CheckBonus( CGoodsType.GachaPoint, resultData_One.NewItemList );
                Single.User.GachaPoint = resultData_One.RefreshGoodsList[i].Resource - bonuspoint;
            } else if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.PekoriMedal) {
                int bonuspecorimedal = (int)CheckBonus( CGoodsType.PekoriMedal, resultData_One.NewItemList );
                Single.User.PecoriMedal = resultData_One.RefreshGoodsList[i].Resource - bonuspecorimedal;
            } else if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.PiyoStamp) {
                int bonuspiyostamp = (int)CheckBonus( CGoodsType.PiyoStamp, resultData_One.NewItemList );
                Single.User.PiyoStamp = resultData_One.RefreshGoodsList[i].Resource - bonuspiyostamp;
            }
        }

        // 5성 획득 Recipe 처리
        int cnt = 0;
        // The flags are cleared on every successful reply. Each recipe with RareStar of at least 5
        // then sets the next flag in order, so the true flags are packed from index 0 and their
        // count equals the number of five-star recipes. The array needs at least that many slots.
        for (int i = 0; i < RareFiveRecipeReceiveList.Length; i++) {
            RareFiveRecipeReceiveList[i] = false;
        }

        if (resultData_One.NewRecipeList != null) {
            List<GameProtocol.NRecipeInfo> recipelist = new List<GameProtocol.NRecipeInfo>();
            for (int i = 0; i < resultData_One.NewRecipeList.Count; i++) {
                if (resultData_One.NewRecipeList[i].RareStar >= 5) {
                    RareFiveRecipeReceiveList[cnt] = true;
                    cnt++;
                }
            }
        }
        //디버그 
        if (SelectServerSetting.m_ShowLog) {
            Debug.Log("onCompleteSetGachaOpen");
        }
        // bLimitQtyReceived ends true when any new object has PossessionLimit of at least 1,
        // unless its Exception is 101, 102 or 103. The log line runs before those checks, so
        // skipped objects are still logged.
        bLimitQtyReceived = false;
        if (resultData_One.NewCobjectList != null) {
            for (int i = 0; i < resultData_One.NewCobjectList.Count; i++) {
                ObjectInfo objectinfo = Single.Table.GetObjectInfo( resultData_One.NewCobjectList[i].CobjectId );
                if (SelectServerSetting.m_ShowLog) {
                    Debug.LogWarning("object id = " + objectinfo.ID);
                }
                // Exception이 101 or 102라면 가차분배 단계에서 오마케로 수령할 수 있게 처리
                if (resultData_One.NewCobjectList[i].Exception == 101 || resultData_One.NewCobjectList[i].Exception == 102) {
                    continue;
                }
                // Exception이 103이라면 이미 기본 지급 Qty를 사용하고 있으니 결과 창에 출력하지 않음
                if (resultData_One.NewCobjectList[i].Exception == 103 ) {
                    continue;
                }

                if (objectinfo.PossessionLimit >= 1) {
                    bLimitQtyReceived = true;
                }
            }
        }
        // The animation starts only after balances and flags are prepared. Clicks are re-enabled
        // one second later by the coroutine, not at once.
        PlayAnimation();
        StartCoroutine(CoPreventDoubleClick());

        // onSelectedButton is attached only when the button does not already carry it. This avoids
        // a duplicate handler, and the button is reactivated only in that case.
        if (!Button_AnimationGacha.HasEventListener("selected", onSelectedButton)) {
            Button_AnimationGacha.gameObject.SetActive(true);
            Button_AnimationGacha.AddEventListener("selected", onSelectedButton);
        }

        // Loading is closed after a 0.3 second delay rather than immediately.
        Single.Coroutine.WaitTime(() => {
            // 로딩 패널을 제거합니다.
            Single.UIGlobal.CloseLoadingPanel();
        }, 0.3f);
    }

    /// <summary>
    /// Waits one second of scaled game time before calling PreventDoubleClick(false), so clicks
    /// stay blocked while the animation begins.
    /// </summary>
    private IEnumerator CoPreventDoubleClick() {
        yield return new WaitForSeconds(1.0f);
        PreventDoubleClick(false);
    }

    /// <summary>
    /// Applies the rewards once. It returns at once while bSetResult is true, and sets that flag at
    /// the end. Each reward list follows one routing. Exception 101 or 102 fills the omake card and
    /// sets bOmakeOn, 103 shows no card, and any other value fills the main card. Separately, 100
    /// or 102 only counts a mail, while any other value grants the reward locally. For example, 101
    /// shows as omake and is granted locally, 102 shows as omake but goes to mail, and 103 shows
    /// nothing yet is still granted.
    /// </summary>
    private void SetResultGachaOpenOne( Res_SetGacha2Open resultData ) {
        if( true == bSetResult ) return;
        // The selection listener is removed first so the button cannot start this again.
        Button_AnimationGacha.RemoveEventListener("selected", onSelectedButton);
        bOmakeOn = false;
        // AllRecipeOn stays true only if no non-recipe entry reaches the main card. The recipe
        // branch never clears it.
        bool AllRecipeOn = true;

        // Level and experience are taken directly from the reply rather than added to.
        Single.User.RestaurantExp = resultData.RefreshPlayerExp;
        Single.User.Level = resultData.RefreshPlayerLevel;
        if (resultData.NewCobjectList != null) {
            for (int i = 0; i < resultData.NewCobjectList.Count; i++) {
                GameProtocol.NCobjectInfo addCObject = resultData.NewCobjectList[i];
                ObjectInfo objectinfo = Single.Table.GetObjectInfo( addCObject.CobjectId );
                CGachaGetItem getitem = new CGachaGetItem( 0 );
                getitem.objectInfo = objectinfo;

                if (addCObject.Exception == 101 || addCObject.Exception == 102) {
                    bOmakeOn = true;
                    // Objects with PossessionLimit of at least 1 use the gold frame sprite on
                    // either card.
                    if (getitem.objectInfo.PossessionLimit >= 1) {
                        Panel_OmakeOne.SetCard( getitem, CGachaItemKind.COBJECT, 0, Sprite_ETC_Gold, "GachaPanel" );
                    } else {
                        Panel_OmakeOne.SetCard( getitem, CGachaItemKind.COBJECT, 0, Sprite_ETC, "GachaPanel" );
                    }
                } else if (addCObject.Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    AllRecipeOn = false;
                    if (getitem.objectInfo.PossessionLimit >= 1) {
                        Panel_GachaGetOne.SetCard( getitem, CGachaItemKind.COBJECT, Sprite_ETC_Gold, "GachaPanel", 0 );
                    } else {
                        Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.COBJECT, Sprite_ETC, "GachaPanel", 0);
                    }
                }


                if (addCObject.Exception == 102 || addCObject.Exception == 100) {
                    m_Send_MailCount++;
                    if (addCObject.Exception == 102 && SelectServerSetting.m_ShowLog) {
                        Debug.Log("gachabonus mail");
                    }
                } else {
                    // Objects that are not mailed are added to the inventory under their unique
                    // id.
                    Single.User.AddObjectInventoryInfo(addCObject.CobjectUniqueId, addCObject.CobjectId);
                }
            }
        }
        if (resultData.NewWaiterList != null) {
            for (int i = 0; i < resultData.NewWaiterList.Count; i++) {
                CCharacterInfo charinfo = Single.Table.GetCharacterInfo( resultData.NewWaiterList[i].CharacterId );
                CGachaGetItem getitem = new CGachaGetItem( 0 );
                getitem.characterInfo = charinfo;

                if (resultData.NewWaiterList[i].Exception == 101 || resultData.NewWaiterList[i].Exception == 102) {
                    bOmakeOn = true;
                    Panel_OmakeOne.SetCard(getitem, CGachaItemKind.CHARACTER, 1, Sprite_ETC, "GachaPanel");
                } else if (resultData.NewWaiterList[i].Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    AllRecipeOn = false;
                    Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.CHARACTER, Sprite_ETC, "GachaPanel", 1);
                }


                if (resultData.NewWaiterList[i].Exception == 102 || resultData.NewWaiterList[i].Exception == 100) {
                    m_Send_MailCount++;
                } else {
                    bool isNull = false;
                    GameProtocol.NWaiterInfo addWaiter = resultData.NewWaiterList[i];
                    // A waiter that arrives with an empty name and a nonzero CharacterId takes its
                    // name from the string table. If the table lookup gives CharacterID 0, the
                    // waiter is not added. A waiter with CharacterId 0 is added with its name
                    // unchanged.
                    if (addWaiter.Name.Length == 0 && addWaiter.CharacterId != 0) {
                        CCharacterInfo character = Single.Table.GetCharacterInfo(addWaiter.CharacterId);
                        if (0 == character.CharacterID) {
                            if (SelectServerSetting.m_ShowLog)
                                Debug.Log("CCharacterInfo is NULL - " + addWaiter.CharacterId);
                            isNull = true;
                        } else {
                            addWaiter.Name = Single.Table.GetString(character.NameIndex);
                        }
                    }
                    if (!isNull)
                        Single.User.AddWaiterInfo(addWaiter);
                }
            }
        }
        if (resultData.NewChefList != null) {
            for (int i = 0; i < resultData.NewChefList.Count; i++) {
                CCharacterInfo charinfo = Single.Table.GetCharacterInfo( resultData.NewChefList[i].CharacterId );
                CGachaGetItem getitem = new CGachaGetItem( 0 );
                getitem.characterInfo = charinfo;
                
                if (resultData.NewChefList[i].Exception == 101 || resultData.NewChefList[i].Exception == 102) {
                    bOmakeOn = true;
                    Panel_OmakeOne.SetCard(getitem, CGachaItemKind.CHARACTER, 1, Sprite_ETC, "GachaPanel");
                } else if (resultData.NewChefList[i].Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    AllRecipeOn = false;
                    Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.CHARACTER, Sprite_ETC, "GachaPanel", 1);
                }


                if (resultData.NewChefList[i].Exception == 102 || resultData.NewChefList[i].Exception == 100) {
                    m_Send_MailCount++;
                } else {
                    Single.User.AddCharacterInfo(resultData.NewChefList[i].CharacterUniqueId, resultData.NewChefList[i].CharacterId, false);
                }
            }
        }
        if (resultData.NewToolList != null) {
            for (int i = 0; i < resultData.NewToolList.Count; i++) {
                ToolData tooldata = Single.Table.GetToolData(resultData.NewToolList[i].ToolId);
                // The owned tool model is fetched before routing. It is used only when the tool is
                // granted locally.
                ToolModel getTool = Single.User.GetToolItem(resultData.NewToolList[i].ToolId);
                CGachaGetItem getitem = new CGachaGetItem( 0 );
                getitem.toolData = tooldata;
                getitem.toolCount = resultData.NewToolList[i].Qty;

                if (resultData.NewToolList[i].Exception == 101 || resultData.NewToolList[i].Exception == 102) {
                    bOmakeOn = true;
                    Panel_OmakeOne.SetCard(getitem, CGachaItemKind.TOOL, resultData.NewToolList[i].Qty, Sprite_ETC, "GachaPanel");
                } else if (resultData.NewToolList[i].Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    AllRecipeOn = false;
                    Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.TOOL, Sprite_ETC, "GachaPanel", resultData.NewToolList[i].Qty);
                }


                if (resultData.NewToolList[i].Exception == 102 || resultData.NewToolList[i].Exception == 100) {
                    m_Send_MailCount++;
                } else {
                    // A local grant adds Qty to the tool's current quantity.
                    getTool.SetQuantity(getTool.GetQuantity() + resultData.NewToolList[i].Qty);
                }
            }
        }
        if (resultData.NewMaterialList != null) {
            for (int i = 0; i < resultData.NewMaterialList.Count; i++) {
                MaterialData matedata = Single.Table.GetMaterialData(resultData.NewMaterialList[i].MaterialId);
                MaterialModel mate = Single.User.m_pStorage.GetMaterial(resultData.NewMaterialList[i].MaterialId);
                bool isOK = false;

                // 외부에서 임시 재료를 등록한 케이스에 대한 방어 코드
                if( null == mate && resultData.NewMaterialList[i].Exception != 102 && resultData.NewMaterialList[i].Exception != 100 ) {
                    isOK = true;
                    Single.User.m_pStorage.AddMaterial( resultData.NewMaterialList[i] );
                    mate = Single.User.m_pStorage.GetMaterial(resultData.NewMaterialList[i].MaterialId);
                }


                CGachaGetItem getitem = new CGachaGetItem( 0 );
                getitem.materialData = matedata;
                getitem.materialCount = resultData.NewMaterialList[i].Qty;

                if (resultData.NewMaterialList[i].Exception == 101 || resultData.NewMaterialList[i].Exception == 102) {
                    bOmakeOn = true;
                    Panel_OmakeOne.SetCard(getitem, CGachaItemKind.MATERIAL, resultData.NewMaterialList[i].Qty, Sprite_ETC, "GachaPanel");
                } else if (resultData.NewMaterialList[i].Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    AllRecipeOn = false;
                    Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.MATERIAL, Sprite_ETC, "GachaPanel", resultData.NewMaterialList[i].Qty);
                }


                if (resultData.NewMaterialList[i].Exception == 102 || resultData.NewMaterialList[i].Exception == 100) {
                    m_Send_MailCount++;
                } else {
                    // 기존 Material 정보가 없었으면 지금 추가한 Material 정보를 복구시킴 ( 방어코드 )
                    if (!isOK)
                        Single.User.m_pStorage.AddMaterial(resultData.NewMaterialList[i]);
                }
            }
        }
        if (resultData.NewRecipeList != null) {
            List<GameProtocol.NRecipeInfo> recipelist = new List<GameProtocol.NRecipeInfo>();
            for (int i = 0; i < resultData.NewRecipeList.Count; i++) {
                GameProtocol.NRecipeInfo recipeinfo = resultData.NewRecipeList[i];
                
                CGachaGetItem getitem = new CGachaGetItem( 0 );
                
                // MinExp is the table value for the previous level at the recipe's rarity, with
                // column RareStar - 1. newExp is the experience above that, clamped at 0. For
                // example, level 3, RareStar 2, a level-2 table value of 150 at index 1 and Exp
                // 200 give 200 - 150 = 50. A level-1 recipe keeps its full Exp.
                int MinExp = 0;
                if (recipeinfo.Level - 1 > 0)
                    MinExp = Single.Table.GetRecipeExpInfo(recipeinfo.Level - 1).exp[recipeinfo.RareStar - 1];
                else
                    MinExp = 0;

                float Exp = recipeinfo.Exp;
                float newExp = Exp - MinExp;
                if (newExp <= 0)
                    newExp = 0;

                RecipeData RecipeData = Single.Table.GetRecipeData((int)recipeinfo.RecipeId);
                // Flavor is the table value for this level and rarity plus the recipe's
                // DeepFlavor.
                int DefaultFlavor = Single.Table.GetRecipeFlavor( recipeinfo.Level, recipeinfo.RareStar );
                DefaultFlavor = DefaultFlavor + recipeinfo.DeepFlavor;
                CUserRecipeInfo UserRecipeData = CUserRecipeInfo.Create(
                    RecipeData,
                    recipeinfo.RecipeUniqueId,
                    DefaultFlavor,
                    recipeinfo.Level,
                    recipeinfo.MaxLevel,
                    recipeinfo.Exp,
                    recipeinfo.CookPoint,
                    recipeinfo.CoolTimeTicks,
                    recipeinfo.IsProtection
                );

                UserRecipeData.m_iAddedQuantity = recipeinfo.AddQuantity;
                UserRecipeData.m_iImprovedFlavor = recipeinfo.ImprovedDefault;

                if (SelectServerSetting.m_ShowLog) {
                    Debug.Log("DeepFlavor = " + recipeinfo.DeepFlavor);
                    Debug.Log("ImprovedDefault = " + UserRecipeData.m_iImprovedFlavor);
                }

                // The card's recipe info has Exp replaced with the within-level value.
                // UserRecipeData was already built from the full recipeinfo.Exp read earlier, so
                // this order keeps the stored recipe on total experience.
                getitem.recipeInfo = recipeinfo;
                getitem.recipeInfo.DeepFlavor = recipeinfo.DeepFlavor;
                getitem.recipeInfo.Exp = (int)newExp;

                getitem.userrecipeInfo = UserRecipeData;

                // Unlike the other lists, recipes are stored before the card is chosen. Mailed
                // recipes are neither stored nor added to recipelist.
                if (resultData.NewRecipeList[i].Exception == 102 || resultData.NewRecipeList[i].Exception == 100) {
                    m_Send_MailCount++;
                    if (resultData.NewRecipeList[i].Exception == 102 && SelectServerSetting.m_ShowLog) {
                        Debug.Log("gachabonus mail");
                    }
                } else {
                    Single.User.AddRecipeInfo(UserRecipeData, true);
                    recipelist.Add(getitem.recipeInfo);
                }
                if (resultData.NewRecipeList[i].Exception == 101 || resultData.NewRecipeList[i].Exception == 102) {
                    bOmakeOn = true;
                    RecipeData rc = Single.Table.GetRecipeData((int)getitem.recipeInfo.RecipeId);
                    if (SelectServerSetting.m_ShowLog) {
                        Debug.Log( rc.iconFile );
                    }
                    // Recipe cards use the silver sprite on both panels. rc is fetched only for
                    // the log line.
                    Panel_OmakeOne.SetCard(getitem, CGachaItemKind.RECIPE, 0, Sprite_Silver, "GachaPanel");
                } else if (resultData.NewRecipeList[i].Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.RECIPE, Sprite_Silver, "GachaPanel", 0);
                }

            }
        }
        if (resultData.NewItemList != null) {
            for (int i = 0; i < resultData.NewItemList.Count; i++) {
                GameProtocol.NItemInfo _newItemInfo = resultData.NewItemList[i];
                ShopItemInfo _itemInfo = Single.Table.GetShopItemInfo(_newItemInfo.ItemId);
                // An item id missing from the local table is skipped entirely: no card, no mail
                // count and no grant.
                if (null == _itemInfo) {
                    // 로컬의 Table에 존재하지 않는 ID를 서버에서 보내준 케이스. 발생하면 어쨰서 일어난 문제인지 추적 필요
                    if (SelectServerSetting.m_ShowLog) {
                        Debug.LogError(string.Format("테이블에 존재하지 않는 아이템입니다.(ID : {0})", _newItemInfo.ItemId));
                    }
                    continue;
                }
                CGachaGetItem getitem = new CGachaGetItem( 0 );
                getitem.shopItemInfo = _itemInfo;
                getitem.shopitemCount = resultData.NewItemList[i].Count;

                if (resultData.NewItemList[i].Exception == 101 || resultData.NewItemList[i].Exception == 102) {
                    bOmakeOn = true;
                    if (SelectServerSetting.m_ShowLog) {
                        Debug.Log("Item id = " + getitem.shopItemInfo.ID);
                        Debug.Log(getitem.shopItemInfo.ResourcePath);
                    }
                    Panel_OmakeOne.SetCard(getitem, CGachaItemKind.SHOPITEM, resultData.NewItemList[i].Count, Sprite_ETC, "GachaPanel");
                } else if (resultData.NewItemList[i].Exception == 103) {
                    // 우선 처리가 필요한 부분이 아니기 때문에 pass
                } else {
                    AllRecipeOn = false;
                    Panel_GachaGetOne.SetCard(getitem, CGachaItemKind.SHOPITEM, Sprite_ETC, "GachaPanel", resultData.NewItemList[i].Count);
                }

                // Mailed items stop here, so none of the counters below change for them.
                if (resultData.NewItemList[i].Exception == 102 || resultData.NewItemList[i].Exception == 100) {
                    m_Send_MailCount++;
                    if (resultData.NewItemList[i].Exception == 102 && SelectServerSetting.m_ShowLog) {
                        Debug.Log("gachabonus mail");
                    }
                    continue;
                }


                // Each matching id adds Count to one user counter. Ruby, Coin, GachaPoint,
                // PiyoStamp and PecoriMedal are then overwritten by the loop after this one
                // wherever RefreshGoodsList has an entry for them.
                if (_itemInfo.ID == (uint)ITEM_ID.ID_1010000) {
                    Single.User.Ruby += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_1020000) {
                    Single.User.Coin += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_1030000) {
                    Single.User.GachaPoint += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_1040000) {
                    Single.User.PiyoStamp += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_1050000) {
                    Single.User.PecoriMedal += resultData.NewItemList[i].Count; ;
                    // gacha point를 PecoriMedal 로 바꾸고, 추가 PecoriMedal이 있을 경우 별도 표시해주기 위함
                    if (resultData.NewItemList[i].Exception == 103) {
                        ExtraPecoriMedal = resultData.NewItemList[i].Count;
                    }
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_2000000) {
                    Single.User.RestaurantExp += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3010000) {
                    Single.User.GachaTicket += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3020000) {
                    Single.User.BlackGachaTicket += resultData.NewItemList[i].Count;
                }
                // These two ids grant nothing in this method.
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3030000) {
                    //  티켓은 받지않는다. 랜덤으로 지급
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3040000) {
                    //  티켓은 받지않는다. 랜덤으로 지급
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3110000) {
                    Single.User.MakanaiTicket += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3120000) {
                    Single.User.CPDrink += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3130000) {
                    Single.User.BathTicket += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3140000) {
                    Single.User.FriendFoodAllEatStick += resultData.NewItemList[i].Count;
                }
                if (_itemInfo.ID == (uint)ITEM_ID.ID_3150000) {
                    Single.User.FriendChefAllPalmStick += resultData.NewItemList[i].Count;
                }
            }
        }

        // Reads resultData_One rather than the parameter. It sets each listed goods type to the
        // exact server total, replacing the value reduced by the bonus and any item count added
        // above.
        for (int i = 0; i < resultData_One.RefreshGoodsList.Count; i++) {
            if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.Ruby) {
                Single.User.Ruby = resultData_One.RefreshGoodsList[i].Resource;
            }
            if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.Coin) {
                Single.User.Coin = resultData_One.RefreshGoodsList[i].Resource;
            }
            if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.GachaPoint) {
                Single.User.GachaPoint = resultData_One.RefreshGoodsList[i].Resource;
            }
            if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.PekoriMedal) {
                Single.User.PecoriMedal = resultData_One.RefreshGoodsList[i].Resource;
            }
            if (resultData_One.RefreshGoodsList[i].GoodsType == (int)CGoodsType.PiyoStamp) {
                Single.User.PiyoStamp = resultData_One.RefreshGoodsList[i].Resource;
            }
        }

        Panel_GachaGetOne.IsAllRecipe(AllRecipeOn);

        // UpdateGachaInfo runs after all grants. The flags that follow close the single-open
        // result: ten-open mode off, all cards marked opened, and bSetResult set so another call
        // returns at once.
        UpdateGachaInfo(resultData, true);
        GachaRecipeGetPecoriPanel.bTenOpen = false;
        bCheckAllOpen = true;
        bSetResult = true;
    }

    /// <summary>
    /// Writes the identity order into CardRandomIndexList, then swaps each position with a random
    /// index from 0 to 9 (the upper bound of the int Random.Range is exclusive). The result stays a
    /// permutation of the indices, and the array needs at least ten entries.
    /// </summary>
    void ShuffleTenCards() {
        for (int i = 0; i < CardRandomIndexList.Length; i++) {
            CardRandomIndexList[i] = i;
        }
        for (int i = 0; i < CardRandomIndexList.Length; i++) {
            int _tmp = CardRandomIndexList[i];
            int _rnd = UnityEngine.Random.Range(0, 10);
            CardRandomIndexList[i] = CardRandomIndexList[_rnd];
            CardRandomIndexList[_rnd] = _tmp;
        }
        if (SelectServerSetting.m_ShowLog) {
            Debug.Log("Shuffle finish");
        }
    }
}
