/*
 * Shows a single login-bonus reward as an animated panel and optionally leads into a
 * screenshot-and-post flow. BringIn fills the card, the texts and the reward art from the reward's
 * unit type, starts the two Spine banners, then uses timed Invokes to pop the card in and slide
 * the description and side panels. When the description slide finishes, a capture popup may open,
 * and its events drive the post panel and the enabled state of this panel. onStartDismiss undoes
 * all of this by cancelling the pending Invokes and tweens, hiding the sub-panels and closing the
 * capture popup.
 */
using System;
using Cook2;
using GameProtocol;
using Spine;
using UnityEngine;
using UnityEngine.UI;

public class AttendanceTotalRewardPanel : BasePanel
{
    #region Define
    /// <summary>
    /// The member names are passed through ToString as Spine animation names in PlayAnimation, so
    /// renaming one breaks playback of that animation.
    /// </summary>
    public enum LoginBonusState
    {
        all = 0,
        fl_action,
        fl_loop,
    }

    /// <summary>
    /// These names are also used as animation names on the title-bar skeleton. The action clip
    /// plays once and then hands over to the looping clip.
    /// </summary>
    public enum TitleBarState
    {
        fl_action_total = 0,
        fl_loop_total,
    }

    /// <summary>
    /// Selects which of the two SkeletonGraphic fields PlayAnimation drives.
    /// </summary>
    public enum SpineKind
    {
        LoginBonus = 0,
        TitleBar
    }
    #endregion //Define

    #region Const
    /// <summary>
    /// The description panel starts off-screen at y -420 and slides up 200 units to -220 in 0.4 s.
    /// ForceOpen reuses the 0.4 s value for the card's scale-in.
    /// </summary>
    private const float DEST_Y_POS_DESC = -220f;
    private const float ORIGIN_Y_POS_DESC = -420f;
    private const float DESC_Y_MOVE_TIME = 0.4f;

    /// <summary>
    /// The side panel slides left from x 770 to 470, a 300-unit move over 0.5 s.
    /// </summary>
    private const float DEST_X_POS_PECORI = 470f;
    private const float ORIGIN_X_POS_PECORI = 770f;
    private const float PECORI_X_MOVE_TIME = 0.5f;

    /// <summary>
    /// Both delays count from BringIn. The card pops at 1.3 s, and the panels start sliding at 1.6
    /// s, 0.3 s later.
    /// </summary>
    private const float DESC_AND_PECORI_DELAY = 1.6f;
    private const float CARD_OPEN_DELAY = 1.3f;

    /// <summary>
    /// These are table string IDs read through Single.Table.GetString. The {0} placeholder is
    /// filled by StringUtility.ReplaceByParameter.
    /// </summary>
    private const int REWARD_RESULT_TEXT_MESSAGE = 1030004;  //message1030004 {0」を1つ受け取りました
    private const int ACCUMULATE_LOGIN_COUNT_TEXT_MESSAGE = 1030006;  //message1030006 {0」日目
    private const int PECORI_TEXT_MESSAGE = 1030005;  //message1030005 ペコリ

    #region DESC_MESSAGE
    /// <summary>
    /// ITEM_GAIN takes the count as {0} and the name as {1}. SetRewardResultText passes its
    /// parameters in that order.
    /// </summary>
    private const int ITEM_GAIN = 1010106; //": {0}個の{1}を獲得しました"),
    private const int RECIPE_OR_OBJECT_GAIN = 1010107; //": {0}を獲得しました"),
    #endregion //DESC_MESSAGE
    #endregion //Const

