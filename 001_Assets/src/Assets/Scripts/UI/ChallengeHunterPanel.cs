/*
 * Runs the hunter challenge panel: the satisfaction gauge, the supporter ranking list, the action
 * buttons and the animated serve sequence. Open registers one shared click handler,
 * onSelectedItem, on every button, and onEndedDismiss removes them again. The serve sequence
 * starts at StartChallengeAnimation and is chained through Spine completion callbacks, Invoke
 * timers and LeanTween callbacks. The hunter track and the food and score track run side by side
 * and meet in EndSet. SetSkipAnimation cuts the chain at any point: it sets flags that later
 * callbacks check, cancels pending work and then calls EndSet itself.
 */
using UnityEngine;
using Cook2;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using Spine;
using Spine.Unity;
using UnityEngine.UI;
using UnityEngine.Events;
using GameProtocol;
using Cook2Network;

public class ChallengeHunterPanel : BasePanel
{
	/// <summary>
	/// Added to the score number's final target in WaitScoreUp: (-491, -101) plus (-35, 50) gives
	/// (-526, -51).
	/// </summary>
	private Vector3 ADJUST_POS_SCORE = new Vector3 (-35f, 50f, 0f);
	private const float ADJUST_Y_POS_FOOD = 50f;

	/// <summary>
	/// Used both as the delay before TestFood and as the alpha the score digits start at in
	/// StartScoreUp. The score's rise lasts TIME_WAIT_SCORE_UP minus this value, which is 0.5 - 0.3
	/// = 0.2 seconds.
	/// </summary>
	private const float TIME_START_SCORE_UP = 0.3f;
	private float TIME_FOOD_HIT_HUNTER = 0.5f;
	private float TIME_FOOD_HIT_HUNTER_SCALE = 0.5f;
	private const float TIME_HOLD_FOOD = 1.1f;
	private const float TIME_SERVE_FOOD = 0.4f;
	private const float TIME_WAIT_SCORE_UP = 0.5f;

	private float MOVE_Y_ServeScore = 150f;
	private float TIME_MOVE_UP_SCORE = 1.5f;
	private const float Y_POS_HUNTER = 30f;
	private const float TIME_TO_START_FOOD = 1f;

	private const int UpAndDownAdd = 5;

	public BaseUIButton Button_Help;
	public BaseUIButton Button_RegistBoard;
	public BaseUIButton Button_Serve;
	public BaseUIButton Button_Reward;
	public BaseUIButton Button_SpreadDown;
	public BaseUIButton Button_Drink;
	public BaseUIButton Button_Ranking;

	public Image		Image_LeftTime;
	public Text			Text_DrinkLeftCount;
	public Image		Image_Weekdays;
	public Image		Image_HunterKind;
	public Text			Text_HunterName;
	public Text			Text_HunterLevel;
	public Text			Text_TimeReward;
	public Text 		Text_SatifyGageSlash;
	public Text 		Text_SatifyGage;
	/// <summary>
	/// Value the gauge tween animates towards, with Present_SatifyGageGoal as its goal;
	/// TextScoreAdjust compares the two. This gauge pair is separate from
	/// HunterPoint/HunterPointGoal, which decide the eat/action branch and the completed text.
	/// </summary>
	public long 		Present_SatifyGage = 0;
	public long 		Present_SatifyGageGoal = 0;
	public long 		Attack_Point = 0;
	public Slider		Slider_SatifyGage;
	public Slider		Slider_LeftTime;
	public Text 		Text_SatifyGage_Goal;
	public Text 		Text_TimeLimit;

	public BaseUIButton	Button_Balloon;
	public Image		Image_Balloon;
	public Text         Text_Balloon;

	public TextRankingIndicator Indicator_UserRanking;

	private float StartPos_FoodGroupX;

	public Image		Image_RewardCount;

	public Image		Image_AniHunter;
	public Image		Image_Food;
	public Image		Image_HunterAniPanel;

	public ImageNumber	ImageNumber_Score;

	public ChallengeRankingScrollRect m_ScrollRect;

	public class DismissEvent : UnityEvent<ulong> {}
	public DismissEvent onDismiss = new DismissEvent ();

	/// <summary>
	/// Toggled by Button_SpreadDown. Awake sets it to true, so the first click turns ranking
	/// scrolling on and the next click turns it off.
	/// </summary>
	public bool bButtonSpreadClick = false;

	public bool bFriendHelpOnce = false;
	public bool bInitSpineDataOnce = true;

	public BaseUIButton Button_AnimationHunter;
	public SkeletonGraphic SpineUI_FoodEffect;
	public SkeletonGraphic SpineUI_Hunter;
	public SkeletonGraphic SpineUI_AniHunter;
	public BaseUIButton Button_SkipAnimation;

	public SkeletonGraphic SpineUI_Level;
	public SkeletonGraphic SpineUI_Heart;

	public long HunterPoint = 0;
	public long HunterPointGoal = 0;

