/*
 * Runs the restaurant's chef menu: opening and closing the chef panel, the fever gauge slider, the
 * chef item buttons, and chef mode, where the user rubs the chef to spend charges and earn fever
 * points. Three server-time deadlines (chef meal cooldown, charge refill, fever max) are kept in
 * static DateTime fields and turned into seconds-left values, which coroutines poll to update the
 * cover fill, the charge count and the slider. Button presses all go through onSelectedEvent,
 * which opens a confirmation box or starts a request coroutine. Each request coroutine waits until
 * no other web request is pending, adds a "common web complete" listener and sends; the matching
 * onComplete handler removes that listener, checks the result and writes user state back. In chef
 * mode, Update detects touch release and sets m_isTouchUp and m_isStrokeChef, which
 * FeverGaugeUpdate, SprayHeart and CheckCryStroke read to end their frame loops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using GameProtocol;

public class ChefMenu : BaseUIObject
{

	/// <summary>
	/// Cap for FeverChargeRemainedCount when NadeOneTimer grants a refilled charge.
	/// </summary>
	const int NADE_MAX_COUNT = 6;
	/// <summary>
	/// Ids passed to Single.Table.GetString for balloon and message-box text.
	/// </summary>
	const uint STRING_CHEER_UP = 1010047;
	const uint STRING_NO_NEED_CHEER_UP = 1010048;
	const uint STRING_BATH_ALWAYS_HAPPY = 1010049;
	const uint STRING_BATH_NO_NEED = 1010050;
	const uint STRING_IS_USE_BY_MAX_FEVER = 1010050;
	const uint STRING_PAID_BY_CHOBAB = 1010051;
	const uint STRING_IS_USE_BATH_TICKET = 1010151;
	const uint STRING_BATH_TICKET = 9070015;
	const uint STRING_COIN = 9070002;
	const uint STRING_USE_ITEM = 1010041;
	const uint STRING_ADDITIONAL_PURCHASE = 1010009;
	const long NADE_ONE_TIMER = 600;		// sec
	const long NADE_SIX_TIMER = 3600;	// sec
	/// <summary>
	/// Length of the chef meal cooldown, used as the divisor for the cover fill. For example, 900 s
	/// left gives 900 / 3600 = 0.25.
	/// </summary>
	const float CHOBAP_TIMER = 3600.0f; //sec
	/// <summary>
	/// Canvas offset that SetObjectPos adds above the chef's position. The second-flag path of
	/// UpdateOpen also uses it as the chef button's y.
	/// </summary>
	const float HEIGHT_BY_CHEF_BUTTON = 180.0f;
	/// <summary>
	/// Length of a fever period, used as the divisor for the slider while fever runs. For example,
	/// 150 s left gives a slider value of 0.5.
	/// </summary>
	const float FEVER_TIME = 300.0f;
	/// <summary>
	/// Seconds the chef button stays up. SetEnableHereButton counts m_HereTime up toward it, and
	/// setting m_HereTime to this value ends that wait early.
	/// </summary>
	const float HERE_TIME = 10.0f;
	/// <summary>
	/// Seconds between spawned effects while stroking. The code also reuses it as a probability
	/// threshold, so a spawn plays its sound when Random.Range(0,1) is at most 0.25, roughly one
	/// spawn in four.
	/// </summary>
	const float SPAWN_TICK = 0.25f;
	/// <summary>
	/// Spawn interval SprayHeart uses when the touch is close to the chef but not stroking.
	/// </summary>
	const float SPAWN_TICK_FAST = 0.01f;
	/// <summary>
	/// HeartTime threshold in UpdateStroke. One second is added to it for the bath effect, giving
	/// 1.75.
	/// </summary>
	const float HIDE_TICK = 0.75f;
	/// <summary>
	/// Delay in CheckCryStroke before stroking with no charges makes the chef cry.
	/// </summary>
	const float WAIT_TIME_FL_CRY = 1.5f;
	const float BUTTON_SHEF_Y_POS_ON_PLAY = 180.0f;
	/// <summary>
	/// Local y of the chef button when UpdateOpen fully opens the menu.
	/// </summary>
	const float BUTTON_SHEF_Y_POS_ON_MODE = 320.0f;

	const float SLIDER_FEVER_MAX = 200.0f;
	const string EMPTY_STRING = ". . .";

	public bool bEraseStart = false;



	/// <summary>
	/// Chooses the stroke effect. SetInitEffect uses it to pick the skeleton asset, and
	/// FeverGaugeUpdate uses it to pick the reward branch. NADE is the default and is restored by
	/// Close, SetChefWords and the bath response. BATH is set only after the user confirms a bath
	/// ticket.
	/// </summary>
	public enum SpineUIEffect
	{
		BATH = 0 ,
		CLEAN = 1,
		NADE = 2,
	}

	/// <summary>
	/// UpdateBallonBtn picks these sprites from the gauge: Mark below 0.9, Ready from 0.9 up to
	/// 1.0, Max at 1.0 or during fever.
	/// </summary>
	public Sprite Sprite_Ready;
	public Sprite Sprite_Max;
	public Sprite Sprite_Mark;
	public Image Image_BG;
	public Image Image_ButtonChef;
	public Image Image_ChefStrokeArea;
	public Text Text_ChefWords;
	public Text Text_Preminum;
	public Text Text_Slider;
	public Text Text_UserComment;
	/// <summary>
	/// Display-only value from 0 to 1. Outside fever it is fever point / max; during fever it is
	/// time left / FEVER_TIME. Several methods test it against 0.9 ("ready") and 1.0 ("full").
	/// </summary>
	public Slider Slider_Fever;
	public ImageNumber m_Number;
	public BaseUIButton Button_Balloon;
	public BaseUIButton Button_Chef;
	public BaseUIButton Button_Time;
	public BaseUIButton Button_Max;
	public BaseUIButton Button_UserComment;
	public BaseUIButton Button_UserCommentPen;
	public BaseUIButton Button_UserCommentEmpty;
	public BaseUIButton Button_UserCommentEmptyPen;
	/// <summary>
	/// Holds the item buttons (bath, chef meal, drink, makanai, premium, sticks), the back button
	/// and the chef meal cooldown cover. Its back button being active is the chef-mode signal that
	/// IsChefMode and ChefButtonEnable read.
	/// </summary>
	public ChefMenuIndicator Indicator_ChefMenu;
	public SpineUI m_SpineUIGood;
	/// <summary>
	/// Effect that follows the first touch. Its position is where each pooled effect in SpineUIList
	/// is spawned.
	/// </summary>
	public SpineUI SpineUI_Efffect;
	/// <summary>
	/// Pool of effects that UpdateHeart and UpdateStroke activate in turn through _tempcount.
	/// </summary>
	public SpineUI[] SpineUIList;
	public FeverGaugeIndicator Com_FeverGauge;


	/// <summary>
	/// Makes InitChefMenu run its body only once. It is cleared there, and this class never sets it
	/// back to true.
	/// </summary>
	private bool m_isInitOnce = true;
	/// <summary>
	/// Gates SetInitEffect inside SetEffect. After every SetEffect call it takes the _resetinit
	/// argument, so unless the caller passes true, the effect is initialised only on the first
	/// enable.
	/// </summary>
	private bool m_isInitEffectOnce = true;
	/// <summary>
	/// Set true in Awake, false in Close and ChefModeOn. UpdateOpen builds the menu only while it
	/// is false, and ShowRemainTimeCo runs while it is true.
	/// </summary>
	private bool m_isOpened = false;
	private bool m_isBath = false;
	/// <summary>
	/// Set when the chef meal button is pressed. It is cleared at the start of every
	/// onSelectedEvent and in SetChobapEnableTimer; GetChobapPressed exposes it.
	/// </summary>
	private bool m_isPressChobap = false;
	/// <summary>
	/// Whether a stroke can still be rewarded. When it is false, strokes lead to the crying path in
	/// CheckCryStroke instead of a charge being spent.
	/// </summary>
	private bool NadeOk = true;
	/// <summary>
	/// Mirrors the last SetEffect argument. FeverGaugeUpdate stops looping once it is false.
	/// </summary>
	private bool UIEffectOn = false;
	/// <summary>
	/// When true, UpdateOpen returns at once. It is set for one second by SetPreventChefMode.
	/// </summary>
	private bool bChefOpenPrevent = false;

	/// <summary>
	/// Number of completed InitChefMenu runs. Above zero, timers resume from the static deadlines
	/// instead of the user's stored ticks.
	/// </summary>
	private int m_initCount = 0;
	/// <summary>
	/// Strokes rewarded since the last StrokeChef response, sent to the server as the stroke count.
	/// </summary>
	private int m_nadeCount = 0;

	private ulong m_selectedObjectUniqueID = 0;
	/// <summary>
	/// Seconds of stroking FeverGaugeUpdate needs before it gives a reward. It is reset to 3 after
	/// a bath, a friend stroke or a response with charges left, and set to 1 between consecutive
	/// rewarded strokes.
	/// </summary>
	private float BATH_TIME = 3f;
	private float OriginChefY;

	/// <summary>
	/// Seconds the chef button has been shown, counted up by SetEnableHereButton and compared with
	/// HERE_TIME.
	/// </summary>
	private float m_HereTime = 0.0f;
	/// <summary>
	/// Frame time since the last effect spawn. It is reset to 0 each time an effect is spawned.
	/// </summary>
	private float SpawnTickTime = 0.0f;
	private float ChobapEatEnableSecond;
	private float NadeOneEnableSecond;
	/// <summary>
	/// Seconds until EndTime_Fever_Max. A positive value is what IsFeverTime treats as fever
	/// running.
	/// </summary>
	private float m_feverMaxTimePerSec;
	/// <summary>
	/// Stroking time accumulated in FeverGaugeUpdate. It is reset on touch release and after each
	/// reward.
	/// </summary>
	private float BathTime;

	/// <summary>
	/// Comment text after trimming. It is copied to Single.User only when the write request
	/// succeeds.
	/// </summary>
	private string m_UserComment = string.Empty;

	/// <summary>
	/// Pooled effects currently shown. HideHeartGradually removes one per call, so they fade out
	/// over several frames.
	/// </summary>
	private List<SpineUI> HideList = new List<SpineUI>();
	private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();

	private Transform ptransform;
	private SpineUIEffect m_strokeEffect = SpineUIEffect.NADE;
	private SkeletonGraphic graphic;
	/// <summary>
	/// Cached transform. Close sets its scale to zero to hide the menu, and the open paths set it
	/// back to 1.
	/// </summary>
	private Transform m_transform
	{
		get
		{
			if (null == ptransform)
			{
				ptransform = base.gameObject.GetComponent<Transform>();
			}
			return ptransform;
		}
	}
	/// <summary>
	/// Fills the list with the balloon and chef button the first time it is read while empty. These
	/// two are the only targets IsIntersect tests.
	/// </summary>
	private List<BaseUIObject> m_uiObjectList
	{
		get
		{
			if (uiObjectList.Count == 0)
			{
				uiObjectList.Add(Button_Balloon);
				uiObjectList.Add(Button_Chef);
			}
			return uiObjectList;
		}
	}
	/// <summary>
	/// Cached skeleton graphic of SpineUI_Efffect. SetInitEffect swaps its skeletonDataAsset, and
	/// SetSpineUIListGraphic copies it to the pool.
	/// </summary>
	private SkeletonGraphic m_graphic
	{
		get
		{
			if (null == graphic)
			{
				graphic = SpineUI_Efffect.GetSkeletonGraphic();
			}
			return graphic;
		}
	}
	private CharacterObject m_selectedCharacter;
	public CharacterObject SelectedCharacter
	{
		get
		{
			return m_selectedCharacter;
		}
		set
		{
			m_selectedCharacter = value;
		}
	}

	/// <summary>
	/// Set by ShowInputUserCommentWindow and stays null until the first call.
	/// </summary>
	private InputWindow m_InputWindow;
	/// <summary>
	/// Number of friends counted in onCompleteStrokeStick.
	/// </summary>
	private int m_strokeCountByStick = 0;
	public	int StrokeCountByUseStick
	{
		get
		{
			return m_strokeCountByStick;
		}
		private set
		{
		}
	}
	/// <summary>
	/// Friend count taken from the EattingFoodStick response.
	/// </summary>
	private int m_eattingCountByStick = 0;
	public int EattingCountByByStick
	{
		get
		{
			return m_eattingCountByStick;
		}
		private set
		{
		}
	}

	/// <summary>
	/// True from the chef button press until the back button. Update's touch tracking and the
	/// SprayHeart and CheckCryStroke coroutines only act while it is set.
	/// </summary>
	private bool m_isStartChefMode = false;
	public bool IsStartChefMode
	{
		get
		{
			return m_isStartChefMode;
		}
		set
		{
			m_isStartChefMode = value;
		}
	}

	/// <summary>
	/// While true, the chef button press is ignored.
	/// </summary>
	private bool m_isStartGonroOrDistribution = false;
	public bool IsStartGonroOrDistribution
	{
		get
		{
			return m_isStartGonroOrDistribution;
		}
		set
		{
			m_isStartGonroOrDistribution = value;
		}
	}

	/// <summary>
	/// True while the user is rubbing the chef. It is set through the setter or by FeverGaugeUpdate
	/// when the touch is close, and cleared by Update on release.
	/// </summary>
	private bool m_isStrokeChef = false;
	public bool IsStrokeChef
	{
		get
		{
			return m_isStrokeChef;
		}
		set
		{
			m_isStrokeChef = value;
		}
	}

	/// <summary>
	/// Set by Update when the touch ends in chef mode. It stops the self-restarting stroke
	/// coroutines and makes FeverGaugeUpdate finish.
	/// </summary>
	private bool m_isTouchUp = false;
	public bool IsTouchUp
	{
		get
		{
			return m_isTouchUp;
		}
		set
		{
			m_isTouchUp = value;
		}
	}

	private bool m_isClickChef = false;
	public bool IsClickChef
	{
		get
		{
			return m_isClickChef;
		}
		set
		{
			m_isClickChef = value;
		}
	}

	private bool m_isDistanceShort = false;
	public bool IsDistanceShort
	{
		get
		{
			return m_isDistanceShort;
		}
		set
		{
			m_isDistanceShort = value;
		}
	}


	/// <summary>
	/// Starts with every effect hidden and the balloon and comment buttons off, and registers the
	/// indicator with the restaurant UI.
	/// </summary>
	public override void Awake()
	{
		base.Awake();

		//맥스 파워 유지 리셋
		BathTime = 0.0f;

		// The slider only displays values; the user cannot drag it.
		Slider_Fever.interactable = false;
		// Starting true makes the first Close call, from InitChefMenu, take its opened path and
		// reset the chef-mode zoom.
		m_isOpened = true;
		m_selectedObjectUniqueID = 0;
		Button_Balloon.gameObject.SetActive(false);
		for (int i = 0; i < SpineUIList.Length; i++ )
		{
			SpineUIList[i].gameObject.SetActive(false);
		}
		SpineUI_Efffect.gameObject.SetActive(false);
		m_SpineUIGood.gameObject.SetActive(false);
		m_strokeEffect = SpineUIEffect.NADE;
		m_Number.SetNumber_Fever("x0.5",true);

		SetEnable(true);

		Single.UIRestaurant.AddUIObject(Indicator_ChefMenu);

		Button_UserComment.gameObject.SetActive(false);
		Button_UserCommentEmpty.gameObject.SetActive(false);
	}

	/// <summary>
	/// 레스토랑이 초기화된 시기에 셰프 메뉴 상태를 초기화합니다.
	/// </summary>
	public void InitChefMenu()
	{
		// The first run takes remaining times from the user data; later runs resume from the
		// static deadlines. Because those fields are static, they keep their values across
		// ChefMenu instances.
		if ( m_isInitOnce )
		{
			Close();

			if(m_initCount > 0)
			{
				SetChobapEnableTimer( EndTime_Chobap.Ticks );
				SetNadeOneEnableTimer( EndTime_Nade_SixTime.Ticks );
				SetFeverMaxEnableTimer( EndTime_Fever_Max.Ticks );
			}
			else
			{
				m_nadeCount = 0;
				// m_nadeCount is cleared only on the first run, so a later run keeps counting
				// unsent strokes.
				SetChobapEnableTimer( Single.User.ChefFoodRemainedTime );
				SetNadeOneEnableTimer( Single.User.MaxChargeCountFeverRemainedTime );
				SetFeverMaxEnableTimer( Single.User.MaxFeverPointRemainedTime );
			}

			// The button sprite and fever gauge visibility depend on the fever mode the timers
			// just set.
			UpdateBallonBtn();
			CheckFeverImageShow();

			m_isInitOnce = false;
			m_initCount++;
		}
	}

	/// <summary>
	/// 이건 좀 특별한 경우. 셰프 밥 메뉴 버튼을 누른 상태에서 종료를 시도하여 오브젝트 꺼짐 이벤트가 발생, 버튼 클릭 이벤트가 발생하지 안아서 이 오류를 해결함.
	/// </summary>
	public bool GetChobapPressed()
	{
		return m_isPressChobap;
	}
	
	/// <summary>
	/// Returns false until a comment window has been created.
	/// </summary>
	public bool IsOpenedInputIndow()
	{
		bool result = false;

		if (null != m_InputWindow)
		{
			result = m_InputWindow.IsOpened();
		}
		return result;
	}

	// 퍼버 맥스인지 확인.
	public bool IsFeverTime()
	{
		// Fever counts as running only while the stored seconds left is above zero. Callers must
		// refresh m_feverMaxTimePerSec from EndTime_Fever_Max first, as FeverMaxTimer and
		// FeverCheck do.
		bool result = false;

		if ( m_feverMaxTimePerSec > 0.0f )
		{
			result = true;
		}

		return result;
	}

	// 프랜드인 경우
	public void SetFriendFeverPoint()
	{
		// The slider is clamped to 1 at or above the maximum. For example, a friend at 90 of 100
		// gives 0.9, which also triggers the almost-fever chef effect below.
		if(Single.User.GetFriendFeverPoint() >= Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax )
		{
			Slider_Fever.value = 1.0f;
		}
		else
		{
			Slider_Fever.value = (float)Single.User.GetFriendFeverPoint()/ (float)Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax;
		}

		LayerManager.Instance.EraseChefEffectHere(true);
		if(Slider_Fever.value >= 0.9f)
		{
			CharacterManager.Instance.SetEffectChef( Cook2.ChefEffect.ALMOST_FEVER, Cook2.AnimationType.FL_Idle );
		}
	}

	/// <summary>
	/// Converts the fever end ticks to a deadline and seconds left. For example, an end 120 s after
	/// ServerTime.Now gives 120, so fever starts: the chef button hides, Max is disabled, fever
	/// mode is set and FeverMaxTimer starts. A deadline in the past changes nothing.
	/// </summary>
	public void SetFeverMaxEnableTimer( long _remained )
	{
		EndTime_Fever_Max = new DateTime( _remained );
		TimeSpan diff = EndTime_Fever_Max - ServerTime.Now;
		m_feverMaxTimePerSec = (float)diff.TotalSeconds;

		if ( IsFeverTime() )
		{
			Button_Chef.gameObject.SetActive(false);
			Button_Max.SetEnable(false);
			Single.User.SetFeverMode(true);
			Single.Coroutine.StartCoroutine(FeverMaxTimer());
		}
	}

	public void MaxButtonSet()
	{
		ChefButtonEnable(true);
		Button_Max.SetEnable(true);
		Button_Max.AddEventListener("selected", onSelectedEvent);
	}

	/// <summary>
	/// Runs once per frame while fever lasts. It sets the slider and gauge to time left /
	/// FEVER_TIME (150 s left gives 0.5) and the label to minutes. When fever ends it resets music
	/// speed, fever mode and fever point, and re-enables stroking.
	/// </summary>
	System.Collections.IEnumerator FeverMaxTimer()
	{
		CheckFeverImageShow();
		if (Single.User.GetFeverMode() == true && !Single.User.IsVisitFriend())
		{
			// BGM speed is set to double only for one's own restaurant, and only when it is at
			// normal speed.
			if (Single.Audio != null && Single.Audio.GetBGMSpeed() == 1.0f)
				Single.Audio.ModifyBGMSpeed(2.0f);
		}
		else if (Single.Audio != null)
			Single.Audio.ModifyBGMSpeed(1.0f);

		while(IsFeverTime())
		{
			if(!Single.User.IsVisitFriend())
			{
				// The slider is shown only while the back button is active, that is, while in chef
				// mode.
				if ( Slider_Fever != null && Indicator_ChefMenu != null && Indicator_ChefMenu.Button_Back != null )
					Slider_Fever.gameObject.SetActive( !Single.User.IsVisitFriend() && Indicator_ChefMenu.Button_Back.gameObject.activeSelf );
				if ( Indicator_ChefMenu != null && Indicator_ChefMenu.Button_Back != null && !Indicator_ChefMenu.Button_Back.gameObject.activeSelf )
					Button_Max.SetEnable( false );

				// Seconds left are recomputed from the deadline each frame, so the loop ends when
				// server time passes EndTime_Fever_Max.
				TimeSpan diff = EndTime_Fever_Max - ServerTime.Now;
				m_feverMaxTimePerSec = (float)diff.TotalSeconds;
				float remainTimeValue = m_feverMaxTimePerSec / FEVER_TIME;
				if(Slider_Fever != null)
					Slider_Fever.value = remainTimeValue;
				if(Com_FeverGauge != null)
					Com_FeverGauge.FeverValueByNormalize = remainTimeValue;
				if(Text_Slider != null)
				{
					if (Single.User.GetFeverMode() == true && !Single.User.IsVisitFriend())
					{
						Text_Slider.gameObject.SetActive(true);
					
					}
					else
					{
						Text_Slider.gameObject.SetActive(false);
					}
					Text_Slider.text = CKUtil.ShowTimeByMinute((int)m_feverMaxTimePerSec);
				}
					
			}
			else
			{
				// When visiting a friend, the loop only makes sure the chef button has its press
				// listener, without adding it twice.
				if ( Button_Chef != null && !Button_Chef.HasEventListener( "selected", onSelectedEvent ) )
					Button_Chef.AddEventListener( "selected", onSelectedEvent );
			}
			yield return new WaitForEndOfFrame();
		}

		if(IsFeverTime() == false)
		{

			if (!Single.User.IsVisitFriend())
			{
				if (Single.Audio != null)
					Single.Audio.ModifyBGMSpeed(1.0f);
			}

			if ( Indicator_ChefMenu != null && Indicator_ChefMenu.Button_Back != null && !Indicator_ChefMenu.Button_Back.gameObject.activeSelf )
			{
				if ( Slider_Fever != null )
					Slider_Fever.gameObject.SetActive( false );
				if ( Button_Max != null )
					Button_Max.SetEnable( false );
			}

			if ( Button_Chef != null )
				Button_Chef.gameObject.SetActive(false);

			if ( Text_Slider != null )
				Text_Slider.gameObject.SetActive( false );
				
			Single.User.SetFeverMode( false );
			// Fever point is reset to 0 when max mode ends, so the gauge starts over.
			Single.User.SetFeverPoint( 0, false, eSceneType.Restaurant );// 맥스 모드가 끝나면 게이지가 0
			UpdateBallonBtn();
			if (LayerManager.Instance != null)
				LayerManager.Instance.EraseChefEffectHere( true );

			NadeOk = true;
			CheckFeverImageShow();
		}
	}

	/// <summary>
	/// Setting m_HereTime to HERE_TIME makes a running SetEnableHereButton loop stop counting,
	/// unless fever or a ready gauge keeps it going.
	/// </summary>
	public void SetChefButtonEnable( bool _enable )
	{
		m_HereTime = HERE_TIME;
		Button_Chef.gameObject.SetActive(_enable);
	}

	/// <summary>
	/// Converts the refill deadline to seconds left. While it is in the future, NadeOk is false
	/// only if no charges remain, and NadeOneTimer is started on Single.Web's coroutine runner. A
	/// deadline in the past does nothing.
	/// </summary>
	public void SetNadeOneEnableTimer( long _remained )
	{
		EndTime_Nade_SixTime = new DateTime( _remained );
		TimeSpan diff = EndTime_Nade_SixTime - ServerTime.Now;
		NadeOneEnableSecond = (float)diff.TotalSeconds;

		if ( NadeOneEnableSecond > 0.0f )
		{
			NadeOk = true;
			if ( Single.User.FeverChargeRemainedCount == 0 )
			{
				NadeOk = false;
			}
			Single.Web.StartCoroutine(NadeOneTimer());
		}
	}

	/// <summary>
	/// Polls the deadline once a second. When it passes, one charge is added, capped at
	/// NADE_MAX_COUNT: 4 becomes 5, and 5 goes to the else branch and becomes 6. It then sets a new
	/// deadline and starts itself again, so once started the refill chain keeps running.
	/// </summary>
	System.Collections.IEnumerator NadeOneTimer()
	{
		while ( NadeOneEnableSecond > 0.0f )
		{
			TimeSpan diff = EndTime_Nade_SixTime - ServerTime.Now;
			NadeOneEnableSecond = (float)diff.TotalSeconds;
			
			yield return new WaitForSeconds( 1.0f );
		}

		if ( NadeOneEnableSecond <= 0.0f )
		{
			NadeOk = true;
			if(Single.User.FeverChargeRemainedCount+1 < NADE_MAX_COUNT)
			{
				Single.User.FeverChargeRemainedCount = Single.User.FeverChargeRemainedCount+1;
			}
			else if(NADE_MAX_COUNT <= Single.User.FeverChargeRemainedCount+1)
			{
				Single.User.FeverChargeRemainedCount = NADE_MAX_COUNT;
			}
			// Ten minutes, the same 600 s as NADE_ONE_TIMER.
			EndTime_Nade_SixTime = ServerTime.Now.AddMinutes(10);

			TimeSpan diff = EndTime_Nade_SixTime - ServerTime.Now;
			NadeOneEnableSecond = (float)diff.TotalSeconds;

			if ( NadeOneEnableSecond > 0.0f )
			{
				Single.Web.StartCoroutine(NadeOneTimer());
			}
		}
	}

	/// <summary>
	/// Turns the cooldown into a cover fill. For example, 900 s left gives 0.25; Unity clamps
	/// fillAmount to 0–1, so a passed deadline gives 0 and a longer one gives 1. While it is above
	/// 0, the button is disabled, its listener removed and ChobapTimer started. The ticks are also
	/// written back to the user.
	/// </summary>
	public void SetChobapEnableTimer( long _remained )
	{
		m_isPressChobap = false;
		EndTime_Chobap = new DateTime( _remained );
		TimeSpan diff = EndTime_Chobap - ServerTime.Now;
		ChobapEatEnableSecond = (float)diff.TotalSeconds;
		Indicator_ChefMenu.Image_Cover.fillAmount = (ChobapEatEnableSecond / CHOBAP_TIMER);
		Single.User.ChefFoodRemainedTime = EndTime_Chobap.Ticks;
		if( 0.0f < Indicator_ChefMenu.Image_Cover.fillAmount )
		{
			Indicator_ChefMenu.Button_Chobap.GetComponent<Button>().enabled = false;
			Indicator_ChefMenu.Button_Chobap.RemoveEventListener( "selected", onSelectedEvent );
			Single.Web.StartCoroutine(ChobapTimer());
		}
	}

	/// <summary>
	/// Updates the cover once a second until it reaches 0, then re-enables the chef meal button and
	/// adds its listener back.
	/// </summary>
	System.Collections.IEnumerator ChobapTimer()
	{
		while ( Indicator_ChefMenu.Image_Cover.fillAmount > 0.0f )
		{
			TimeSpan diff = EndTime_Chobap - ServerTime.Now;
			ChobapEatEnableSecond = (float)diff.TotalSeconds;
			if ( Indicator_ChefMenu != null )
				Indicator_ChefMenu.Image_Cover.fillAmount = ( ChobapEatEnableSecond / CHOBAP_TIMER );
			yield return new WaitForSeconds( 1.0f );
		}

		if ( Indicator_ChefMenu != null && Indicator_ChefMenu.Image_Cover.fillAmount == 0.0f )
		{
			Indicator_ChefMenu.Button_Chobap.GetComponent<Button>().enabled = true;
			Indicator_ChefMenu.Button_Chobap.AddEventListener( "selected", onSelectedEvent );
		}
	}
	/// <summary>
	/// Gives every pooled effect the same skeleton and material as the touch effect and starts its
	/// looping fl_action. Nothing changes if the touch effect has no asset loaded.
	/// </summary>
	private void SetSpineUIListGraphic()
	{
		for(int i = 0 ; i < SpineUIList.Length ; i++)
		{
			if (null != m_graphic && (null != m_graphic.skeletonDataAsset))
			{
				SpineUIList[i].GetSkeletonGraphic().skeletonDataAsset = m_graphic.skeletonDataAsset;
				SpineUIList[i].GetSkeletonGraphic().material = m_graphic.material;
				PlayAnimationList("fl_action" , i , true);
			}

		}
	}

	/// <summary>
	/// Loads the skeleton for the chosen effect and starts it. BATH and NADE also set up the pool;
	/// CLEAN only plays a loop on the touch effect.
	/// </summary>
	public void SetInitEffect(SpineUIEffect _effect)
	{
		switch (_effect)
		{
			case SpineUIEffect.BATH:
				m_graphic.skeletonDataAsset = Single.Resource.GetSkeleton("Effect/Chef/Ef_bath/Ef_bath");
				PlayAnimation("fl_action", true);
				SetSpineUIListGraphic();
				break;
			case SpineUIEffect.CLEAN:
				m_graphic.skeletonDataAsset = Single.Resource.GetSkeleton("Effect/Chef/Ef_twinkling/Ef_twinkling");
				PlayAnimation("fl_loop", true);
				break;
			case SpineUIEffect.NADE:
				m_graphic.skeletonDataAsset = Single.Resource.GetSkeleton("Effect/Chef/Ef_nade/Ef_nade");
				PlayAnimation("fl_action", true);
				SetSpineUIListGraphic();

				// Friend visits and fever mode always allow strokes, whatever the charge count.
				if ( Single.User.IsVisitFriend() || Single.User.m_bIsFeverMode )
				{
					NadeOk = true;
				}

				// With no charges left, the crying check and heart spray start instead of the
				// reward loop driving the visuals.
				if (NadeOk == false)
				{
					StartCoroutine( CheckCryStroke() );
					StartCoroutine( SprayHeart() );
				}
				break;
		}
	}
	/// <summary>
	/// Advances both timers by one frame. Once SpawnTickTime exceeds _time, it shows one pooled
	/// effect at the touch effect's position: the loop starts at _tempcount and breaks after the
	/// first entry. With six effects and _tempcount 5, it spawns index 5 and wraps _tempcount to 0.
	/// </summary>
	private void UpdateHeart(float _time)
	{
		SpawnTickTime += Time.deltaTime;
		HeartTime += Time.deltaTime;

		if (_time < SpawnTickTime)
		{
			if(UnityEngine.Random.Range(0f,1f) <= SPAWN_TICK)
				Single.Audio.PlayFX("ef_ui_08", false, string.Empty);
			for(int i = _tempcount ; i < SpineUIList.Length ; i ++)
			{
				if(!HideList.Contains(SpineUIList[i]))
				{
					HideList.Add(SpineUIList[i]);
				}
				SpineUIList[i].gameObject.SetActive(true);
				SpineUIList[i].transform.position = SpineUI_Efffect.transform.position;

				if (HeartTime > 3.0f)
				{
					HeartTime = 0.0f;
				}

				_tempcount++;
				
				if (_tempcount >= SpineUIList.Length)
				{
					_tempcount = 0;
				}
				break;
			}
			SpawnTickTime = 0.0f;
		}
	}

	/// <summary>
	/// Does one frame of heart spraying, then starts itself again until the touch is released. It
	/// follows the first touch, spawns while stroking or close, and fades out otherwise.
	/// </summary>
	IEnumerator SprayHeart()
	{
		if (m_isStartChefMode == false)
		{
			yield break;
		}

		if ( Input.touchCount > 0 )
		{
			SpineUI_Efffect.transform.position = Input.touches[0].position;
		}

		if ( m_isStrokeChef == true )
		{
			UpdateHeart(SPAWN_TICK);
		}
		else
		{
			if ( m_isDistanceShort == false )
			{
				HideHeartGradually(true);
			}
			else
			{
				UpdateHeart(SPAWN_TICK_FAST);
			}
		}

		yield return null;

		if ( m_isTouchUp == false )
		{
			StartCoroutine( SprayHeart() );
		}
	}

	/// <summary>
	/// Clears the visible list and hides every pooled effect and the touch effect at once.
	/// </summary>
	private void HideSpineEffect()
	{
		HideList.Clear();
		for(int i = 0 ; i < SpineUIList.Length ; i ++)
		{
			SpineUIList[i].gameObject.SetActive(false);
		}
		SpineUI_Efffect.gameObject.SetActive(false);
	}

	/// <summary>
	/// While stroking with the NADE effect, waits WAIT_TIME_FL_CRY, then sets charges to 0, plays
	/// the cry animation and sound, and hides the "good" effect. It starts itself again each frame
	/// while stroking or until the touch is released.
	/// </summary>
	IEnumerator CheckCryStroke()
	{
		if (m_isStartChefMode == false)
		{
			yield break;
		}

		if ( m_isStrokeChef == true )
		{
			if(m_strokeEffect == SpineUIEffect.NADE)
			{
				yield return new WaitForSeconds(WAIT_TIME_FL_CRY);

				Single.User.FeverChargeRemainedCount = 0;
				CharacterManager.Instance.SetEffectChef( Cook2.ChefEffect.BAD, Cook2.AnimationType.FL_Cry);
				if(null != m_SpineUIGood && null != m_SpineUIGood.GetSkeletonGraphic() && null!=m_SpineUIGood.GetSkeletonGraphic().AnimationState)
				{
					// Unhooks the completion handler before hiding, so it will not fire on a
					// hidden object.
					m_SpineUIGood.GetSkeletonGraphic().AnimationState.Complete -= CompleteAnimation;
				    m_SpineUIGood.gameObject.SetActive(false);
				}

				Single.Audio.PlayFX("ef_chef_02", false, string.Empty);
			}
			else
			{
				yield break;
			}
		}
		yield return null;
		if(m_isStrokeChef == true)
		{
			StartCoroutine( CheckCryStroke() );
		}
		else
		{
			if (m_isTouchUp == false)
			{
				StartCoroutine(CheckCryStroke());
			}
		}
	}

	/// <summary>
	/// On enable, shows the touch effect only for CLEAN when the gauge is not full, a friend is
	/// visited or the effect is BATH. For NADE and BATH it starts FeverGaugeUpdate after the
	/// one-time init. On disable it clears the effect's animation tracks.
	/// </summary>
	public void SetEffect( bool _enable , bool _resetinit = false)
	{
		UIEffectOn = _enable;
		if(_enable == true)
		{
			if (Slider_Fever.value < 1.0f || Single.User.IsVisitFriend() == true || m_strokeEffect == SpineUIEffect.BATH)
			{
				if (m_strokeEffect != SpineUIEffect.NADE && m_strokeEffect != SpineUIEffect.BATH)
				{
					SpineUI_Efffect.gameObject.SetActive(_enable);
				}
			}

			if ( m_isInitEffectOnce == true )
			{
				SetInitEffect( m_strokeEffect );

				if (m_strokeEffect == SpineUIEffect.NADE || m_strokeEffect == SpineUIEffect.BATH)
				{
					if (NadeOk == true)
					{
						// The chef's original y is recorded only when strokes can be rewarded;
						// otherwise the touch effect is hidden.
						OriginChefY = CharacterManager.Instance.GetChefOriginPosY();
					}
					else
					{
						SpineUI_Efffect.gameObject.SetActive( false );
					}

					StartCoroutine( FeverGaugeUpdate() );
				}
			}
		}
		else
		{
			StopAnimation();
		}
		m_isInitEffectOnce = _resetinit;
	}

	bool bStartHide = false;
	/// <summary>
	/// With _bOnce true, hides and removes the first visible effect; once none are left, it hides
	/// the touch effect. With _bOnce false, the loop may leave entries, but HideSpineEffect then
	/// clears the list and hides every pooled effect.
	/// </summary>
	private void HideHeartGradually(bool _bOnce = true)
	{
		bool itemHolded = false;
		bStartHide = true;
		for(int i = 0 ; i < HideList.Count ; i ++)
		{
			itemHolded = true;
			HideList[i].gameObject.SetActive(false);
			HideList.Remove(HideList[i]);
			if(_bOnce == true)
			{
				break;
			}
		}
		if(itemHolded == true)
		{

		}
		else
		{
			bStartHide = false;
			HideList.Clear();
			SpineUI_Efffect.gameObject.SetActive(false);
		}

		if(_bOnce == false)
		{
			bStartHide = false;
			HideSpineEffect();
		}
	}
	
	/// <summary>
	/// Next index in SpineUIList to spawn. It wraps to 0 at the end of the pool.
	/// </summary>
	private int _tempcount = 0;
	/// <summary>
	/// Spawns one pooled effect at the touch each time SpawnTickTime passes _time. Unlike
	/// UpdateHeart, the timers are advanced by the FeverGaugeUpdate loop that calls it. HeartTime
	/// resets after HIDE_TICK, or HIDE_TICK + 1 for the bath.
	/// </summary>
	private void UpdateStroke(float _time)
	{
		if ( Input.touchCount > 0 )
		{
			SpineUI_Efffect.transform.position = Input.touches[0].position;
		}

		float value = 0.0f;
		if (m_strokeEffect == SpineUIEffect.BATH)
		{
			value = 1.0f;
		}
		
		if (SpawnTickTime > _time)
		{
			if(UnityEngine.Random.Range(0f,1f) <= SPAWN_TICK)
				Single.Audio.PlayFX("ef_ui_35", false, string.Empty);

			for(int i = _tempcount ; i < SpineUIList.Length ; i ++)
			{
				if(!HideList.Contains(SpineUIList[i]))
				{
					HideList.Add(SpineUIList[i]);
				}
				SpineUIList[i].gameObject.SetActive(true);
				SpineUIList[i].transform.position = SpineUI_Efffect.transform.position;

				if (HeartTime>HIDE_TICK+value)
				{
					HeartTime = 0.0f;
				}
					

				_tempcount++;
				
				if (_tempcount >= SpineUIList.Length)
				{
					_tempcount = 0;
				}
				break;
			}
			SpawnTickTime = 0.0f;
		}
	}

	/// <summary>
	/// Main stroke loop, one pass per frame. It ends on touch release, when UIEffectOn is false, or
	/// once BathTime exceeds BATH_TIME; only the last case gives a reward. For example, with 3
	/// charges, 3 s of rubbing leaves 2 charges and m_nadeCount at 1, adds m_Stroke fever points,
	/// and restarts with a 1 s target.
	/// </summary>
	private IEnumerator FeverGaugeUpdate( bool _repeat = false )
	{
		bool isLoop = true;
		while ( isLoop && BathTime <= BATH_TIME && UIEffectOn )
		{
			SpawnTickTime += Time.deltaTime;
			HeartTime += Time.deltaTime;
			BathTime += Time.deltaTime;

			// 스트로크 파워(쓰다듬기) 중인지?
			if ( m_isStrokeChef == true )
			{
				UpdateStroke(SPAWN_TICK);
			}
			else
			{
				if ( m_isDistanceShort == false )
				{
					HideHeartGradually(true);
				}
				else
				{
					// A touch close to the chef counts as stroking from the next frame on.
					m_isStrokeChef = true;
				}
			}

			// On release, all effects are hidden. For NADE in one's own restaurant, the strokes
			// counted so far are sent; CheckRequestStrokeChef returns without sending when the
			// count is 0.
			if ( m_isTouchUp == true )
			{
				HideHeartGradually(false);
				switch ( m_strokeEffect )
				{
				case SpineUIEffect.NADE:
					if (SpineUI_Efffect.gameObject.activeSelf)
						SpineUI_Efffect.gameObject.SetActive(false);

					BathTime = 0.0f;
					isLoop = false;

					if ( Single.User.IsVisitFriend() == false )
					{
						StartCoroutine( CheckRequestStrokeChef( 0, m_nadeCount, 1 ) );
					}
					break;
				case SpineUIEffect.BATH:
					BathTime = 0.0f;
					isLoop = false;
					if (SpineUI_Efffect.gameObject.activeSelf)
						SpineUI_Efffect.gameObject.SetActive(false);

					break;
				}
			}

			yield return null;
		}

		// A touch release resets BathTime to 0, so this block runs only when the loop ended by
		// reaching BATH_TIME.
		if (BATH_TIME <= BathTime)
		{
			BathTime = 0.0f;
			switch (m_strokeEffect)
			{
				case SpineUIEffect.BATH:
					if (SelectServerSetting.m_ShowLog == true) Debug.Log("bath");
					BATH_TIME = 3.0f;
					// The ticket is taken off locally first. The bath response later overwrites
					// the count with the server's RemainedItemCount.
					Single.User.BathTicket -= 1;
					Indicator_ChefMenu.UpdateChefItemCount();

					CharacterManager.Instance.ChefAnimationSet(Cook2.AnimationType.FL_Joy, 2, true);
					Single.Audio.PlayFX("ef_chef_01", false, string.Empty);

					HideHeartGradually(false);

					StartCoroutine( CheckRequestChargeCookVitalByBathTicket() );
					break;
				case SpineUIEffect.NADE:
					if (NadeOk == true)
					{
						// For a friend visit, no local charge is spent. Each completed stroke
						// sends one StrokeChef for the friend's id and loops again with a 3 s
						// target.
						if ( Single.User.IsVisitFriend() == true )
						{
							NadeOk = true;
							CharacterManager.Instance.ChefAnimationSet(Cook2.AnimationType.FL_Joy, 5, true);
							Single.Audio.PlayFX("ef_chef_01", false, string.Empty);
							PlayAnimationGood("fl_action", true);
							BATH_TIME = 3.0f;

							StartCoroutine( FeverGaugeUpdate(true) );
							StartCoroutine( CheckRequestStrokeChef( Single.User.GetFriendUserId() ) );
						}
						else
						{
							Single.User.FeverChargeRemainedCount = Single.User.FeverChargeRemainedCount - 1;

							m_nadeCount++;

							bool sendPacket = false;

							// For example, going from 1 charge to 0 takes the else branch: NadeOk
							// turns false and the accumulated m_nadeCount is sent at once.
							if (Single.User.FeverChargeRemainedCount > 0)
							{
								NadeOk = true;
								CharacterManager.Instance.ChefAnimationSet(Cook2.AnimationType.FL_Joy, 5, true);
							}
							else
							{
								NadeOk = false;
								sendPacket = true;
								CharacterManager.Instance.ChefAnimationSet(Cook2.AnimationType.FL_Joy, 5, false);
								StartCoroutine( CheckRequestStrokeChef( 0, m_nadeCount, 1 ) );
							}

							Single.Audio.PlayFX("ef_chef_01", false, string.Empty);
							PlayAnimationGood("fl_action", true);

							// Fever points are added locally only while charges remain; for the
							// stroke that used the last charge, the server response and re-fetch
							// of the fever point cover it.
							if (!sendPacket)
							{
								if (Single.User.FeverChargeRemainedCount > 0)
								{
									Single.User.SetFeverPoint(Single.User.Feverpoint + Single.Table.GetHappyFeverPointInfo().m_Stroke, true, eSceneType.Restaurant);
								}
							}

							BATH_TIME = 1.0f;

							StartCoroutine( FeverGaugeUpdate(true) );
						}
					}
					else
					{
						// With no charges, the loop keeps running with a 1 s target and starts the
						// crying check.
						BATH_TIME = 1.0f;

						StartCoroutine( FeverGaugeUpdate(true) );
						StartCoroutine( CheckCryStroke() );
					}
					break;
			}
		}		
	}

	/// <summary>
	/// Returns true when the menu is enabled and the touch hits the balloon or the chef button;
	/// testing stops at the first hit.
	/// </summary>
	public override bool IsIntersect( Vector2 _touchPosByCanvas )
	{
		bool result = false;
			
		if ( IsEnable() == true )
		{
			for ( int i = 0; i < m_uiObjectList.Count; i++ )
			{
				result = m_uiObjectList[i].IsIntersect( _touchPosByCanvas );
				if ( result == true )
				{
					if (SelectServerSetting.m_ShowLog == true) Debug.Log("indicator obj " + m_uiObjectList[i].name);
					break;
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Friend visits and chef-button opens go straight to UpdateOpen. Opening one's own menu first
	/// fetches the fever point: the arguments are stored in tempuid and tempchefbtn, and
	/// onCompleteGetFeverPoint passes them to UpdateOpen and closes the loading panel.
	/// </summary>
	public void Open( ulong _uid , bool _chefbtn = false )
	{
		if ( Single.User.IsVisitFriend() == true )
		{
			UpdateOpen( _uid , _chefbtn );
		}
		else
		{
			if ( _chefbtn == false )
			{
				if ( Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null &&
				     Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo != null )
					Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo.Close();

				tempuid = _uid;
				tempchefbtn = _chefbtn;
				Single.UIGlobal.OpenLoadingPanel();
				StartCoroutine(CheckRequestGetFeverPoint());
				Single.Orca.ShowFloatIcon("ShefMode");
			}
			else
			{
                UpdateOpen( _uid , _chefbtn );
			}
			Indicator_ChefMenu.UpdateChefItemCount();
		}
	}

	/// <summary>
	/// Arguments of the last Open call, kept for the deferred UpdateOpen after the fever point
	/// response.
	/// </summary>
	bool tempchefbtn = false;
	ulong tempuid = 0;
	float HeartTime = 0.0f;
	int m_strokeSoundReadyCount = 0;



	/// <summary>
	/// Static deadlines are shared by every ChefMenu instance and keep their values if the menu
	/// object is recreated. InitChefMenu's later runs read them.
	/// </summary>
	private static DateTime EndTime_Chobap;
	private static DateTime EndTime_Nade_SixTime; // 6번 게이지 만땅 타이머
	private static DateTime EndTime_Fever_Max;

	/// <summary>
	/// Has three paths. Closed with _chefbtn false: the full menu opens, listeners are added,
	/// timers resync and the chef button moves to BUTTON_SHEF_Y_POS_ON_MODE. Closed with _chefbtn
	/// true: items hide and the chef button is pinned above the chef. Already opened: only the chef
	/// button is refreshed, with extra handling during fever.
	/// </summary>
	private void UpdateOpen( ulong _uid , bool _chefbtn = false )
	{
		if ( bChefOpenPrevent == true )
			return;
		
		Text_Slider.gameObject.SetActive( false );

		Button_UserComment.gameObject.SetActive(false);
		Button_UserCommentEmpty.gameObject.SetActive(false);

		if ( m_isOpened == false )
		{
			///최초 상태
			if(m_selectedObjectUniqueID.Equals( _uid ) == false )
			{
				m_selectedObjectUniqueID = _uid;
			}
			
			m_transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

			if ( _chefbtn == false )
			{
				m_isOpened = true;
				SetChefItemsEnable(true);
				UpdateBallonBtn();

				if(Single.User.IsVisitFriend() == true)
				{
					Image_BG.gameObject.SetActive(false);
					Indicator_ChefMenu.SetEnable(true,true);
					Button_Max.gameObject.SetActive(false);
					Single.UIRestaurant.SetVisibleFriendMainUI(false, 0, true);

					if ( Single.UIRestaurant.IsOpenedFriendUserCommentMenu() )
						Single.UIRestaurant.HideFriendUserCommentMenu();
				}
				else
				{
					Image_BG.gameObject.SetActive(false);
					// Max can be pressed only when the gauge is full and fever is not already
					// running.
					if ( Slider_Fever.value >= 1.0f && Single.User.GetFeverMode() == false)
					{
						Button_Max.SetEnable(true);
						Button_Max.AddEventListener("selected", onSelectedEvent);
					}
					else
					{
						Button_Max.SetEnable(false);
					}
					Indicator_ChefMenu.SetEnable(true);
					SetSlider();

					// In chef mode the back button is active, so the chef button is hidden.
					if ( Indicator_ChefMenu.Button_Back.gameObject.activeSelf )
						Button_Chef.gameObject.SetActive( false );

					string userComment = Single.User.UserComment;
					Button_UserComment.gameObject.SetActive(true);

					// A saved comment is wrapped every 20 characters; an empty one shows a
					// placeholder string from the table.
					Text_UserComment.text = !string.IsNullOrEmpty(userComment) ? StringUtility.InsertNewLine(userComment, 20) : Single.Table.GetString(4070032);					
				}
				
				Indicator_ChefMenu.Button_Back.AddEventListener("selected", onSelectedEvent);
				Indicator_ChefMenu.Button_Bath.AddEventListener("selected", onSelectedEvent);
				// The chef meal button stays disabled unless the cooldown cover is at 0.
				// SetChobapEnableTimer below recomputes this from the user's ticks.
				Indicator_ChefMenu.Button_Chobap.GetComponent<Button>().enabled = false;
				if(Indicator_ChefMenu.Image_Cover.fillAmount == 0.0f)
				{
					Indicator_ChefMenu.Button_Chobap.GetComponent<Button>().enabled = true;
					Indicator_ChefMenu.Button_Chobap.AddEventListener("selected", onSelectedEvent);
				}
				Indicator_ChefMenu.Button_Drink.AddEventListener("selected", onSelectedEvent);
				Indicator_ChefMenu.Button_Makanai.AddEventListener("selected", onSelectedEvent);
				Indicator_ChefMenu.Button_Preminum.AddEventListener("selected", onSelectedEvent);
				Indicator_ChefMenu.Button_Star1.AddEventListener("selected", onSelectedEvent);
				Indicator_ChefMenu.Button_Star2.AddEventListener("selected", onSelectedEvent);

				// The HasEventListener checks keep repeated opens from adding the same comment
				// handler twice. The indicator buttons above are added unchecked, and Close
				// removes them.
				if ( !Button_UserComment.HasEventListener( "selected", onSelectedEvent ) )
					Button_UserComment.AddEventListener( "selected", onSelectedEvent );
				if ( !Button_UserCommentEmpty.HasEventListener( "selected", onSelectedEvent ) )
					Button_UserCommentEmpty.AddEventListener( "selected", onSelectedEvent );
				if ( !Button_UserCommentPen.HasEventListener( "selected", onSelectedEvent ) )
					Button_UserCommentPen.AddEventListener( "selected", onSelectedEvent );
				if ( !Button_UserCommentEmptyPen.HasEventListener( "selected", onSelectedEvent ) )
					Button_UserCommentEmptyPen.AddEventListener( "selected", onSelectedEvent );
				
				// 방문 진입시와 각종 메뉴 진입시에는 프리미엄 남은 시간을 갱신하지 않는다.
				// UpdateFromGonro시 갱신
				if ( Single.User.GetPremiumRemainTimeForSec() > 0 && Single.User.IsVisitFriend() == false )
				{
					Single.UIPanel.Get<ShopPanel>().PremiumGuidePanel.InitializeRemainTime();
					Indicator_ChefMenu.IsPremiumOn( true );

					Single.Coroutine.StartCoroutine( ShowRemainTimeCo() );
				}
				else
				{
					Indicator_ChefMenu.IsPremiumOn( false );
				}

				// All three timers are recomputed from the user's stored ticks each time the menu
				// opens.
				SetChobapEnableTimer( Single.User.ChefFoodRemainedTime );
				SetNadeOneEnableTimer( Single.User.MaxChargeCountFeverRemainedTime );
				SetFeverMaxEnableTimer( Single.User.MaxFeverPointRemainedTime );
				Single.UIRestaurant.SetChefMenuModeHideBtns(false);
				Vector3 chefBtnLocalPos = Button_Chef.transform.localPosition;
				chefBtnLocalPos.y = BUTTON_SHEF_Y_POS_ON_MODE;
				Button_Chef.transform.localPosition = chefBtnLocalPos;

				// Two opened events are sent: BaseEvent.OPENED carrying this component, then
				// "opened" carrying the GameObject below.
				DispatchEvent(new BaseEvent(BaseEvent.OPENED, this));
			}
			else///이건 두번째로 깃발 찌른 상태
			{
				SetChefItemsEnable(false);

				ResetHereTime();
				m_selectedCharacter = CharacterManager.Instance.GetCharacterObjectInfoByType(0, Cook2.CharacterType.Chef);
				if ( gameObject.activeSelf == true )
				{
					// The pinning coroutine is started only if this object is active.
					Single.Coroutine.StartCoroutine(SetEnableHereButton(m_selectedCharacter));
				}
				Vector3 chefBtnLocalPos = Button_Chef.transform.localPosition;
				chefBtnLocalPos.y = HEIGHT_BY_CHEF_BUTTON;
				Button_Chef.transform.localPosition = chefBtnLocalPos;
			}

			DispatchEvent( new BaseEvent( "opened", gameObject ) );
			CheckFeverImageShow();
		}
		else
		{
			// Already opened: during fever the chef button is shown unless in chef mode, and it is
			// given its listener if visible.
			if ( Single.User.GetFeverMode() == true )
			{
				ChefButtonEnable(true);
			}
			if ( Button_Chef.gameObject.activeSelf )
			{
				Button_Chef.AddEventListener("selected", onSelectedEvent);
			}
			ResetHereTime();
			m_selectedCharacter = CharacterManager.Instance.GetCharacterObjectInfoByType(0, Cook2.CharacterType.Chef);
			SetVisible(true);

			// One-shot flag from the friend UI. It is consumed here and leaves the chef button
			// hidden.
			if(FriendMainUIIndicator.bGotoHomeClick)
			{
				Button_Chef.gameObject.SetActive(false);
				FriendMainUIIndicator.bGotoHomeClick = false;
				return;
			}
			Single.Coroutine.StartCoroutine(SetEnableHereButtonOnFever(m_selectedCharacter));
		}
	}

	public void CheckFeverImageShow()
	{
		Com_FeverGauge.SetVisible(Single.User.GetFeverMode());
	}

	public void SetVisibleFeverImage(bool visible)
	{
		Com_FeverGauge.SetVisible(visible);
	}

	/// <summary>
	/// Shows or hides the slider and Max button, and shows the chef button in the opposite state
	/// after AdjustShefBtn's 0.1 s delay.
	/// </summary>
	private void SetChefItemsEnable( bool _enable )
	{
		Slider_Fever.gameObject.SetActive( _enable );
		Button_Max.gameObject.SetActive( _enable );
		Single.Coroutine.StartCoroutine( AdjustShefBtn( !_enable ) );
	}

	/// <summary>
	/// During fever, the chef button stays visible only if a chef click was flagged; that flag is
	/// consumed. A visible button gets its press listener.
	/// </summary>
	private IEnumerator AdjustShefBtn( bool _enable )
	{
		yield return new WaitForSeconds( 0.1f );

		if ( Button_Chef != null )
		{
			Button_Chef.gameObject.SetActive( _enable );
			if(Single.User.GetFeverMode() == true)
			{
				if(m_isClickChef == true)
				{
					ChefButtonEnable(true);
					m_isClickChef = false;
				}
				else
				{
					Button_Chef.gameObject.SetActive( false );
				}
			}
			if ( Button_Chef.gameObject.activeSelf )
			{
				Button_Chef.AddEventListener( "selected", onSelectedEvent );
			}
		}
	}
	
	/// <summary>
	/// Copies the premium panel's remaining-time text every second until Close clears m_isOpened.
	/// </summary>
	private IEnumerator ShowRemainTimeCo()
	{
		while ( m_isOpened )
		{
			Indicator_ChefMenu.Text_PreminumLimitTime.text = Single.UIPanel.Get<ShopPanel>().PremiumGuidePanel.RemainDateText.text;
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Hides the menu by scaling x and y to zero, resets the stroke effect to NADE and removes the
	/// item listeners. The chef button stays up only when the gauge is at least 0.9 outside fever.
	/// </summary>
	public void Close()
	{
		m_transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);

		m_strokeEffect = SpineUIEffect.NADE;

		Indicator_ChefMenu.Button_BlockBath.gameObject.SetActive(false);
		Image_ChefStrokeArea.gameObject.SetActive(false);

		if ( Slider_Fever.value >= 0.9f && Single.User.GetFeverMode() == false)
		{
			ChefButtonEnable(true);
		}
		else
		{
			Button_Chef.gameObject.SetActive(false);
		}

		Image_BG.gameObject.SetActive(false);
		if ( Single.User.IsVisitFriend() == false )
		{
			Single.UIRestaurant.SetChefMenuModeHideBtns(true);
		}

		if ( m_isOpened == true )
		{
			// Zoom is reset only when the menu was open, so repeated Close calls do not reset it
			// again.
			Single.Input.ReSetZoomForChefMode();
		}

		Indicator_ChefMenu.Button_Back.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Bath.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Chobap.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Drink.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Makanai.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Preminum.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Star1.RemoveEventListener("selected", onSelectedEvent);
		Indicator_ChefMenu.Button_Star2.RemoveEventListener("selected", onSelectedEvent);
		
		if ( Button_Max.HasEventListener( "selected", onSelectedEvent ) )
		{
			Button_Max.RemoveEventListener( "selected", onSelectedEvent );
		}

		Indicator_ChefMenu.SetEnable(false,false);
		m_isOpened = false;
	}

	/// <summary>
	/// Time accumulated by CheckButtonChefOff, reset to 0 once it reaches one second.
	/// </summary>
	float timeflow = 0.0f;
	/// <summary>
	/// Keeps the chef button hidden with its image off for about one second. It starts itself again
	/// each frame, adding deltaTime until timeflow reaches 1, then turns the image back on.
	/// </summary>
	IEnumerator CheckButtonChefOff()
	{
		Button_Chef.gameObject.SetActive(false);
		Button_Chef.GetComponent<Image>().enabled = false;
		yield return null;
		timeflow += Time.deltaTime;
		if(1.0f <= timeflow)
		{
			timeflow = 0.0f;
			Button_Chef.GetComponent<Image>().enabled = true;
		}
		else
		{
			StartCoroutine( CheckButtonChefOff() );
		}
	}

	/// <summary>
	/// Finds which button sent the event by comparing it with the known fields. m_isPressChobap is
	/// cleared for every press and set again only in the chef meal branch.
	/// </summary>
	private void onSelectedEvent(BaseEvent _event)
	{
		BaseUIButton button = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();
		m_isPressChobap = false;

		if (button != null)
		{
			if (button == Indicator_ChefMenu.Button_Preminum)
			{
				Single.UIPanel.OpenShopPanel( CShopMenuTabType.Premium, null );
			}
			else if (button == Indicator_ChefMenu.Button_Back )
			{
				// Back leaves chef mode: it clears effects, restores the characters, moving
				// objects and food hidden by ChefModeOn, refreshes the balloon and chef data, and
				// pops the state pushed by the chef button.
				m_isStartChefMode = false;

				LayerManager.Instance.EraseChefEffectHere( false );
				Button_Balloon.gameObject.SetActive(false);
				HideSpineEffect();

				if( Single.User.IsVisitFriend() )
				{
					Single.UIRestaurant.SetVisibleFriendMainUI( true, Single.User.GetVisitedFriendUniqueID() );

					if ( Single.UIRestaurant.IsHiddenFriendUserCommentMenu() )
						Single.UIRestaurant.ShowFriendUserCommentMenu();

					StartCoroutine( CheckButtonChefOff() );
				}

				if ( Single.UIRestaurant.GetShowLevelup() == true )
				{
					Single.UIRestaurant.OpenRestaurantLevelupPanel();
				}

				LayerManager.Instance.CloseCookMenu = false;
				DispatchEvent( new BaseEvent( "close", gameObject ) );

				Cook2.SingletonWithEventDispatch<GuideQuestManager>.Instance.ProcessGuideQuest();

				// Needs m_selectedCharacter to have been set, which UpdateOpen, FeverCheck and
				// SetCharacterEffect do.
				CharacterManager.Instance.SetResumeChef(m_selectedCharacter.GetCurrentGrid(), m_selectedCharacter.GetIndex());

				CharacterManager.Instance.SetHideOrShowCharacterOnShefMode(true, m_selectedCharacter.GetIndex());
				MovingObjectManager.Instance.SetHideOrShowObjectOnShefMode(true);
				LayerManager.Instance.HideOrShowFoodInChefMode(true);
				LayerManager.Instance.CheckChefFeverBalloon();
				UpdateBallonBtn();
				if ( Single.User.GetFeverMode() == true && Single.User.IsVisitFriend() == false )
				{
					Slider_Fever.gameObject.SetActive( false );
				}

				if ( Single.UIRestaurant != null &&
				     Single.UIRestaurant.Menu_Chef != null &&
				     Single.UIRestaurant.Menu_Chef.Button_UserComment != null )
				{
					Single.UIRestaurant.Menu_Chef.Button_UserComment.gameObject.SetActive( false );
				}

				Single.Web.RequestGetChef();

				if ( Single.User.IsVisitFriend() == false && Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null )
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Restaurant;

			    Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
				HideSpineEffect();
			}
			else if ( button == Indicator_ChefMenu.Button_Star1)
			{
				// The stick buttons only open a message panel whose text depends on whether the
				// user has any sticks.
				if ( Single.User.FriendFoodAllEatStick > 0 )
				{
					Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.USE_EAT_STICK;
					Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
				}
				else
				{
					Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.LACK_OF_EAT_STICK;
					Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
				}
			}
			else if (button == Indicator_ChefMenu.Button_Star2)
			{
				if(Single.User.FriendChefAllPalmStick > 0)
				{
					Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.USE_PALM_STICK;
					Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
				}
				else
				{
					Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.LACK_OF_PALM_STICK;
					Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
				}
			}
			else if ( button == Indicator_ChefMenu.Button_Makanai)
			{
				if ( Single.User.MakanaiTicket > 0 )
				{
					// When body power and fever are both full, only an OK notice is shown instead
					// of the use message.
					if ( Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint && Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax <= Single.User.Feverpoint )
					{
						Single.UIPanel.OpenOkWindow( Single.Table.GetString( 1010160 ) , null);
					}
					else
					{
						Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.USE_MAKANAI_TICKET;
						Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
					}
				}
				else
				{
					// Message : 마카나이 티켓이 부족합니다
					Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.LACK_OF_MAKANAI_TICKET;
					Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
				}
			}
			else if ( button == Indicator_ChefMenu.Button_Drink)
			{
				if ( Single.User.CPDrink > 0 )
				{
					if ( Single.User.CookPoint < Single.User.MaxCookPoint )
					{
						Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.USE_CP_DRINK;
						Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
					}
					else
					{
						Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.COOKPOINT_FULL;
						Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, true );
					}

				}
				else
				{
					// Message : CP드링크가 부족합니다
					Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.LACK_OF_CPDRINK;
					Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
				}
			}
			else if ( button == Indicator_ChefMenu.Button_Bath)
			{
				// The bath message depends on state: fever full gives one text, body power full
				// another, otherwise the use text with the ticket name filled in. Confirming goes
				// to onEventWarningPanelByUseBathTicket; with no tickets, only an OK window is
				// shown.
				string warningMessage = string.Empty;

				if ( 0 < Single.User.BathTicket )
				{
					if ( Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax <= Single.User.Feverpoint )
					{
						warningMessage = Single.Table.GetString( STRING_BATH_NO_NEED );
					}
					else
					{
						if ( Single.User.MaxBodyPowerPoint <= Single.User.BodyPowerPoint )
						{
							warningMessage = Single.Table.GetString( STRING_IS_USE_BATH_TICKET );
						}
						else
						{
							warningMessage = StringUtility.ReplaceByParameter( Single.Table.GetString( STRING_USE_ITEM ), new string[] { Single.Table.GetString( STRING_BATH_TICKET ) } );
						}
					}

					// msgbox to tickect popup
					Single.UIRestaurant.OpenMessageBox( warningMessage , MESSAGE_BOX_TYPE.OK_CANCEL , onEventWarningPanelByUseBathTicket );
				}
				else
				{
					// Message : 아이템상점으로 가서 주방용품을 구입하시겠습니까?
					warningMessage = StringUtility.ReplaceByParameter( Single.Table.GetString( 1010010 ), new string[] { Single.Table.GetString( STRING_BATH_TICKET ) } );
					
					Single.UIPanel.OpenOkWindow( warningMessage , null);
				}
			}
			else if ( button == Indicator_ChefMenu.Button_Chobap)
			{
				// The coin check uses the table's meal cost. When body power and fever are both
				// full, a notice is shown and the method returns with no box; otherwise confirming
				// goes to onEventWarningPanelByChobob.
				m_isPressChobap = true;

				string warningMessage = string.Empty;

				if ( Single.Table.GetChefMealCost() <= Single.User.Coin )
				{
					if ( Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint && Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax <= Single.User.Feverpoint )
					{
						Single.UIPanel.OpenOkWindow( Single.Table.GetString( 1010160 ) , null);
						return;
					}
					else if ( Single.User.MaxBodyPowerPoint <= Single.User.BodyPowerPoint )
					{
						warningMessage = StringUtility.ReplaceByParameter( Single.Table.GetString( STRING_PAID_BY_CHOBAB ), new string[] { Single.Table.GetChefMealCost().ToString() } );
					}
					else
					{
						if ( Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax <= Single.User.Feverpoint )
						{
							warningMessage = Single.Table.GetString( STRING_BATH_NO_NEED );
						}
						else
						{
							warningMessage = StringUtility.ReplaceByParameter( Single.Table.GetString( STRING_PAID_BY_CHOBAB ), new string[] { Single.Table.GetChefMealCost().ToString() } );
						}
					}
				}
				else
				{
					// Message : 아이템상점으로 가서 주방용품을 구입하시겠습니까?
					warningMessage = StringUtility.ReplaceByParameter( Single.Table.GetString( STRING_ADDITIONAL_PURCHASE ), new string[] { Single.Table.GetString( STRING_COIN ) } );
				}

				Single.UIRestaurant.OpenMessageBox( warningMessage , MESSAGE_BOX_TYPE.OK_CANCEL , onEventWarningPanelByChobob );
			}
			else if ( button == Button_Chef )
			{
				// The chef button does nothing while another panel is open, with more than one
				// finger down, during cooking or distribution, or when the user prevent flag is
				// set.
				if ( Single.UIPanel.m_selectedPanel != null || Input.touchCount > 1 )
				{
					return;
				}
				if ( m_isStartGonroOrDistribution == true )
				{
					return;
				}
				if ( Single.User.bChefModePrevent == true )
				{
					return;
				}
				if ( null != Single.UIRestaurant.Menu_CookDispose )
				{
					Single.UIRestaurant.Menu_CookDispose.Close();
				}
				if ( null != Single.UIRestaurant.Menu_Distribution )
				{
					Single.UIRestaurant.Menu_Distribution.Close();
				}
				m_isStartChefMode = true;
				if (null != m_selectedCharacter)
				{
					ChefModeOn(m_selectedCharacter.GetIndex());
				}
				Single.UIRestaurant.Button_SkipScript.gameObject.SetActive( true );

				// The state pushed here is popped by the back button branch.
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_ChefMode);

				if ( Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.ChefMode;
			}
			else if(button == Button_Balloon)
			{
				if (SelectServerSetting.m_ShowLog == true) Debug.Log("button_balloon");
			}
			else if(button == Button_Max)
			{
				// Max runs only on a full gauge. The RunChefFeverTime response starts the fever
				// timer.
				if(Slider_Fever.value >= 1.0f)
				{
					LayerManager.Instance.EraseChefEffectHere( true );
					CharacterManager.Instance.SetEffectChef( Cook2.ChefEffect.FEVER, Cook2.AnimationType.FL_Idle );
					StartCoroutine( CheckRequestRunChefFeverTime() );
				}
			}
			else if ( button == Button_UserComment ||
			          button == Button_UserCommentEmpty ||
			          button == Button_UserCommentPen ||
			          button == Button_UserCommentEmptyPen )
			{
				ShowInputUserCommentWindow();
			}
		}	
	}

	/// <summary>
	/// Coins are checked again on confirm, since the balance may have changed while the box was
	/// open. Short of coins, the coin shop opens instead.
	/// </summary>
	private void onEventWarningPanelByChobob( bool _result )
	{
		if ( _result == true )
		{
			if ( Single.Table.GetChefMealCost() <= Single.User.Coin )
			{
				Dictionary<string, string> mkKeys = new Dictionary<string, string>();
				AppsFlyer.trackRichEvent("af_total_chef_makanai_coin", mkKeys);
				Single.Web.CheckBodyPointCharge(false, Single.Table.GetChefMealCost(), 2, 1); // 돈 깨는곳  makanai
			}
			else
			{
				Single.UIPanel.OpenShopPanel( CShopMenuTabType.Coin, null );
			}
		}
	}

	/// <summary>
	/// Confirming only switches the stroke effect to BATH and shows the block overlay. The ticket
	/// is spent when a stroke completes in FeverGaugeUpdate.
	/// </summary>
	private void onEventWarningPanelByUseBathTicket( bool _result )
	{
		if ( _result == true )
		{
			if ( 0 < Single.User.BathTicket )
			{
				m_strokeEffect = SpineUIEffect.BATH;
				SetChefWords(STRING_BATH_ALWAYS_HAPPY);
				Indicator_ChefMenu.Button_BlockBath.gameObject.SetActive(true);
			}
			else
			{
				Single.UIPanel.OpenShopPanel( CShopMenuTabType.Item, null );
			}
		}
	}

	/// <summary>
	/// Creates a new input window on each call, pre-filled with the saved comment or the
	/// placeholder. Its OK button leads to OnCompleteInputUserComment.
	/// </summary>
	public void ShowInputUserCommentWindow()
	{
		m_InputWindow = UIFactory.CreateUserCommentWindow();
		if (null != m_InputWindow)
		{     
			string strDescription = Single.Table.GetString(1010149);
			
			m_InputWindow.SetDescription(strDescription);
			m_InputWindow.SetAllowEmptyString(true);
			
			string data = Single.User.UserComment;
			
			if (string.IsNullOrEmpty(data))
			{	
				data = string.Empty;
			}
			
			string userComment = data;
			if (!string.IsNullOrEmpty(userComment))
			{
				m_InputWindow.SetInputText(userComment);
			}
			else
			{
				m_InputWindow.SetInputText(Single.Table.GetString(4070032));
			}
			
			m_InputWindow.SetTextLimit(0);
			
			m_InputWindow.eventOkButtonClick.AddListener(OnCompleteInputUserComment);
			
			m_InputWindow.Open();
		}
	}



	/// <summary>
	/// Removes line breaks and keeps at most 40 characters; a 55-character input keeps its first
	/// 40. The text is shown wrapped every 20 characters and sent to the server, and is stored as
	/// the user's comment only on success.
	/// </summary>
	private void OnCompleteInputUserComment(InputWindow window)
	{	
		// 글자수 제한
		string result = window.inputText.Replace("\n",string.Empty);
		
		if (result.Length > 40)
		{
			result = result.Substring(0,40);
		}
		
		m_UserComment = result;
		
		string userComment = StringUtility.InsertNewLine2(m_UserComment, 20);
		if (null != m_InputWindow)
		{
			m_InputWindow.SetInputText(userComment);
		}
		else
		{
			window.SetInputText(userComment);
		}

		StartCoroutine( CheckRequestWriteUserComment(m_UserComment) );
	}

	/// <summary>
	/// The loop exits only when no request is pending, so the check that follows passes in the same
	/// frame and the request is sent.
	/// </summary>
	IEnumerator CheckRequestWriteUserComment(string userComment)
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteWriteUserComment);
			
			Single.Web.RequestWriteUserComment( userComment );
		}		
	}
	
	private void onCompleteWriteUserComment(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.WriteUserComment );


		Res_WriteUserComment resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_WriteUserComment>(resultData);
		// The listener is removed before the result is checked, so a failed response also
		// unsubscribes it.
		Single.Web.RemoveEventListener("common web complete", onCompleteWriteUserComment);
		
		if ( resultDataObj == null ||
			 resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}

		Single.User.UserComment = m_UserComment;

		Button_UserComment.gameObject.SetActive(true);
		Text_UserComment.text = !string.IsNullOrEmpty(m_UserComment) ? StringUtility.InsertNewLine2(m_UserComment, 20) : Single.Table.GetString(4070032);
	}
	
	private void HideBalloon()
	{
		Button_Balloon.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the balloon with a table string and hides it 5 s later by invoking HideBalloon by
	/// name. For the bath-no-need id, the chef cries unless the bath effect is active, and the
	/// effect returns to NADE.
	/// </summary>
	public void SetChefWords( uint _index )
	{
		Button_Balloon.gameObject.SetActive(true);
		Text_ChefWords.text = Single.Table.GetString(_index);
		if(_index == STRING_BATH_NO_NEED)
		{
			if(SelectServerSetting.m_ShowLog == true)
				Debug.Log("String bath no need");
			if(m_strokeEffect != SpineUIEffect.BATH)
			{
				CharacterManager.Instance.ChefAnimationSet( AnimationType.FL_Cry, 2 , true);
				Single.Audio.PlayFX("ef_chef_02", false, string.Empty);
			}
			m_strokeEffect = SpineUIEffect.NADE;
		}
		Invoke("HideBalloon", 5.0f);
	}

	//셰프 모드로 인해, 레이어 모드와, 셰프영역 영향을 처리한다.
	public void ChefModeOn( uint _chefindex )
	{
		LayerManager.Instance.SetLayerMode(LayerModeType.ChefFocus);
		Image_ChefStrokeArea.gameObject.SetActive(true);

		// Clearing m_isOpened means the next UpdateOpen takes its full open path again.
		m_isOpened = false;
		Button_Chef.RemoveEventListener( "selected", onSelectedEvent );
		Button_Chef.gameObject.SetActive(false);
		m_HereTime =  HERE_TIME;
		CharacterManager.Instance.ChefAnimationSet( AnimationType.FL_Idle, 2);

		// 셰프이동 한더라도 애니메이션이 되어버려서 추가
		CharacterManager.Instance.SetHideOrShowCharacterOnShefMode(false, _chefindex);
		MovingObjectManager.Instance.SetHideOrShowObjectOnShefMode(false);
		LayerManager.Instance.HideOrShowFoodInChefMode(false);

		LayerManager.Instance.ChefModeOn(m_selectedCharacter);
		Button_Time.gameObject.SetActive(false);
    }

	public bool IsOpened()
	{
		return m_isOpened;
	}

	/// <summary>
	/// Uses the back button's active state as the sign that chef mode is on.
	/// </summary>
	public bool IsChefMode()
	{
		if( Indicator_ChefMenu != null &&
			Indicator_ChefMenu.Button_Back != null &&
			Indicator_ChefMenu.Button_Back.IsActive() == true )
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Puts the chef button above a canvas position. For example, a chef at (100, 50) gives a
	/// button at (100, 230).
	/// </summary>
	public void SetObjectPos( Vector3 _objectPos )
	{
		Vector3 position = Button_Chef.GetLocalPosition();
		position.x = _objectPos.x;
		position.y = _objectPos.y + HEIGHT_BY_CHEF_BUTTON;
		Button_Chef.SetLocalPosition( position );
	}

	public void ResetHereTime( float _time = 0 )
	{
		m_HereTime = _time;
	}

	public void CoSetEnableHereButton (CharacterObject _obj)
	{
		Button_Chef.gameObject.SetActive(true);
		Single.Coroutine.StartCoroutine(SetEnableHereButton(_obj));
	}

	/// <summary>
	/// Keeps the chef button pinned above _obj each frame while counting m_HereTime in whole
	/// seconds. When it ends with the time used up and the button still visible, it sends "close",
	/// runs the guide quest and, during a friend visit, shows that friend's comment menu.
	/// </summary>
	public IEnumerator SetEnableHereButton (CharacterObject _obj)
	{
		float tempTime = 0.0f;

		// The loop runs while m_HereTime is at most HERE_TIME, or while fever is on or the gauge
		// is at least 0.9. For example, at 0.5 outside fever, starting from 0, it exits after
		// about 11 s, when m_HereTime reaches 11.
		while ( ( m_HereTime <= HERE_TIME ) ||
				(  (Single.User.GetFeverMode() == true || (Single.User.GetFeverMode() == false && Slider_Fever.value >= 0.9f) ) ) )//Max모드 이거나 Ready모드
		{
			tempTime += Time.deltaTime; //누적시간 체크
			if (m_transform.localScale.x < 1.0f)
			{
				m_transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);//밥버튼크기 1
			}

			if (tempTime > 1.0f) //1초가 지나면
			{
				m_HereTime += 1.0f;
				tempTime = 0.0f; // 누적시간 초기화.
			}

			if ( _obj != null )
			{
				Vector3 _objpos = _obj.GetLocalPos();
				Vector3 objPosByCanvas = LayerManager.Instance.revisionPositionByZoom( _objpos );

				SetObjectPos( objPosByCanvas );

				// If the selected chef changed, the wait ends. The count is forced to HERE_TIME
				// unless the profile panel is open with a ready gauge.
				if ( m_selectedCharacter != _obj )
				{
					if ( Single.UIPanel.Get<ProfileUIPanel>().IsOpened() == true )
					{
						if ( Slider_Fever.value < 0.9f )
						{
							m_HereTime = HERE_TIME;
						}
					}
					else
					{
						m_HereTime = HERE_TIME;
					}
					break;
				}
			}

			yield return null;
		}

		if ( m_HereTime >= HERE_TIME &&
		     Button_Chef.gameObject.activeSelf == true )
		{
			LayerManager.Instance.CloseCookMenu = false;
			DispatchEvent( new BaseEvent( "close", gameObject ) );

			Cook2.SingletonWithEventDispatch<GuideQuestManager>.Instance.ProcessGuideQuest();

			UpdateBallonBtn();

			if ( Single.User.IsVisitFriend() == true &&
			     Single.UIRestaurant.GetCountFriendUserComment() == true )
			{
				if ( Single.UIRestaurant.GetShowFriendUserCommentByClick() == true )
				{
					Single.UIRestaurant.SetShowFriendUserCommentByClick( false );
					Single.UIRestaurant.SetCountFriendUserComment( false );

					Single.UIRestaurant.ShowFriendUserCommentMenu();

					Single.UIRestaurant.MinimizeFriendUserComment();
				}
				else
				{
					Single.UIRestaurant.ShowFriendUserCommentMenu();
					Single.UIRestaurant.SetCountFriendUserComment( false );
				}
			}
		}
	}

	public void SetChefHereButtonTimeToMaxTime()
	{
		m_HereTime = HERE_TIME;
	}
	
	/// <summary>
	/// During fever, keeps showing the chef button once a second. Setting m_HereTime to HERE_TIME
	/// through SetChefButtonEnable or SetChefHereButtonTimeToMaxTime lets it exit after one more
	/// pass and hide the button.
	/// </summary>
	public IEnumerator SetEnableHereButtonOnFever (CharacterObject _obj)
	{
		WaitForSeconds delay = new WaitForSeconds(1.0f);

		while ( ( m_HereTime <= HERE_TIME ) && 
		         Single.User.GetFeverMode() == true)
		{
				if(Button_Chef.gameObject.activeSelf == false)
				{
					ChefButtonEnable(true);
				}
			
			yield return delay;
			m_HereTime += Time.deltaTime;
		}

		if ( m_HereTime >= HERE_TIME && Single.User.GetFeverMode() == true )
		{	
			Button_Chef.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The chef button is never shown while the back button is active.
	/// </summary>
	public void ChefButtonEnable(bool _enable)
	{
		bool beabled = _enable;
		if(Indicator_ChefMenu.Button_Back.gameObject.activeSelf == true)
		{
			beabled = false;
		}
		Button_Chef.gameObject.SetActive(beabled);
	}

	public void CoFeverMaxTimer()
	{
		Single.Coroutine.StartCoroutine(FeverMaxTimer());
	}

	/// <summary>
	/// Refreshes the display after returning to the restaurant. Fever seconds are recomputed from
	/// the static deadline. During fever it starts FeverMaxTimer; with a ratio from 0.9 up to 1.0
	/// (95 of 100 gives 0.95) it sets up the ready button and almost-fever effect.
	/// </summary>
	public void FeverCheck(bool _bBackFromLayout = false)
	{
		LayerManager.Instance.ChefEffectShow(true , _bBackFromLayout);
		Slider_Fever.gameObject.SetActive(Single.User.GetFeverMode());
		TimeSpan diff = EndTime_Fever_Max - ServerTime.Now;
		m_feverMaxTimePerSec = (float)diff.TotalSeconds;
		m_selectedCharacter = CharacterManager.Instance.GetCharacterObjectInfoByType(0, Cook2.CharacterType.Chef);
		if(Single.User.GetFeverMode() == true)
		{
			Single.Coroutine.StartCoroutine(FeverMaxTimer());
		}
		else
		{
			if(Single.User.Feverpoint < 0.9f)
			{
				LayerManager.Instance.EraseChefEffectHere(true);
			}
		}
		StartCoroutine(SetEnableHereButton(m_selectedCharacter));
		
		if(Single.User.GetFeverMode() == true)
		{
			CharacterManager.Instance.SetEffectChef(ChefEffect.FEVER, AnimationType.FL_Idle);
		}
		else if(0.9f <= (float)Single.User.Feverpoint / (float)Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax
		        && (float)Single.User.Feverpoint / (float)Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax < 1.0f)
		{
			SetCharacterEffect();
			LayerManager.Instance.EraseChefEffectHere( true );
			ChefButtonEnable(true);
			CharacterManager.Instance.SetEffectChef(ChefEffect.ALMOST_FEVER, AnimationType.FL_Idle);
		}
		UpdateBallonBtn();
	}

	/// <summary>
	/// Clamps the ratio to 1 at or above the maximum; 120 of 100 gives 1.
	/// </summary>
	public void SetSlider()
	{
		if ( Single.User.Feverpoint >= Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax )
		{
			Slider_Fever.value = 1;
		}
		else
		{
			float feverPoint = Single.User.Feverpoint;
			float feverMax = Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax;
			Slider_Fever.value = feverPoint / feverMax;
		}
	}

	/// <summary>
	/// Hides the comment buttons and slider, shows the menu and chef button again, and restarts
	/// pinning above the selected chef.
	/// </summary>
	public void UpdateFromGonro()
	{
        Button_UserComment.gameObject.SetActive(false);
		Button_UserCommentEmpty.gameObject.SetActive(false);

		Slider_Fever.gameObject.SetActive(false);
		UpdateBallonBtn();
		m_transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		if( Button_Chef.HasEventListener( "selected", onSelectedEvent ) == false )
		{
			Button_Chef.AddEventListener("selected", onSelectedEvent );
		}

		if ( m_selectedCharacter != null )
		{
			CoSetEnableHereButton( m_selectedCharacter );
		}
	}

	/// <summary>
	/// Picks the chef button sprite from fever mode and the slider; for example, 0.95 gives Ready
	/// with the button shown. During a friend visit, unless _bGotoHome is set, it forces Mark and
	/// hides the button.
	/// </summary>
	public void UpdateBallonBtn(bool _visitfriend = false, bool _bGotoHome = false)
	{
		if (_visitfriend == true) 
		{
			Image_ButtonChef.sprite = Sprite_Mark;
		}
		else 
		{
			if(Single.User.GetFeverMode() == true)
			{
				Image_ButtonChef.sprite = Sprite_Max;
				Button_Chef.gameObject.SetActive(false);
			}
			else if (Slider_Fever.value < 0.9f) 
			{
				Image_ButtonChef.sprite = Sprite_Mark;
			} 
			else if (0.9f <= Slider_Fever.value && Slider_Fever.value < 1.0f) 
			{
				Image_ButtonChef.sprite = Sprite_Ready;
				ChefButtonEnable(true);
			}
			else if(1.0f <= Slider_Fever.value)
			{
				Image_ButtonChef.sprite = Sprite_Max;
				ChefButtonEnable(true);
			} 

			if(Single.User.IsVisitFriend() == true && !_bGotoHome)
			{
				Image_ButtonChef.sprite = Sprite_Mark;
				Button_Chef.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows the menu with the current sprite and re-selects the chef; it adds the press listener
	/// without checking for an existing one.
	/// </summary>
	public void SetCharacterEffect()
	{
		UpdateBallonBtn();//셰프버튼의 이미지변화.
		Button_Chef.AddEventListener( "selected", onSelectedEvent );
		m_transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);//표시
		m_selectedCharacter = CharacterManager.Instance.GetCharacterObjectInfoByType(0, Cook2.CharacterType.Chef);
	}

	/// <summary>
	/// Moves the chef button above the selected chef each frame while both exist and the button is
	/// visible.
	/// </summary>
	private IEnumerator SetAroundEffect()
	{
		while ( m_selectedCharacter != null &&
		        Button_Chef.gameObject.activeSelf == true )
		{
			Vector3 _objpos = m_selectedCharacter.GetLocalPos();
			Vector3 _canvaspos = LayerManager.Instance.revisionPositionByZoom( _objpos );

			SetObjectPos(_canvaspos);
			yield return null;
		}
	}

	private IEnumerator CheckRequestChargeCookVitalByBathTicket()
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteChargeCookVital);
			
			Single.Web.RequestChargeCookVitalByBathTicket( Single.Web.GetProtocolSeq() );
		}
	}
	
	/// <summary>
	/// On success, adds the response's fever points, sets the ticket count to the server value,
	/// returns to NADE, completes every recipe timer and resets recipe times, then sends analytics
	/// events.
	/// </summary>
	private void onCompleteChargeCookVital(BaseEvent _event)
	{		
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.ChargeCookPointAndVitalByBathTicket );
		Res_ChargeCookPointAndVitalByBathTicket resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_ChargeCookPointAndVitalByBathTicket>(resultData);
		
		Single.Web.RemoveEventListener("common web complete", onCompleteChargeCookVital);
		
		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}

		Single.User.SetFeverPoint(Single.User.Feverpoint + resultDataObj.AddFeverPoint, true, eSceneType.Restaurant);

		Single.Web.SetAfterVitalCharge();
		Single.Web.SetAfterCookPointCharge();

		Single.User.BathTicket = (int)resultDataObj.RemainedItemCount;
		Indicator_ChefMenu.UpdateChefItemCount();

		Indicator_ChefMenu.Button_BlockBath.gameObject.SetActive(false);
		m_strokeEffect = SpineUIEffect.NADE;
		UpdateBallonBtn();

		List<CUserRecipeInfo> recipe = Single.User.GetRecipeInfo();
		for(int i = 0 ; i < recipe.Count ; i ++)
		{
			recipe[i].m_pTimer.Complete();
		}
		Single.User.ResetTimeToRecipeInfo();

		Dictionary<string, string> mkKeys = new Dictionary<string, string>();
		AppsFlyer.trackRichEvent("af_user_bath_sum", mkKeys);
		AppsFlyer.trackRichEvent("af_total_bath", mkKeys);
	}

	private IEnumerator CheckRequestEattingFoodStick()
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteEattingFoodStick);
			
			Single.Web.RequestEattingFoodStick( Single.Web.GetProtocolSeq() );
		}
	}
	
	private void onCompleteEattingFoodStick(BaseEvent _event)
	{		
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.EattingFoodStick );
		
		Res_EattingFoodStick resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_EattingFoodStick>(resultData);
		
		Single.Web.RemoveEventListener("common web complete", onCompleteEattingFoodStick);
		
		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}
		// Gacha points and the eat stick count come from the server, replacing local values.
		Single.User.GachaPoint = resultDataObj.TotalGachaPoint;
		Single.User.FriendFoodAllEatStick = (int)resultDataObj.RemainedItemCount;

		Indicator_ChefMenu.UpdateChefItemCount();

		m_eattingCountByStick = resultDataObj.EattingSocialUserCount;

		Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.USE_EAT_STICK_AND_FRIEND_COUNT;
		Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, true );

		Dictionary<string, string> mkKeys = new Dictionary<string, string>();
		AppsFlyer.trackRichEvent("af_user_eatstick", mkKeys);
		AppsFlyer.trackRichEvent("af_total_eatstick", mkKeys);
	}

	private IEnumerator CheckRequestStrokeStick()
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteStrokeStick);
			
			Single.Web.RequestStrokeStick( Single.Web.GetProtocolSeq() );
		}
	}
	
	/// <summary>
	/// On success, stores the palm stick count and experience, counts friends above the GM id range
	/// with no strokes left, then sets every friend's remaining strokes to 1. The count has to be
	/// taken before that reset loop.
	/// </summary>
	private void onCompleteStrokeStick(BaseEvent _event)
	{		
		Single.UIGlobal.CloseLoadingPanel();

		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.StrokeStick );
		Res_StrokeStick resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_StrokeStick>(resultData);
		
		Single.Web.RemoveEventListener("common web complete", onCompleteStrokeStick);
		
		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}
		Single.User.FriendChefAllPalmStick = (int)resultDataObj.RemainedItemCount;

		Indicator_ChefMenu.UpdateChefItemCount();
		if ( resultDataObj.TotalPlayerExp > 0 )
		{
			Single.User.RestaurantExp = resultDataObj.TotalPlayerExp;
		}

		m_strokeCountByStick = 0;
		List<Cook2.CUserFriendInfo> friendList = Single.User.GetFriendInfoListByFriendType( Cook2.CFriendType.Friend );
		for ( int i = 0; i < friendList.Count; i++ )
		{
			if ( friendList[i].FriendUID > Cook2.Constants.FRIEND_GM_RANGE )
			{
				if ( friendList[i].StrokeRemainCount == 0 )
				{
					m_strokeCountByStick++;
				}
			}
		}

		List<Cook2.CUserFriendInfo> tFriendList = Single.User.GetFriendInfoListByFriendType( Cook2.CFriendType.Friend );
		if ( tFriendList != null && tFriendList.Count > 0 )
		{
			CUserFriendInfo tFriendInfo;
			for ( int i = 0; i < tFriendList.Count; i++ )
			{
				tFriendInfo = Single.User.GetFriendInfoByUID( tFriendList[i].FriendUID );
				tFriendInfo.StrokeRemainCount = 1;
				Single.User.ChangeFriendInfoByRewardLevel15( tFriendInfo );
			}
		}

		Single.UIRestaurant.m_WarningMessage = Cook2.WarningMessageText.USE_PALM_STICK_AND_SHEF_COUNT;
		Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, true );

		Dictionary<string, string> mkKeys = new Dictionary<string, string>();
		AppsFlyer.trackRichEvent("af_user_greetingstick", mkKeys);
		AppsFlyer.trackRichEvent("af_total_greetingstick", mkKeys);
	}
	
	/// <summary>
	/// Returns without a request when _count is zero or less; for example, touch release with
	/// m_nadeCount at 0 sends nothing.
	/// </summary>
	private IEnumerator CheckRequestStrokeChef( int _socialuserid , int _count = 1 , int _location = 1 )
	{
		if ( _count <= 0 )
		{
			if (SelectServerSetting.m_ShowLog == true)
				Debug.Log("stroke count = " + _count);
			yield break;
		}
		if (SelectServerSetting.m_ShowLog == true)
			Debug.Log("stroke count = " + _count);

		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if( Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteStrokeChef);
			
			Single.Web.RequestStrokeChef( Single.Web.GetProtocolSeq() , _socialuserid , _count , _location );
		}
	}

	#region onCompleteStrokeChef
	/// <summary>
	/// On success, for a friend visit it adds stroke points to that friend's fever point and
	/// increments their remaining strokes. For one's own restaurant it clears m_nadeCount, takes
	/// the server's charge count, starts the refill timer when it is 0, and fetches the fever point
	/// again.
	/// </summary>
	private void onCompleteStrokeChef(BaseEvent _event)
	{		
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.StrokeChef );
		Res_StrokeChef resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_StrokeChef>(resultData);

		Single.Web.RemoveEventListener("common web complete", onCompleteStrokeChef);
		
		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}

		int remainedStrokeCount = resultDataObj.RemainedStrokeCount;
		if(SelectServerSetting.m_ShowLog == true)
			Debug.Log("resultData.RemainedStrokeCount = " + resultDataObj.RemainedStrokeCount);
		if ( Single.User.IsVisitFriend() == true )
		{
			if ( resultDataObj.TotalPlayerExp > 0)
			{
				Single.User.RestaurantExp = resultDataObj.TotalPlayerExp;
			}
			Single.User.SetFriendFeverPoint(Single.User.GetFriendFeverPoint()+resultDataObj.StrokePoint);
			Single.UIRestaurant.Menu_Chef.SetFriendFeverPoint();

			Cook2.CUserFriendInfo _friend = Single.User.GetFriendInfoByUID((ulong)Single.User.GetFriendUserId());
			_friend.StrokeRemainCount = _friend.StrokeRemainCount + 1;
			Single.User.ChangeFriendInfo(_friend);

		}
		else
		{
			if ( resultDataObj.TotalPlayerExp > 0 )
			{
				Single.User.RestaurantExp = resultDataObj.TotalPlayerExp;
			}

			// The server has now counted the strokes, so the local count starts over.
			m_nadeCount = 0;
			// 받은 남은 횟수 사용.
			Single.User.FeverChargeRemainedCount = remainedStrokeCount;
			if (Single.User.FeverChargeRemainedCount > 0)
			{
				NadeOk = true;
				BATH_TIME = 3.0f;
			}	
			else
			{
				NadeOk = false;
				if(resultDataObj.RemainedOneFeverCountTicks > 0)
				{
					SetNadeOneEnableTimer(resultDataObj.RemainedOneFeverCountTicks);

				}
			}

			StartCoroutine( CheckRequestGetFeverPointToCheck() );
		}

		Dictionary<string, string> mkKeys = new Dictionary<string, string>();
		AppsFlyer.trackRichEvent("af_user_greeting_sum", mkKeys);
	}
	#endregion
	
	/// <summary>
	/// Same wait-and-send flow as CheckRequestStrokeChef, handled by the same onCompleteStrokeChef.
	/// </summary>
	private IEnumerator CheckRequestStrokeChefToCheck( int _socialuserid , int _count = 1 , int _location = 1 )
	{
		if ( _count <= 0 )
		{
			if (SelectServerSetting.m_ShowLog == true)
				Debug.Log("stroke count = " + _count);
			yield break;
		}
		if (SelectServerSetting.m_ShowLog == true)
			Debug.Log("stroke count = " + _count);

		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteStrokeChef);
			
			Single.Web.RequestStrokeChef( Single.Web.GetProtocolSeq() , _socialuserid , _count , _location );
		}
	}

	private IEnumerator CheckRequestRunChefFeverTime()
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteRunChefFeverTime);
			
			Single.Web.RequestRunChefFeverTime( Single.Web.GetProtocolSeq() );
		}
	}
	
	private void onCompleteRunChefFeverTime(BaseEvent _event)
	{		
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.RunChefFeverTime );
		Res_RunChefFeverTime resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_RunChefFeverTime>(resultData);
		
		Single.Web.RemoveEventListener("common web complete", onCompleteRunChefFeverTime);
		
		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}

		// The fever end ticks are saved to the user and used to start the fever timer.
		Single.User.MaxFeverPointRemainedTime = resultDataObj.MaxFeverPointTicks;
		UpdateBallonBtn();
		SetFeverMaxEnableTimer( resultDataObj.MaxFeverPointTicks );

		CheckFeverImageShow();

		Dictionary<string, string> mkKeys = new Dictionary<string, string>();
		AppsFlyer.trackRichEvent("af_user_fever_sum", mkKeys);
	}

	#region get fever point
	private IEnumerator CheckRequestGetFeverPoint()
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteGetFeverPoint);

			Single.Web.RequestGetFeverPoint();
		}
	}
	
	/// <summary>
	/// Completes Open's deferred path: the fetched fever point is stored, then UpdateOpen runs with
	/// the arguments saved in Open.
	/// </summary>
	private void onCompleteGetFeverPoint(BaseEvent _event)
	{		
		Single.UIGlobal.CloseLoadingPanel();
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.GetFeverPoint );
		Res_GetFeverPoint resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_GetFeverPoint>(resultData);
		
		Single.Web.RemoveEventListener("common web complete", onCompleteGetFeverPoint);

		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}

		Single.User.SetFeverPoint( resultDataObj.FeverPoint, false, eSceneType.Restaurant );

		UpdateOpen(tempuid , tempchefbtn);

		if(SelectServerSetting.m_ShowLog == true)
		{
			Debug.Log(resultDataObj.FeverPoint);
			Debug.Log(NadeOneEnableSecond);
		}
	}
	#endregion

	#region get fever point to check
	private IEnumerator CheckRequestGetFeverPointToCheck()
	{
		while ( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", onCompleteGetFeverPointToCheck);
			
			Single.Web.RequestGetFeverPointToCheck();
		}
	}
	/// <summary>
	/// Only stores the fetched point; it neither closes the loading panel nor refreshes the menu.
	/// </summary>
	public	void onCompleteGetFeverPointToCheck(BaseEvent _event)
	{		
		//점수를 가져온 후 이벤트에 따라 점수갱신을 해야하기에 여기에서는 가져온값만 갱신함.
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.GetFeverPoint );
		Res_GetFeverPoint resultDataObj = Cook2Network.GameReceivePacket.ResponsePacketData<Res_GetFeverPoint>(resultData);
		
		Single.Web.RemoveEventListener("common web complete", onCompleteGetFeverPointToCheck);
		
		if ( resultDataObj == null ||
		     resultDataObj.Result != 0 ||
		     string.IsNullOrEmpty( resultData ) )
		{
			return;
		}

		Single.User.SetFeverPoint( resultDataObj.FeverPoint, false, eSceneType.Restaurant );
	}
	#endregion

	/// <summary>
	/// The loading panel opened here is closed by the response handler.
	/// </summary>
	public void RequestEattingFoodStick()
	{		
		Single.UIGlobal.OpenLoadingPanel();
		
		StartCoroutine( CheckRequestEattingFoodStick() );		
	}
	
	public void RequestStrokeStick()
	{		
		Single.UIGlobal.OpenLoadingPanel();
		
		StartCoroutine( CheckRequestStrokeStick() );		
	}

	/// <summary>
	/// Indexes outside the pool are ignored. It re-initialises the graphic, plays the animation and
	/// hooks CompleteAnimation.
	/// </summary>
	public void PlayAnimationList(string animationName , int index , bool _loop = false)
	{
		if(SpineUIList != null)
		{
			if(0<= index && SpineUIList.Length > index)
			{
				SpineUIList[index].GetSkeletonGraphic().Initialize(true);
				SpineUIList[index].GetSkeletonGraphic().AnimationState.SetAnimation(0, animationName, _loop);
				SpineUIList[index].GetSkeletonGraphic().AnimationState.Complete += CompleteAnimation;
			}
		}
	}

	/// <summary>
	/// Removes itself from the animation state when it fires.
	/// </summary>
	private void CompleteAnimationList(Spine.AnimationState state, int trackIndex, int loopCount)
	{
	    state.Complete -= CompleteAnimationList;
	}

	/// <summary>
	/// Shows the "good" effect and hooks a handler that hides it again when the animation
	/// completes.
	/// </summary>
	public void PlayAnimationGood( string animationName , bool _loop = false )
	{
		m_SpineUIGood.gameObject.SetActive(true);
		m_SpineUIGood.GetSkeletonGraphic().Initialize(true);
		m_SpineUIGood.GetSkeletonGraphic().AnimationState.SetAnimation(0, animationName, _loop);
		m_SpineUIGood.GetSkeletonGraphic().AnimationState.Complete += CompleteAnimationGood;
	}
	
	private void CompleteAnimationGood(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= CompleteAnimationGood;
		m_SpineUIGood.gameObject.SetActive(false);
	}

	/// <summary>
	/// Each call hooks CompleteAnimation again; that handler removes itself on the first
	/// completion.
	/// </summary>
	public void PlayAnimation(string animationName , bool _loop = false)
	{
		if( m_graphic != null )
		{
			m_graphic.Initialize(true);
			m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
			m_graphic.AnimationState.Complete += CompleteAnimation;
		}
	}

	public void StopAnimation()
	{
		if( m_graphic != null )
		{
			if(null != m_graphic.AnimationState)
			{
				m_graphic.AnimationState.ClearTracks();	
			}
		}
	}
	
	/// <summary>
	/// In NADE with charges left, replays fl_action once through PlayAnimation, which hooks this
	/// handler again, so the animation repeats while charges remain.
	/// </summary>
	private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
	{
	    state.Complete -= CompleteAnimation;
		switch(m_strokeEffect)
		{
		case SpineUIEffect.NADE:
			if(Single.User.FeverChargeRemainedCount > 0)
				PlayAnimation("fl_action" , false);
			break;
		}
	}

	/// <summary>
	/// 이것때문에 메뉴버튼이 기대와 달리 메뉴를 클로우즈하고도 이상동작이 발생해서 해결
	/// </summary>
	public void SetPreventChefMode()
	{
		bChefOpenPrevent = true;
		Invoke("PreventChefModeRelease" , 1.0f );
	}

	private void PreventChefModeRelease()
	{
		bChefOpenPrevent = false;
	}

	/// <summary>
	/// In chef mode, a UI button other than the bath block being selected keeps the touch from
	/// counting as a release. Otherwise, the touch ends when fewer than one touch is down, or on
	/// mouse-up in the Windows editor. The flags set here stop the stroke coroutines.
	/// </summary>
	private void Update()
	{
		if ( m_isStartChefMode == true )
		{
			GameObject lastObj = Single.UIRestaurant.m_EventSystem.currentSelectedGameObject;

			if ( lastObj )
			{
				BaseUIButton btn = lastObj.GetComponent<BaseUIButton>();
				
				if ( btn && btn != Indicator_ChefMenu.Button_BlockBath )
				{
					return;
				}
			}


			// && binds tighter than ||, so this tests the two platform cases separately.
			if ( ( Application.platform.Equals( RuntimePlatform.WindowsEditor ) == false ) && ( CKSingleton<InputManager>.Instance.touchCount < 1 ) ||
			     ( Application.platform.Equals( RuntimePlatform.WindowsEditor ) == true ) && ( Input.GetMouseButtonUp(0) == true ) )
			{
				m_isTouchUp = true;
				m_isStrokeChef = false;
			}
		}
	}
}