    #region Serialize
    public Text AccumulateLoginText;
    public Image RewardItemImage;
    public SkeletonGraphic RewardItemSpineGraphic;
    public SkeletonGraphic SpineUI_LoginBonus;
    public SkeletonGraphic SpineUI_TitleBar;
    public Text Text_Exp;
    public Text Text_Delicacy;
    public Text PecoriText;
    public GameObject RewardPanel;
    public GameObject PecoriPanel;
    public GameObject DescriptionPanel;
    public UILoginBonusOneLineDescription OneLineDescription;
    public UILoginBonusTwoLineDescription TwoLineDescription;
    /// <summary>
    /// This card is not set in the inspector. Initialize creates it at runtime when it is still
    /// null.
    /// </summary>
    [HideInInspector]
    public CardAnimation Animation_Card;
    /// <summary>
    /// カードを表示する時の親
    /// </summary>
    public Transform m_ItemCardParent;
    #endregion //Serialize

    #region Public & Protected & Private Property
    /// <summary>
    /// BringIn and the Spine completion handlers overwrite this field, so it always names the clip
    /// most recently started on the login-bonus skeleton.
    /// </summary>
    public LoginBonusState SpineUI_LoginBonusState = LoginBonusState.fl_action;
    public TitleBarState SpineUI_TitleBarState;
    #endregion // Public & Protected & Private Property

    #region Public & Protected & Private Method
    /// <summary>
    /// 初期化
    /// </summary>
    protected override void Initialize()
    {
        // The base initialization runs first, before any child views are touched.
        base.Initialize();

        InitializeFixedText();

        // Spine ----------
        SkeletonDataAsset _skeleton = Single.Resource.GetSkeleton("Effect/UI/Ef_login_bonus");
        // If this asset is missing, Initialize returns here. The title-bar skeleton, the text
        // hiding and the card setup are then all skipped.
        if (_skeleton == null) {
            if (SelectServerSetting.m_ShowLog) {
                Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_login_bonus");
            }
            return;
        }
        // Clearing before assigning the new data asset drops any skeleton left from an earlier
        // initialization.
        SpineUI_LoginBonus.Clear();
        SpineUI_LoginBonus.skeletonDataAsset = _skeleton;

        // Spine ------
        SkeletonDataAsset _skeleton_titlebar = Single.Resource.GetSkeleton("Effect/UI/Ef_login_bonus_font");
        // A missing title-bar asset also ends Initialize early, which leaves the card uncreated
        // and still null.
        if (_skeleton_titlebar == null) {
            if (SelectServerSetting.m_ShowLog) {
                Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_login_bonus_font");
            }
            return;
        }
        SpineUI_TitleBar.Clear();
        SpineUI_TitleBar.skeletonDataAsset = _skeleton_titlebar;

        // テキストは一度OFFにしておく
        Text_Exp.gameObject.SetActive(false);
        Text_Delicacy.gameObject.SetActive(false);

        // The card is created only once per panel instance and kept across later Initialize calls.
        if (Animation_Card == null)
        {
            Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
            // The card is parented under m_ItemCardParent at local origin. SetAsLastSibling draws
            // it above its siblings.
            Animation_Card.SetParent(m_ItemCardParent, false);
            Animation_Card.transform.localPosition = Vector2.zero;
            Animation_Card.transform.SetAsLastSibling();
        }

        // Every initialization returns the card to a reset, hidden state. ForceOpen is what shows
        // it later.
        Animation_Card.Reset(true);
        Animation_Card.gameObject.SetActive(false);
    }

    protected override void onStartBringIn()
    {
        base.onStartBringIn();

        // This plays the same UI sound that BringIn also plays.
        Single.Audio.PlayFX("ef_ui_06", false, string.Empty);

        // 試食モードなど、リワード開始時点ではボタンを閉じているので、ボタン判定がDisableのままになる事がある
        Button_Close.RemoveEventListener("selected", onSelectedCloseButton);
    }