	/// <summary>
	/// The member names are passed through ToString() as Spine animation names, so renaming a
	/// member changes which animation plays.
	/// </summary>
	public enum HUNTER_STATE{
		fl_start,
		pause,
		fl_loop,
		fl_eat,
		fl_action,
	}
	public HUNTER_STATE m_HunterState;

	public Sprite Sprite_Gold;
	public Sprite Sprite_Silver;
	public Sprite Sprite_Bronze;
	public Sprite Sprite_NormalMedal;

	public BaseUIButton Button_Up;
	public BaseUIButton Button_Down;

	public int UpAndDownIndex = 0;

	public Image Image_Like;
	public Image Image_Feeling_Icon;
	public Sprite Sprite_Like;
	public Sprite Sprite_Dislike;


	public Image Image_LastOrder;
	public Text Text_RewardCount;

	/// <summary>
	/// Set by SetSkipAnimation so that TestFood and onCompleteHitHunter, when their timers or
	/// tweens fire late, stop instead of restarting the sequence. StartChallengeAnimation clears it
	/// again.
	/// </summary>
	private bool bCheckAniSkip = false;

	/// <summary>
	/// Read and then reset in onEndedBringIn, so a value set before the panel opens affects one
	/// bring-in only.
	/// </summary>
	static public bool IsCompleteTimeHunter = false;

	private bool 	m_bIsInitialize = false;
    /// <summary>
    /// Divisor for the gauge percentage. SetSatisfySlider clamps it to at least 1, so a goal of 0
    /// gives a ratio instead of a division by zero.
    /// </summary>
    private float   MaxValue;
    public bool     bComplete = false;
	/// <summary>
	/// Set only by skipping. It makes the next onCompletTween that fills the gauge show the speech
	/// balloon, because the skipped fl_action completion would otherwise have shown it.
	/// </summary>
	private bool    bskip = false;

	private ulong   _challengeUniqueId;
    /// <summary>
    /// Set from Open or by UpdateCompleteText, cleared at the start of dismissal; IsCleared reports
    /// it.
    /// </summary>
    private bool    m_Cleared = false;

	private bool	_isFromBoard = false;

    //------------------------------------------------------------------------------
    // Unity lifecycle
    //------------------------------------------------------------------------------

    public override void Awake()
	{
		base.Awake ();
		OnAwakeToExplicit ();
	}

	/// <summary>
	/// Guarded by m_bIsInitialize, so a second call from Awake or from outside does nothing. It
	/// hides every effect, score and like layer and leaves only the idle hunter skeleton visible.
	/// </summary>
	public override void OnAwakeToExplicit()
	{
		if (m_bIsInitialize) {
			return;
		}
		m_bIsInitialize = true;

		Present_SatifyGage = 0;

		ImageNumber_Score.gameObject.SetActive(false);
		Slider_SatifyGage.value = 0f;
		Image_HunterAniPanel.gameObject.SetActive(false);

		bButtonSpreadClick = true;

		SpineUI_FoodEffect.gameObject.SetActive(false);
		SpineUI_Heart.gameObject.SetActive(false);
		SpineUI_Level.gameObject.SetActive(false);
		SpineUI_Hunter.gameObject.SetActive(true);

		Image_Food.gameObject.SetActive(false);
		Image_AniHunter.GetComponent<Image>().enabled = false;

		Button_Up.gameObject.SetActive(false);
		Button_Down.gameObject.SetActive(false);

		Image_Like.gameObject.SetActive(false);
	}

	public void PlayAnimationLevel(){
		SpineUI_Level.Initialize(true);
		SpineUI_Level.AnimationState.ClearTracks();
		SpineUI_Level.gameObject.SetActive(true);
		SpineUI_Level.AnimationState.SetAnimation(0,"fl_action",false);
	}

	/// <summary>
	/// Up moves the index back and Down moves it forward by one. There is no bounds check here, and
	/// the list is then rebuilt from the cached supporters.
	/// </summary>
	void SelectedUpDown(BaseEvent _event){
		BaseUIButton target = (_event.GetTarget () as GameObject).GetComponent<BaseUIButton> ();

		if (target == Button_Up) {
			UpAndDownIndex--;
		}

		else if (target == Button_Down) {
			UpAndDownIndex++;
		}

		UpdateRanking ();
	}

	/// <summary>
	/// A non-null list replaces the user's stored supporters first; with null, the stored list is
	/// redrawn unchanged. The same list is also passed to ChallengePanel when that panel exists.
	/// </summary>
	public void UpdateRanking(Cook2Network.ChallengeType _type=ChallengeType.Basic,List<NChallengeSupporter> supporterList=null)
	{
		if(supporterList!=null)
		{

			Single.User.SetSupporterList(supporterList);
		}

		List<NChallengeSupporter> listEmpty = Single.User.GetSupporterList();

		m_ScrollRect.SetItemRankingList(listEmpty);

        ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
        if (challengePanel != null)
        {
            challengePanel.SetUserRank( listEmpty );
        }
	}

