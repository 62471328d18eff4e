/*
 * Fills one quest row from table data and the user's quest progress. SetBtn is the entry point: it
 * records the quest id, kind and daily deadline. It then sets the background, status images,
 * progress text, ruby price, reward icon or Spine preview, and which buttons show. A quest in the
 * Success state also starts a looping bounce of Image_Mark through LeanTween. SetBtn cancels that
 * bounce first on every refresh, so a reused row never keeps an old mark. GetSize, SetLocalPos and
 * GetLocalPos expose the row's RectTransform size and position to callers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Cook2;
using Cook2.Town;
using Cook2Network;
using GameProtocol;

public class QuestContent : BaseUIObject
{
    private UInt32 m_QuestID = 0;
    private QuestKind m_tabKind = Cook2Network.QuestKind.Day;

    private RectTransform rectTransform;

	#region UI Element
	public BaseUIButton					Button_QuickFinish;
	public BaseUIButton					Button_Description;
	public BaseUIButton					Button_Detail;

	public Text							Text_Name;
	public Text							Text_Count;
	public Text							Text_Running;
	public Text							Text_Quick;
	public Text							Text_Reward;
	public Text             			Text_RubyCount;

	public Image						Image_Ruby;
	public Image						Image_Reward;
	public Image						Image_Time;
    public Text                         Text_Timer;
	public Text							Text_RewardCount;
	public Image						Image_Complete;
	public Image						Image_NotComplete;
	public Image						Image_Fail;
    public SkeletonGraphic              m_SpineUITarget;
	public SkeletonGraphic              m_SpineUIChar;
	public Image                        Image_New;	
	public Image                        Image_Mark;
    public Image                        Image_GuideQuest;
	#endregion		

	/// <summary>
	/// String table ids passed to Single.Table.GetString for the running, quick, reward and level
	/// labels.
	/// </summary>
	UInt32 STRING_RUNNING    = 13010010;
	UInt32 STRING_QUICK      = 13010012;
	UInt32 STRING_REWARD     = 13010013;
    UInt32 STRING_LEVEL      = 1010152;

    Cook2Network.QuestKind m_QuestKind;
    DateTime m_DailyTime;
    QuestState m_QuestState;
    public Sprite Sprite_NormalBG;
    public Sprite Sprite_GuideBG;
    public Image Image_BG;

    /// <summary>
    /// Looks up the RectTransform on first use and caches it, so later size and position calls skip
    /// GetComponent.
    /// </summary>
    private RectTransform m_rectTransform
    {
        get
        {
            if (null == this.rectTransform)
            {
                this.rectTransform = this.GetComponent<RectTransform>();
            }
            return this.rectTransform;
        }
    }

    public override void Awake()
	{
		base.Awake();
        
		this.m_QuestID = 0;
        this.m_tabKind = Cook2Network.QuestKind.Day;
		this.Image_Time.gameObject.SetActive(false);
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
	}

    public UInt32 GetQuestID()
    {
        return this.m_QuestID;
    }
    
    public Vector2 GetSize()
    {
        return this.m_rectTransform.sizeDelta;
    }

    public void SetLocalPos(Vector3 _localPos)
    {
        // Writes only when the position differs, so laying rows out again at the same place causes
        // no transform change.
        if (!this.m_rectTransform.localPosition.Equals(_localPos))
        {
            this.m_rectTransform.localPosition = _localPos;
        }
    }

    public Vector3 GetLocalPos()
    {
        return this.m_rectTransform.localPosition;
    }

    /// <summary>
    /// The default DateTime argument leaves m_DailyTime at its minimum value when no deadline is
    /// passed.
    /// </summary>
    public void SetBtn(UInt32 _id, Cook2Network.QuestKind questKind = QuestKind.Day , DateTime DailyTime = new DateTime())
    {
        m_QuestID = _id;        
		m_QuestKind = questKind;
        m_DailyTime = DailyTime;

        // Cancels any mark animation left from the quest this row showed before; the Success case
        // below restarts it.
        StopAnimation();

        if( null != Image_New )
        {
            // The New badge follows Single.User.CheckNewQuest for this id and kind, and is skipped
            // when the row has no badge image.
            Image_New.gameObject.SetActive(Single.User.CheckNewQuest(_id,false,questKind));
        }

		CQuestData tempQuestData = Single.Table.GetQuestData(_id);
        NQuestData tempQuestInfo = Single.User.GetQuestInfoByID(_id);
		
		//NAME
        this.Text_Name.text = Single.Table.GetString(tempQuestData.NameIndex);
        // The name comes from the quest's NameIndex and is then passed through
        // StringUtility.ReplaceStringToDot.
        this.Text_Name.text = StringUtility.ReplaceStringToDot(this.Text_Name.text);
		this.Text_Quick.text = Single.Table.GetString(this.STRING_QUICK);
		
        // Buttons, the timer image and the texts are reset before the state switch, so values from
        // a previously shown quest don't remain.
        this.Button_QuickFinish.gameObject.SetActive(false);
        this.Button_Detail.gameObject.SetActive(false);
        this.Image_Time.gameObject.SetActive(false);
        // Stops a ProcessDailyTime coroutine started by name on this component, matching the timer
        // image hidden above.
        this.StopCoroutine("ProcessDailyTime");

		this.Text_Running.text = string.Empty;
		this.Text_Reward.text = string.Empty;
	
		//QUEST RUNNING
		m_QuestState = (QuestState)tempQuestInfo.State;		

        bool isGuideQuest = Single.Table.HasGuideQuestInfoByQuestID(_id);

        // Guide quests get the guide background; the guide marker image is shown further down only
        // while the quest is running.
        if (true == isGuideQuest)
        {
            this.Image_BG.sprite = Sprite_GuideBG;
        }
        else
        {
            this.Image_BG.sprite = Sprite_NormalBG;
        }

        if( null != Image_GuideQuest)
        {
            this.Image_GuideQuest.gameObject.SetActive(false);
        }

		// Each of Fail, Success and Complete shows exactly one of the fail, not-complete and
		// complete images; Running shows none and fills Text_Running instead.
		switch ((QuestState)tempQuestInfo.State)
		{
		case QuestState.Fail: //failed
			Image_Complete.gameObject.SetActive(false);
			Image_Fail.gameObject.SetActive(true);
			Image_NotComplete.gameObject.SetActive(false);
			break;

		case QuestState.Running: //running
            
            if (null != Image_GuideQuest)
            {
                this.Image_GuideQuest.gameObject.SetActive(isGuideQuest);
            }

			Image_Complete.gameObject.SetActive(false);
			Image_Fail.gameObject.SetActive(false);
			Image_NotComplete.gameObject.SetActive(false);
			Text_Running.text = Single.Table.GetString(this.STRING_RUNNING);
			break;

		// Success shows the not-complete image, the reward label and the quick-finish button, and
		// starts the mark animation.
		case QuestState.Success: //not complete
			Image_Complete.gameObject.SetActive(false);
			Image_Fail.gameObject.SetActive(false);
			Image_NotComplete.gameObject.SetActive(true);
			Text_Reward.text = Single.Table.GetString(this.STRING_REWARD);
			Button_QuickFinish.gameObject.SetActive(true);
			PlayAnimation();
			break;

		case QuestState.Complete: //complete
			Image_Complete.gameObject.SetActive(true);
			Image_Fail.gameObject.SetActive(false);
			Image_NotComplete.gameObject.SetActive(false);
			break;
		}
		

		//QCOUNT
        if( tempQuestData.QuestType == 2 || tempQuestData.QuestType == 13 || tempQuestData.QuestType == 155 || tempQuestData.QuestType == 161 ||
            tempQuestData.QuestType == 151 || tempQuestData.QuestType == 159 || tempQuestData.QuestType == 174 )
		{
            // These quest types show a level requirement: the level label followed by the target
            // count, with no progress part.
            Text_Count.text = string.Format("{0} {1}",Single.Table.GetString(this.STRING_LEVEL), tempQuestData.Count.ToString());
		}
        else if( tempQuestData.QuestType == 151)
        {
            // Current level is capped at the target, e.g. level 12 against a target of 10 shows
            // 10.
            int temp = Single.User.Level;
            if(temp > tempQuestData.Count)
            {
                temp = tempQuestData.Count;
            }

            this.Text_Count.text = string.Format("{0} {1}/{2} {3}",Single.Table.GetString(this.STRING_LEVEL), temp.ToString(), Single.Table.GetString(this.STRING_LEVEL), tempQuestData.Count.ToString() );
        }
        else if( tempQuestData.QuestType == 152)
        {
            Text_Count.text = tempQuestData.Count.ToString() + "x" + tempQuestData.Count.ToString();
        }
        else if( tempQuestData.QuestType == 154)
        {
            // Reputation progress is capped at the target, and numeric states 3 and 1 always show
            // it as full; e.g. 40 of 100 in state 1 shows 100 / 100.
            int tempCount = Single.User.ReputationPoint;
            if( tempCount > tempQuestData.Count )
            {
                tempCount = tempQuestData.Count;                
            }

            if (tempQuestInfo.State == 3 || tempQuestInfo.State == 1)
            {
                tempCount = tempQuestData.Count;
            }                

            Text_Count.text = tempCount.ToString() + " / " + tempQuestData.Count.ToString();            
        }
        else
		{
            // Default progress comes from the user's quest info, capped so that 7 of 5 shows 5 /
            // 5.
            int tempCount = tempQuestInfo.Count;
            if (tempCount > tempQuestData.Count)
            {
                tempCount = tempQuestData.Count;
            }      

            Text_Count.text = tempCount.ToString() + " / " + tempQuestData.Count.ToString();
		}
		//RUBY
		Text_RubyCount.text = tempQuestData.Price.ToString();



		//REWARD
		Text_RewardCount.text = string.Empty;
        // Only the first chance group entry is previewed; a missing or empty group keeps the
        // icon's current sprite and leaves the count blank.
        List<ChanceGroupInfo> tempChanceGroupInfoList = Single.Table.GetChanceGroupInfo( tempQuestData.ChanceId );

        if (tempChanceGroupInfoList == null || tempChanceGroupInfoList.Count < 1)
        {
            if (SelectServerSetting.m_ShowLog == true)
                UnityEngine.Debug.LogWarning("quest infolist is invalid, quest id = " + _id + ", chance id = " + tempQuestData.ChanceId);
        }

        // Resets the reward visuals to the plain icon; the type switch below swaps in a Spine
        // preview where needed.
        Image_Reward.gameObject.SetActive(true);
        m_SpineUITarget.gameObject.SetActive(false);
        m_SpineUIChar.gameObject.SetActive(false);
        if (tempChanceGroupInfoList != null && tempChanceGroupInfoList.Count > 0)
        {
            ChanceGroupInfo item = tempChanceGroupInfoList[0];
            switch (item.Type)
            {
                case UnitType.CookObject:
                    ObjectInfo objectInfo = Single.Table.GetObjectInfo(item.UnitID);
                    // Sky and Island objects use a UI sprite; other cook objects are previewed
                    // through CreateSpineObject on m_SpineUITarget.
                    if (objectInfo.Category == ObjectCategory.Sky || objectInfo.Category == ObjectCategory.Island)
                    {
                        Image_Reward.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
                    }
                    else
                    {
                        Image_Reward.gameObject.SetActive(false);
                        CreateSpineObject(objectInfo, m_SpineUITarget);
					}
                    break;
                case UnitType.Exp:
                    Image_Reward.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");
                    break;
                case UnitType.Recipe:                    
                    RecipeData recipeData = Single.Table.GetRecipeData((int)item.UnitID);
                    this.Image_Reward.sprite = Single.Resource.GetSprite(recipeData.iconFile);
                    break;
                case UnitType.ShopItem:
                    ShopItemInfo shopitemInfo = Single.Table.GetShopItemInfo(item.UnitID);
                    if (shopitemInfo != null)
                    {
                        this.Image_Reward.sprite = Single.Resource.GetSprite(shopitemInfo.ResourcePath);
                    }
                    break;
                case UnitType.Character:
                    Image_Reward.gameObject.SetActive(false);
                    CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(item.UnitID);
                    if (characterInfo == null) break;

                    StringBuilder builder = new StringBuilder();
                    builder.Append(characterInfo.ResourcePath);
                    SkeletonDataAsset characterSkeletonAsset = Single.Resource.GetSkeleton(builder.ToString());

                    Vector2 spinePos = this.m_SpineUIChar.transform.localPosition;
                    // Runs CKUtil.AdjustPosAnimation on the shared coroutine runner, starting from
                    // the character's current local position.
                    Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(this.m_SpineUIChar, 0.01f, spinePos.x, spinePos.y));
                    this.m_SpineUIChar.Clear();
                    this.m_SpineUIChar.skeletonDataAsset = characterSkeletonAsset;
                    this.m_SpineUIChar.gameObject.SetActive(true);
                    
                    // The character loops fl_idle on track 0 only when its skeleton has that
                    // animation; otherwise it stays shown with just the skeleton assigned.
                    var animationObject = characterSkeletonAsset.GetAnimationStateData().SkeletonData.FindAnimation("fl_idle");
                    if (animationObject == null) break;
                    this.m_SpineUIChar.Clear();
                    this.m_SpineUIChar.skeletonDataAsset = characterSkeletonAsset;
                    this.m_SpineUIChar.Initialize(true);
                    this.m_SpineUIChar.AnimationState.SetAnimation(0, animationObject, true);
                    break;
                case UnitType.Tool:
                    ToolModel toolInfo = Single.User.GetToolItem(item.UnitID);
                    ToolData toolData = Single.Table.GetToolData(item.UnitID);

                    this.Image_Reward.sprite = Single.Resource.GetSprite(toolData.resourceName);
                    break;
                case UnitType.Material:
                    MaterialModel materialInfo = Single.User.m_pStorage.GetMaterial(item.UnitID);
                    MaterialData materialData = Single.Table.GetMaterialData(item.UnitID);

                    this.Image_Reward.sprite = Single.Resource.GetSprite(materialData.resourceName);
                    break;
            }
            // Count label for the first entry, e.g. "x 3"; the early breaks in the Character case
            // still reach this line.
            Text_RewardCount.text = "x " + item.Count.ToString();            
        }
               
        // Final visibility by numeric state: state 1 shows the reward label, state 0 shows the
        // quick label and the detail button, and states 2 and 3 hide quick finish and show detail.
        // These checks run after the switch and override what it set.
        if (tempQuestInfo.State == 1)
        {
            Text_Reward.gameObject.SetActive(true);
            Text_Quick.gameObject.SetActive(false);
        }

        if (tempQuestInfo.State == 0)
        {            
            Text_Reward.gameObject.SetActive(false);
            Text_Quick.gameObject.SetActive(true);

            Button_Detail.gameObject.SetActive(true);
        }

        if (tempQuestInfo.State == 2)
        {            
            Button_QuickFinish.gameObject.SetActive(false);
            Button_Detail.gameObject.SetActive(true);
        }

        if (tempQuestInfo.State == 3)
        {            
            Button_QuickFinish.gameObject.SetActive(false);
            Button_Detail.gameObject.SetActive(true);
        }
	}

    public void ProcessQuestTimer()
    {
    }

    /// <summary>
    /// While Image_Time stays active, rewrites Text_Timer once a second with the time left until
    /// m_DailyTime; e.g. 3725 seconds left shows 01:02:05.
    /// </summary>
    IEnumerator ProcessDailyTime()
    {
        while (this.Image_Time.gameObject.activeSelf)
        {
            TimeSpan timespan = m_DailyTime - ServerTime.Now;
            double span = timespan.TotalSeconds;
            int hour = (int)span / 3600;
            int min = ((int)span % 3600) / 60;
            int sec = ((int)span % 60);
            string tempstr = string.Format("{0:00}:{1:00}:{2:00}", hour , min, sec);
            Text_Timer.text = tempstr;
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Resting local Y of Image_Mark; the bounce moves it between 10 above and 10 below this value.
    /// </summary>
    private float OriginLocalPosition = 51;
    public void PlayAnimation()
    {
        // Returns while a tween is already running, so repeated refreshes don't stack extra loops.
        if (LeanTween.isTweening(Image_Mark.gameObject) == true)
            return;

        Image_Mark.gameObject.SetActive(true);

        OnStartJumpAnimation();
    }

    private void OnStartJumpAnimation()
    {
        // Rises to 61 over 0.3 seconds after a 0.5 second delay, then hands off to the landing
        // tween.
        LeanTween.moveLocalY(Image_Mark.gameObject, OriginLocalPosition + 10, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartLandingAnimation);
    }

    private void OnStartLandingAnimation()
    {
        // Falls to 41 with a bounce over 0.55 seconds and chains back to the jump, so the two
        // tweens loop until StopAnimation cancels them.
        LeanTween.moveLocalY(Image_Mark.gameObject, OriginLocalPosition - 10, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartJumpAnimation);
    }

    public void StopAnimation()
    {
        Image_Mark.gameObject.SetActive(false);
        LeanTween.cancel(Image_Mark.gameObject);
    }

    /// <summary>
    /// Shows the given SkeletonGraphic and loads the object's skeleton, looping pause on track 0.
    /// Floor and Wall always initialize; categories from Chair to Partition in enum order do so
    /// only when the skeleton was found; any other category shows the graphic without assigning a
    /// new skeleton.
    /// </summary>
    public static void CreateSpineObject(ObjectInfo objectInfo, SkeletonGraphic _spineUI)
    {
        Vector2 spinePos = _spineUI.transform.localPosition;
        Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(_spineUI, 0.33f, spinePos.x, spinePos.y));
        _spineUI.gameObject.SetActive(true);

        if (objectInfo.Category == ObjectCategory.Floor || objectInfo.Category == ObjectCategory.Wall)
        {
            _spineUI.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            _spineUI.Initialize(true);
            _spineUI.AnimationState.ClearTracks();
            _spineUI.AnimationState.SetAnimation(0, "pause", true);
        }
        else if (objectInfo.Category >= ObjectCategory.Chair && objectInfo.Category <= ObjectCategory.Partition)
        {
            _spineUI.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            
            if (_spineUI.skeletonDataAsset != null)
            {                        
                _spineUI.Initialize(true);
                _spineUI.AnimationState.ClearTracks();
                _spineUI.AnimationState.SetAnimation(0, "pause", true);
            }            
        }
	}
}
