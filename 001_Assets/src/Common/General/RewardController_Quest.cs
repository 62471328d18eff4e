/*
 * Displays a quest reward and applies it to the local user state once the reward window has
 * finished opening. onOpen walks an else-if chain over the model's reward lists and takes only the
 * first entry of the first non-empty category. It adds that entry to the user's holdings unless
 * its Exception is PACK_ADDED, in which case it counts a mailbox send instead. It then overwrites
 * currency totals and restaurant exp from the reward totals, fills the item card and plays a
 * category-specific animation that reveals the card and enables closing. onClose calls the
 * constructor's click callback, closes the window and, if a send was counted, opens a mailbox
 * notice.
 */
using System;
using UnityEngine;
using Cook2.MVC;
using GameProtocol;

public class RewardController_Quest: IController<RewardModel_Quest, CommonView_RewardWindow>
{
    /// <summary>
    /// String-table keys. STRING_SEND_MAILBOX is the notice text whose parameter onClose replaces
    /// with _itemName.
    /// </summary>
    private const UInt32 STRING_SEND_MAILBOX = 13010035u;
    private const UInt32 STRING_REWARD_SERVERAL = 1010106u;	//料理名と！
    private const UInt32 STRING_REWARD_ONLY = 1010107u;	//料理名だけ
    private const UInt32 STRING_RUBY = 9070001u;	//ルビー
    private const UInt32 STRING_COIN = 9070002u;	//コイン
    private const UInt32 STRING_GACHA_POINT = 9070003u;	//ガチャポイント
    private const UInt32 STRING_PIYO_STAMP = 9070004u;	//ぴよスタンプ
    private const UInt32 STRING_PECORI_MEDAL = 9070005u;	//ペコリメダル
    private const UInt32 STRING_EXP = 9070006u;	//残りEXP

    Action<CommonView_RewardWindow> m_onClick;
	Action<CommonView_RewardWindow> m_onPress;
    /// <summary>
    /// Counts rewards in the last onOpen whose Exception was PACK_ADDED. It is reset to 0 at the
    /// start of onOpen and read in onClose to decide on the notice.
    /// </summary>
    private int m_Send_MailCount;
    /// <summary>
    /// Set only by branches that count a send, and not reset by onOpen, so it holds the last such
    /// name.
    /// </summary>
    private string _itemName = string.Empty;
	/// <summary>
	/// onClick is called with the view as the first step of onClose.
	/// </summary>
	public RewardController_Quest(Action<CommonView_RewardWindow> onClick, Action<CommonView_RewardWindow> onPress = null)
    {
		m_onClick = onClick;
		m_onPress = onPress;
    }