	public void ResetRanking()
	{
		Indicator_UserRanking.Text_PointAmount.text = "-";
		Indicator_UserRanking.Text_UserName.text = "-";
		Indicator_UserRanking.Text_Ranking.text = "-";
	}

	public void SetHunterLevel(bool _enable, int _level) {
		Text_HunterLevel.transform.parent.gameObject.SetActive(_enable);
		Text_HunterLevel.text = _level.ToString();
	}

	/// <summary>
	/// Gives the idle skeleton and the animated skeleton the same data asset, so the serve
	/// animation shows the same hunter. A null asset leaves both unchanged.
	/// </summary>
	public void SetSpineDataAsset(SkeletonDataAsset _asset)
	{
		if (_asset != null) {
			SpineUI_Hunter.skeletonDataAsset = SpineUI_AniHunter.skeletonDataAsset = _asset;
			SpineUI_Hunter.Initialize (true);
			SpineUI_Hunter.AnimationState.ClearTracks ();
			SpineUI_Hunter.AnimationState.SetAnimation(0,"fl_loop",false);
			Single.Coroutine.StartCoroutine( CKUtil.AdjustPosAnimation(SpineUI_Hunter,0.01f,0f,Y_POS_HUNTER) );
		}
	}

	/// <summary>
	/// Switches the gauge labels to the finished layout: the numbers are hidden, only the "MAX"
	/// label shows, and the panel is marked as cleared.
	/// </summary>
	public void UpdateCompleteText()
	{
		Text_SatifyGage.text = string.Empty;
		Text_SatifyGage.gameObject.SetActive (false);
		Text_SatifyGageSlash.text = "MAX";
		Text_SatifyGageSlash.gameObject.SetActive (true);
		Text_SatifyGage_Goal.text = string.Empty;
		Text_SatifyGage_Goal.gameObject.SetActive (false);
		Text_TimeLimit.text = "終了";
		Text_TimeLimit.gameObject.SetActive (true);
		m_Cleared = true;
    }
  
	public void SetActiveText()
	{
		Text_SatifyGage.gameObject.SetActive (true);
		Text_SatifyGageSlash.gameObject.SetActive (true);
		Text_SatifyGage_Goal.gameObject.SetActive (true);
		Text_TimeLimit.gameObject.SetActive (true);
	}

	/// <summary>
	/// With _bdetail the gauge snaps straight to its final value. Otherwise it tweens after 0.35 s
	/// from slider value times _maxValue to Present_SatifyGage over one second. For example, slider
	/// 0.4 with max 1000 starts at 400 and runs up to a present value of 700.
	/// </summary>
	public void SetSatisfySlider(long _maxValue, bool _bdetail = false) {
        MaxValue = _maxValue;
        if( MaxValue < 1 ) {
            MaxValue = 1;
        }

		if (_bdetail == true) {
			onCompletTween ();
		} else {
			LeanTween.value( this.gameObject, Slider_SatifyGage.value * _maxValue, Present_SatifyGage, 1f ).setDelay( 0.35f ).setOnUpdate( onUpdateTween ).setOnComplete( onCompletTween );
		}
	}
	/// <summary>
	/// The slider only ever moves forward here; a tween frame below the current fill is ignored.
	/// Once HunterPoint reaches HunterPointGoal the number is blanked and bComplete forces a full
	/// bar in onCompletTween.
	/// </summary>
	void onUpdateTween(float _value) {
        float percent = Mathf.Clamp( _value / ( float )MaxValue, 0f, 1f );
		if (percent >= Slider_SatifyGage.value) {
			Slider_SatifyGage.value = percent;
		}

		if (HunterPoint >= HunterPointGoal) {
			Text_SatifyGage.text = string.Empty;
			bComplete = true;
		} else {
			Text_SatifyGage.text = Mathf.RoundToInt (_value).ToString ();
		}
	}
	/// <summary>
	/// Sets the exact final ratio, for example 700 / 1000 = 0.7. When the bar ends full, the number
	/// text is cleared and, after a skip, the balloon is set up just as the fl_action completion
	/// would have done.
	/// </summary>
	void onCompletTween() {
        float _percent = Present_SatifyGage / ( float )MaxValue;
        if( bComplete ) {
            _percent = 1f;
            bComplete = false;
        }
        Slider_SatifyGage.value = _percent;
		Text_SatifyGage.text = Present_SatifyGage.ToString();
        if( Slider_SatifyGage.value >= 1f ) {
            Text_SatifyGage.text = string.Empty;
            if (bskip) {
				ChallengePanel _panel = Single.UIPanel.Get<ChallengePanel> ();
				if( _panel != null && _panel.IsValidSpeechBubble() ) {
					Image_Balloon.sprite = Single.Resource.GetSprite( _panel.GetSpeechBubble() );
					Button_Balloon.gameObject.SetActive( true );
				} else {
					Button_Balloon.gameObject.SetActive( false );
				}
				bskip = false;
			}
        }
	}

	/// <summary>
	/// Entry point of the serve sequence. It clears the skip flag left by an earlier run and shows
	/// the skip button.
	/// </summary>
	public void StartChallengeAnimation(Sprite _sprite)
	{
		bCheckAniSkip = false;
		StartSet(_sprite);
		Button_SkipAnimation.gameObject.SetActive (true);
	}

