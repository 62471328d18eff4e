/*
 * Runs the challenge reward popup: it applies a server reward response to the local user data,
 * fills the reward window's card and description, and plays the reveal animations. For a
 * single-challenge reward, RewardPacketSet handles the first element of a reward list per window
 * and removes it from the model. While elements remain it keeps ChallengePanel.RewardIndex above
 * zero, so closing the window opens another one with a new controller. For a bulk reward,
 * RewardAllPacketSet grants every challenge's data at once, builds Single.User.RewardList for
 * AllReceivePanel and closes this window straight away. The steps share state through
 * ChallengePanel fields (RewardIndex, m_RewardState, m_FontState, m_AniKind, bOnlyExp,
 * m_Send_MailCount), and each chain ends by opening the restaurant level-up panel or asking
 * ChallengePanel to check for mail.
 */
using System;
using Cook2;
using Cook2Network;
using GameProtocol;
using Cook2.Town;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Text;
using System.Collections.Generic;
using Cook2.MVC;

/// <summary>
/// Binds a GeneralChallengeRewardModel to a CommonView_RewardWindow; the model and view members
/// used throughout come from the IController base, not from this class.
/// </summary>
public class RewardController_Challenge : IController<GeneralChallengeRewardModel, CommonView_RewardWindow>
{
    /// <summary>
    /// Reward entries whose Exception equals this value are counted in
    /// ChallengePanel.m_Send_MailCount instead of being granted locally. The one exception is a
    /// first-time material in RewardPacketSet, which is still created in storage.
    /// </summary>
    private const int SEND_MAIL_EXCEPTION = 100;

    private System.Action<CommonView_RewardWindow> m_onClick;
    private System.Action<CommonView_RewardWindow> m_onPress;

    /// <summary>
    /// Text naming the experience gained, ending in a newline. RewardPacketSet builds it only on
    /// the first card of this instance, and OpenChallengeClearPanel puts it before the item
    /// description unless only experience was rewarded.
    /// </summary>
    string _strExp = string.Empty;

    public static UIFontState FontState;

    /// <summary>
    /// Challenge panel looked up once in the constructor. Most of the reward state lives on it, so
    /// consecutive reward windows, each with its own controller, see the same RewardIndex, font
    /// state and mail count.
    /// </summary>
    private ChallengePanel m_ChallengePanel = null;
    /// <summary>
    /// Recipe item last passed to SetRecipeCard; onCompleteFontAni reads its DeepFlavor and Exp to
    /// decide which value texts to show.
    /// </summary>
    private CGachaGetItem _TempItem;

    /// <summary>
    /// Counts RewardPacketSet calls on this instance; the exp text is only built when the count is
    /// 1. onClose(BaseEvent) sets it back to 0 when the reward chain ends.
    /// </summary>
    private int CardOpenCount = 0;

    /// <summary>
    /// Fetches the ChallengePanel from the UI panel registry at construction, so that panel has to
    /// be registered before a controller is created.
    /// </summary>
    public RewardController_Challenge(System.Action<CommonView_RewardWindow> onClick, System.Action<CommonView_RewardWindow> onPress = null)
    {
        m_onClick = onClick;
        // Every later step dereferences this field without a check, which makes the lookup a
        // precondition for the whole controller.
        m_ChallengePanel = Single.UIPanel.Get<ChallengePanel>();
    }

    /// <summary>
    /// Static, so every controller instance shares it. While it is true, onOpen clears the fade
    /// mask and the REWARD animation plays the view's fade. onClose(BaseEvent) sets it back to true
    /// when no further reward window follows.
    /// </summary>
    private static bool bOpenFirst = true;

    /// <summary>
    /// Puts the window into a blank state before anything is shown and then hooks the window's open
    /// and close transitions. Everything hidden here is switched on later by the completion
    /// callbacks in PlayAnimation and by onCompleteFontAni.
    /// </summary>
    protected override void OnInitialize()
    {
        base.OnInitialize();

        // Both description widgets are initialized before any reward text is written into them by
        // OpenChallengeClearPanel.
        view.m_DeepFlavorDescription.Initilize();
        view.m_MaxLevelDescription.Initilize();

        // Card Object Set
        view.m_ItemCard.Image_Glow.SetVisible(false);
        // All five card-frame buttons start hidden; the opened card and its frame are revealed by
        // view.m_ItemCard.OpenCard in the reward animation callback.
        view.m_ItemCard.Button_CyanCard.SetVisible(false);
        view.m_ItemCard.Button_GoldCard.SetVisible(false);
        view.m_ItemCard.Button_NormalCard.SetVisible(false);
        view.m_ItemCard.Button_SilverCard.SetVisible(false);
        view.m_ItemCard.Button_VioletCard.SetVisible(false);
        // The card object stays inactive until the NormalReward branch of the reward animation
        // activates it.
        view.m_ItemCard.gameObject.SetActive(false);
        // Item Description
        view.m_RewardSpineUI.SetVisible(false);
        view.m_FontSpineUI.SetVisible(false);
        view.m_RewardDescription.m_Panel.gameObject.SetActive(false);
        view.m_RewardDescription.m_ItemNameDescription.SetVisible(false);
        view.m_RewardDescription.m_AllRecieveDescription.SetVisible(false);
        view.m_FontSpineUI.SetVisible(false);
        // The value texts stay hidden until onCompleteFontAni decides which of them have a value
        // above zero.
        view.Text_Exp.SetVisible(false);
        view.Text_Delicacy.SetVisible(false);

        // onOpen runs after the opening transition ends, so reward data is applied and animations
        // start only once the window is fully open.
        view.window.onOpeneEnded.AddListener(onOpen);
        // onCloseStarted leads into onClose(UGUIWindow), which unhooks both listeners and binds
        // the view's "close" event to the cleanup overload.
        view.window.onCloseStarted.AddListener(onClose);

        view.localScale = Vector3.one;
    }

    /// <summary>
    /// Branches on the model's reward kind. A single reward applies one reward element and leaves
    /// the close button usable. A bulk reward applies all data and closes this window at once,
    /// because its results are shown in AllReceivePanel instead.
    /// </summary>
    private void onOpen(UGUIWindow window)
    {
        if (bOpenFirst)
        {
            // Makes the fade mask fully transparent (alpha 0) before PlayAnimation plays the
            // view's fade.
            view.fade_mask.color = new Color(1f, 1f, 1f, 0f);
        }

        if (model._kind == GeneralChallengeRewardModel.ChallengeRewardKind.Reward)
        {
            // Applies one element and starts the reward animation; the card appears only in that
            // animation's completion callback.
            RewardPacketSet();

            // The close button is enabled only once the element has been applied, and
            // onClose(UGUIWindow) disables it again.
            view.window.closeButton.interactable = true;
        }
        else
        {
            // May already open AllReceivePanel through ShowAllReceive before this window closes
            // below.
            RewardAllPacketSet();

            // Unhooking onOpen before Close keeps this handler from running again for the same
            // window.
            view.window.onOpeneEnded.RemoveListener(onOpen);
            view.window.Close();

            // Binds onClose(BaseEvent) to the view's "close" event; it does the text cleanup and
            // ends the chain, because RewardAllPacketSet leaves RewardIndex at 0.
            view.AddEventListener("close", onClose);
        }
    }

    /// <summary>
    /// Handles the start of the close. Removing both window listeners stops later transitions of
    /// this window from calling this controller again. Disabling the close button blocks repeated
    /// presses, and the view's "close" event is bound to the cleanup overload.
    /// </summary>
    private void onClose(UGUIWindow window)
    {
        view.window.onOpeneEnded.RemoveListener(onOpen);
        view.window.onCloseStarted.RemoveListener(onClose);

        if (SelectServerSetting.m_ShowLog == true) Debug.Log("chall onClick");

        view.window.closeButton.interactable = false;
        view.window.Close();

        // onClose(BaseEvent) removes this binding itself, so the cleanup runs once for each time
        // it is added here.
        view.AddEventListener("close", onClose);
    }

    /// <summary>
    /// Runs on the view's "close" event. It resets the value texts and removes itself. If
    /// RewardIndex shows reward elements still pending, it opens the next reward window. Otherwise
    /// it finishes the chain: it resets the static and per-instance counters and dismisses the
    /// hunter and capture panels. For a single reward it then either opens the level-up panel or
    /// has ChallengePanel check for mail.
    /// </summary>
    private void onClose(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog == true) Debug.Log("challenge reward onClose event");

        // Back Set
        view.Text_Delicacy.text = string.Empty;
        view.Text_Exp.text = string.Empty;
        view.Text_Delicacy.SetVisible(false);
        view.Text_Exp.SetVisible(false);
        view.m_FontSpineUI.SetVisible(false);
        // Removing the listener before anything else means a repeated "close" event cannot run
        // this cleanup twice.
        view.RemoveEventListener("close", onClose);

        Single.UIPanel.ClearOpenedPopup();