    // NOTE: 各アイテム等の受け取りの順番は
    // COBJECT→CHARACTER（ウェイター）→CHARACTER （シェフ）→TOOL→MATERIAL→
    // ITEM→RECIPE→PLAYER_EXP→PREMIUM_END_TIME→GOODS の順番で行う
    protected override void OnInitialize()
    {
        base.OnInitialize();

        // OpenPanel時に、Viewも同時に開く。
        view.window.onOpeneEnded.AddListener( onOpen );
        view.window.onCloseStarted.AddListener( onClose );

        view.m_DeepFlavorDescription.Initilize();
        view.m_MaxLevelDescription.Initilize();
        // Card, spine and description stay hidden until the animation callback at the end of
        // onOpen shows them.
        view.m_ItemCard.gameObject.SetActive(false);

        view.m_RewardSpineUI.SetVisible(false);
        view.m_FontSpineUI.SetVisible(false);
        view.m_RewardDescription.SetVisible(false);

        // Alpha 0 makes the fade mask start fully transparent.
        view.fade_mask.color = new Color(1f, 1f, 1f, 0f);
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

	void onClose( UGUIWindow window )
    {
        // The caller's callback runs before the listeners are removed and before the window is
        // closed and dismissed.
        m_onClick( view );
        // OpenやCloseのアニメーションの終了時に、処理を行うには、UGUIWindow の onOpeneEnded/onCloseEnded が使えます。
        view.window.onOpeneEnded.RemoveListener( onOpen );
        view.window.onCloseStarted.RemoveListener( onClose );
		// Window閉じる時の演出（アニメーションとか）
		// InputLock はされているので、UI操作はされない。
		view.window.closeButton.interactable = false;
		view.window.Close();
        view.Dismiss();

        //送付情報が1以上
        if (m_Send_MailCount > 0)
        {
            if (SelectServerSetting.m_ShowLog) Debug.Log("Send Mail Count = " + m_Send_MailCount);
            //送付のお知らせをだす
            //(○○を所持上限をこえたため、メールボックスにおくりました)
            string str = Cook2.Single.Table.GetString(STRING_SEND_MAILBOX);
            str = StringUtility.ReplaceByParameter(str, _itemName);
            Cook2.Single.UIPanel.Get<WarningPanel>().SetMessage(str);
            Cook2.Single.UIPanel.Get<WarningPanel>().IsUsingOk(true);
            Cook2.Single.UIPanel.OpenPopup<WarningPanel>();
            CKSingleton<MailBoxBackgroundProcess>.Instance.SendMailEvent.CallBack(this);
        }
	}

    //ウィンドウを開くときの処理
    private void onOpen(UGUIWindow _window)
    {
        // 報酬が1件もなかったら、リワードが存在していないので例外トラップを仕掛ける
        if (model.m_reward.NewCobjectList.Count + model.m_reward.NewGoodsList.Count + model.m_reward.NewItemList.Count + model.m_reward.NewRecipeList.Count <= 0 && model.m_reward.NewPlayerExp <= 0 && model.m_reward.PremiumEndTimeTicks < 0 && SelectServerSetting.m_Exception)
        {
            Debug.LogError(new Exception("[RewardController_Quest - SetReward] Reward Item Count Is 0!!!!!!"));
        }

        // isChkCommon stays true only if no branch below matched and no currency total rose; in
        // that case the exp fallback near the end is used.
        bool isChkCommon = true;
        int amount = 0;
        CGachaGetItem pItem = new CGachaGetItem(0);
        Cook2.CGachaItemKind kind = Cook2.CGachaItemKind.EXP;
        string description = string.Empty;
        string animName = string.Empty;
        // Reset per open so that a count from an earlier reward never triggers the notice.
        m_Send_MailCount = 0;

        // Branches are tried in the order given in the NOTE above, and only the first non-empty
        // one runs. Within it only element [0] is displayed and applied, so further entries and
        // later categories are not handled by this chain.
        if (model.m_reward.NewCobjectList != null && 0 < model.m_reward.NewCobjectList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;

            //インベントリに追加
            int exception = model.m_reward.NewCobjectList[0].Exception;
            // A PACK_ADDED entry is not added locally; it is counted below for the mailbox notice
            // instead.
            if (!exception.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                Cook2.Single.User.AddObjectInventoryInfo(model.m_reward.NewCobjectList[0].CobjectUniqueId, model.m_reward.NewCobjectList[0].CobjectId);
            }

            animName = Cook2.UIRewardState.fl_action_0.ToString();
            pItem.objectInfo = Cook2.Single.Table.GetObjectInfo(model.m_reward.NewCobjectList[0].CobjectId);
            amount = 1;
            kind = Cook2.CGachaItemKind.COBJECT;
            description = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(STRING_REWARD_ONLY), pItem.objectInfo.Name);

            int exception2 = model.m_reward.NewCobjectList[0].Exception;
            if (exception2.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                _itemName = pItem.objectInfo.Name;
                m_Send_MailCount++;
            }
        }
        else if (null != model.m_reward.NewWaiterList && 0 < model.m_reward.NewWaiterList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            // Looked up before the PACK_ADDED check because the card and the description use it in
            // both cases.
            CCharacterInfo pWaiterInfo = Cook2.Single.Table.GetCharacterInfo(model.m_reward.NewWaiterList[0].CharacterId);

            //キャラが未所持なら名前をテーブルから呼んで所持リストに追加
            int exception = model.m_reward.NewWaiterList[0].Exception;
            if (!exception.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                bool skip = false;
                NWaiterInfo pInfo = model.m_reward.NewWaiterList[0];
                //対応するキャラは無し
                if (pInfo.Name.Length == 0 && pInfo.CharacterId != 0)
                {
                    CCharacterInfo pInfo_Char = Cook2.Single.Table.GetCharacterInfo(pInfo.CharacterId);

                    if (pInfo_Char.CharacterID == 0)
                    {
                        if (SelectServerSetting.m_ShowLog) Debug.Log("CCharacterInfo is NULL - " + pInfo.CharacterId);
                        skip = true;
                    }
                    else
                    {
                        pInfo.Name = Cook2.Single.Table.GetString(pInfo_Char.NameIndex);
                    }
                }

                if (!skip)
                {
                    Cook2.Single.User.AddWaiterInfo(pInfo);
                }
            }

            animName = Cook2.UIRewardState.fl_action_0.ToString();
            pItem.characterInfo = pWaiterInfo;
            amount = 1;
            kind = Cook2.CGachaItemKind.CHARACTER;
            description = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(STRING_REWARD_ONLY), Cook2.Single.Table.GetString(pWaiterInfo.NameIndex));

            int exception2 = model.m_reward.NewWaiterList[0].Exception;
            if (exception2.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                m_Send_MailCount++;
                _itemName = Cook2.Single.Table.GetString(pWaiterInfo.NameIndex);
            }
        }
        else if (null != model.m_reward.NewChefList && 0 < model.m_reward.NewChefList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            CCharacterInfo pChefInfo = Cook2.Single.Table.GetCharacterInfo(model.m_reward.NewChefList[0].CharacterId);

            //キャラが未所持なら名前をテーブルから呼んで所持リストに追加
            int exception = model.m_reward.NewChefList[0].Exception;
            if (!exception.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                // Chefs are added by unique id and character id, without the name lookup the
                // waiter branch does.
                Cook2.Single.User.AddCharacterInfo(model.m_reward.NewChefList[0].CharacterUniqueId, model.m_reward.NewChefList[0].CharacterId, false);
            }

            animName = Cook2.UIRewardState.fl_action_0.ToString();
            pItem.characterInfo = pChefInfo;
            amount = 1;
            kind = Cook2.CGachaItemKind.CHARACTER;
            description = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(STRING_REWARD_ONLY), Cook2.Single.Table.GetString(pChefInfo.NameIndex));