	/// <summary>
	/// Begins both tracks at once: the hunter plays fl_eat, which branches in
	/// CompleteAnimation_Hunter, and the food effect is scheduled TIME_START_SCORE_UP seconds
	/// later.
	/// </summary>
	public void StartSet(Sprite _sprite)
	{
		Single.UIGlobal.CloseLoadingPanel ();
		SpineUI_Hunter.gameObject.SetActive (false);
		SpineUI_AniHunter.gameObject.SetActive (true);
		Image_Food.sprite = _sprite;
		Image_HunterAniPanel.gameObject.SetActive (true);
		ImageNumber_Score.gameObject.SetActive (false);
		m_HunterState = HUNTER_STATE.fl_eat;
		PlayAnimation_Hunter(m_HunterState.ToString(),false);
		PlayAnimation_Heart ("fl_action",false);
		Invoke ("TestFood", TIME_START_SCORE_UP);
	}

	void TestFood()
	{
		if (bCheckAniSkip == true) {
			return;
		}
		PlayAnimation_FoodEffect ("fl_start_challenge", false);
	}

	/// <summary>
	/// Adds the completion handler again on every call, and that handler does nothing.
	/// </summary>
	void PlayAnimation_Heart(string animationName,bool _loop=false)
	{
		SpineUI_Heart.gameObject.SetActive (true);
		SpineUI_Heart.Initialize(true);
		SpineUI_Heart.AnimationState.ClearTracks ();
		SpineUI_Heart.AnimationState.SetAnimation (0,animationName, _loop); 
		SpineUI_Heart.AnimationState.Complete += CompleteAnimation_Heart;
	}

	void CompleteAnimation_Heart(Spine.AnimationState state, int trackIndex, int loopCount)
	{
	}

	/// <summary>
	/// Restarts the animated skeleton and subscribes CompleteAnimation_Hunter. That handler
	/// unsubscribes itself before it can call this again, so one play fires one completion.
	/// </summary>
	public void PlayAnimation_Hunter(string animationName, bool _loop=false)
	{
		SpineUI_AniHunter.Initialize (true);
		SpineUI_AniHunter.AnimationState.ClearTracks ();
		StartCoroutine( CKUtil.AdjustPosAnimation(SpineUI_AniHunter,0.02f,0f,Y_POS_HUNTER) );
		SpineUI_AniHunter.AnimationState.SetAnimation (0,animationName, _loop); 
		SpineUI_AniHunter.AnimationState.Complete += CompleteAnimation_Hunter;
	}

	/// <summary>
	/// Removing the handler first keeps the replay below from stacking a second subscription.
	/// fl_eat moves on to fl_action only when the hunter's points have reached the goal; otherwise
	/// it ends the sequence. fl_action falls back to fl_loop, ends the sequence and shows the
	/// balloon.
	/// </summary>
	void CompleteAnimation_Hunter(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= CompleteAnimation_Hunter;

		switch (m_HunterState) {
		case HUNTER_STATE.fl_action:
			m_HunterState = HUNTER_STATE.fl_loop;
			PlayAnimation_Hunter(m_HunterState.ToString(),false);
			EndSet();
				ChallengePanel _panel = Single.UIPanel.Get<ChallengePanel> ();
				if( _panel != null && _panel.IsValidSpeechBubble() ) {
					Image_Balloon.sprite = Single.Resource.GetSprite( _panel.GetSpeechBubble() );
					Button_Balloon.gameObject.SetActive( true );
				} else {
					Button_Balloon.gameObject.SetActive( false );
				}
			break;
		case HUNTER_STATE.fl_eat:
			if (SelectServerSetting.m_ShowLog) {
			    Debug.Log ("HunterPoint = " + HunterPoint + "HunterPointGoal = " + HunterPointGoal);
			}
			if (HunterPoint >= HunterPointGoal) {
				Single.Audio.PlayFX ("ef_ui_07_3", false);
				m_HunterState = HUNTER_STATE.fl_action;
				PlayAnimation_Hunter (m_HunterState.ToString(), false);
			} else {
				EndSet ();
			}
			break;
		}
	}

	/// <summary>
	/// Places the food at its start point at scale 1.5 and, 0.6 s later, sends it towards the
	/// hunter.
	/// </summary>
	void ApprearFood()
	{
		Image_Food.transform.localPosition = new Vector3 (0, ADJUST_Y_POS_FOOD, 0);
		Image_Food.transform.localScale = new Vector3 (1.5f, 1.5f, 0);
		Image_Food.gameObject.SetActive (true);

		Invoke ("ServeFood",0.6f);
	}