        // Reset Set
        if (m_ChallengePanel.RewardIndex > 0)
        {
            // RewardIndex stays above zero after RewardPacketSet only while some reward list still
            // has elements, so this opens a fresh window with a new controller to show the next
            // element.
            Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window => {
                window.SetController(new RewardController_Challenge(onClick));
            });
        }
        else
        {
            // Reset so that the next chain starts again with the transparent mask and the fade
            // animation.
            bOpenFirst = true;
            // Resetting the count lets the exp line be built again the next time this instance
            // applies a reward.
            CardOpenCount = 0;

            // The hunter panel is only dismissed while this controller still holds a view.
            if (view != null)
                m_ChallengePanel.Panel_ChallengeHunter.Dismiss();

            if (SelectServerSetting.m_ShowLog == true) Debug.Log("onRewardConfirm");

            Single.UIPanel.Get<PleasureCapturePanel>().Dismiss();
            // Marks the challenge entry of the capture panel's close check as done.
            Single.UIPanel.Get<PleasureCapturePanel>().SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Challenge, true);

            // For a bulk reward both inner checks fail and nothing happens here;
            // onCompleteAllReceive handles level-up and mail after AllReceivePanel closes.
            if(Single.UIRestaurant.GetShowLevelup())
            {
                if(model._kind == GeneralChallengeRewardModel.ChallengeRewardKind.Reward)
                {
                    // The level-up panel is given the sibling index just after the challenge
                    // panel's transform.
                    int cur = m_ChallengePanel.transform.GetSiblingIndex() + 1;
                    Single.UIRestaurant.OpenRestaurantLevelupPanel( cur );
                }
            }
            else
            {
                if (model._kind == GeneralChallengeRewardModel.ChallengeRewardKind.Reward)
                {
                    Single.UIPanel.Get<ChallengePanel>().CheckSendMail();
                }
            }
        }
    }

    private void OnClick_CardImage()
    {

    }

    private void OnPress_CardImage()
    {
        
    }

    /// <summary>
    /// Stores the item and writes both value texts from its recipe info, then returns the font
    /// animation state: both values above zero give all, only DeepFlavor gives action_taste, only
    /// Exp gives action_level, and neither gives NONE. For example, DeepFlavor 12 with Exp 0 yields
    /// action_taste. The four conditions cover every combination exactly once, and _kind and _desc
    /// do not affect the result.
    /// </summary>
    public UIFontState SetRecipeCard(CGachaGetItem _item, CGachaItemKind _kind = CGachaItemKind.RECIPE, RewardDescription _desc = RewardDescription.ITEM)
    {
        // Keeping the item lets onCompleteFontAni read the same values after the font animation
        // ends.
        _TempItem = _item;

        UIFontState _state = UIFontState.NONE;

        // The texts are filled now but stay hidden until onCompleteFontAni turns on the ones above
        // zero.
        view.Text_Delicacy.text = _item.recipeInfo.DeepFlavor.ToString();
        view.Text_Exp.text = _item.recipeInfo.Exp.ToString();

        if (_item.recipeInfo.DeepFlavor > 0 && _item.recipeInfo.Exp > 0)
        {
            _state = UIFontState.all;
        }
        if (_item.recipeInfo.DeepFlavor <= 0 && _item.recipeInfo.Exp <= 0)        
        {
            _state = UIFontState.NONE;
        }
        if (_item.recipeInfo.DeepFlavor > 0 && _item.recipeInfo.Exp <= 0)
        {
            _state = UIFontState.action_taste;
        }
        if (_item.recipeInfo.DeepFlavor <= 0 && _item.recipeInfo.Exp > 0)
        {
            _state = UIFontState.action_level;
        }
        return _state;
    }

    /// <summary>
    /// Shows the ALLRECIPE title when the flag is true and the RECIPE title otherwise; the enum
    /// value goes through an int and back unchanged.
    /// </summary>
    public void IsAllRecipe(bool _isAllRecipe)
    {
        int kind = 0;
        if (_isAllRecipe)
        {
            kind = (int)CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ALLRECIPE;
        }
        else
        {
            kind = (int)CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.RECIPE;
        }
        view.m_Title.SetVisible((CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE)kind);
    }

    /// <summary>
    /// Fills the opened card for one reward kind from element 0 of the matching list, so it must
    /// run before the caller removes that element. It first resets the panel's font state to NONE
    /// and bIsAllRecipe to true. Every kind except "recipe" clears bIsAllRecipe, and only "recipe"
    /// sets a font state. A kind string matching none of the branches leaves the card as it was,
    /// apart from those resets and the object image being activated.
    /// </summary>
    void ImageSet(string _kind, Res_RewardChallenge _resultData, string _strExp = "")
    {;
        m_ChallengePanel.m_FontState = UIFontState.NONE;
        m_ChallengePanel.bIsAllRecipe = true;
        
        // The object image is activated for every kind, and the branches below set its sprite
        // where they need one.
        view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.gameObject.SetActive(true);

        if (_kind == "recipe")
        {
            // The recipe id is cast to int for the table lookup, and the icon sprite is loaded
            // from the table's iconFile path.
            RecipeData _RecipData = Single.Table.GetRecipeData((int)_resultData.NewRecipeList[0].RecipeId);
            view.m_ItemCard.Indicator_OpendCard.recipe_Card.recipeImage.sprite = Single.Resource.GetSprite(_RecipData.iconFile);
            view.m_ItemCard.Indicator_OpendCard.SetRecipeInfo(_resultData.NewRecipeList[0]);

            // This local wrapper around the recipe info is passed to SetRecipeCard, which also
            // stores it in the _TempItem field for onCompleteFontAni.
            CGachaGetItem _TempItem = new CGachaGetItem(0);
            _TempItem.recipeInfo = _resultData.NewRecipeList[0];
            // This is the only place in ImageSet that gives the font state a value other than
            // NONE.
            m_ChallengePanel.m_FontState = SetRecipeCard(_TempItem, CGachaItemKind.RECIPE, RewardDescription.RECIPE);
        }
        if (_kind == "cobject")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            ObjectInfo _ObjectInfo = Single.Table.GetObjectInfo(_resultData.NewCobjectList[0].CobjectId);
            // Collection objects always show an amount of 1; the bulk list in RewardAllPacketSet
            // also counts them as 1.
            view.m_ItemCard.Indicator_OpendCard.object_Card.Text_ItemAmount.text = "1";
            view.m_ItemCard.Indicator_OpendCard.SetCobjectInfo(_ObjectInfo, string.Empty);
        }
        if (_kind == "goods")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            // GoodsType picks the title and icon: 2 is coin, 1 ruby and 3 gacha point, while 8 and
            // 4 use the ITEM title with their own icons. Any other type keeps the image's current
            // sprite but still gets its amount text below.
            if (_resultData.NewGoodsList[0].GoodsType == 2)
            {
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.COIN);
                view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_coin");
            }
            if (_resultData.NewGoodsList[0].GoodsType == 1)
            {
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.RUBY);
                view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_ruby");
            }
            if (_resultData.NewGoodsList[0].GoodsType == 3)
            {
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.GACHAPOINT);
                view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_gachapoint");
            }
            if (_resultData.NewGoodsList[0].GoodsType == 8)
            {
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);
                view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_pekorimedal");
            }
            if (_resultData.NewGoodsList[0].GoodsType == 4)
            {
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);
                view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_masicpoint");
            }

            // Resource is the amount this entry grants and is shown as the card count.
            view.m_ItemCard.Indicator_OpendCard.object_Card.Text_ItemAmount.text = _resultData.NewGoodsList[0].Resource.ToString();
            view.m_ItemCard.Indicator_OpendCard.SetTotalGoodsInfo(_resultData.NewGoodsList[0]);
        }
        if (_kind == "items")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            // The shop item table entry supplies both the icon path and the info given to the
            // card.
            ShopItemInfo _ShopItem = Single.Table.GetShopItemInfo(_resultData.NewItemList[0].ItemId);
            view.m_ItemCard.Indicator_OpendCard.object_Card.objectImage.sprite = Single.Resource.GetSprite(_ShopItem.ResourcePath);
            view.m_ItemCard.Indicator_OpendCard.object_Card.Text_ItemAmount.text = _resultData.NewItemList[0].Count.ToString();
            view.m_ItemCard.Indicator_OpendCard.SetShopItemInfo(_ShopItem, _resultData.NewItemList[0].Count);

        }
        if (_kind == "tool")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            var _thisObject = Single.User.GetToolItem(_resultData.NewToolList[0].ToolId);
            ToolData _ToolData = Single.Table.GetToolData(_resultData.NewToolList[0].ToolId);
            // The tool card shows the granted Qty, not the user's new total.
            view.m_ItemCard.Indicator_OpendCard.object_Card.Text_ItemAmount.text = _resultData.NewToolList[0].Qty.ToString();
            view.m_ItemCard.Indicator_OpendCard.SetToolInfo(_ToolData, _resultData.NewToolList[0].Qty);
        }
        if (_kind == "material")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            MaterialData _thisObject = Single.Table.GetMaterialData(_resultData.NewMaterialList[0].MaterialId);
            // The material card also shows the granted Qty from the reward entry.
            view.m_ItemCard.Indicator_OpendCard.object_Card.Text_ItemAmount.text = _resultData.NewMaterialList[0].Qty.ToString();
            view.m_ItemCard.Indicator_OpendCard.SetMaterialInfo(_thisObject, _resultData.NewMaterialList[0].Qty);
        }
        if (_kind == "waiter")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            // Waiters and chefs both go through GetCharacterInfo and SetCharacterInfo, so the card
            // looks the same for either list.
            var _WaiterInfo = Single.Table.GetCharacterInfo(_resultData.NewWaiterList[0].CharacterId);
            view.m_ItemCard.Indicator_OpendCard.SetCharacterInfo(_WaiterInfo);
        }
        if (_kind == "chef")
        {
            m_ChallengePanel.bIsAllRecipe = false;

            var _ChefInfo = Single.Table.GetCharacterInfo(_resultData.NewChefList[0].CharacterId);
            view.m_ItemCard.Indicator_OpendCard.SetCharacterInfo(_ChefInfo);
        }
    }

    /// <summary>
    /// Plays a spine animation on either the reward layer or the font layer. REWARD plays
    /// animationName; when it completes, it opens the capture on ChallengePanel and then, by
    /// m_AniKind, either reveals the card and description and chains the FONT animation named after
    /// m_FontState, or hands over to ShowAllReceive. FONT plays only when there is a font state and
    /// the reward is not experience-only, and then reveals the value texts.
    /// </summary>
    public void PlayAnimation(string animationName, bool _loop = false, SpineUIKind _kind = SpineUIKind.REWARD, int index = 0)
    {
        // Animation names come from enum ToString calls (m_RewardState such as fl_action_0,
        // m_FontState such as action_taste), so these enum names are used directly as spine
        // animation names.
        switch (_kind)
        {
            case SpineUIKind.REWARD:
                // The position coroutine runs alongside the reward animation started below,
                // through the shared coroutine runner.
                Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(view.m_RewardSpineUI.graphic, 0.01f,
                        0, 0));
                if (bOpenFirst)
                {
                    // The view's fade plays only while the static first-open flag is set.
                    view.PlayFadeAnimation();
                }

                view.m_RewardSpineUI.GraphicInitialize();
                view.m_RewardSpineUI.SetVisible(true);
                view.m_RewardSpineUI.PlayAnimation(animationName, null,
                    () =>
                    {
                        // OpenCapture runs at the end of every reward animation, before either the
                        // card or the all-receive panel appears.
                        m_ChallengePanel.OpenCapture();

                        switch (m_ChallengePanel.m_AniKind)
                        {
                            case ChallengePanel.ChallegeRewardAnimationKind.NormalReward:
                                // The card object has been inactive since OnInitialize; it is
                                // first activated here.
                                view.m_ItemCard.gameObject.SetActive(true);
                                view.m_ItemCard.OpenCard(true);
                                view.m_RewardDescription.m_ItemNameDescription.SetVisible(true);
                                // Fills the description before the font animation starts, so the
                                // name text is visible while the values animate in.
                                OpenChallengeClearPanel();

                                // Chains into the FONT case; the name is the font state's enum
                                // name, for example action_level for a recipe that only has Exp.
                                PlayAnimation(m_ChallengePanel.m_FontState.ToString(), false, SpineUIKind.FONT);
                                break;
                            case ChallengePanel.ChallegeRewardAnimationKind.AllReward:
                                // Passes the pending count stored on ChallengePanel;
                                // ShowAllReceive then resets that count to 0.
                                ShowAllReceive(m_ChallengePanel.AllReceiveCount);
                                break;
                        }
                    }, false
                );
                break;
            case SpineUIKind.FONT:
                if (SelectServerSetting.m_ShowLog == true)
                    Debug.Log("Font Reward ani");

                // NONE means there are no recipe values to show. ImageSet resets the state for
                // every reward, so this covers every non-recipe card.
                if (m_ChallengePanel.m_FontState == UIFontState.NONE)
                    return;

                // Experience-only rewards skip the font layer; RewardPacketSet also forces the
                // font state to NONE in that case.
                if (m_ChallengePanel.bOnlyExp)
                    return;

                view.m_FontSpineUI.GraphicInitialize();
                view.m_FontSpineUI.SetVisible(true);
                // The value texts are only shown after the font animation completes, not when it
                // starts.
                view.m_FontSpineUI.PlayAnimation(animationName, null, () =>
                {
                    onCompleteFontAni();
                }, false);
                break;
        }
    }

    /// <summary>
    /// Shows each value text only when its value is above zero; for example, DeepFlavor 0 with Exp
    /// 40 shows just the exp text. Within this class a font state other than NONE, which is needed
    /// to get here, comes only from SetRecipeCard, and that call also sets _TempItem.
    /// </summary>
    void onCompleteFontAni()
    {
        view.Text_Delicacy.gameObject.SetActive(_TempItem.recipeInfo.DeepFlavor > 0);
        view.Text_Exp.gameObject.SetActive(_TempItem.recipeInfo.Exp > 0);
    }

    /// <summary>
    /// Hides the single-reward description, plays the sound and clears the pending count. It then
    /// opens AllReceivePanel with this view attached; once that panel opens, the capture panel is
    /// opened too unless screen capture is disabled. Closing AllReceivePanel leads to
    /// onCompleteAllReceive.
    /// </summary>
    public void ShowAllReceive(int _allreceivecount)
    {
        view.m_RewardDescription.m_Panel.gameObject.SetActive(false);
        view.m_RewardDescription.m_ItemNameDescription.SetVisible(false);
        AudioManager.Instance.PlayFX("ef_ui_06", false);
        // The count is consumed here, so a later call does not show the same batch again from
        // stale state.
        m_ChallengePanel.AllReceiveCount = 0;

        // The view is handed to the panel before OpenPopup, so it is already set while the panel
        // opens.
        Single.UIPanel.Get<AllReceivePanel>().rewardWindow = view;
        Single.UIPanel.OpenPopup<AllReceivePanel>(panel =>
        {
            // With capture disabled no capture listeners are added; onCompleteAllReceive's
            // removals then have nothing to remove.
            if(!SelectServerSetting.m_DisableCaptureScreen)
            {
                Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                {
                    // Both confirm and update go to onEventPleasureCapture, which removes each
                    // listener as it fires.
                    w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Challenge;
                    w.AddEventListener("confirm", onEventPleasureCapture);
                    w.AddEventListener("update", onEventPleasureCapture);
                });
            }
        });

        // onCompleteAllReceive removes this listener again, so the completion runs once for each
        // time this method is called.
        Single.UIPanel.Get<AllReceivePanel>().AddEventListener("close", onCompleteAllReceive);
    }

    /// <summary>
    /// Handles the capture panel's events one at a time: the listener for the event type that fired
    /// is removed from its dispatcher. Confirm detaches onClose from the view's close event, so
    /// closing the reward window skips the chain cleanup. Update opens the post panel when a
    /// captured texture exists and otherwise reattaches onClose.
    /// </summary>
    private void onEventPleasureCapture(BaseEvent _event)
    {
        // Only a target that implements IEventDispatcher can be unhooked; for any other target the
        // listener stays registered.
        var dis = _event.GetTarget() as IEventDispatcher;
        if (dis != null) dis.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

        switch (_event.GetEventType())
        {
            case "confirm":
                view.RemoveEventListener("close", onClose);
                break;
            case "update":
                {
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        // The capture panel is disabled while the post panel is open and enabled
                        // again in onCloseTwitterPostPanel.
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);

                        // Passes on the capture panel's screen type, which ShowAllReceive set to
                        // Challenge.
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType); 
                        // The close listener is attached before the panel opens, so closing it
                        // always returns to onCloseTwitterPostPanel.
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    else
                    {
                        // Without a captured texture there is nothing to post, so the reward
                        // window's close goes back to running onClose.
                        view.AddEventListener("close", onClose);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Undoes what the update branch set up: it removes its own listener, enables the capture panel
    /// again and reattaches onClose to the reward window's close event.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        view.AddEventListener("close", onClose);
    }

    /// <summary>
    /// Ends the bulk flow once AllReceivePanel closes. It removes the capture listeners and its own
    /// listener, dismisses the capture panel and marks its challenge close check. It then opens the
    /// level-up panel when one is pending, or otherwise asks ChallengePanel to check for mail.
    /// </summary>
    private void onCompleteAllReceive(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog == true)
            Debug.Log("onCompleteAllReceive");

        PleasureCapturePanel _plCapturePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        // Removing here also covers listeners that never fired, since those handlers only remove
        // themselves when they are called.
        _plCapturePanel.RemoveEventListener("confirm", onEventPleasureCapture);
        _plCapturePanel.RemoveEventListener("update", onEventPleasureCapture);
        _plCapturePanel.Dismiss();
        _plCapturePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Challenge, true);

        Single.UIPanel.Get<AllReceivePanel>().RemoveEventListener("close", onCompleteAllReceive);

        Single.UIPanel.Get<PleasureCapturePanel>().Dismiss();

        if(Single.UIRestaurant.GetShowLevelup())
        {
            // Same placement as in onClose(BaseEvent): the sibling index right after the challenge
            // panel.
            int cur = m_ChallengePanel.transform.GetSiblingIndex() + 1;
            Single.UIRestaurant.OpenRestaurantLevelupPanel( cur );
        }
        else
        {
            Single.UIPanel.Get<ChallengePanel>().CheckSendMail();
        }
    }

    /// <summary>
    /// Shows the description panel with the item name text. The exp line from _strExp is put in
    /// front unless only experience was rewarded, in which case the card's own text stands alone.
    /// The result is wrapped by StringUtility.InsertNewLine with the argument 20, then a sound
    /// plays and the title is set from ChallengePanel.isAllrecipe.
    /// </summary>
    void OpenChallengeClearPanel()
    {        
        // Description Contents Setting
        view.m_RewardDescription.m_Panel.gameObject.SetActive(true);

        if (m_ChallengePanel.bOnlyExp)
        {
            // tempstr is read from the opened card, so this must run after ImageSet has filled the
            // card.
            view.m_RewardDescription.m_ItemNameDescription.text = view.m_ItemCard.Indicator_OpendCard.tempstr;
        }
        else
        {
            view.m_RewardDescription.m_ItemNameDescription.text = _strExp + view.m_ItemCard.Indicator_OpendCard.tempstr;
        }
        // Wrapping runs after the exp prefix is joined, so both parts go through InsertNewLine
        // together.
        view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.InsertNewLine(view.m_RewardDescription.m_ItemNameDescription.text, 20);
        AudioManager.Instance.PlayFX("ef_ui_06", false);
        IsAllRecipe(m_ChallengePanel.isAllrecipe);
    }

    /// <summary>
    /// Passed as the callback when onClose(BaseEvent) opens the next reward window; it does
    /// nothing.
    /// </summary>
    private void onClick(CommonView_RewardWindow _w)
    {

    }

    void BringInFast()
    {
        view.BringIn(null);
    }    

    /// <summary>
    /// Applies one reward element from the single-challenge response and starts its animation.
    /// Lists are checked in a fixed order: collection objects, recipes, items, goods, tools,
    /// materials, waiters, chefs. Each block runs only while RewardIndex is 0 and takes index 0,
    /// because its loop breaks after one pass. It grants the element locally unless it is flagged
    /// for mail, fills the card through ImageSet and removes the element from the model. The method
    /// then stores the new total exp, marks the challenge rewarded, refreshes the list and plays
    /// the animation for m_RewardState.
    /// </summary>
    void RewardPacketSet()
    {        
        // Zeroing the index lets the first non-empty list claim this window; each block raises it
        // when it handles an element.
        m_ChallengePanel.RewardIndex = 0;
        // Counts this call so the exp line below is only built on the first call of this instance.
        CardOpenCount++;

        // Cleared on every call, so later cards of this instance carry no exp prefix.
        _strExp = string.Empty;

        // 이것은 챌린지 성공시 오는 정보.
        if (CardOpenCount == 1)
        {
            // 이전 경험치 + 잠시중 받은 경험치 합에서 다음 경험치빼면 이번에 받은 경험치다..
            // 이전 경험치 + 다음 경험치를 다 표시하려면 아래 루틴이 필요함.
            float prevExp = Single.User.RestaurantExp;
            // prevExp has to be read before RestaurantExp is overwritten with the total near the
            // end of this method. For example, a stored 1200 and a total of 1500 give 300 in the
            // text; a total equal to or below the stored value leaves the text empty.
            float totalExp = model.m_Reward.TotalPlayerExp; // 전체 경험치
            float exp = totalExp - prevExp;

            if (exp > 0f)
            {
                // A table string with exp substituted as its parameter, followed by a newline so
                // the item name starts on the next line.
                string str = Single.Table.GetString(9090024);
                _strExp = StringUtility.ReplaceByParameter(str, new string[] { exp.ToString() }) + "\n";
            }
        }

        // NormalReward makes the reward animation reveal the card and chain the font animation.
        m_ChallengePanel.m_AniKind = ChallengePanel.ChallegeRewardAnimationKind.NormalReward;
        // Every block below checks RewardIndex == 0, so once one block handles an element, later
        // lists wait for the next window.
        if (model.m_Reward.NewCobjectList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewCobjectList.Count; i++)
            {
                // Every handled element clears bOnlyExp; it keeps its previous value only when no
                // block ran.
                m_ChallengePanel.bOnlyExp = false;

                // This enum value becomes the reward animation name through ToString in
                // PlayAnimation.
                m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                // Raising the index here blocks the remaining lists for this window and, if
                // elements remain, keeps the chain going.
                m_ChallengePanel.RewardIndex++;

                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);

                // A mail-flagged object is only counted; otherwise it is added to the local
                // inventory under its unique id.
                if (model.m_Reward.NewCobjectList[i].Exception == SEND_MAIL_EXCEPTION)
                {
                    m_ChallengePanel.m_Send_MailCount++;
                }
                else
                {
                    Single.User.AddObjectInventoryInfo(model.m_Reward.NewCobjectList[i].CobjectUniqueId, model.m_Reward.NewCobjectList[i].CobjectId);
                }

                ObjectInfo _ObjectInfo = Single.Table.GetObjectInfo(model.m_Reward.NewCobjectList[i].CobjectId);
                CGachaGetItem _TempItem = new CGachaGetItem(0);
                _TempItem.objectInfo = _ObjectInfo; 

                // ImageSet reads element 0 of the list, so it runs before the Remove below.
                ImageSet("cobject", model.m_Reward, _strExp);
                // Removing the element from the model's list is what moves the next element to
                // index 0 for the next window.
                model.m_Reward.NewCobjectList.Remove(model.m_Reward.NewCobjectList[i]);
                break;
            }
        }
        if (model.m_Reward.NewRecipeList != null && m_ChallengePanel.RewardIndex == 0)
        {
            List<NRecipeInfo> reciplist = new List<NRecipeInfo>();

            for (int i = 0; i < model.m_Reward.NewRecipeList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;

                m_ChallengePanel.m_RewardState = UIRewardState.fl_action_1;
                m_ChallengePanel.m_RewardDesc = RewardDescription.RECIPE;
                m_ChallengePanel.RewardIndex++;

                var recipe = model.m_Reward.NewRecipeList[i];

                CGachaGetItem _TempItem = new CGachaGetItem(0);
                RecipeData _RecipData = Single.Table.GetRecipeData((int)recipe.RecipeId);
                // The stored deep flavor is the table flavor for the recipe's level and rarity
                // plus the entry's own DeepFlavor; for example, a table flavor of 30 plus 5 gives
                // 35.
                int _deepflavor = Single.Table.GetRecipeFlavor(recipe.Level, recipe.RareStar) + recipe.DeepFlavor;
                CUserRecipeInfo newRecipInfo = CUserRecipeInfo.Create(_RecipData, model.m_Reward.NewRecipeList[i].RecipeUniqueId, _deepflavor,
                                                                        model.m_Reward.NewRecipeList[i].Level, model.m_Reward.NewRecipeList[i].MaxLevel,
                                                                        model.m_Reward.NewRecipeList[i].Exp, model.m_Reward.NewRecipeList[i].CookPoint,
                                                                        model.m_Reward.NewRecipeList[i].CoolTimeTicks, model.m_Reward.NewRecipeList[i].IsProtection);

                // AddQuantity and ImprovedDefault are set on the user recipe after Create, since
                // they are not Create arguments.
                newRecipInfo.m_iAddedQuantity = recipe.AddQuantity;
                newRecipInfo.m_iImprovedFlavor = recipe.ImprovedDefault;

                _TempItem.recipeInfo = recipe;
                _TempItem.recipeInfo.DeepFlavor = recipe.DeepFlavor;
                _TempItem.recipeInfo.Exp = recipe.Exp;

                // Only recipes that are not mail-flagged are added to the user's recipes.
                if (model.m_Reward.NewRecipeList[i].Exception == SEND_MAIL_EXCEPTION)
                {
                    m_ChallengePanel.m_Send_MailCount++;
                }
                else
                {
                    Single.User.AddRecipeInfo(newRecipInfo, true);                    
                    reciplist.Add(_TempItem.recipeInfo);
                }

                // ImageSet then resets bIsAllRecipe to true for a recipe, so the ITEM title
                // override after the lists is skipped and OpenChallengeClearPanel picks the recipe
                // title later.
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.RECIPE);
                ImageSet("recipe", model.m_Reward, _strExp);
                model.m_Reward.NewRecipeList.Remove(model.m_Reward.NewRecipeList[i]);
                break;
            }
        }
        // RewardIndex is raised only when the item matches one of the types checked below. An item
        // of any other type leaves RewardIndex at 0, so the following lists can also claim this
        // window.
        if (model.m_Reward.NewItemList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewItemList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;
                ShopItemInfo _ShopItem = Single.Table.GetShopItemInfo(model.m_Reward.NewItemList[i].ItemId);

                CGachaGetItem _TempItem = new CGachaGetItem(0);
                _TempItem.shopItemInfo = _ShopItem;

                // Default title for items; the gacha point case below replaces it.
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);
                // COIN, RUBY and EXP items only choose the animation and description here; this
                // block adds no balance for them.
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.COIN)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_3;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.COIN;
                    m_ChallengePanel.RewardIndex += 1;
                }
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.RUBY)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_4;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.RUBY;
                    m_ChallengePanel.RewardIndex += 1;
                }
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.EXP)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_2;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.EXP;
                    m_ChallengePanel.RewardIndex += 1;
                }
                // For the ticket-like types below, Count is added to the matching user counter
                // unless the entry is mail-flagged.
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.GACHA_TICKET)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.RewardIndex++;
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.GachaTicket += model.m_Reward.NewItemList[i].Count;
                    }
                }
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.CPDRINK)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.RewardIndex++;
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.CPDrink += model.m_Reward.NewItemList[i].Count;
                    }
                }
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.MAKANAI_TICKET)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.RewardIndex++;
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.MakanaiTicket += model.m_Reward.NewItemList[i].Count;
                    }
                }
                if (_ShopItem.ID == (uint)CResourceItem.TYPE.BLACK_GACHA_TICKET)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.RewardIndex++;
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.BlackGachaTicket += model.m_Reward.NewItemList[i].Count;
                    }
                }
                // From here on the check uses the entry's ItemId instead of the table entry's ID.
                if (model.m_Reward.NewItemList[i].ItemId == (uint)CResourceItem.TYPE.GACHA_POINT)
                {

                     m_ChallengePanel.m_RewardState = UIRewardState.fl_action_5;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.GACHAPOINT;
                    m_ChallengePanel.RewardIndex++;

                    // Replaces the ITEM title set above for this item.
                    view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.GACHAPOINT);
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.GachaPoint += model.m_Reward.NewItemList[i].Count;
                    }
                }
                if (model.m_Reward.NewItemList[i].ItemId == (uint)CResourceItem.TYPE.FRIEND_SLOT)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.RewardIndex++;
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.FriendMaxSlot += model.m_Reward.NewItemList[i].Count;
                    }
                }
                if (model.m_Reward.NewItemList[i].ItemId == (uint)CResourceItem.TYPE.PIYO_STAMP)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.RewardIndex++;
                    if (model.m_Reward.NewItemList[i].Exception == SEND_MAIL_EXCEPTION)
                    {
                        m_ChallengePanel.m_Send_MailCount++;
                    }
                    else
                    {
                        Single.User.PiyoStamp += model.m_Reward.NewItemList[i].Count;
                    }
                }

                // ImageSet runs for every item element, whether or not its type matched a branch
                // above.
                ImageSet("items", model.m_Reward, _strExp);
                model.m_Reward.NewItemList.Remove(model.m_Reward.NewItemList[i]);
                break;
            }
        }
        // Goods are granted by setting the user balance to the matching total from TotalGoodsList
        // rather than adding the entry amount, and goods entries have no mail check.
        if (model.m_Reward.NewGoodsList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewGoodsList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;

                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);
                // A type-3 entry sets GachaPoint to the last type-3 total in TotalGoodsList; with
                // no such total the balance stays as it is.
                if (model.m_Reward.NewGoodsList[i].GoodsType == 3)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_5;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.GACHAPOINT;
                    m_ChallengePanel.RewardIndex++;

                    for (int j = 0; j < model.m_Reward.TotalGoodsList.Count; j++)
                    {
                        if (model.m_Reward.TotalGoodsList[j].GoodsType == 3)
                        {
                            Single.User.GachaPoint = model.m_Reward.TotalGoodsList[j].Resource;
                        }
                    }
                }
                if (model.m_Reward.NewGoodsList[i].GoodsType == 2)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_3;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.COIN;
                    m_ChallengePanel.RewardIndex++;

                    for (int j = 0; j < model.m_Reward.TotalGoodsList.Count; j++)
                    {
                        if (model.m_Reward.TotalGoodsList[j].GoodsType == 2)
                        {
                            Single.User.Coin = model.m_Reward.TotalGoodsList[j].Resource;
                        }
                    }
                }
                if (model.m_Reward.NewGoodsList[i].GoodsType == 1)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_4;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.RUBY;
                    m_ChallengePanel.RewardIndex++;

                    for (int j = 0; j < model.m_Reward.TotalGoodsList.Count; j++)
                    {
                        if (model.m_Reward.TotalGoodsList[j].GoodsType == 1)
                        {
                            // The ruby total replaces the balance. A positive difference is also
                            // added to FreeRuby and reported through AppsFlyerManager; for
                            // example, 100 before and a total of 130 adds 30 to FreeRuby. A zero
                            // or negative difference adds and reports nothing.
                            int prev = Single.User.Ruby;
                            Single.User.Ruby = model.m_Reward.TotalGoodsList[j].Resource;

                            int get = Single.User.Ruby - prev;
                            if (get > 0)
                            {
                                Single.User.FreeRuby += get;

                                AppsFlyerManager.Instance.MeasureGetFreeRuby(get, AppsFlyerManager.EVENT_AF_CHALLENGE);
                            }
                        }
                    }
                }
                // Types 8 and 4 share the ITEM animation and description, and each sets its own
                // balance from its total.
                if (model.m_Reward.NewGoodsList[i].GoodsType == 8)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                    m_ChallengePanel.RewardIndex++;

                    for (int j = 0; j < model.m_Reward.TotalGoodsList.Count; j++)
                    {
                        if (model.m_Reward.TotalGoodsList[j].GoodsType == 8)
                        {
                            Single.User.PecoriMedal = model.m_Reward.TotalGoodsList[j].Resource;
                        }
                    }
                }
                if (model.m_Reward.NewGoodsList[i].GoodsType == 4)
                {
                    m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                    m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                    m_ChallengePanel.RewardIndex++;

                    for (int j = 0; j < model.m_Reward.TotalGoodsList.Count; j++)
                    {
                        if (model.m_Reward.TotalGoodsList[j].GoodsType == 4)
                        {
                            Single.User.PiyoStamp = model.m_Reward.TotalGoodsList[j].Resource;
                        }
                    }
                }
                // ImageSet uses element 0 of NewGoodsList for the card, so the icon matches the
                // entry handled here.
                ImageSet("goods", model.m_Reward, _strExp);
                model.m_Reward.NewGoodsList.Remove(model.m_Reward.NewGoodsList[i]);
                break;
            }
        }
        // The tool item is looked up even for mail-flagged entries, but its quantity only grows by
        // Qty when the entry is not flagged.
        if (model.m_Reward.NewToolList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewToolList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;

                m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                m_ChallengePanel.RewardIndex++;

                var _thisObject = Single.User.GetToolItem(model.m_Reward.NewToolList[i].ToolId);
                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);

                if (model.m_Reward.NewToolList[i].Exception == SEND_MAIL_EXCEPTION)
                {
                    m_ChallengePanel.m_Send_MailCount++;
                }
                else
                {
                    _thisObject.SetQuantity(_thisObject.GetQuantity() + model.m_Reward.NewToolList[i].Qty);
                }


                ImageSet("tool", model.m_Reward, _strExp);
                model.m_Reward.NewToolList.Remove(model.m_Reward.NewToolList[i]);
                break;
            }
        }
        if (model.m_Reward.NewMaterialList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewMaterialList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;

                m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                m_ChallengePanel.RewardIndex++;

                // A material missing from storage is created with AddMaterial even when the entry
                // is mail-flagged. firstget then skips the second AddMaterial below, so a new
                // material is added once and an existing one gains the entry.
                MaterialModel _thisObject = Single.User.m_pStorage.GetMaterial(model.m_Reward.NewMaterialList[i].MaterialId);
                bool firstget = false;
                if (_thisObject == null)
                {
                    firstget = true;
                    Single.User.m_pStorage.AddMaterial(model.m_Reward.NewMaterialList[i]);
                    _thisObject = Single.User.m_pStorage.GetMaterial(model.m_Reward.NewMaterialList[i].MaterialId);
                }

                view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);

                if (model.m_Reward.NewMaterialList[i].Exception == SEND_MAIL_EXCEPTION)
                {
                    m_ChallengePanel.m_Send_MailCount++;
                }
                else
                {
                    if (firstget == false)
                    {
                        Single.User.m_pStorage.AddMaterial(model.m_Reward.NewMaterialList[i]);
                    }
                }

                ImageSet("material", model.m_Reward, _strExp);
                model.m_Reward.NewMaterialList.Remove(model.m_Reward.NewMaterialList[i]);
                break;
            }
        }
        // Waiters are added to user data unless mail-flagged, after the name fix below.
        if (model.m_Reward.NewWaiterList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewWaiterList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;

                m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                m_ChallengePanel.RewardIndex++;

                if (model.m_Reward.NewWaiterList[i].Exception == SEND_MAIL_EXCEPTION)
                {
                    m_ChallengePanel.m_Send_MailCount++;
                }
                else
                {
                    // 서버 구조에 맞지 않는 임시데이터 수정
                    var _thisWaiter = model.m_Reward.NewWaiterList[i];
                    bool skip = false;
                    // A waiter with an empty name but a character id gets its name from the
                    // character table. If the table returns CharacterID 0, the waiter is only
                    // logged and not added.
                    if (_thisWaiter.Name.Length == 0 && _thisWaiter.CharacterId != 0)
                    {
                        var t = Single.Table.GetCharacterInfo(_thisWaiter.CharacterId);
                        if (t.CharacterID == 0)
                        {
                            if (SelectServerSetting.m_ShowLog == true)
                                Debug.Log("CCharacterInfo is NULL - " + _thisWaiter.CharacterId);
                            skip = true;
                        }
                        else
                            _thisWaiter.Name = Single.Table.GetString(t.NameIndex);
                    }

                    if (skip == false)
                        Single.User.AddWaiterInfo(_thisWaiter);
                }
                ImageSet("waiter", model.m_Reward, _strExp);
                model.m_Reward.NewWaiterList.Remove(model.m_Reward.NewWaiterList[i]);
                break;
            }
        }
        // Chefs only count toward mail here; this method adds no chef to user data.
        if (model.m_Reward.NewChefList != null && m_ChallengePanel.RewardIndex == 0)
        {
            for (int i = 0; i < model.m_Reward.NewChefList.Count; i++)
            {
                m_ChallengePanel.bOnlyExp = false;

                m_ChallengePanel.m_RewardState = UIRewardState.fl_action_0;
                m_ChallengePanel.m_RewardDesc = RewardDescription.ITEM;
                m_ChallengePanel.RewardIndex++;

                if (model.m_Reward.NewChefList[i].Exception == SEND_MAIL_EXCEPTION)
                {
                    m_ChallengePanel.m_Send_MailCount++;
                }
                ImageSet("chef", model.m_Reward, _strExp);
                model.m_Reward.NewChefList.Remove(model.m_Reward.NewChefList[i]);
                break;
            }
        }
        
        // Stored after the exp text was computed from the old value at the top of this method.
        Single.User.RestaurantExp = model.m_Reward.TotalPlayerExp;

        // ImageSet에서 IsAllRecipe()를 변경하여 UI셋팅하는 구조에 맞지 않음.
        if (m_ChallengePanel.bIsAllRecipe == false)
        {
            // After a handled element, bIsAllRecipe is false for every kind except a recipe, so
            // non-recipe cards show the ITEM title.
            view.m_Title.SetVisible(CommonView_RewardWindow.UIRewardTitle.TITLE_TYPE.ITEM);
        }
        
        // 받았다는 처리.
        var _challengeinfo = Single.User.GetChallengeInfoByUniqueID(model.m_Reward.ChallengeUniqueId);
        // The response's challenge id is expected to be in the user's challenge list, because the
        // result is used directly. It is marked rewarded both on the object and through
        // ChangeChallengeInfoListByReward.
        _challengeinfo.bRewarded = true;
        Single.User.ChangeChallengeInfoListByReward(_challengeinfo.ChallengeUniqueID, true);
        if (m_ChallengePanel.m_ToggleKind == CChallengePanelToggleKind.COMPLETE_HUNTER)
        {
            // On the completed tab the scroll list is cleared, then refilled from the user's
            // challenges, keeping only Complete and Fail entries.
            m_ChallengePanel.ScrollRect_Challenge.SetChallengeItemInfo(null, m_ChallengePanel.m_ToggleKind);
            List<CUserChallengeInfo> ourChallengeList = Single.User.GetChallengeInfoList();

            // Walking backwards keeps the remaining indices valid while entries are removed.
            for (int i = ourChallengeList.Count - 1; i >= 0; i--)
            {
                CUserChallengeInfo userChallengeInfo = ourChallengeList[i];
                if (userChallengeInfo.State != ChallengeState.Complete)
                {
                    if (ourChallengeList[i].State != ChallengeState.Fail)
                    {
                        ourChallengeList.Remove(ourChallengeList[i]);
                    }
                }
            }

            m_ChallengePanel.ScrollRect_Challenge.SetChallengeItemInfo(ourChallengeList, m_ChallengePanel.m_ToggleKind);
        }

        // The all-receive button is shown only on the COMPLETE_HUNTER tab.
        if (m_ChallengePanel.m_ToggleKind == CChallengePanelToggleKind.COMPLETE_HUNTER)
        {
            m_ChallengePanel.Button_AllReceive.gameObject.SetActive(true);
        }
        else
        {
            m_ChallengePanel.Button_AllReceive.gameObject.SetActive(false);
        }

        // A true value here means no list handled an element in this call. The card then shows
        // NewPlayerExp, with fl_action_2 as the reward animation and no font animation.
        if (m_ChallengePanel.bOnlyExp)
        {
            m_ChallengePanel.m_RewardState = UIRewardState.fl_action_2;
            m_ChallengePanel.m_FontState = UIFontState.NONE;

            view.m_ItemCard.Indicator_OpendCard.SetExp((ulong)model.m_Reward.NewPlayerExp);
        }

        view.m_ItemCard.Indicator_OpendCard.gameObject.SetActive(true);
        // Starts the reward animation; the card reveal, description and font animation all follow
        // from its completion callback.
        PlayAnimation(m_ChallengePanel.m_RewardState.ToString());

        #region 옮긴코드.
        m_ChallengePanel.TempSettingId = _challengeinfo.ChallengeSettingUniqueID;
        m_ChallengePanel.TempUniqueId = _challengeinfo.ChallengeUniqueID;

        bool isAfterOneFrame = false;
        // If any list still has elements after the removal above, RewardIndex stays above zero and
        // onClose(BaseEvent) opens another window. With every list null or empty the index goes
        // back to 0 and closing ends the chain. For example, with two items the first window takes
        // one and a second window follows, whose call takes the last one and resets the index.
        if ((model.m_Reward.NewCobjectList != null && model.m_Reward.NewCobjectList.Count > 0)
            || (model.m_Reward.NewRecipeList != null && model.m_Reward.NewRecipeList.Count > 0)
            || (model.m_Reward.NewItemList != null && model.m_Reward.NewItemList.Count > 0)
            || (model.m_Reward.NewGoodsList != null && model.m_Reward.NewGoodsList.Count > 0)
            || (model.m_Reward.NewMaterialList != null && model.m_Reward.NewMaterialList.Count > 0)
            || (model.m_Reward.NewToolList != null && model.m_Reward.NewToolList.Count > 0)
            || (model.m_Reward.NewWaiterList != null && model.m_Reward.NewWaiterList.Count > 0)
            || (model.m_Reward.NewChefList != null && model.m_Reward.NewChefList.Count > 0))
        {
            isAfterOneFrame = true;
        }

        if (isAfterOneFrame == false)
        {
            m_ChallengePanel.RewardIndex = 0;
        }
        #endregion
    }

    /// <summary>
    /// Applies a bulk reward response. SetAllReceiveToData first grants everything to the user.
    /// Single.User.RewardList is then rebuilt with one NClearCountReward per element, plus one per
    /// exp gain, for AllReceivePanel to show, and ShowAllReceive opens that panel when the list is
    /// not empty. Finally, every Complete challenge is marked rewarded on the client side and the
    /// challenge list is refreshed for the selected tab.
    /// </summary>
    private void RewardAllPacketSet()
    {
        // Has to be zero before SetAllReceiveToData, whose chef block only runs while RewardIndex
        // is 0.
        m_ChallengePanel.RewardIndex = 0;

        SetAllReceiveToData(model.m_RewardAll);

        if (model.m_RewardAll.ChallengeRewardDataList != null && model.m_RewardAll.ChallengeRewardDataList.Count > 0)
        {
            // The value from ReturnHigherExpFromRewardList becomes the stored restaurant exp only
            // when it is above zero.
            ulong higherExp = m_ChallengePanel.ReturnHigherExpFromRewardList(model.m_RewardAll.ChallengeRewardDataList);
            if (higherExp > 0)
            {
                Single.User.RestaurantExp = higherExp;
            }
        }

        // RewardList 초기화.
        // 즉시보상, 일괄보상을 받을거니까 리워드 항목은 해당 데이터 초기화..
        // 1. 초기화 되고나서 에러 발생한다면 리워드를 받지 못함..
        List<uint> setWaiterID = new List<uint>();

        List<CUserChallengeInfo> ourChallengelist = Single.User.GetChallengeInfoList();

        // Cleared before building, so the list holds only this response's entries.
        Single.User.RewardList.Clear();

        bool _isGiveOver = true;
        // Each entry records the challenge Rank as ClearCount, an amount and a unit type.
        // Collection objects, waiters, chefs and recipes always count 1; tools and materials use
        // Qty, goods use Resource and items use Count.
        for (int i = 0; i < model.m_RewardAll.ChallengeRewardDataList.Count; i++)
        {
            var _thisRewardData = model.m_RewardAll.ChallengeRewardDataList[i];

            // 3. 도감
            if (_thisRewardData.NewCobjectList != null && _thisRewardData.NewCobjectList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewCobjectList.Count; j++)
                {
                    _isGiveOver = false;

                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = 1;
                    _clearCountReward.ShopItemId = _thisRewardData.NewCobjectList[j].CobjectId;
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_COBJECT;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }

            // 5. 도구
            if (_thisRewardData.NewToolList != null && _thisRewardData.NewToolList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewToolList.Count; j++)
                {
                    _isGiveOver = false;

                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = _thisRewardData.NewToolList[j].Qty;
                    _clearCountReward.ShopItemId = _thisRewardData.NewToolList[j].ToolId;
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_TOOL;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }
            // 6. 재료
            if (_thisRewardData.NewMaterialList != null && _thisRewardData.NewMaterialList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewMaterialList.Count; j++)
                {
                    _isGiveOver = false;

                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = _thisRewardData.NewMaterialList[j].Qty;
                    _clearCountReward.ShopItemId = _thisRewardData.NewMaterialList[j].MaterialId;
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_MATERIAL;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }

            // 웨이터, 주방장
            // 서버에서 분리되어있던걸 웨이터로 통합시킬거임.
            // 아직 주방장에 대한건 범주가 작아서 웨이터쪽에 넣을 생각임.
            if (_thisRewardData.NewWaiterList != null && _thisRewardData.NewWaiterList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewWaiterList.Count; j++)
                {
                    _isGiveOver = false;

                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = 1;
                    _clearCountReward.ShopItemId = _thisRewardData.NewWaiterList[j].CharacterId;
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_WAITER;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }
            if (_thisRewardData.NewChefList != null && _thisRewardData.NewChefList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewChefList.Count; j++)
                {
                    _isGiveOver = false;

                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = 1;
                    _clearCountReward.ShopItemId = _thisRewardData.NewChefList[j].CharacterId;
                    // Chefs are recorded with the waiter unit type, so the panel lists them in the
                    // same way as waiters.
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_WAITER;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }

            // 4. 그저 그런 재화들.
            if (_thisRewardData.NewGoodsList != null && _thisRewardData.NewGoodsList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewGoodsList.Count; j++)
                {
                    _isGiveOver = false;

                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = _thisRewardData.NewGoodsList[j].Resource;
                    // GoodsType maps to a resource item id: 2 coin, 1 ruby, 3 gacha point, 8 medal
                    // and 4 stamp. For any other type this code does not set ShopItemId.
                    if (_thisRewardData.NewGoodsList[j].GoodsType == 2)
                    {
                        _clearCountReward.ShopItemId = (int)CResourceItem.TYPE.COIN;
                    }
                    if (_thisRewardData.NewGoodsList[j].GoodsType == 1)
                    {
                        _clearCountReward.ShopItemId = (int)CResourceItem.TYPE.RUBY;
                    }
                    if (_thisRewardData.NewGoodsList[j].GoodsType == 3)
                    {
                        _clearCountReward.ShopItemId = (int)CResourceItem.TYPE.GACHA_POINT;
                    }
                    if (_thisRewardData.NewGoodsList[j].GoodsType == 8)
                    {
                        _clearCountReward.ShopItemId = (int)CResourceItem.TYPE.PEKORI_MEDAL;
                    }
                    if (_thisRewardData.NewGoodsList[j].GoodsType == 4)
                    {
                        _clearCountReward.ShopItemId = (int)CResourceItem.TYPE.PIYO_STAMP;
                    }
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_GOODS;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }
            // 1. 연금템, 3. 레시피, 4. 주방장, 9. 이름재설정 티켓외에 특별 아이템들.
            if (_thisRewardData.NewItemList != null && _thisRewardData.NewItemList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewItemList.Count; j++)
                {
                    _isGiveOver = false;
                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = _thisRewardData.NewItemList[j].Count;
                    _clearCountReward.ShopItemId = _thisRewardData.NewItemList[j].ItemId;
                    _clearCountReward.UnitType = (byte)1;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }
            // 2. 레시피
            if (_thisRewardData.NewRecipeList != null && _thisRewardData.NewRecipeList.Count > 0)
            {
                for (int j = 0; j < _thisRewardData.NewRecipeList.Count; j++)
                {
                    NClearCountReward _clearCountReward = new NClearCountReward();
                    _clearCountReward.ClearCount = _thisRewardData.Rank;
                    _clearCountReward.Count = 1;
                    _clearCountReward.ShopItemId = _thisRewardData.NewRecipeList[j].RecipeId;
                    _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_RECIPE;

                    Single.User.RewardList.Add(_clearCountReward);
                }
            }

            // 경험치
            float _regstaurantExp = Single.Table.GetRestaurantExpData(_thisRewardData.TotalPlayerLevel).exp;
            
            // When the table exp for this entry's total level equals the stored exp, the rest of
            // this iteration is skipped; only the exp entry is affected, since the item entries
            // were already added.
            if (_regstaurantExp == Single.User.RestaurantExp)
                continue;

            // Only a positive NewPlayerExp produces an exp entry.
            if (_thisRewardData.NewPlayerExp > 0)
            {
                NClearCountReward _clearCountReward = new NClearCountReward();
                _clearCountReward.ClearCount = _thisRewardData.Rank;
                _clearCountReward.Count = _thisRewardData.NewPlayerExp;
                _clearCountReward.UnitType = (byte)CResourceItem.CLASS.CLASS_EXP;

                Single.User.RewardList.Add(_clearCountReward);
            }
        }

        // With no entries, no panel opens and onClose(BaseEvent) ends the chain without level-up
        // or mail handling.
        if (Single.User.RewardList.Count > 0)
        {
            m_ChallengePanel.AllReceiveCount = Single.User.RewardList.Count;
            m_ChallengePanel.m_AniKind = ChallengePanel.ChallegeRewardAnimationKind.AllReward;
            ShowAllReceive(m_ChallengePanel.AllReceiveCount);
        }

        // Casting to UnityEngine.Object makes the comparison use Unity's equality, so a destroyed
        // panel also counts as null.
        if ((UnityEngine.Object)null != m_ChallengePanel.Panel_ChallengeWarning)
            m_ChallengePanel.Panel_ChallengeWarning.Dismiss();

        //리스트 갱신.

        m_ChallengePanel.m_ToggleKind = (CChallengePanelToggleKind)m_ChallengePanel.ToggleGroup.GetSelectedIndex();

        // The tab is taken from the toggle group's selected index just before the list is cleared
        // and refilled for it.
        m_ChallengePanel.ScrollRect_Challenge.SetChallengeItemInfo(null, m_ChallengePanel.m_ToggleKind);
        List<CUserChallengeInfo> ourRefreshedChallengeList = Single.User.GetChallengeInfoList();

        // 일괄 보상은 완료된것 전체를 받았다는 서버신호를 받았으니 서버에서
        // 각각의 모든 완료상태인 챌참들에 대해 서버 응답이 아니라 클라이언트에서 자체 받기 처리.
        List<CUserChallengeInfo> completeChallengeList = new List<CUserChallengeInfo>();

        // Complete challenges are collected before any is marked rewarded, so the marking cannot
        // change which ones are selected.
        for (int i = 0; i < ourRefreshedChallengeList.Count; i++)
        {
            CUserChallengeInfo userChallengeInfo = ourRefreshedChallengeList[i];

            if (userChallengeInfo.State == ChallengeState.Complete)
            {
                completeChallengeList.Add(ourRefreshedChallengeList[i]);
            }
        }

        for (int i = 0; i < completeChallengeList.Count; i++)
        {
            // Each complete challenge is marked rewarded locally, as the bulk response covers all
            // of them.
            Single.User.ChangeChallengeInfoListByReward(completeChallengeList[i].ChallengeUniqueID, true);
        }

        List<CUserChallengeInfo> ourChallengeList = Single.User.GetChallengeInfoList();

        // Walks backwards to drop challenges that are neither Complete nor Fail before the list is
        // shown.
        for (int i = ourChallengeList.Count - 1; i >= 0; i--)
        {
            CUserChallengeInfo userChallengeInfo = ourChallengeList[i];
            if (userChallengeInfo.State != ChallengeState.Complete)
            {
                if (ourChallengeList[i].State != ChallengeState.Fail)
                {
                    ourChallengeList.Remove(ourRefreshedChallengeList[i]);
                }
            }
        }

        m_ChallengePanel.ScrollRect_Challenge.SetChallengeItemInfo(ourChallengeList, m_ChallengePanel.m_ToggleKind);
        // Same tab rule as in RewardPacketSet for the all-receive button.
        if (m_ChallengePanel.m_ToggleKind == CChallengePanelToggleKind.COMPLETE_HUNTER)
        {
            m_ChallengePanel.Button_AllReceive.gameObject.SetActive(true);
        }
        else
        {
            m_ChallengePanel.Button_AllReceive.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Grants every element of every challenge reward data to local user state, much like
    /// RewardPacketSet. Mail-flagged entries are only counted in m_Send_MailCount, goods balances
    /// come from TotalGoodsList and items add their Count to the matching counter. Unlike
    /// RewardPacketSet, it goes through all elements and changes neither the view nor the lists. A
    /// null or empty ChallengeRewardDataList does nothing.
    /// </summary>
    private void SetAllReceiveToData(Res_AllRewardChallenge resultData)
    {
        if (resultData.ChallengeRewardDataList != null && resultData.ChallengeRewardDataList.Count > 0)
        {
            for (int i = 0; i < resultData.ChallengeRewardDataList.Count; i++)
            {
                NChallengeRewardData _thisData = resultData.ChallengeRewardDataList[i];
                if (_thisData.NewCobjectList != null)
                {
                    for (int j = 0; j < _thisData.NewCobjectList.Count; j++)
                    {
                        if (_thisData.NewCobjectList[j].Exception == SEND_MAIL_EXCEPTION)
                        {
                            m_ChallengePanel.m_Send_MailCount++;
                        }
                        else
                        {
                            // Objects that are not mail-flagged go into the local inventory under
                            // their unique ids.
                            Single.User.AddObjectInventoryInfo(_thisData.NewCobjectList[j].CobjectUniqueId, _thisData.NewCobjectList[j].CobjectId);
                        }
                    }
                }

                if (_thisData.NewToolList != null)
                {
                    for (int j = 0; j < _thisData.NewToolList.Count; j++)
                    {
                        if (_thisData.NewToolList[j].Exception == SEND_MAIL_EXCEPTION)
                        {
                            m_ChallengePanel.m_Send_MailCount++;
                        }
                        else
                        {
                            // The tool's quantity grows by Qty, for non-mail entries only.
                            var _thisObject = Single.User.GetToolItem(_thisData.NewToolList[j].ToolId);
                            _thisObject.SetQuantity(_thisObject.GetQuantity() + _thisData.NewToolList[j].Qty);
                        }
                    }
                }

                if (_thisData.NewMaterialList != null)
                {
                    for (int j = 0; j < _thisData.NewMaterialList.Count; j++)
                    {
                        if (_thisData.NewMaterialList[j].Exception == SEND_MAIL_EXCEPTION)
                        {
                            m_ChallengePanel.m_Send_MailCount++;
                        }
                        else
                        {
                            // The whole lookup sits inside the non-mail branch, so a mail-flagged
                            // material is never created here. A new material is added once through
                            // the firstget path, and an existing one gains the entry.
                            MaterialModel _thisObject = Single.User.m_pStorage.GetMaterial(_thisData.NewMaterialList[j].MaterialId);
                            bool firstget = false;
                            if (_thisObject == null)
                            {
                                firstget = true;
                                Single.User.m_pStorage.AddMaterial(_thisData.NewMaterialList[j]);
                                _thisObject = Single.User.m_pStorage.GetMaterial(_thisData.NewMaterialList[j].MaterialId);
                            }

                            if (firstget == false)
                            {
                                Single.User.m_pStorage.AddMaterial(_thisData.NewMaterialList[j]);
                            }
                        }
                    }
                }

                if (_thisData.NewWaiterList != null)
                {
                    for (int j = 0; j < _thisData.NewWaiterList.Count; j++)
                    {
                        if (_thisData.NewWaiterList[j].Exception == SEND_MAIL_EXCEPTION)
                        {
                            m_ChallengePanel.m_Send_MailCount++;
                        }
                        else
                        {
                            // 서버 구조에 맞지 않는 임시데이터 수정
                            bool skip = false;
                            var _thisWaiter = _thisData.NewWaiterList[j];
                            // Same name fix as in RewardPacketSet: the name comes from the
                            // character table, and a table miss (CharacterID 0) only logs and
                            // skips the waiter.
                            if (_thisWaiter.Name.Length == 0 && _thisWaiter.CharacterId != 0)
                            {
                                var t = Single.Table.GetCharacterInfo(_thisWaiter.CharacterId);
                                if (t.CharacterID == 0)
                                {
                                    if (SelectServerSetting.m_ShowLog == true)
                                        Debug.Log("CCharacterInfo is NULL - " + _thisWaiter.CharacterId);
                                    skip = true;
                                }
                                else
                                    _thisWaiter.Name = Single.Table.GetString(t.NameIndex);
                            }

                            if (skip == false)
                                Single.User.AddWaiterInfo(_thisWaiter);
                        }
                    }
                }

                // Chef entries only count toward mail; this block runs while RewardIndex is 0,
                // which RewardAllPacketSet sets before calling.
                if (_thisData.NewChefList != null && m_ChallengePanel.RewardIndex == 0)
                {
                    for (int j = 0; j < _thisData.NewChefList.Count; j++)
                    {
                        if (_thisData.NewChefList[j].Exception == SEND_MAIL_EXCEPTION)
                        {
                            m_ChallengePanel.m_Send_MailCount++;
                        }
                    }
                }

                if (_thisData.NewRecipeList != null)
                {
                    List<NRecipeInfo> reciplist = new List<NRecipeInfo>();

                    for (int j = 0; j < _thisData.NewRecipeList.Count; j++)
                    {
                        var recipe = _thisData.NewRecipeList[j];

                        CGachaGetItem _TempItem = new CGachaGetItem(0);
                        RecipeData _RecipData = Single.Table.GetRecipeData((int)recipe.RecipeId);
                        // Same flavor formula as the single path: table flavor for level and
                        // rarity plus the entry's DeepFlavor.
                        int _deepflavor = Single.Table.GetRecipeFlavor(recipe.Level, recipe.RareStar) + recipe.DeepFlavor;
                        CUserRecipeInfo newRecipInfo = CUserRecipeInfo.Create(_RecipData, _thisData.NewRecipeList[j].RecipeUniqueId, _deepflavor,
                                                                                _thisData.NewRecipeList[j].Level, _thisData.NewRecipeList[j].MaxLevel,
                                                                                _thisData.NewRecipeList[j].Exp, _thisData.NewRecipeList[j].CookPoint,
                                                                                _thisData.NewRecipeList[j].CoolTimeTicks, _thisData.NewRecipeList[j].IsProtection);

                        newRecipInfo.m_iAddedQuantity = recipe.AddQuantity;
                        newRecipInfo.m_iImprovedFlavor = recipe.ImprovedDefault;

                        _TempItem.recipeInfo = recipe;
                        _TempItem.recipeInfo.DeepFlavor = recipe.DeepFlavor;
                        _TempItem.recipeInfo.Exp = recipe.Exp;

                        if (_thisData.NewRecipeList[j].Exception == SEND_MAIL_EXCEPTION)
                        {
                            m_ChallengePanel.m_Send_MailCount++;
                        }
                        else
                        {
                            // Only recipes that are not mail-flagged are added to the user's
                            // recipes.
                            Single.User.AddRecipeInfo(newRecipInfo, true);
                            reciplist.Add(_TempItem.recipeInfo);
                        }
                    }
                }

                if (_thisData.NewGoodsList != null)
                {
                    for (int j = 0; j < _thisData.NewGoodsList.Count; j++)
                    {
                        // A type-3 entry first adds its Resource to GachaPoint. The later type-3
                        // branch then sets the balance to the type-3 total when TotalGoodsList has
                        // one, so a total, where present, decides the final value.
                        if (_thisData.NewGoodsList[j].GoodsType == 3)
                        {
                            Single.User.GachaPoint = Single.User.GachaPoint + _thisData.NewGoodsList[j].Resource;
                        }
                        if (_thisData.NewGoodsList[j].GoodsType == 2)
                        {
                            for (int k = 0; k < _thisData.TotalGoodsList.Count; k++)
                            {
                                if (_thisData.TotalGoodsList[k].GoodsType == 2)
                                {
                                    Single.User.Coin = _thisData.TotalGoodsList[k].Resource;
                                }
                            }
                        }
                        if (_thisData.NewGoodsList[j].GoodsType == 1)
                        {
                            for (int k = 0; k < _thisData.TotalGoodsList.Count; k++)
                            {
                                if (_thisData.TotalGoodsList[k].GoodsType == 1)
                                {
                                    // The ruby total replaces the balance, and a positive
                                    // difference goes to FreeRuby and is reported; for example,
                                    // 200 before and a total of 250 adds 50.
                                    int prev = Single.User.Ruby;
                                    Single.User.Ruby = _thisData.TotalGoodsList[k].Resource;

                                    int get = Single.User.Ruby - prev;
                                    if (get > 0)
                                    {
                                        Single.User.FreeRuby += get;

                                        AppsFlyerManager.Instance.MeasureGetFreeRuby(get, AppsFlyerManager.EVENT_AF_CHALLENGE);
                                    }
                                }
                            }
                        }
                        if (_thisData.NewGoodsList[j].GoodsType == 3)
                        {
                            for (int k = 0; k < _thisData.TotalGoodsList.Count; k++)
                            {
                                if (_thisData.TotalGoodsList[k].GoodsType == 3)
                                {
                                    Single.User.GachaPoint = _thisData.TotalGoodsList[k].Resource;
                                }
                            }
                        }
                        if (_thisData.NewGoodsList[j].GoodsType == 8)
                        {
                            for (int k = 0; k < _thisData.TotalGoodsList.Count; k++)
                            {
                                if (_thisData.TotalGoodsList[k].GoodsType == 8)
                                {
                                    Single.User.PecoriMedal = _thisData.TotalGoodsList[k].Resource;
                                }
                            }
                        }
                        if (_thisData.NewGoodsList[j].GoodsType == 4)
                        {
                            for (int k = 0; k < _thisData.TotalGoodsList.Count; k++)
                            {
                                if (_thisData.TotalGoodsList[k].GoodsType == 4)
                                {
                                    Single.User.PiyoStamp = _thisData.TotalGoodsList[k].Resource;
                                }
                            }
                        }
                    }
                }

                // Only the item types checked below change user data; other item ids are passed
                // over.
                if (_thisData.NewItemList != null)
                {
                    for (int j = 0; j < _thisData.NewItemList.Count; j++)
                    {
                        ShopItemInfo _CommonItem = Single.Table.GetShopItemInfo(_thisData.NewItemList[j].ItemId);

                        CGachaGetItem _TempItem = new CGachaGetItem(0);
                        _TempItem.shopItemInfo = _CommonItem;

                        if (_CommonItem.ID == (uint)CResourceItem.TYPE.GACHA_TICKET)
                        {
                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.GachaTicket += _thisData.NewItemList[j].Count;
                            }
                        }
                        if (_CommonItem.ID == (uint)CResourceItem.TYPE.CPDRINK)
                        {
                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.CPDrink += _thisData.NewItemList[j].Count;
                            }
                        }
                        if (_CommonItem.ID == (uint)CResourceItem.TYPE.MAKANAI_TICKET)
                        {
                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.MakanaiTicket += _thisData.NewItemList[j].Count;
                            }
                        }
                        if (_CommonItem.ID == (uint)CResourceItem.TYPE.BLACK_GACHA_TICKET)
                        {
                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.BlackGachaTicket += _thisData.NewItemList[j].Count;
                            }
                        }
                        // From here on the entry's ItemId is compared with the int-cast type,
                        // rather than the table entry's ID.
                        if (_thisData.NewItemList[j].ItemId == (int)CResourceItem.TYPE.GACHA_POINT)
                        {

                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.GachaPoint += _thisData.NewItemList[j].Count;
                            }
                        }
                        if (_thisData.NewItemList[j].ItemId == (int)CResourceItem.TYPE.FRIEND_SLOT)
                        {
                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.FriendMaxSlot += _thisData.NewItemList[j].Count;
                            }
                        }
                        if (_thisData.NewItemList[j].ItemId == (int)CResourceItem.TYPE.PIYO_STAMP)
                        {
                            if (_thisData.NewItemList[j].Exception == SEND_MAIL_EXCEPTION)
                            {
                                m_ChallengePanel.m_Send_MailCount++;
                            }
                            else
                            {
                                Single.User.PiyoStamp += _thisData.NewItemList[j].Count;
                            }
                        }
                    }
                }
            }
        }
    }
}
