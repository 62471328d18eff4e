/*
 * Shows the reward for one daily login as a card, with a description line, a Pecori panel and two
 * Spine effects. Initialize loads the login-bonus and title skeletons and creates the card
 * animation once. BringIn(reward) resolves the reward by its unit type into card data and a
 * display name, and writes the result text. It then plays the "action" Spine animations, which
 * switch to their loop animations when they complete. It also puts the description and Pecori
 * panels back at their starting positions and schedules ForceOpen at 1.3 s and TweenDescAndPecori
 * at 1.6 s. The card's scale tween finishes in onEndedBringIn, which may open the screenshot
 * popup. onStartDismiss cancels the scheduled calls and tweens and hides the parts.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using Cook2;
using GameProtocol;
using Spine.Unity;

public class AttendanceDailyRewardPanel : BasePanel
{
    /// <summary>
    /// DescriptionPanel slides up from local Y -420 to -220 over 0.4 s. The card's scale tween in
    /// ForceOpen uses the same 0.4 s.
    /// </summary>
    private const float DEST_Y_POS_DESC         = -220f;
    private const float ORIGIN_Y_POS_DESC       = -420f;
    private const float DESC_Y_MOVE_TIME        = 0.4f;
    /// <summary>
    /// PecoriPanel slides in from local X 770 to 470 over 0.5 s.
    /// </summary>
    private const float DEST_X_POS_PECORI       = 470f;
    private const float ORIGIN_X_POS_PECORI     = 770f;
    private const float PECORI_X_MOVE_TIME      = 0.5f;
    /// <summary>
    /// Delays in seconds for the Invoke calls in BringIn. The card starts at 1.3 s and its scale
    /// ends at 1.7 s. The description moves from 1.6 s to 2.0 s and Pecori from 1.6 s to 2.1 s.
    /// </summary>
    private const float DESC_AND_PECORI_DELAY   = 1.6f;
    private const float CARD_OPEN_DELAY         = 1.3f;

    private const int REWARD_RESULT_TEXT_MESSAGE    = 1030004;
    private const int PECORI_TEXT_MESSAGE           = 1030005;

    /// <summary>
    /// ITEM_GAIN is filled with the count and then the name; RECIPE_OR_OBJECT_GAIN is filled with
    /// the name only.
    /// </summary>
    private const int ITEM_GAIN = 1010106;
    private const int RECIPE_OR_OBJECT_GAIN = 1010107; 

    /// <summary>
    /// Chooses which SkeletonGraphic PlayAnimation drives.
    /// </summary>
    public enum SpineKind
    {
        LoginBonus,
        TitleBar
    }

    /// <summary>
    /// PlayAnimation receives these names through ToString(), so each name must match an animation
    /// in the login-bonus skeleton.
    /// </summary>
    public enum LoginBonusState
    {
        all,
        fl_action,
        fl_loop
    }

    /// <summary>
    /// These names are likewise passed as animation names to the title-bar skeleton.
    /// </summary>
    public enum TitleBarState
    { 
        fl_action_daily,
        fl_loop_daily
    }

    public Image                        RewardItemImage;
    public SkeletonGraphic              RewardItemSpineGraphic;
    public SkeletonGraphic              SpineUI_LoginBonus;
    public SkeletonGraphic              SpineUI_TitleBar;

    public Text                         Text_Exp;
    public Text                         Text_Delicacy;
    public Text                         PecoriText;

    public GameObject                   RewardPanel;
    public GameObject                   PecoriPanel;
    public GameObject                   DescriptionPanel;
    public UILoginBonusOneLineDescription OneLineDescription;
    public UILoginBonusTwoLineDescription TwoLineDescription;

    /// <summary>
    /// If nothing is assigned, Initialize creates the card from the "Animation_Card" resource under
    /// m_ItemCardParent.
    /// </summary>
    [HideInInspector]
    public CardAnimation Animation_Card;
    public Transform m_ItemCardParent;

    /// <summary>
    /// Holds the login-bonus animation currently playing. BringIn sets fl_action, and
    /// CompleteAnimationLoginBonus moves it to fl_loop.
    /// </summary>
    public LoginBonusState              SpineUI_LoginBonusState     = LoginBonusState.fl_action;
    public TitleBarState                SpineUI_TitleBarState;
    

    protected override void Initialize()
    {
        base.Initialize();

        InitializeFixedText();

        // If either skeleton is missing, Initialize returns early. Everything after that point is
        // then skipped, including hiding the texts and creating Animation_Card.
        SkeletonDataAsset spineAsset = Single.Resource.GetSkeleton("Effect/UI/Ef_login_bonus");

        if (spineAsset == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_login_bonus");
            }
            
            return;
        }

        SpineUI_LoginBonus.Clear();
        SpineUI_LoginBonus.skeletonDataAsset = spineAsset;

        SkeletonDataAsset titleSpineasset = Single.Resource.GetSkeleton("Effect/UI/Ef_login_bonus_font");
        if (titleSpineasset == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_login_bonus_font");
            }
            
            return;
        }

        SpineUI_TitleBar.Clear();
        SpineUI_TitleBar.skeletonDataAsset = titleSpineasset;

        Text_Exp.gameObject.SetActive(false);
        Text_Delicacy.gameObject.SetActive(false);

        // The card is created only once and then reused each time the panel is shown.
        if(Animation_Card == null)
        {
            Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
            Animation_Card.SetParent(m_ItemCardParent, false);
            Animation_Card.transform.localPosition = Vector2.zero;
            Animation_Card.transform.SetAsLastSibling();
        }

        // The card is reset and hidden until ForceOpen shows it.
        Animation_Card.Reset(true);
        Animation_Card.gameObject.SetActive(false);
    }

    protected override void onStartDismiss()
    {
        // The capture listeners are removed before the popup is dismissed, so its events can no
        // longer reach this panel.
        PleasureCapturePanel pleasureCapture = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasureCapture.RemoveEventListener("confirm", this.onEventPleasureCapture);
        pleasureCapture.RemoveEventListener("update", this.onEventPleasureCapture);

        pleasureCapture.Dismiss();

        DescriptionPanel.SetActive(false);
        PecoriPanel.SetActive(false);
        RewardPanel.SetActive(false);
        Animation_Card.gameObject.SetActive(false);

        // CancelInvoke matches by method name, so these strings must stay equal to the names given
        // to Invoke in BringIn.
        this.CancelInvoke("ForceOpen");
        this.CancelInvoke("TweenDescAndPecori");

        // Stops the running slide and scale tweens, so the next opening can set positions and
        // scale from scratch.
        LeanTween.cancel(DescriptionPanel);
        LeanTween.cancel(PecoriPanel);
        LeanTween.cancel(Animation_Card.gameObject);

        base.onStartDismiss();
    }

    private void InitializeFixedText()
    {
        PecoriText.text = Single.Table.GetString(PECORI_TEXT_MESSAGE);
    }

    /// <summary>
    /// Hides both description lines, then shows only the one-line version, whose text depends on
    /// the type. Recipe and CookObject use the name only. ShopItem text comes from
    /// RecipeCardIndicator.ReturnStringItem. Tool and Material fill string 9090037 with [name,
    /// count]. Any other type uses ITEM_GAIN; for example, a count of 3 and the name "X" give the
    /// parameters ["3", "X"].
    /// </summary>
    private void SetRewardResultText(string name, int count, bool oneLineDescription, UnitType _type, uint _id)
    {
        OneLineDescription.SetVisible(false);
        TwoLineDescription.SetVisible(false);
        OneLineDescription.SetVisible(true);

        string description                  = string.Empty;

        if (_type == UnitType.Recipe || _type == UnitType.CookObject)
        {
            description = Single.Table.GetString(RECIPE_OR_OBJECT_GAIN);
			OneLineDescription.Description.text = StringUtility.ReplaceByParameter(description, new string[] { name });
		}
		else if (_type == UnitType.ShopItem)
		{
			OneLineDescription.Description.text = RecipeCardIndicator.ReturnStringItem(_id, name, count);
		}
		else if (_type == UnitType.Tool || _type == UnitType.Material) 
		{
			string format = Single.Table.GetString (9090037);
			string[] parameters={name,count.ToString()};
            OneLineDescription.Description.text = StringUtility.ReplaceByParameter (format, parameters);
		}
        else
        {                      
            description = Single.Table.GetString(ITEM_GAIN);
            OneLineDescription.Description.text = StringUtility.ReplaceByParameter(description, new string[] { count.ToString(), name });
        }
    }

    public void BringIn(NRewardLoginBonusItem reward)
    {
        // A null reward closes the panel instead of showing it.
        if (reward == null)
        {
            Dismiss();
            return;
        }

        RewardItemImage.gameObject.SetActive(false);
        RewardItemSpineGraphic.gameObject.SetActive(false);

        string iconPath = string.Empty;
        // Resets the spine preview's position and scale, since other methods can move it per
        // object category.
        RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -50, 0);
        RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
        
        bool oneLineDecsription = true;
        // Only the info field that matches the unit type is filled before the card receives this
        // object.
        CGachaGetItem itemInfo = new CGachaGetItem(0);

        // A unit type with no case leaves the card unchanged and the name empty, so the result
        // text is built with an empty name.
        switch ((UnitType)reward.RewardUnitType)
        {
            case UnitType.ShopItem:
                
                RewardItemImage.gameObject.SetActive(true);

                // When no shop item is found, the card is not updated and the name stays empty.
                ShopItemInfo shopItemInfo = Single.Table.GetShopItemInfo(reward.RewardItemId);

                if (shopItemInfo != null)
                {
                    itemInfo.shopItemInfo = shopItemInfo;

                    Animation_Card.SetCardInfo(itemInfo, CGachaItemKind.SHOPITEM, reward.RewardItemCount);

                    iconPath = Single.Table.GetString(shopItemInfo.NameIndex);

                    if(shopItemInfo.ID == 3020000)
                    {
                        oneLineDecsription = false;
                    }
                }
                break;

            case UnitType.CookObject:

                RewardItemSpineGraphic.gameObject.SetActive(true);

                ObjectInfo cookObjectInfo = Single.Table.GetObjectInfo(reward.RewardItemId);

                itemInfo.objectInfo = cookObjectInfo;
                Animation_Card.SetCardInfo(itemInfo, CGachaItemKind.COBJECT, reward.RewardItemCount);

                iconPath = cookObjectInfo.Name;

                oneLineDecsription = false;

                break;

            case UnitType.Recipe:

                RewardItemImage.gameObject.SetActive(true);

                RecipeData recipeData = Single.Table.GetRecipeData((int)reward.RewardItemId);

                NRecipeInfo recipe = new NRecipeInfo();
                recipe.CookPoint = recipe.CookPoint;
                recipe.CoolTimeTicks = recipe.CoolTimeTicks;
                recipe.DeepFlavor = recipe.DeepFlavor;
                recipe.Exp = recipe.Exp;
                recipe.Level = recipe.Level;
                recipe.MaxLevel = recipe.MaxLevel;
                recipe.RareStar = recipeData.rareStar;
                recipe.RecipeId = (uint)recipeData.id;
                recipe.RecipeUniqueId = recipe.RecipeUniqueId;
                
                itemInfo.recipeInfo = recipe;

                Animation_Card.SetCardInfo(itemInfo, CGachaItemKind.RECIPE, reward.RewardItemCount);

                iconPath = recipeData.name;

                oneLineDecsription = false;

                break;

            case UnitType.Character:

                RewardItemSpineGraphic.gameObject.SetActive(true);

                // When no character is found, the case ends early and the card and name stay
                // unchanged.
                CCharacterInfo charInfo = Single.Table.GetCharacterInfo(reward.RewardItemId);

                if (charInfo == null)
                {
                    break;
                }

                itemInfo.characterInfo = charInfo;

                Animation_Card.SetCardInfo(itemInfo, CGachaItemKind.CHARACTER, reward.RewardItemCount);

                iconPath = Single.Table.GetString(charInfo.NameIndex);

                break;

            // Exp rewards are looked up and shown as shop items.
            case UnitType.Exp:

                RewardItemImage.gameObject.SetActive(true);

                ShopItemInfo shopItemInfo2 = Single.Table.GetShopItemInfo(reward.RewardItemId);

                if (shopItemInfo2 != null)
                {
                    itemInfo.shopItemInfo = shopItemInfo2;

                    Animation_Card.SetCardInfo(itemInfo, CGachaItemKind.SHOPITEM, reward.RewardItemCount);

                    iconPath = Single.Table.GetString(shopItemInfo2.NameIndex);
                }

                break;
        }

        // The description uses the resolved name and the count from the reward.
        SetRewardResultText(iconPath, reward.RewardItemCount, oneLineDecsription, (UnitType)reward.RewardUnitType, reward.RewardItemId);

        // Both Spine effects start their non-looping "action" animation; their Complete handlers
        // then switch them to the loop animations.
        SpineUI_LoginBonusState = LoginBonusState.fl_action;
        PlayAnimation(SpineUI_LoginBonusState.ToString(), false);

        SpineUI_TitleBarState = TitleBarState.fl_action_daily;
        PlayAnimation(SpineUI_TitleBarState.ToString(), false, SpineKind.TitleBar);

        Single.Audio.PlayFX("ef_ui_06");

        Button_Close.RemoveEventListener("selected", this.onSelectedCloseButton);

        RewardPanel.SetActive(false);

        // Both panels go back to their off-screen starting positions and are hidden, so every
        // opening plays the slide-in from the same place.
        Vector3 pos = DescriptionPanel.transform.localPosition;
        pos.y = ORIGIN_Y_POS_DESC;
        DescriptionPanel.transform.localPosition = pos;

        pos = PecoriPanel.transform.localPosition;
        pos.x = ORIGIN_X_POS_PECORI;
        PecoriPanel.transform.localPosition = pos;

        DescriptionPanel.SetActive(false);
        PecoriPanel.SetActive(false);

        ForcedOpen();
        // The delays are measured from this call. The names must match the CancelInvoke calls in
        // onStartDismiss.
        this.Invoke("ForceOpen", CARD_OPEN_DELAY);
        this.Invoke("TweenDescAndPecori", DESC_AND_PECORI_DELAY);
    }

    #region Open/Close Function
    /// <summary>
    /// Also runs when the card scale tween started in ForceOpen completes. The capture popup opens
    /// only when screen capture is not disabled by the server setting.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            Single.UIPanel.OpenPopup<PleasureCapturePanel>(delegate(PleasureCapturePanel w) {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Login;
                w.AddEventListener("confirm", this.onEventPleasureCapture);
                w.AddEventListener("update", this.onEventPleasureCapture);
            });
        }
    }
    #endregion

    private void TweenDescAndPecori()
    {
        // Shows both panels before the tweens move them from the positions set in BringIn to their
        // final positions.
        DescriptionPanel.SetActive(true);
        PecoriPanel.SetActive(true);

        LeanTween.moveLocalY(DescriptionPanel, DEST_Y_POS_DESC, DESC_Y_MOVE_TIME).setEase(LeanTweenType.easeOutQuad);
        LeanTween.moveLocalX(PecoriPanel, DEST_X_POS_PECORI, PECORI_X_MOVE_TIME).setEase(LeanTweenType.easeOutQuad);
    }

    private void onEventPleasureCapture(BaseEvent _event)
    {
        // The handler removes itself for this event type, so each registration fires at most once.
        IEventDispatcher eventDispatcher = _event.GetTarget() as IEventDispatcher;
        if (eventDispatcher != null)
        {
            eventDispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
        }
        switch (_event.GetEventType())
        {
            case "confirm":
                {
                    SetEnable(false);
                    break;
                }

            case "update":
                {
                    // When the capture succeeded, the capture panel is disabled and
                    // TwitterPostPanel opens with the same pleasure type. When it failed, this
                    // panel is re-enabled.
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", this.onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    else
                    {
                        if (SelectServerSetting.m_ShowLog)
                        {
                            Debug.LogWarning("Captured failed from <" + name + ">");
                        }
                        
                        SetEnable(true);
                    }    

                    break;
                }
        }
    }

    /// <summary>
    /// Removes its own "close" listener and re-enables both the capture panel and this panel.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);

        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

        SetEnable(true);
    }

    /// <summary>
    /// Shows the card at local (0, 30) and grows it from scale zero to 0.9 with easeOutBack over
    /// 0.4 s. The tween ends in onEndedBringIn.
    /// </summary>
    private void ForceOpen()
    {
        RewardPanel.SetActive(true);

        Animation_Card.transform.localScale = Vector3.zero;
        Animation_Card.transform.localPosition = new Vector2(0, 30);
        Animation_Card.gameObject.SetActive(true);
        Animation_Card.OpenCard(false);
        LeanTween.scale(Animation_Card.gameObject, new Vector3(0.9f,0.9f,0), DESC_Y_MOVE_TIME).setEase(LeanTweenType.easeOutBack).setOnComplete(onEndedBringIn);
    }

    /// <summary>
    /// Sizes the image to the sprite's pixel rect, so the loaded sprite must not be null.
    /// </summary>
    private void SetRewardImage(string resourcePath)
    {
        RewardItemImage.sprite = Single.Resource.GetSprite(resourcePath);

        Vector2 newRectSize;
        newRectSize.x = RewardItemImage.sprite.rect.width;
        newRectSize.y = RewardItemImage.sprite.rect.height;
        RewardItemImage.rectTransform.sizeDelta = newRectSize;
    }

    /// <summary>
    /// When the skeleton is not found, the method returns and the current skeleton stays in place.
    /// Otherwise the graphic is cleared, re-initialized with the new asset and scaled to 0.01.
    /// </summary>
    private void SetRewardSpine(string resourcePath)
    {
        System.Text.StringBuilder fixToString = new System.Text.StringBuilder();
        fixToString.Append(resourcePath);

        SkeletonDataAsset spineAsset = Single.Resource.GetSkeleton(fixToString.ToString());

        if (spineAsset == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Not Found SkeletonDataAsset");
            }
            
            return;
        }
        else
        {
            RewardItemSpineGraphic.Clear();
        }
        
        RewardItemSpineGraphic.skeletonDataAsset = spineAsset;
        RewardItemSpineGraphic.Initialize(true);

        // Set Scale
        RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.01f, 0.01f, 1);
    }

    /// <summary>
    /// Sky and Island objects are shown as a static UI sprite; every other category uses a Spine
    /// skeleton with the looping "pause" animation. The range check from Matt to Trophy depends on
    /// the order of the ObjectCategory values. Inside that range, Door is checked first and then
    /// grid size, so a 2x1 chair takes the one-axis branch: offset (20, -20) and scale 0.005.
    /// </summary>
    private void SetCobjectRewardSpine(ObjectInfo objectInfo)
    {
        if (objectInfo.Category == ObjectCategory.Sky || objectInfo.Category == ObjectCategory.Island)
        {
            RewardItemSpineGraphic.SetVisible(false);
            RewardItemImage.SetVisible(true);

            RewardItemImage.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
        }
        else
        {
            RewardItemSpineGraphic.SetVisible(true);
            RewardItemImage.SetVisible(false);
            
            RewardItemSpineGraphic.Clear();
            RewardItemSpineGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            RewardItemSpineGraphic.Initialize(true);

            RewardItemSpineGraphic.AnimationState.SetAnimation(0, "pause", true);

            if (objectInfo.Category == ObjectCategory.Floor)
            {
                RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
            }
            else if (objectInfo.Category == ObjectCategory.Wall)
            {
                RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
                // Wall objects replace "pause" with the looping animation "1".
                RewardItemSpineGraphic.AnimationState.SetAnimation(0, "1", true);
            }
            else if ((int)objectInfo.Category >= (int)ObjectCategory.Matt && (int)objectInfo.Category <= (int)ObjectCategory.Trophy)
            {
                if (objectInfo.Category == ObjectCategory.Door)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -20, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.04f, 0.04f, 1);
                }
                else if (objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1)
                {
                    RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.005f, 0.005f, 1);
                }
                else if (objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(20, -20, 0);
                    RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.005f, 0.005f, 1);
                }
                else if (objectInfo.Category == ObjectCategory.Chair)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -20, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
                }
                else if (objectInfo.Category == ObjectCategory.Table || objectInfo.Category == ObjectCategory.Stove || objectInfo.Category == ObjectCategory.Distribution)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -20, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
                }
                else if (objectInfo.Category == ObjectCategory.Partition)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(30, -20, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
                }
                else if (objectInfo.Category == ObjectCategory.Matt)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -20, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
                }
                else
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -20, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1);
                }

            }
        }
    }

    /// <summary>
    /// Each call re-initializes the chosen skeleton, clears its tracks and plays the animation on
    /// track 0. It also adds a Complete handler, which removes itself when it fires.
    /// </summary>
    public void PlayAnimation(string animationName, bool loop = false, SpineKind _kind = SpineKind.LoginBonus)
    {
        switch (_kind)
        {
            case SpineKind.LoginBonus:
                SpineUI_LoginBonus.Initialize(true);
                SpineUI_LoginBonus.AnimationState.ClearTracks();
                SpineUI_LoginBonus.gameObject.SetActive(true);
                SpineUI_LoginBonus.AnimationState.SetAnimation(0, animationName, loop);
                SpineUI_LoginBonus.AnimationState.Complete += CompleteAnimationLoginBonus;

                // Playing "all" on the login-bonus skeleton also plays the "ef_ui_31" sound.
                if(animationName == LoginBonusState.all.ToString())
                {
                    Single.Audio.PlayFX("ef_ui_31");
                }
                break;

            case SpineKind.TitleBar:
                SpineUI_TitleBar.Initialize(true);
                SpineUI_TitleBar.AnimationState.ClearTracks();
                SpineUI_TitleBar.gameObject.SetActive(true);
                SpineUI_TitleBar.AnimationState.SetAnimation(0, animationName, loop);
                SpineUI_TitleBar.AnimationState.Complete += CompleteAnimationTitleBar;
                break;
        }
    }

    /// <summary>
    /// Switches to the looping fl_loop animation. PlayAnimation adds this handler again, so each
    /// later completion runs it again and restarts fl_loop.
    /// </summary>
    private void CompleteAnimationLoginBonus(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= CompleteAnimationLoginBonus;

        SpineUI_LoginBonusState = LoginBonusState.fl_loop;
        PlayAnimation(SpineUI_LoginBonusState.ToString(), true);
    }

    /// <summary>
    /// Switches the title bar to fl_loop_daily in the same way; each completion adds the handler
    /// again and restarts the loop.
    /// </summary>
    private void CompleteAnimationTitleBar(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= CompleteAnimationTitleBar;

        SpineUI_TitleBarState = TitleBarState.fl_loop_daily;
        PlayAnimation(SpineUI_TitleBarState.ToString(), true, SpineKind.TitleBar);
    }
}