	/// <summary>
	/// The move takes 0.8 s but its callback hangs on the 0.4 s scale tween, so the shrink in
	/// onCompleteReadyHitHunter starts while the food is still moving.
	/// </summary>
	void ServeFood()
	{
		LeanTween.moveLocal (Image_Food.gameObject, new Vector3 (-318f, ADJUST_Y_POS_FOOD, 0), 0.8f).setEase(LeanTweenType.easeInQuart);
		LeanTween.scale (Image_Food.gameObject, new Vector3 (2f, 2f, 0), TIME_SERVE_FOOD).setOnComplete(onCompleteReadyHitHunter);
	}

	/// <summary>
	/// Plays the effect sound and animation and schedules ApprearFood one second later, whether or
	/// not the effect has finished. The completion handler only hides the effect layer.
	/// </summary>
	public void PlayAnimation_FoodEffect(string animationName, bool _loop=false)
	{
		Single.Audio.PlayFX ("ef_ui_07_2", false);
		SpineUI_FoodEffect.Clear ();
		SpineUI_FoodEffect.Initialize (true);
		SpineUI_FoodEffect.AnimationState.ClearTracks ();
		SpineUI_FoodEffect.gameObject.SetActive (true);
		SpineUI_FoodEffect.AnimationState.SetAnimation (0,animationName, _loop); 
		SpineUI_FoodEffect.AnimationState.Complete += CompleteAnimation_Food;

		Invoke ("ApprearFood", TIME_TO_START_FOOD);
	}

	void CompleteAnimation_Food(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= CompleteAnimation_Food;
		SpineUI_FoodEffect.gameObject.SetActive (false);
	}

	/// <summary>
	/// Shrinks the food to zero over 0.4 s before the hit is handled.
	/// </summary>
	void onCompleteReadyHitHunter()
	{
		LeanTween.scale (Image_Food.gameObject, Vector3.zero, TIME_SERVE_FOOD).setOnComplete(onCompleteHitHunter);
	}

	/// <summary>
	/// Does nothing after a skip, so a tween that finishes late cannot schedule the score.
	/// </summary>
	void onCompleteHitHunter()
	{
		if (bCheckAniSkip == true) {
			return;
		}

		if (SelectServerSetting.m_ShowLog) {
			Debug.Log ("onCompleteHitHunter");
		}
		Image_Food.gameObject.SetActive (false);

		Invoke ("StartScoreUp", TIME_WAIT_SCORE_UP);
	}

	/// <summary>
	/// Shows Attack_Point as the score and picks the like icon from the selected recipe.
	/// m_fHunterLike is truncated to long, so 2.0 shows Like, 0.9 truncates to 0 and shows Dislike,
	/// and anything from 1.0 up to below 2.0 truncates to 1 and hides the icon.
	/// </summary>
	void StartScoreUp()
	{
		ImageNumber_Score.SetNumber (Attack_Point.ToString (), 0, ADJUST_Y_POS_FOOD, 2);
		ImageNumber_Score.transform.localPosition = new Vector3(-350f,200f,0f);
		foreach (Transform _child in ImageNumber_Score.transform) {
			Color _color = _child.GetComponent<Image> ().color;
			_child.GetComponent<Image> ().color = new Color (_color.r,_color.g,_color.b,TIME_START_SCORE_UP);
		}
		ImageNumber_Score.transform.localScale = new Vector3 (1f, 1f, 1f);
		ImageNumber_Score.gameObject.SetActive (true);
		SpineUI_FoodEffect.gameObject.SetActive (false);

		RecipeView_CommonCard recipeData = Single.UIPanel.Get<RecipePanel> ().GetSelectedRecipeInfo ();

		Image_Like.gameObject.SetActive (false);

		if ((long)recipeData.model.m_fHunterLike > 1) {
			Image_Like.gameObject.SetActive (true);
			Image_Feeling_Icon.sprite = Sprite_Like;

		}
		if ((long)recipeData.model.m_fHunterLike < 1) {
			Image_Like.gameObject.SetActive (true);
			Image_Feeling_Icon.sprite = Sprite_Dislike;
		}

		LeanTween.moveLocal (ImageNumber_Score.gameObject, new Vector3 (-350f, 280f, 0f), TIME_WAIT_SCORE_UP - TIME_START_SCORE_UP).setEase(LeanTweenType.easeOutBack).setOnComplete(WaitScoreUpReady);
		LeanTween.scale (ImageNumber_Score.gameObject, new Vector3 (1.5f, 1.5f, 0f), TIME_WAIT_SCORE_UP - TIME_START_SCORE_UP);

	}

	void WaitScoreUpReady()
	{
		WaitScoreUp ();
	}

	/// <summary>
	/// Makes the digits fully opaque and flies the score to (-526, -51) at 0.1 scale over 0.3 s. It
	/// sends "hunter ani finish" right away rather than when the flight ends; SetSkipAnimation
	/// sends the same event on the skip path.
	/// </summary>
	void WaitScoreUp()
	{
		foreach (Transform _child in ImageNumber_Score.transform) {
			Color _color = _child.GetComponent<Image> ().color;
			_child.GetComponent<Image> ().color = new Color (_color.r,_color.g,_color.b,1f);
		}
		LeanTween.moveLocal (ImageNumber_Score.gameObject, new Vector3 (-491f, -101f, 0f)+ADJUST_POS_SCORE, TIME_START_SCORE_UP).setEase(LeanTweenType.easeInQuart).setOnComplete(onCompleteScoreUp);
		LeanTween.scale (ImageNumber_Score.gameObject, new Vector3 (0.1f , 0.1f , 0f), TIME_START_SCORE_UP);

		DispatchEvent (new BaseEvent ("hunter ani finish", gameObject));
	}