            int exception2 = model.m_reward.NewChefList[0].Exception;
            if (exception2.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                m_Send_MailCount++;
                _itemName = Cook2.Single.Table.GetString(pChefInfo.NameIndex);
            }
        }
        else if (null != model.m_reward.NewToolList && 0 < model.m_reward.NewToolList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            // The user's tool record is raised by Qty in place, e.g. 3 held plus Qty 2 gives 5.
            ToolModel pItemData = Cook2.Single.User.GetToolItem(model.m_reward.NewToolList[0].ToolId);

            int exception = model.m_reward.NewToolList[0].Exception;
            if (!exception.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                pItemData.SetQuantity(pItemData.GetQuantity() + model.m_reward.NewToolList[0].Qty);
            }

            animName = Cook2.UIRewardState.fl_action_0.ToString();
            pItem.toolData = Cook2.Single.Table.GetToolData(model.m_reward.NewToolList[0].ToolId);
            amount = model.m_reward.NewToolList[0].Qty;
            kind = Cook2.CGachaItemKind.TOOL;
            description = RecipeCardIndicator.ReturnStringMaterialorTool(Cook2.Single.Table.GetString(pItem.toolData.nameStringID), model.m_reward.NewToolList[0].Qty);

            int exception2 = model.m_reward.NewToolList[0].Exception;
            if (exception2.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                m_Send_MailCount++;
                _itemName = Cook2.Single.Table.GetString(pItem.toolData.nameStringID);
            }

        }
        else if (null != model.m_reward.NewMaterialList && 0 < model.m_reward.NewMaterialList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            MaterialModel pItemData = Cook2.Single.User.m_pStorage.GetMaterial(model.m_reward.NewMaterialList[0].MaterialId);

            //食材BOXに無い場合にも共通処理するので制御
            bool noResult = false;
            if (pItemData == null)
            {
                noResult = true;
                Cook2.Single.User.m_pStorage.AddMaterial(model.m_reward.NewMaterialList[0]);
                pItemData = Cook2.Single.User.m_pStorage.GetMaterial(model.m_reward.NewMaterialList[0].MaterialId);
            }

            //所持してなければ、得たアイテムに追加しない
            int exception = model.m_reward.NewMaterialList[0].Exception;
            if (!exception.Equals((int)Cook2.Exception.PACK_ADDED) && !noResult)
            {
                Cook2.Single.User.m_pStorage.AddMaterial(model.m_reward.NewMaterialList[0]);
            }

            animName = Cook2.UIRewardState.fl_action_0.ToString();
            pItem.materialData = Cook2.Single.Table.GetMaterialData(model.m_reward.NewMaterialList[0].MaterialId);
            amount = model.m_reward.NewMaterialList[0].Qty;
            kind = Cook2.CGachaItemKind.MATERIAL;
            description = RecipeCardIndicator.ReturnStringMaterialorTool(Cook2.Single.Table.GetString(pItem.materialData.nameStringID), model.m_reward.NewMaterialList[0].Qty);

            int exception2 = model.m_reward.NewMaterialList[0].Exception;
            if (exception2.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                m_Send_MailCount++;
                _itemName = Cook2.Single.Table.GetString(pItem.materialData.nameStringID);
            }
        }
        else if (null != model.m_reward.NewItemList && 0 < model.m_reward.NewItemList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            animName = Cook2.UIRewardState.fl_action_0.ToString();
            ShopItemInfo shopitem = Cook2.Single.Table.GetShopItemInfo(model.m_reward.NewItemList[0].ItemId);

            //アニメーション名を事前に決定
            switch (shopitem.ID)
            {
                case 1010000://ガチャ
                    animName = Cook2.UIRewardState.fl_action_4.ToString();
                    break;
                case 1020000://料理
                    animName = Cook2.UIRewardState.fl_action_3.ToString();
                    break;
                case 1030000://運試し
                    animName = Cook2.UIRewardState.fl_action_5.ToString();
                    break;
                case 1040000://実績(予備)
                    break;
                case 1050000://エネルギー
                    break;
                case 2000000://ペコリ玉
                    animName = Cook2.UIRewardState.fl_action_2.ToString();
                    break;
                case 3010000:// ガチャ券
                    Cook2.Single.User.GachaTicket += model.m_reward.NewItemList[0].Count;
                    break;
                case 3020000:// 闇ガチャ券
                    Cook2.Single.User.BlackGachaTicket += model.m_reward.NewItemList[0].Count;
                    break;
                case 3110000:// 賄い券
                    Cook2.Single.User.MakanaiTicket += model.m_reward.NewItemList[0].Count;
                    break;
                case 3120000:// CPドリンク
                    Cook2.Single.User.CPDrink += model.m_reward.NewItemList[0].Count;
                    break;
                case 3130000:// 入浴剤
                    Cook2.Single.User.BathTicket += model.m_reward.NewItemList[0].Count;
                    break;
                case 3140000:// 友達農場用茶碗／ぎょーざ
                    Cook2.Single.User.FriendFoodAllEatStick += model.m_reward.NewItemList[0].Count;
                    break;
                case 3150000:// 友達農場用木槌／パパン
                    Cook2.Single.User.FriendChefAllPalmStick += model.m_reward.NewItemList[0].Count;
                    break;
                case 3030000:// 料理機能を解放する鍵（未使用になっているのでスルー）OK
                    break;
                case 3040000:// ハイスコア解放券
                    break;
            }

            // amount is the entry's Count, which is also passed to the description builder.
            pItem.shopItemInfo = Cook2.Single.Table.GetShopItemInfo(model.m_reward.NewItemList[0].ItemId);
            amount = model.m_reward.NewItemList[0].Count;
            kind = Cook2.CGachaItemKind.SHOPITEM;
            string name = Cook2.Single.Table.GetString(pItem.shopItemInfo.NameIndex);
            description = RecipeCardIndicator.ReturnStringItem(pItem.shopItemInfo.ID, Cook2.Single.Table.GetString(pItem.shopItemInfo.NameIndex), amount);
        }
        else if (null != model.m_reward.NewRecipeList && 0 < model.m_reward.NewRecipeList.Count)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            NRecipeInfo pInfo = model.m_reward.NewRecipeList[0];

            // NOTE: 現在のレシピ経験値 - 現在のレベルの基礎経験値となっているので注意。
            //一個下のレベルの経験値を算出する
            int pastExp = 0;
            // pastExp is the table exp for the level below at this rarity, and level 1 keeps 0.
            // Example: Level 3 with RareStar 2 reads GetRecipeExpInfo(2).exp[1]. With Exp 150 and
            // pastExp 100, usedExp is 50.
            if (0 < pInfo.Level - 1)
            {
                pastExp = Cook2.Single.Table.GetRecipeExpInfo(pInfo.Level - 1).exp[pInfo.RareStar - 1];
            }

            //現在の経験値を抜き出す
            float calcExp = pInfo.Exp;
            float usedExp = calcExp - pastExp;

            // Negative results are clamped to 0 before the later cast to int.
            if (usedExp <= 0)
            {
                usedExp = 0;
            }

            RecipeData pData = Cook2.Single.Table.GetRecipeData((int)pInfo.RecipeId);

            //風味値の算出
            int flavor = Cook2.Single.Table.GetRecipeFlavor(pInfo.Level, pInfo.RareStar);
            flavor += (int)pInfo.DeepFlavor;

            // Builds the user-side recipe record from the reward data. AddQuantity and
            // ImprovedDefault are copied onto it afterwards.
            CUserRecipeInfo pUserInfo = CUserRecipeInfo.Create
            (
                pData,
                pInfo.RecipeUniqueId,
                flavor,
                pInfo.Level,
                pInfo.MaxLevel,
                (int)usedExp,
                pInfo.CookPoint,
                pInfo.CoolTimeTicks,
                pInfo.IsProtection
            );
            pUserInfo.m_iAddedQuantity = pInfo.AddQuantity;
            pUserInfo.m_iImprovedFlavor = pInfo.ImprovedDefault;

            //レシピ追加のタイミングかもしれない
            int exception = pInfo.Exception;
            // A recipe is added only when not PACK_ADDED. That case is counted for the notice just
            // below, but _itemName is left unchanged.
            if (!exception.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                Cook2.Single.User.AddRecipeInfo(pUserInfo, true);
            }

            if (pInfo.Exception.Equals((int)Cook2.Exception.PACK_ADDED))
            {
                m_Send_MailCount++;
            }

            animName = Cook2.UIRewardState.fl_action_1.ToString();
            pItem.recipeInfo = model.m_reward.NewRecipeList[0];
            amount = 1;
            kind = Cook2.CGachaItemKind.RECIPE;
            description = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(STRING_REWARD_ONLY), Cook2.Single.Table.GetRecipeData((int)pItem.recipeInfo.RecipeId).name);
        }
        else if (0 < model.m_reward.NewPlayerExp)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;
            // Shows an EXP card with amount 1 and changes no holdings. RestaurantExp is set from
            // TotalPlayerExp after the chain.
            animName = Cook2.UIRewardState.fl_action_2.ToString();
            pItem.Exp = (ulong)model.m_reward.NewPlayerExp;
            amount = 1;
            kind = Cook2.CGachaItemKind.EXP;
        }
        else if (0 < model.m_reward.PremiumEndTimeTicks)
        {
            //リワードが存在するので共通処理しない
            isChkCommon = false;

            // The premium end time is stored before the remaining duration is derived for display.
            Cook2.Single.User.SetPremiumRemainTimeTicks(model.m_reward.PremiumEndTimeTicks);

            // duration is the remaining time in ticks. As a DateTime it counts from the first
            // calendar day, so Day is whole days plus one for durations under a month, e.g. 2 days
            // 5 hours gives Day 3.
            long duration = model.m_reward.PremiumEndTimeTicks - ServerTime.Now.Ticks;
            DateTime dateTime = new DateTime(duration);
            animName = Cook2.UIRewardState.fl_action_0.ToString();
            pItem.shopItemInfo = Cook2.Single.Table.GetShopItemInfo(1000000u);
            amount = dateTime.Day;
            kind = Cook2.CGachaItemKind.SHOPITEM;
            description = RecipeCardIndicator.ReturnStringItem(pItem.shopItemInfo.ID, Cook2.Single.Table.GetString(pItem.shopItemInfo.NameIndex), dateTime.Day);
        }
        else if (null != model.m_reward.NewGoodsList && 0 < model.m_reward.NewGoodsList.Count)
        {
            //GOODSで引き続き所持する（CommonCheckで現在の所持数を更新する）

            //リワードが存在するので共通処理しない
            isChkCommon = false;
            string strCurrencyName = string.Empty;
            kind = Cook2.CGachaItemKind.GOODSITEM;
            NTotalGoods info = model.m_reward.NewGoodsList[0];
            // GoodsType only selects the animation and a currency name. The totals themselves are
            // applied in the TotalGoodsList loop below; a type without a case keeps fl_action_0.
            switch (info.GoodsType)
            {
                case (int)Goods.RUBY:
                    animName = Cook2.UIRewardState.fl_action_4.ToString();
                    strCurrencyName = Cook2.Single.Table.GetString(STRING_RUBY);
                    break;
                case (int)Goods.COIN:
                    animName = Cook2.UIRewardState.fl_action_3.ToString();
                    strCurrencyName = Cook2.Single.Table.GetString(STRING_COIN);
                    break;
                case (int)Goods.GACHA_POINT:
                    animName = Cook2.UIRewardState.fl_action_5.ToString();
                    strCurrencyName = Cook2.Single.Table.GetString(STRING_GACHA_POINT);
                    break;
                case (int)Goods.PIYO_STAMP:
                    animName = Cook2.UIRewardState.fl_action_0.ToString();
                    strCurrencyName = Cook2.Single.Table.GetString(STRING_PIYO_STAMP);
                    break;
                case (int)Goods.PECORI_MEDAL:
                    animName = Cook2.UIRewardState.fl_action_0.ToString();
                    strCurrencyName = Cook2.Single.Table.GetString(STRING_PECORI_MEDAL);
                    break;
            }

            pItem.totalGoods = info;
            // The card amount is the entry's Resource value.
            amount = model.m_reward.NewGoodsList[0].Resource;
        }

        // Each entry with Resource >= 0 replaces the user's total for its goods type rather than
        // adding to it. A rise over the previous total clears isChkCommon, so a currency gain
        // alone skips the exp fallback.
        if (null != model.m_reward.TotalGoodsList)
        {
            for (int i = 0; i < model.m_reward.TotalGoodsList.Count; ++i)
            {
                if (0 <= model.m_reward.TotalGoodsList[i].Resource)
                {
                    switch (model.m_reward.TotalGoodsList[i].GoodsType)
                    {
                        case (int)Goods.RUBY:
                            int beforeRuby = Cook2.Single.User.Ruby;

                            //合計報酬数を代入
                            Cook2.Single.User.Ruby = model.m_reward.TotalGoodsList[i].Resource;

                            //無料分の報酬が増えているなら加算
                            int rubyDif = Cook2.Single.User.Ruby - beforeRuby;
                            if (0 < rubyDif)
                            {
                                isChkCommon = false;
                                Cook2.Single.User.FreeRuby += rubyDif;

                                //AppsFlyer計測用(無料ルビー獲得)
                                AppsFlyerManager.Instance.MeasureGetFreeRuby(rubyDif, "af_quest");
                            }
                            break;
                        case (int)Goods.COIN:
                            int beforeCoin = Cook2.Single.User.Coin;

                            //合計報酬数を代入
                            Cook2.Single.User.Coin = model.m_reward.TotalGoodsList[i].Resource;

                            // Coin and the other goods below only decide isChkCommon from their
                            // difference; no separate free counter is kept for them.
                            int coinDif = Cook2.Single.User.Coin - beforeCoin;
                            if (0 < coinDif)
                            {
                                isChkCommon = false;
                            }

                            break;
                        case (int)Goods.GACHA_POINT:
                            int beforeGachaPoint = Cook2.Single.User.GachaPoint;

                            //合計報酬数を代入
                            Cook2.Single.User.GachaPoint = model.m_reward.TotalGoodsList[i].Resource;

                            int gachaPointDif = Cook2.Single.User.GachaPoint - beforeGachaPoint;
                            if (0 < gachaPointDif)
                            {
                                isChkCommon = false;
                            }

                            break;
                        case (int)Goods.PIYO_STAMP:
                            int beforePiyo = Cook2.Single.User.PiyoStamp;

                            //合計報酬数を代入
                            Cook2.Single.User.PiyoStamp = model.m_reward.TotalGoodsList[i].Resource;

                            int piyoDif = Cook2.Single.User.PiyoStamp - beforePiyo;
                            if (0 < piyoDif)
                            {
                                isChkCommon = false;
                            }

                            break;
                        case (int)Goods.PECORI_MEDAL:
                            int beforePecoriMedal = Cook2.Single.User.PecoriMedal;

                            //合計報酬数を代入
                            Cook2.Single.User.PecoriMedal = model.m_reward.TotalGoodsList[i].Resource;

                            int pecoriMedalDif = Cook2.Single.User.PecoriMedal - beforePecoriMedal;
                            if (0 < pecoriMedalDif)
                            {
                                isChkCommon = false;
                            }
                            break;
                    }
                }
            }
        }

        //リワードが無くて共通処理(通常ありえない)
        if (isChkCommon)
        {
            // NOTE: リワード経験値は獲得済み経験値なのでそのまま使用で問題ない
            float beforeRestaurantExp = Cook2.Single.User.RestaurantExp;
            // The fallback card shows the difference between the stored RestaurantExp and
            // TotalPlayerExp, e.g. going from 1200 to 1500 shows 300.
            float afterRestaurantExp = model.m_reward.TotalPlayerExp;
            float difResturantExp = afterRestaurantExp - beforeRestaurantExp;
            animName = Cook2.UIRewardState.fl_action_2.ToString();
            pItem.Exp = (ulong)difResturantExp;
            amount = 1;
            kind = Cook2.CGachaItemKind.EXP;
        }

        // This runs after the fallback has read the old RestaurantExp. Moving it above the
        // fallback would make that difference 0.
        Cook2.Single.User.RestaurantExp = model.m_reward.TotalPlayerExp;
        if (SelectServerSetting.m_ShowLog) Debug.Log(kind + " / " + amount);
        // The card is filled first because the heading text is read back from the card's indicator
        // tempstr.
        view.m_ItemCard.SetCardInfo(pItem, kind, amount, null, string.Empty, false);
        view.m_RewardDescription.m_AllRecieveDescription.text = string.Empty;
        view.m_RewardDescription.m_ItemNameDescription.text = view.m_ItemCard.Indicator_OpendCard.tempstr;
        //20文字毎に改行
        view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.InsertNewLine(view.m_RewardDescription.m_ItemNameDescription.text, 20);

        //アニメーション表示

        Cook2.Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(view.m_RewardSpineUI.graphic, 0.01f));

        //エフェクトがなまなるためテクスチャを事前に貼る
        view.PlayFadeAnimation();
        
        // The spine graphic is initialised and shown before the animation chosen by the chain
        // plays.
        view.m_RewardSpineUI.GraphicInitialize();
        view.m_RewardSpineUI.SetVisible(true);
        UGUIExpansion.SetVisible(this.view.Text_Exp, false);
        UGUIExpansion.SetVisible(this.view.Text_Delicacy, false);
        // The completion callback reveals the description and card and only then enables the close
        // button, so that button cannot close the window mid-animation.
        view.m_RewardSpineUI.PlayAnimation(animName, null, () =>
        {
            view.m_RewardDescription.Show();
            view.m_ItemCard.gameObject.SetActive(true);
            view.m_ItemCard.OpenCard(true);
            view.window.closeButton.interactable = true;
        });
    }
}
