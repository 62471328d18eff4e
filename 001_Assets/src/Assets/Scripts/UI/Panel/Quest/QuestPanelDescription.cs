/*
 * Fills in and runs a quest detail panel. SetDescription looks up the quest's table row and the
 * user's progress record, then picks description text by progress state. It shows the first reward
 * entry as a sprite or a Spine animation and formats a progress line according to the quest type.
 * The video, review and guide buttons dismiss the panel and hand work to the quest panel; video
 * and review ask for confirmation first and record a quest event. The Dismiss and Quick listeners
 * are added when bring-in starts and removed when dismissal starts, and a looping LeanTween pair
 * bounces the guide image until StopAnimation.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Framework.UI;
using System.Collections.Generic;

using Cook2.Town;
using GameProtocol;
using Cook2;
using Cook2Network;
using System.Text;


public class QuestPanelDescription : BasePanel {
    public BaseUIButton Button_PecoriText;
    public BaseUIButton Button_Dismiss;
    public BaseUIButton Button_Quick;
    public CKButton Button_Review;
    public CKButton Button_Video;
    public CKButton Button_Guide;
    public Image Image_Guide;

    public Text Text_Desc;
    public Text Text_Title;
    public Text Text_Running;
    public Text Text_Reward;
    public Text Text_Count;
    public Text Text_ItemName;
    public Image Image_Target;
    public Text Text_ItemCount;
    public Text m_TextReward;

    private uint m_id;

    public SkeletonGraphic m_SpineTarget;
    public SkeletonGraphic m_SpineChar;
    
    public Sprite Sprite_Blue;
    public Sprite Sprite_Green;
    public Sprite Sprite_Pink;
    public Image Image_Perori_BG;
    public Image Image_Food;
    public Image Image_Disable;
    public Text Text_Level;

    public bool bGuide;
    public bool bVideo;
    /// <summary>
    /// Set by onClickGuide and read in onEndedDismiss, which then also dismisses the quest panel
    /// and clears the flag.
    /// </summary>
    public bool bGuideClicked;
    public bool bReview;
    /// <summary>
    /// Local Y the guide image bounces around: the jump tween targets 91 and the landing tween
    /// targets 71.
    /// </summary>
    float OriginLocalPosition = 81.0f;

    // UIText
    private uint STRING_RUNNING = 13010010;
    private uint STRING_REWARD = 13010011;
    private uint STRING_GET_REWARD = 13010013;
    private uint STRING_QUICKFINISH = 13010012;

    private uint STRING_EXP = 9070006;
    private uint STRING_LEVEL = 1010018;
    /// <summary>
    /// The close button is always wired; the video, guide and review buttons are wired only when
    /// their references are not null, so the panel works without them.
    /// </summary>
    public override void Awake() {
        base.Awake();
        Button_Close.AddEventListener(UIButtonEvent.EVENT_SELECTED, onCloseEvent);
        if(Button_Video!=null) {
            Button_Video.onClick.AddListener(onClickVideo);
        }
        if(Button_Guide!=null) {
            Button_Guide.onClick.AddListener(onClickGuide);
        }
        if(Button_Review!=null) {
            Button_Review.onClick.AddListener(onClickReview);
        }
    }

    private void onCloseEvent(BaseEvent _event) {
    }

    /// <summary>
    /// Both images are hidden first, so any kind other than Perori leaves them hidden, while the
    /// food sprite and star text are still set for every kind.
    /// </summary>
    public void SetPeroriBGAndFood(Cook2Network.QuestKind _kind, int _id) {
        Image_Perori_BG.gameObject.SetActive(false);
        Image_Food.gameObject.SetActive(false);

        RecipeData pTable = Single.Table.GetRecipeData(_id);
        Image_Food.sprite = Single.Resource.GetSprite(pTable.iconFile);
        
        Text_Level.text = pTable.rareStar.ToString();
        CRecipeCategory eStarType = pTable.mainCategory;
        switch(_kind) {
            case Cook2Network.QuestKind.Perori:
            {
                Image_Food.gameObject.SetActive(true);
                Image_Perori_BG.gameObject.SetActive(true);
                // Categories other than Blue, Green and Red leave the background with whatever
                // sprite it already had.
                switch(eStarType) {
                        case CRecipeCategory.Blue:
                            Image_Perori_BG.sprite = Sprite_Blue;
                            break;
                        case CRecipeCategory.Green:
                            Image_Perori_BG.sprite = Sprite_Green;
                            break;
                        case CRecipeCategory.Red:
                            Image_Perori_BG.sprite = Sprite_Pink;
                            break;
                    }   
            }
            break;
        }
    }
    
    /// <summary>
    /// Adds or removes both listeners as a pair, so each showing of the panel holds one
    /// registration per button; both route to onSelectedButton.
    /// </summary>
    public override void SetEnable(bool _enable) {
        base.SetEnable(_enable);
        
        if (_enable) {
            Button_Dismiss.AddEventListener(UIButtonEvent.EVENT_SELECTED, onSelectedButton);
            Button_Quick.AddEventListener(UIButtonEvent.EVENT_SELECTED, onSelectedButton);
        }
        else {
            Button_Dismiss.RemoveEventListener(UIButtonEvent.EVENT_SELECTED, onSelectedButton);
            Button_Quick.RemoveEventListener(UIButtonEvent.EVENT_SELECTED, onSelectedButton);
        }
    }

    /// <summary>
    /// Only the yes path of the confirmation window continues, into onClickVideoMsg; no action is
    /// given for no.
    /// </summary>
    void onClickVideo(CKButton _btn) {
        string message = Single.Table.GetString(13010038);
        Single.UIPanel.OpenYesNoWindow(message, onClickVideoMsg, null, null);
    }

    /// <summary>
    /// The panel is dismissed before the quest event is recorded and the list is refreshed; the
    /// reward video plays only when the ads manager instance exists, and the quest event is
    /// recorded either way.
    /// </summary>
    private void onClickVideoMsg()
    {
        Dismiss();
        
        NSetQuestData clearNQuestData = new NSetQuestData();
        clearNQuestData.QuestType = 178;
        clearNQuestData.ReferenceId = 0;
        Single.User.AddQuestDataInfo(clearNQuestData);
        Single.UIPanel.Get<QuestPanel>().GetQuestList();  //서버 세이브 해야하니 까 

        if (NoahVideoAdsManager.Instance != null)
        {
            NoahVideoAdsManager.Instance.NoahGlossomShowRewardVideo();
        }
    }

    /// <summary>
    /// Same confirmation flow as the video button, ending in onClickReviewMsg.
    /// </summary>
    void onClickReview(Cook2.Framework.UI.CKButton _btn)
    {
        string message = Single.Table.GetString(13010040);
        Single.UIPanel.OpenYesNoWindow(message, onClickReviewMsg, null, null);
    }

    /// <summary>
    /// Opens the store page outside the app, then records quest event type 204 with reference 0 and
    /// refreshes the quest list in the same way as the video path.
    /// </summary>
    private void onClickReviewMsg()
    {
        Dismiss();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cook2");
        NSetQuestData clearNQuestData = new NSetQuestData();
        clearNQuestData.QuestType = 204;
        clearNQuestData.ReferenceId = 0;
        Single.User.AddQuestDataInfo(clearNQuestData);
        Single.UIPanel.Get<QuestPanel>().GetQuestList();  //서버 세이브 해야하니 까 
    }

    /// <summary>
    /// The quest panel selects the guide quest first; bGuideClicked makes onEndedDismiss close the
    /// quest panel as well once this panel's dismissal finishes.
    /// </summary>
    void onClickGuide(CKButton _btn) {
        Single.UIPanel.Get<QuestPanel>().SetSelectedGuideQuest();
        Dismiss();
        bGuideClicked = true;
    }

    /// <summary>
    /// Listeners are attached when bring-in starts, so the Dismiss and Quick buttons respond during
    /// the entry animation.
    /// </summary>
    protected override void onStartBringIn()
    {
        base.onStartBringIn();
        SetEnable(true);
    }
    
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        if(bGuide) {
        }
    }

    /// <summary>
    /// Listeners are removed before the base dismissal runs, so the buttons stop responding from
    /// the start of dismissal.
    /// </summary>
    protected override void onStartDismiss()
    {
        SetEnable(false);
        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
        if(bGuideClicked) {
            Single.UIPanel.Get<QuestPanel>().Dismiss();
            bGuideClicked = false;
        }
    }

    /// <summary>
    /// The clicked button is found from the event target's GameObject; Quick re-dispatches
    /// EVENT_SELECTED with this panel's GameObject as the target, so whoever listens on this panel
    /// performs the quick finish.
    /// </summary>
    private void onSelectedButton(BaseEvent _event)
    {
        BaseUIButton button = ((GameObject)_event.GetTarget()).GetComponent<BaseUIButton>();
        if (button != null)
        {
            // 중단버튼
            if (Button_Dismiss == button)
            {
                Dismiss();
            }
            // 자동퀘스트 클리어
            else if (Button_Quick == button)
            {
                DispatchEvent(new BaseEvent(UIButtonEvent.EVENT_SELECTED, this.gameObject));
            }
        }
    }

    /// <summary>
    /// Gives the same visible result as SetDescription's branch for a quest that is not in state 1.
    /// </summary>
    public void SetDisable() {
        Button_Quick.gameObject.SetActive(false);
        Image_Disable.gameObject.SetActive(true);
    }

    /// <summary>
    /// Progress state 0 shows the start text and state 2 the fail text; every other state, such as
    /// 1 or 3, shows the end text.
    /// </summary>
    public void SetDescription(uint _id, Cook2Network.QuestKind _kind)
    {
        m_id = _id;
        CQuestData pQuest = Single.Table.GetQuestData(_id);
        NQuestData pNQuestData = Single.User.GetQuestInfoByID(_id);

        SetPeroriBGAndFood(_kind, pQuest.Data);

        if (pNQuestData.State == 0)
        {
            Text_Desc.text = Single.Table.GetString(pQuest.StartWord);
        }
        else if (pNQuestData.State == 2)
        {
            Text_Desc.text = Single.Table.GetString(pQuest.FailWord);
        }
        else
        {
            Text_Desc.text = Single.Table.GetString(pQuest.EndWord);
        }
        

        // Description
        Text_Title.text = Single.Table.GetString(pQuest.NameIndex);
        Text_Running.text = Single.Table.GetString(STRING_RUNNING);
        Text_Reward.text = Single.Table.GetString(STRING_REWARD);
        
        // Resource
        List<ChanceGroupInfo> _listChance = Single.Table.GetChanceGroupInfo(pQuest.ChanceId);
        // Only the first entry of the chance group is displayed, so the group must hold at least
        // one entry.
        ChanceGroupInfo _chance = _listChance[0];

        // Resets visibility to image on and both Spine views off; each reward case below turns on
        // only what it needs.
        Image_Target.gameObject.SetActive(true);
        m_SpineTarget.gameObject.SetActive(false);
        m_SpineChar.gameObject.SetActive(false);
        switch (_chance.Type)
        {
            case UnitType.CookObject:
                {
                    ObjectInfo pInfo = Single.Table.GetObjectInfo(_chance.UnitID);
                    Text_ItemName.text = pInfo.Name;
                    // ObjectCategory = Sky or Island
                    if (pInfo.Category == ObjectCategory.Sky || pInfo.Category == ObjectCategory.Island)
                    {
                        Image_Target.sprite = Single.Resource.GetSprite(pInfo.ResourcePathByUI);
                    }
                    else
                    {
                        Image_Target.gameObject.SetActive(false);
                        m_SpineTarget.Initialize(true);
                        m_SpineTarget.AnimationState.SetAnimation(0, "fl_idle", true);
                        CreateSpineObject(pInfo, m_SpineTarget);
                    }
                }
                break;

            case UnitType.Recipe:
                {
                    RecipeData pInfo = Single.Table.GetRecipeData((int)_chance.UnitID);
                    if (pInfo != null)
                    {
                        Text_ItemName.text = pInfo.name;
                        Image_Target.sprite = Single.Resource.GetSprite(pInfo.iconFile);
                    }
                }
                break;

            case UnitType.ShopItem:
                {
                    ShopItemInfo pInfo = Single.Table.GetShopItemInfo(_chance.UnitID);
                    if (pInfo != null)
                    {
                        Text_ItemName.text = Single.Table.GetString(pInfo.NameIndex);
                        Image_Target.sprite = Single.Resource.GetSprite(pInfo.ResourcePath);
                    }
                }
                break;

            case UnitType.Exp:
				{
                    Text_ItemName.text = Single.Table.GetString(STRING_EXP);
                    Image_Target.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");
                }
                break;

            // If the character row is missing, the case ends with the image hidden and both Spine
            // views off, so no target is shown and the name keeps its previous text.
            case UnitType.Character:
                {
                    Image_Target.gameObject.SetActive(false);
                    var _charInfo = Single.Table.GetCharacterInfo(_chance.UnitID);
                    if (_charInfo == null)
                    {
                        break;
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append(_charInfo.ResourcePath);
                    var _skeletonData = Single.Resource.GetSkeleton(sb.ToString());
                    m_SpineChar.Clear();
                    m_SpineChar.skeletonDataAsset = _skeletonData;
                    m_SpineChar.gameObject.SetActive(true);
                    Text_ItemName.text = Single.Table.GetString(_charInfo.NameIndex);
                    // When fl_idle is missing, the character Spine stays active with the new
                    // skeleton but no animation is set.
                    var _animation = _skeletonData.GetAnimationStateData().SkeletonData.FindAnimation("fl_idle");
                    if (_animation == null)
                    {
                        break;
                    }

                    // The skeleton is assigned and initialized again before fl_idle loops on track
                    // 0.
                    m_SpineChar.Clear();
                    m_SpineChar.skeletonDataAsset = _skeletonData;
                    m_SpineChar.Initialize(true);
                    m_SpineChar.AnimationState.SetAnimation(0, _animation, true);
                }
                break;

            case UnitType.Tool:
                {
                    ToolModel pModel = Single.User.GetToolItem(_chance.UnitID);
                    ToolData pData = Single.Table.GetToolData(_chance.UnitID);
                    Text_ItemCount.text = "x" + _chance.Count.ToString();
                    Image_Target.sprite = Single.Resource.GetSprite(pData.resourceName);
                    Text_ItemName.text = Single.Table.GetString(pData.nameStringID);
                }
                break;

            case UnitType.Material:
                {
                    MaterialModel pInfo = Single.User.m_pStorage.GetMaterial(_chance.UnitID);
                    MaterialData pData = Single.Table.GetMaterialData(_chance.UnitID);
                    Text_ItemCount.text = "x" + _chance.Count.ToString();
                    Image_Target.sprite= Single.Resource.GetSprite(pData.resourceName);
                    Text_ItemName.text = Single.Table.GetString(pData.nameStringID);
                }
                break;
        }
        // Written for every reward type, e.g. a chance Count of 3 shows x3.
        Text_ItemCount.text = "x" + _chance.Count.ToString();

        // These types show only the target, as the level string followed by ". " and Count, e.g.
        // Count 10 gives the level string plus ". 10".
        if ( (pQuest.QuestType == 2)                //레시피 레벨
            || pQuest.QuestType == 13                //테이블 레벨
            || pQuest.QuestType == 155               //여행가기 횟수
            || pQuest.QuestType == 161            //캐릭터 레벨
            || pQuest.QuestType == 151              //유저레벨 업
            || pQuest.QuestType == 159          //가게 정보
            || pQuest.QuestType == 174             //창의적 요리2
            )   
        {
            Text_Count.text =  string.Format("{0}. {1}",Single.Table.GetString(STRING_LEVEL), pQuest.Count.ToString()); 
        }
        
        else if(pQuest.QuestType == 151) {                //여러캐릭터 레벨
            
            int current = Single.User.Level;
            if(current > pQuest.Count)
                current = pQuest.Count;
            Text_Count.text =  string.Format("{0}. {1}/{2}. {3}",Single.Table.GetString(STRING_LEVEL), current.ToString(), Single.Table.GetString(STRING_LEVEL), pQuest.Count.ToString());
        }

        else if(pQuest.QuestType == 152) {  //창의적요리3
            
           Text_Count.text = pQuest.Count.ToString() + "x" + pQuest.Count.ToString();
        }

        else if(pQuest.QuestType == 154) {        //소믈리에
            
            int current = Single.User.ReputationPoint;
            if(current > pQuest.Count) {
                current = pQuest.Count;
            }
            if(pNQuestData.State == 3
                    || pNQuestData.State == 1
                    ) {
                current = pQuest.Count;
            }
            Text_Count.text = current.ToString() + "/" + pQuest.Count.ToString();
        }
        
        else {                                                            //그외
            
            int current = pNQuestData.Count;
            if(current > pQuest.Count) {
                    current = pQuest.Count;
            }
            Text_Count.text = current.ToString() + "/" + pQuest.Count.ToString();
        }

        // Only state 1 offers the quick button and the reward text; every other state shows the
        // disable overlay instead.
        if(pNQuestData.State == 1) {    //완료
            Button_Quick.gameObject.SetActive(true);
            m_TextReward.text = Single.Table.GetString(STRING_GET_REWARD);
            m_TextReward.gameObject.SetActive(true);
            Image_Disable.gameObject.SetActive(false);
        }
        else { // 완료가 아닌 상태
            Button_Quick.gameObject.SetActive(false);
            Image_Disable.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Returns early while a tween is running on the guide image, so repeated calls do not start a
    /// second jump and landing chain.
    /// </summary>
    public void PlayAnimation() {
        if (LeanTween.isTweening(Image_Guide.gameObject))
        {
            return;
        }
        Image_Guide.gameObject.SetActive(true);
        OnStartJumpAnimation();
    }

    /// <summary>
    /// Waits 0.5s, then rises to Origin+10 over 0.3s; its completion starts the landing, whose
    /// completion starts the jump again, giving an endless cycle of 1.35s.
    /// </summary>
    void OnStartJumpAnimation()
    {
        LeanTween.moveLocalY(Image_Guide.gameObject, OriginLocalPosition+10f, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartLandingAnimation);
    }

    /// <summary>
    /// Drops to Origin-10 over 0.55s with a bounce ease before the next jump begins.
    /// </summary>
    void OnStartLandingAnimation()
    {
        LeanTween.moveLocalY(Image_Guide.gameObject, OriginLocalPosition-10f, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartJumpAnimation);
    }

    /// <summary>
    /// Cancelling the tweens breaks the jump and landing chain; the image stays at whatever Y the
    /// tween had reached.
    /// </summary>
    public void StopAnimation() {
        Image_Guide.gameObject.SetActive(false);
        LeanTween.cancel(Image_Guide.gameObject);
    }

    #region Static. for UI
    /// <summary>
    /// Just Static. 하드코딩입니다.
    /// </summary>
    public static void CreateSpineObject(ObjectInfo objectInfo, SkeletonGraphic _spineUI)
    {
        _spineUI.gameObject.SetActive(true);
        //바닥
        if (objectInfo.Category == ObjectCategory.Floor || objectInfo.Category == ObjectCategory.Wall)
        {
            _spineUI.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (_spineUI.skeletonDataAsset != null)
            {
                _spineUI.Initialize(true);
                _spineUI.AnimationState.SetAnimation(0, "pause", true);
            }
        }
        //여타
        else if (objectInfo.Category >= ObjectCategory.Matt && objectInfo.Category <= ObjectCategory.Trophy)
        {
            _spineUI.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (_spineUI.skeletonDataAsset != null)
            {
                _spineUI.Initialize(true);
                _spineUI.AnimationState.SetAnimation(0, "pause", true);
            }
        }
    }
    #endregion
}