	void onCompleteScoreUp()
	{
		ImageNumber_Score.gameObject.SetActive (false);
		Image_Like.gameObject.SetActive (false);
	}

	/// <summary>
	/// Shared end point of both the normal path and the skip path. It hides all animation layers,
	/// restores the idle hunter and the close button, and cancels the pending Invokes and food
	/// tweens. Note that TestFood is not cancelled here; it relies on bCheckAniSkip instead.
	/// </summary>
	public void EndSet()
	{
		Image_Like.gameObject.SetActive (false);
		Image_Food.gameObject.SetActive (false);
		ImageNumber_Score.gameObject.SetActive (false);
		Button_SkipAnimation.gameObject.SetActive (false);
		Image_HunterAniPanel.gameObject.SetActive (false);
		SpineUI_Hunter.gameObject.SetActive (true);
		Button_Close.SetEnable (true);
		CancelInvoke ("ApprearFood");
		CancelInvoke ("ServeFood");
		CancelInvoke ("StartScoreUp");
		LeanTween.cancel (Image_Food.gameObject);

		// Looks the challenge up by ChallengePanel's stored id, not by _challengeUniqueId, and
		// fills the bar when that challenge is complete.
		if (Single.User.GetChallengeInfoByUniqueID (ChallengePanel._tempChallengeUniqueId).State == ChallengeState.Complete)
		{
			Slider_SatifyGage.value = 1f;
		}
	}

	/// <summary>
	/// Once the gauge has reached its goal the number is blanked first, so the tween does not show
	/// a figure for a finished gauge.
	/// </summary>
	public void TextScoreAdjust()
	{
		if (Present_SatifyGage >= Present_SatifyGageGoal) {
			Text_SatifyGage.text = string.Empty;
		}
		SetSatisfySlider(Present_SatifyGageGoal, false);
	}

    protected override void onStartDismiss()
    {
        base.onStartDismiss();

        m_Cleared = false;
    }


    /// <summary>
    /// Stores the challenge id and cleared state and registers the click handler on every button.
    /// When cleared, only Reward can show, and only if it has not been rewarded yet. When not
    /// cleared, Serve shows and Help depends on the friend flags. Coming from the registration
    /// board always hides Help. Drink is shown only while the challenge is Running.
    /// </summary>
    public void Open( ulong challengeUniqueId, bool fromRegistBoard, bool _bclear = false, bool _bRewarded =  false, bool _bFriendHelp = false, bool _friendbtnOk = false, bool isRegistBoard = true )
	{
		_challengeUniqueId = challengeUniqueId;
        m_Cleared = _bclear;


		Button_Help.AddEventListener("selected", onSelectedItem);
		Button_Serve.AddEventListener("selected", onSelectedItem);
		Button_Reward.AddEventListener("selected", onSelectedItem);
		Button_SpreadDown.AddEventListener("selected", onSelectedItem);
		Button_Drink.AddEventListener("selected", onSelectedItem);
		Button_Ranking.AddEventListener("selected", onSelectedItem);
		Button_RegistBoard.AddEventListener("selected", onSelectedItem);
		m_ScrollRect.AddEventListener("selected", onSelectedItem);
		// Skip and Balloon are each switched on briefly while the listener is added and are left
		// hidden afterwards.
		Button_SkipAnimation.gameObject.SetActive (true);
		Button_SkipAnimation.AddEventListener ("selected", onSelectedItem);
		Button_SkipAnimation.gameObject.SetActive (false);
		Button_Balloon.gameObject.SetActive (true);
		Button_Balloon.AddEventListener ("selected", onSelectedItem);
		Button_Balloon.gameObject.SetActive (false);

		Single.User.eventCPDrink.AddListener (UpdateUI);
		Text_DrinkLeftCount.text = Single.User.CPDrink.ToString ();

		if (_bclear == true) {
			Button_Serve.gameObject.SetActive (false);
			Button_Help.gameObject.SetActive (false);
			if (_bRewarded == true) {
				Button_Reward.gameObject.SetActive (false);
			} else {
				Button_Reward.gameObject.SetActive (true);
			}
		} else {
			Button_Reward.gameObject.SetActive (false);
			Button_Serve.gameObject.SetActive (true);
			if (bFriendHelpOnce == true) {
				Button_Help.gameObject.SetActive (false);
			} else {
				// When _bFriendHelp is true, Help keeps whatever visibility it already had.
				if (_bFriendHelp == false) {
					if (_friendbtnOk == true) {
						Button_Help.gameObject.SetActive (true);
					} else {
						Button_Help.gameObject.SetActive (false);
					}
				}
			}
		}
        

        if(fromRegistBoard == true)
        {
            Button_Help.gameObject.SetActive(false);
        }

        CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID(_challengeUniqueId);
        // Without challenge info, the Drink button keeps its previous visibility.
        if (info.Equals(null) == true)
        {
            return;
        }

        if (info.State != ChallengeState.Running)
        {

            Button_Drink.gameObject.SetActive(false);
        }
        else
        {
            Button_Drink.gameObject.SetActive(true);
        }
    }