    /// <summary>
    /// Tears down everything BringIn and the capture flow may have left running, before the base
    /// dismissal runs.
    /// </summary>
    protected override void onStartDismiss()
    {
        // ペコリパネルはもう消しましょう
        {
            // The capture popup's listeners are removed before it is dismissed, so its later
            // events do not reach this panel's handler.
            PleasureCapturePanel pleasureCapturePanel = Single.UIPanel.Get<PleasureCapturePanel>();
            pleasureCapturePanel.RemoveEventListener("confirm", onEventPleasureCapture);
            pleasureCapturePanel.RemoveEventListener("update", onEventPleasureCapture);
            pleasureCapturePanel.Dismiss();
        }

        // The sub-panels are hidden so that the next BringIn starts from a blank layout.
        DescriptionPanel.SetActive(false);
        PecoriPanel.SetActive(false);
        RewardPanel.SetActive(false);

        Animation_Card.gameObject.SetActive(false);
        // Pending timed calls are cancelled so that ForceOpen and TweenDescAndPecori cannot fire
        // on a panel that is being dismissed.
        CancelInvoke("ForceOpen");
        CancelInvoke("TweenDescAndPecori");

        // LeanTween を停止させます
        LeanTween.cancel(DescriptionPanel);
        LeanTween.cancel(PecoriPanel);
        LeanTween.cancel(Animation_Card.gameObject);

        base.onStartDismiss();

    }
    #endregion //Public & Protected & Private Method

    /// <summary>
    /// Fills the one label whose text does not depend on the reward.
    /// </summary>
    private void InitializeFixedText()
    {
        PecoriText.text = Single.Table.GetString(PECORI_TEXT_MESSAGE);
    }

    /// <summary>
    /// Chooses a message template by unit type and writes it into the one-line description, which
    /// is the only description view this method shows. For example, a Character reward named X with
    /// count 3 goes to the final branch and fills ITEM_GAIN with {"3", "X"}.
    /// </summary>
    private void SetRewardResultText(string name, int count,bool oneLineDescription, UnitType _type, uint _id = 0)
    {

        // Both views are hidden first, so the two-line view ends up hidden whatever state it was
        // in before.
        OneLineDescription.SetVisible(false);
        TwoLineDescription.SetVisible(false);

        OneLineDescription.SetVisible(true);

        string message = string.Empty;

        // Recipes and objects use a template that takes only the name. The count is not shown.
        if (_type == UnitType.Recipe || _type == UnitType.CookObject)
        {
            message = Single.Table.GetString(RECIPE_OR_OBJECT_GAIN);
            OneLineDescription.Description.text = StringUtility.ReplaceByParameter(message, new string[] { name });
        }
        else if (_type == UnitType.ShopItem) {
            // For shop items, RecipeCardIndicator.ReturnStringItem builds the whole text from the
            // id, the name and the count.
            OneLineDescription.Description.text = RecipeCardIndicator.ReturnStringItem(_id, name, count);
        }
        else if (_type == UnitType.Tool || _type == UnitType.Material)  // ツールやマテリアル
        {
            //+ {名称} x{個数}   というフォーマットで表示したい
            string messagestr = Single.Table.GetString(9090037);
            // Here the name goes into {0} and the count into {1}, the reverse of the ITEM_GAIN
            // order used below.
            OneLineDescription.Description.text = StringUtility.ReplaceByParameter(messagestr, new string[] { name, count.ToString()});
        }
        else
        {
            // The fallback covers Character, Exp and any other type, filling the count first and
            // then the name.
            message = Single.Table.GetString(ITEM_GAIN);
            OneLineDescription.Description.text = StringUtility.ReplaceByParameter(message, new string[] { count.ToString(), name });

        }
       
    }