	protected override void onStartBringIn()
	{
		m_ScrollRect.gameObject.SetActive (false);

		Image_Balloon.sprite = Single.Resource.GetSprite ("balloon_00");

		base.onStartBringIn();

        Button_Close.SetEnable( true );
    }

	/// <summary>
	/// The ranking list is shown but cannot scroll until Button_SpreadDown enables scrolling. A
	/// pending Pecori visit can bring Serve back unless the time hunter completed, and both static
	/// flags are reset here.
	/// </summary>
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();

		m_ScrollRect.gameObject.SetActive (true);

		m_ScrollRect.m_ScrollRect.enabled = false;

		if (PecoriMenu.bPecoriVisit == true) {
			if (Button_Serve.gameObject.activeSelf == false && IsCompleteTimeHunter == false) {
				Button_Serve.gameObject.SetActive (true);
			}
			PecoriMenu.bPecoriVisit = false;
		}
		IsCompleteTimeHunter = false;
		Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = false;
		Single.Orca.ShowFloatIcon (OrcaSceneType.ChallengeHunterPanel.ToString());
	}

	/// <summary>
	/// Shown only when board registration is allowed, the board has not been helped yet and
	/// hunterPoint is positive; a point value of 0 keeps it hidden.
	/// </summary>
	public void SetVisibleRegistBoardButton(long hunterPoint)
	{
		if( !Single.SinglePlay.IsRegisterBoard ) {
			Button_RegistBoard.SetVisible( false );
		} else if( (Single.SinglePlay.IsBoardHelped || hunterPoint <= 0) ) {
			Button_RegistBoard.SetVisible( false );
		} else {
			Button_RegistBoard.SetVisible( true );
		}
	}

    /// <summary>
    /// Undoes what Open registered, stops board-driven timing so that Update polls again, and
    /// notifies onDismiss with the challenge id. If ChallengePanel is not open, the island's
    /// background music is restarted.
    /// </summary>
    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

		Button_Help.RemoveEventListener("selected", onSelectedItem);
		Button_Serve.RemoveEventListener("selected", onSelectedItem);
		Button_Reward.RemoveEventListener("selected", onSelectedItem);
		Button_SpreadDown.RemoveEventListener("selected", onSelectedItem);
		Button_Drink.RemoveEventListener("selected", onSelectedItem);
		m_ScrollRect.RemoveEventListener("selected", onSelectedItem);
		Button_SkipAnimation.RemoveEventListener("selected", onSelectedItem);
		Button_Ranking.RemoveEventListener("selected", onSelectedItem);
		Button_RegistBoard.RemoveEventListener("selected", onSelectedItem);
		Button_Balloon.gameObject.SetActive (true);
		Button_Balloon.RemoveEventListener ("selected", onSelectedItem);
		Button_Balloon.gameObject.SetActive (false);

		Single.User.eventCPDrink.RemoveListener (UpdateUI);

		_isFromBoard = false;

		StopCoroutine (CoroutineUpdateRemainTime ());

        if (onDismiss != null)
        {
            onDismiss.Invoke(_challengeUniqueId);
        }

		Single.Orca.RollBack ();
		Single.User.ClearModeFromPecoriMode ();

		if(Single.UIPanel.Get<ChallengePanel>().IsOpened() == false)
		{
			uint islandid = (LayerManager.Instance.getLayerByCategory(Cook2.LayerCategory.Island) as IslandLayer).GetIslandID();
			LayerManager.Instance.PlayBGM(islandid);
		}
    }

	/// <summary>
	/// A friend list of exactly one entry shows a message window instead of sending the help event.
	/// </summary>
	public void RequestHelpFriend()
	{
		List<Cook2.CUserFriendInfo> listFriend = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);

		if (listFriend.Count == 1) {
			Single.UIPanel.OpenOkWindow (Single.Table.GetString (7010045u), null);
			return;
		}

		DispatchEvent(new BaseEvent("challenge help", gameObject));
	}

	/// <summary>
	/// Clicks are ignored while the panel is closing or dismissed. Help sends the event only when
	/// there is more than one friend; otherwise it flags a pending request and asks FriendPanel to
	/// load the friend list.
	/// </summary>
	void onSelectedItem(BaseEvent _event)
	{
        if (m_state == Cook2.PanelState.Closing || m_state == Cook2.PanelState.Dismiss)
        {
            return;
        }

        StartCoroutine( CKUtil.PreventClickWhenClose() );

		DispatcherObject target = (_event.GetTarget () as GameObject).GetComponent<DispatcherObject> ();

		if (target != null) {
			if (target == Button_Help) {
				List<Cook2.CUserFriendInfo> friendInfo = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);
				if (friendInfo.Count > 1) {
					DispatchEvent (new BaseEvent ("challenge help", gameObject));
				} else {
					Single.User.bRequestHelpFriend = true;
					Single.UIPanel.Get<FriendPanel> ().RequestFriendList ();
				}
			} else if (target == Button_Serve) {
				DispatchEvent (new BaseEvent ("challenge serve", gameObject));
			} else if (target == Button_Reward) {
				DispatchEvent (new BaseEvent ("challenge reward", gameObject));
			} else if (target == Button_Drink) {
				DispatchEvent (new BaseEvent ("challenge drink", gameObject));
			} else if (target == Button_Ranking) {
				DispatchEvent (new BaseEvent ("challenge ranking", gameObject));
			} else if (target == Button_RegistBoard) {
				DispatchEvent (new BaseEvent ("challenge registboard", gameObject));
			}else if (target == Button_Balloon) {
				Button_Balloon.gameObject.SetActive( false );
			} else if (target == Button_SkipAnimation) {
				if (SelectServerSetting.m_ShowLog) {
					Debug.Log ("Skip");
				}
				SetSkipAnimation ();
			} else if (target == Button_SpreadDown) {
				if (bButtonSpreadClick == true) {
					m_ScrollRect.m_ScrollRect.enabled = true;
				} else {
					m_ScrollRect.m_ScrollRect.enabled = false;
				}
				bButtonSpreadClick = !bButtonSpreadClick;
			}
		}

	}

	/// <summary>
	/// Flags the skip for late callbacks and for onCompletTween, clears every Spine track that
	/// exists, stops both sound effects and cancels the score and food tweens before calling
	/// EndSet.
	/// </summary>
	public void SetSkipAnimation()
	{
		bskip = true;
		bCheckAniSkip = true;
		SpineUI_AniHunter.gameObject.SetActive (false);
		SpineUI_Hunter.gameObject.SetActive (true);
		if (SpineUI_AniHunter.AnimationState != null) {
			SpineUI_AniHunter.AnimationState.ClearTracks ();
		}
		if (SpineUI_FoodEffect.AnimationState != null) {
			SpineUI_FoodEffect.AnimationState.ClearTracks ();
			SpineUI_FoodEffect.gameObject.SetActive (false);
		}
		if (SpineUI_Heart.AnimationState != null) {
			SpineUI_Heart.AnimationState.ClearTracks ();
		}
		if (SpineUI_Level.AnimationState != null) {
			SpineUI_Level.AnimationState.ClearTracks ();
		}

		Single.Audio.StopFX ("ef_ui_07_3");
		Single.Audio.StopFX ("ef_ui_07_2");
		LeanTween.cancel (ImageNumber_Score.gameObject);
		LeanTween.cancel (Image_Food.gameObject);
		EndSet ();
		DispatchEvent (new BaseEvent ("hunter ani finish", gameObject));
	}

	/// <summary>
	/// Switches timing from the per-frame Update call to the coroutine below, which polls once a
	/// second.
	/// </summary>
	public void UpdateRemainTime()
	{
		_isFromBoard = true;
		StartCoroutine (CoroutineUpdateRemainTime ());
	}

	/// <summary>
	/// While the challenge is Running it refreshes the board time once a second. The first
	/// non-Running state gets one last refresh and then ends the loop. Without the panel or the
	/// challenge info it waits one frame and checks again.
	/// </summary>
	IEnumerator CoroutineUpdateRemainTime()
	{
		ChallengePanel panel = Single.UIPanel.Get<ChallengePanel>();

		while (true) {
			Cook2.CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID (ChallengePanel._tempChallengeUniqueId);

			if (panel != null && info.Equals(null) == false) {
				if (info.State != ChallengeState.Running) {
					panel.UpdateRemainTimeFromBoard (info);
					yield break;
				} else {
					panel.UpdateRemainTimeFromBoard (info);
					yield return new WaitForSeconds (1);
				}
			} else {
				yield return null;
			}
		}
	}

	/// <summary>
	/// Unless board timing is active, this calls ChallengePanel.UpdateRemainTime every frame, but
	/// only while that panel exists and is not open.
	/// </summary>
	private void Update()
	{
		if (_isFromBoard == true)
			return;

		ChallengePanel panel = Single.UIPanel.Get<ChallengePanel>();
		if (panel == null) {
			return;
		}

		if (panel.IsOpened()) {
			return;
		}

		panel.UpdateRemainTime();
	}

	/// <summary>
	/// The drink count is refreshed only in the Restaurant scene and only while the UIManager
	/// exists.
	/// </summary>
	void UpdateUI(CKUserData _data)
	{
		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant) {
			if (CKSingleton<UIManager>.IsExists == true) {
				Text_DrinkLeftCount.text = Single.User.CPDrink.ToString ();
			}
		}
	}

	public bool IsCleared()
	{
		return m_Cleared;
	}
}