    /// <summary>
    /// For example, day 7 turns the template's {0} into "7".
    /// </summary>
    private void SetAccumulateLoginText(int day)
    {
        AccumulateLoginText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(ACCUMULATE_LOGIN_COUNT_TEXT_MESSAGE), new string[] { day.ToString() });
    }

    /// <summary>
    /// Entry point for showing one reward. It must run after Initialize, because it relies on
    /// Animation_Card and the Spine assets that Initialize sets up. It prepares every view, then
    /// hands off to Invoke timers, and ForceOpen and TweenDescAndPecori finish the sequence.
    /// </summary>
    public void BringIn(NRewardLoginBonusItem reward)
    {
        // 報酬内容は絵に揃える
        RewardItemImage.gameObject.SetActive(false);
        // Both reward visuals start hidden. Each switch case then shows the one that fits its
        // type.
        RewardItemSpineGraphic.gameObject.SetActive(false);
        // なぜかSpineのスケールが初期値からずれる場合があったので
        RewardItemSpineGraphic.transform.localPosition = new Vector3(0.0f, -50.0f, 0.0f);
        // The position and scale are forced back to fixed values on each call, so earlier
        // placement from SetCobjectRewardSpine does not carry over.
        RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);

        string rewardName = string.Empty;

        // 経験値とアイテム獲得かどうか
        bool isExpOrItemGain = true;
        // A single wrapper carries the reward to the card. Each case fills only the info field
        // that matches its type, before SetCardInfo is called with the matching kind.
        CGachaGetItem _getitem = new CGachaGetItem(0);
        // Unit types without a case leave rewardName empty and pass nothing new to the card.
        switch ((UnitType)reward.RewardUnitType)
        {
            case UnitType.ShopItem:
            {
                RewardItemImage.gameObject.SetActive(true);
                    ShopItemInfo _shopItemInfo = Single.Table.GetShopItemInfo(reward.RewardItemId);

                _getitem.shopItemInfo = _shopItemInfo;
                     
                    Animation_Card.SetCardInfo(_getitem, CGachaItemKind.SHOPITEM, (int)reward.RewardItemCount);
                    // The shop item's display name comes from its NameIndex string entry.
                    rewardName = Single.Table.GetString(_shopItemInfo.NameIndex);

                // アイテムかどうか
                if (_shopItemInfo.ID == 3020000)
                {
                    // 巻物（経験値）化どうか
                    isExpOrItemGain = false;
                }
                break;
            }

            case UnitType.CookObject:
            {
                RewardItemSpineGraphic.gameObject.SetActive(true);
                    ObjectInfo _objectInfo = Single.Table.GetObjectInfo(reward.RewardItemId);

                _getitem.objectInfo = _objectInfo;
                     
                    Animation_Card.SetCardInfo(_getitem, CGachaItemKind.COBJECT, (int)reward.RewardItemCount);
                    // Objects take their name directly from ObjectInfo, not from the string table.
                    rewardName = _objectInfo.Name;

                isExpOrItemGain = false;
                break;
            }

            case UnitType.Recipe:
            {
                RewardItemImage.gameObject.SetActive(true);
                    RecipeData _recipeInfo = Single.Table.GetRecipeData((int)reward.RewardItemId);

                // A recipe-info object is built from the table data so the card can show the
                // recipe. Only RareStar and RecipeId take values from the table here.
                NRecipeInfo newrecipe = new NRecipeInfo();

                newrecipe.CookPoint = newrecipe.CookPoint;
                newrecipe.CoolTimeTicks = newrecipe.CoolTimeTicks;
                newrecipe.DeepFlavor = newrecipe.DeepFlavor;
                newrecipe.Exp = newrecipe.Exp;
                newrecipe.Level = newrecipe.Level;
                newrecipe.MaxLevel = newrecipe.MaxLevel;
                newrecipe.RareStar = _recipeInfo.rareStar;
                newrecipe.RecipeId = (uint)_recipeInfo.id;
                newrecipe.RecipeUniqueId = newrecipe.RecipeUniqueId;

                _getitem.recipeInfo = newrecipe;
                     Animation_Card.SetCardInfo(_getitem, CGachaItemKind.RECIPE, (int)reward.RewardItemCount);
                    rewardName = _recipeInfo.name;

                isExpOrItemGain = false;
                break;
            }

            case UnitType.Character:
            {
                RewardItemSpineGraphic.gameObject.SetActive(true);
                    CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(reward.RewardItemId);
                
                    _getitem.characterInfo = characterInfo;
                    Animation_Card.SetCardInfo(_getitem, CGachaItemKind.CHARACTER, (int)reward.RewardItemCount);
                    // Character names, like shop item names, are looked up through their
                    // NameIndex.
                    rewardName = Single.Table.GetString(characterInfo.NameIndex);
                break;
            }
            // Exp rewards are looked up as shop items and shown on the card as the SHOPITEM kind.
            case UnitType.Exp:  // 経験値
            {
                RewardItemImage.gameObject.SetActive(true);
                    ShopItemInfo _shopItemInfo = Single.Table.GetShopItemInfo(reward.RewardItemId);
                    _getitem.shopItemInfo = _shopItemInfo;
                    Animation_Card.SetCardInfo(_getitem, CGachaItemKind.SHOPITEM, (int)reward.RewardItemCount);
                    rewardName = Single.Table.GetString(_shopItemInfo.NameIndex);
                break;
            }


        }

        // 報酬結果テキストを更新
        SetRewardResultText(rewardName, (int)reward.RewardItemCount, isExpOrItemGain, (UnitType)reward.RewardUnitType, reward.RewardItemId);

        // 累積ログインテキストを更新
        SetAccumulateLoginText(reward.Day);

        // The state field is set before PlayAnimation, because the enum name is the clip that gets
        // played.
        SpineUI_LoginBonusState = LoginBonusState.fl_action;
        PlayAnimation(SpineUI_LoginBonusState.ToString(), false, SpineKind.LoginBonus);
        SpineUI_TitleBarState = TitleBarState.fl_action_total;
        PlayAnimation(SpineUI_TitleBarState.ToString(), false, SpineKind.TitleBar);
        Single.Audio.PlayFX("ef_ui_06", false, string.Empty);

        // The close listener is removed again for the duration of the presentation.
        Button_Close.RemoveEventListener("selected", onSelectedCloseButton);
        // The reward panel stays hidden until ForceOpen shows it at CARD_OPEN_DELAY.
        RewardPanel.SetActive(false);

        // The description and side panels are moved back to their off-screen start points, so each
        // BringIn slides them in from the same place.
        Vector3 _vector3 = DescriptionPanel.transform.localPosition;
        _vector3.y = ORIGIN_Y_POS_DESC;
        DescriptionPanel.transform.localPosition = _vector3;

        _vector3 = PecoriPanel.transform.localPosition; ;
        _vector3.x = ORIGIN_X_POS_PECORI;
        PecoriPanel.transform.localPosition = _vector3;

        DescriptionPanel.SetActive(false);
        PecoriPanel.SetActive(false);

        ForcedOpen();
        // Invoke looks methods up by string name, so renaming ForceOpen or TweenDescAndPecori
        // silently stops these calls. onStartDismiss cancels them by the same names.
        Invoke("ForceOpen", CARD_OPEN_DELAY);

        Invoke("TweenDescAndPecori", DESC_AND_PECORI_DELAY);
    }

    /// <summary>
    /// Shows both panels and slides them into view. Only the description tween has a completion
    /// callback, which fires after 0.4 s, before the side panel's 0.5 s slide ends.
    /// </summary>
    private void TweenDescAndPecori()
    {
        DescriptionPanel.SetActive(true);
        PecoriPanel.SetActive(true);
        LeanTween.moveLocalY(DescriptionPanel, DEST_Y_POS_DESC, DESC_Y_MOVE_TIME).setEase(LeanTweenType.easeOutQuad).
            setOnComplete(OnCompleteAnimation);

        LeanTween.moveLocalX(PecoriPanel, DEST_X_POS_PECORI, PECORI_X_MOVE_TIME).setEase(LeanTweenType.easeOutQuad);
    }

    /// <summary>
    /// 描写終了時
    /// </summary>
    private void OnCompleteAnimation()
    {
        //キャプチャーパネルをオープンさせます
        if(SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            // The listeners are attached inside the open callback, which is given the popup
            // instance, and the screen type is set there too.
            Single.UIPanel.OpenPopup<PleasureCapturePanel>(delegate (PleasureCapturePanel w) {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Login;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        }
    }

    //Ｔｗｉｔｔｅｒ確認ポップアップでのイベント発動
    private void onEventPleasureCapture(BaseEvent ev)
    {
        //イベントは閉じる
        IEventDispatcher _select = ev.GetTarget() as IEventDispatcher;
        if (_select != null)
        {
            // Only the listener for this event's type is removed, so the sender's other event type
            // is still handled.
            _select.RemoveEventListener(ev.GetEventType(), onEventPleasureCapture);
        }
        string _type = ev.GetEventType();
        if (_type != null)
        {
            switch (_type)
            {
                case "confirm":
                    {
                        SetEnable(false);
                        break;
                    }
                case "update":
                    {
                        //キャプチャの取得が 出来ていれば進む
                        if(null != ScreenCaptureTool.Instance.CapturedTexture2D)
                        {
                            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                            //キャプチャ取得したら  ツイート用のパネルを表示させます
                            Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                            // Registering for close before opening the popup makes sure the close
                            // event is caught and both panels get re-enabled.
                            Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                            Single.UIPanel.OpenPopup<TwitterPostPanel>();
                        }
                        else
                        {
                            if (SelectServerSetting.m_ShowLog)
                                Debug.LogWarning("Captured failed from <" + this.name + ">");
                            SetEnable(true);
                        }

                        break;
                    }
            }

        }
    }

    /// <summary>
    /// Undoes the disabling done during the capture flow, re-enabling both the capture panel and
    /// this panel, and removes its own listener.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent ev)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        SetEnable(true);
    }

    /// <summary>
    /// Makes the card visible at zero scale, 30 units up, and grows it to 0.9 over 0.4 s. The
    /// easeOutBack easing overshoots slightly before settling. The end of the tween calls
    /// onEndedBringIn.
    /// </summary>
    private void ForceOpen()
    {
        RewardPanel.SetActive(true);

        Animation_Card.transform.localScale = Vector3.zero;
        Animation_Card.transform.localPosition = (Vector2)(new Vector2(0.0f, 30.0f));
        Animation_Card.gameObject.SetActive(true);

        // OpenCard runs while the scale is still zero, so the card is revealed as it grows.
        Animation_Card.OpenCard(false);
        LeanTween.scale(Animation_Card.gameObject, new Vector3(0.9f, 0.9f, 0.0f), DESC_Y_MOVE_TIME).setEase(LeanTweenType.easeOutBack).
            setOnComplete(onEndedBringIn);
    }

    /// <summary>
    /// Sizes the image to the sprite's native pixel rect. A 128 by 96 sprite, for example, gives a
    /// sizeDelta of (128, 96). The sprite must exist, because its rect is read right away.
    /// </summary>
    private void SetRewardImage(string resourcePath)
    {
        RewardItemImage.sprite = Single.Resource.GetSprite(resourcePath);

        Vector2 sizeDelta;
        sizeDelta.x = RewardItemImage.sprite.rect.width;
        sizeDelta.y = RewardItemImage.sprite.rect.height;
        RewardItemImage.rectTransform.sizeDelta = sizeDelta;
    }

    /// <summary>
    /// Loads a skeleton from the given resource path into the reward Spine view. If the path does
    /// not resolve, the view is left unchanged.
    /// </summary>
    private void SetRewardSpine(string resourcePath)
    {
        // 取得するモーション名
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(resourcePath);

        // スケルトン取得
        SkeletonDataAsset _skeleton = Single.Resource.GetSkeleton(sb.ToString());
        if (_skeleton == null)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.LogError("Not Found SkeletonDataAsset");

            return;
        }

        RewardItemSpineGraphic.Clear();
        RewardItemSpineGraphic.skeletonDataAsset = _skeleton;
        // Initialize(true) rebuilds the graphic from the newly assigned data asset. The 0.01 scale
        // matches the reset that BringIn applies.
        RewardItemSpineGraphic.Initialize(true);
        RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
    }

    /// <summary>
    /// Shows a cook object either as a static sprite (Sky, Island) or as a Spine preview, whose
    /// scale and offset depend on the category and grid size. The first branch that matches wins,
    /// so for example a 2 by 1 object that is not a Door gets the (20, -20) offset and 0.005 scale
    /// before any per-category branch is reached.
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
            // Every Spine preview starts on a looping "pause" clip. Walls replace it below.
            RewardItemSpineGraphic.AnimationState.SetAnimation(0, "pause", true);

            if (objectInfo.Category == ObjectCategory.Floor)
            {
                RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
            }
            else if (objectInfo.Category == ObjectCategory.Wall)
            {
                RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
                RewardItemSpineGraphic.AnimationState.SetAnimation(0, "1", true);
            }
            else if (objectInfo.Category >= ObjectCategory.Matt && objectInfo.Category <= ObjectCategory.Trophy)
            {
                if (objectInfo.Category == ObjectCategory.Door)
                {
                    // ドア
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.04f, 0.04f, 1.0f);
                }
                else if (objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1)
                {
                    // 2×2 以上
                    RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
                else if (objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1)
                {
                    // 2×1
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(20.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
                else if (objectInfo.Category == Cook2.ObjectCategory.Chair)
                {
                    // イス
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
                }
                else if (
                    objectInfo.Category == Cook2.ObjectCategory.Table ||
                    objectInfo.Category == Cook2.ObjectCategory.Stove ||
                    objectInfo.Category == Cook2.ObjectCategory.Distribution)
                {
                    // テーブル
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
                }
                else if (objectInfo.Category == Cook2.ObjectCategory.Partition)
                {
                    // 壁紙
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(30.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
                }
                else if (objectInfo.Category == Cook2.ObjectCategory.Matt)
                {
                    // マット
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
                }
                else
                {
                    // 1x1
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
                }
            }
        }

    }

    // ---------------------------------------------
    // Spine Contoller 

    public void PlayAnimation(string animationName, bool loop = false, SpineKind _kind = SpineKind.LoginBonus)
    {
        switch (_kind)
        {
            case SpineKind.LoginBonus:
                SpineUI_LoginBonus.Initialize(true);
                // Clearing the tracks ensures the new clip is not layered on top of whatever was
                // playing.
                SpineUI_LoginBonus.AnimationState.ClearTracks();
                SpineUI_LoginBonus.gameObject.SetActive(true);
                SpineUI_LoginBonus.AnimationState.SetAnimation(0, animationName, loop);
                // コールバック設定
                SpineUI_LoginBonus.AnimationState.Complete += CompleteAnimationLoginBonus;

                // The sound effect plays only for the one-shot action clip, not for the looping
                // one.
                if (animationName == LoginBonusState.fl_action.ToString())
                {
                    Single.Audio.PlayFX("ef_ui_31", false, string.Empty);
                }
                break;

            case SpineKind.TitleBar:
                SpineUI_TitleBar.Initialize(true);
                SpineUI_TitleBar.AnimationState.ClearTracks();
                SpineUI_TitleBar.gameObject.SetActive(true);
                SpineUI_TitleBar.AnimationState.SetAnimation(0, animationName, loop);
                // コールバック設定
                SpineUI_TitleBar.AnimationState.Complete += CompleteAnimationTitleBar;
                break;
        }

    }

    /// <summary>
    /// Moves the login-bonus skeleton from its action clip to the looping fl_loop clip.
    /// </summary>
    private void CompleteAnimationLoginBonus(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // コールバック解除
        state.Complete -= CompleteAnimationLoginBonus;
        SpineUI_LoginBonusState = LoginBonusState.fl_loop;
        PlayAnimation(SpineUI_LoginBonusState.ToString(), true, SpineKind.LoginBonus);
    }

    /// <summary>
    /// Moves the title bar from fl_action_total to the looping fl_loop_total clip.
    /// </summary>
    private void CompleteAnimationTitleBar(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // コールバック解除
        state.Complete -= CompleteAnimationTitleBar;
        SpineUI_TitleBarState = TitleBarState.fl_loop_total;
        PlayAnimation(SpineUI_TitleBarState.ToString(), true, SpineKind.TitleBar);
    }
}
