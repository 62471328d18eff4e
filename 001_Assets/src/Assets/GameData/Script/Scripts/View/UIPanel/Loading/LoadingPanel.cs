/***************************************************************************************************/
/**
	loading panel. (LoadingPanel.cs)
	
	목적 : LoadingPanel을 정의. 씬 변환 사이에서 로딩 상테를 알려주는 패널.
*/
/***************************************************************************************************/

using UnityEngine;
using UnityEngine.UI;
using Cook2;
using System;
using UnityEngine.Profiling;

/// <summary>
/// loading panel.
/// </summary>
public class LoadingPanel : BasePanel
{
	#region Define

    // loading indicator 갯수
    private const int COUNT_INDICATOR = 5;

    // loading indicator 간격 변경 시간
    private const float TIME_FRAME_FOR_INDICATOR = 0.1f;

    // loading indicator 간격
    private const float DISTANCE_INDICATOR = 170f;

    // 로딩 TIP 문자열 Min 인덱스
    private const int STRING_TIP_MIN = 19010000;

    // 로딩 TIP 문자열 Max 인덱스
    private const int STRING_TIP_MAX = 19010000;

	// 로딩 TIP 문자열 마지막 인덱스
	private const int STRING_TIP_END_INDEX = 16;

	/// <summary>
    /// loading indicator 위치.
    /// </summary>
    private const float POS_Y_LOADING_WITH_TAP = 90f;

	/// <summary>
	/// Initial value for fTipTime, in seconds.
	/// </summary>
	private const float TIP_CHANGE_TIME = 5;

	#endregion

	#region GamePlayVariables

	[Tooltip("loading bar animation component.")]
    public Animator Animator_Loading;

	public Image Image_AniBackground;

	[Tooltip("로딩바.")]
    public Image[] List_ImageIndicators;

    // spine 로딩바 숫자 표기를 위해 추가.
    public Image[] List_ImageIndicators2;
    /// <summary>
    /// Head of the fading trail in List_ImageIndicators. It is kept in [0, Length) and moves back
    /// one slot per tick.
    /// </summary>
    private int m_currentIndex;
    private int m_currentIndex2;

	[Tooltip("화면 전체 활성화 여부.")]
	public Image Image_ClickPrevent;

	[Tooltip("로딩량 텍스트")]
	public Text Text_LoadingPercent;

	[Tooltip("로딩바 OFF 상태. 태블릿 등에서 출력됨.")]
	public Image Image_LoadingContentBG;

	[Tooltip("로딩바. Spine ")]
	public Image Image_Loading;

	// spine 로딩바 숫자 표기를 위해 추가.
	public Image Image_Loading2;

	[Tooltip("로딩 tip 텍스트.")]
	public Text Text_LoadingDesc;

	[Tooltip("로딩바 Spine.")]
	public SkeletonGraphic SpineUI_Loading;

	// spine 로딩바 숫자 표기를 위해 추가.
	public SkeletonGraphic SpineUI_Loading2;

	private float fTipTime = TIP_CHANGE_TIME;

    #endregion

	#region MonoBehaviour

	/// <summary>
    /// awake event.
    /// </summary>
    public override void Awake()
	{
		// Base setup runs before the child visuals are hidden.
		base.Awake();

		this.m_currentIndex = 0;

        // Spine 로딩바 숫자 표기를 위해 추가
        this.m_currentIndex2 = 0;

        this.ChangeLoadingDesc();

		// All spinner variants start hidden. onStartBringIn decides which one is shown.
		this.Image_Loading.gameObject.SetActive(false);

        // SpineUI 로딩바 숫자 표기를 위해 추가
        if (this.Image_Loading2 != null)
        {
            this.Image_Loading2.gameObject.SetActive(false);
        }
		
		this.SpineUI_Loading.gameObject.SetActive(false);

		this.SpineUI_Loading2.gameObject.SetActive(false);

		this.Text_LoadingDesc.text = string.Empty;

	} // function Awake	
    	    
    /// <summary>
	/// Update 이벤트.
	/// </summary>
	private void Update ()
	{
		// The tip text is only touched while the percent background is shown.
		if(null == Image_LoadingContentBG)
		{
			return;
		}		
		
		// 로딩 바.
		if( this.Image_LoadingContentBG.gameObject.activeSelf )
		{
			// Runs every frame while the background is active, so the tip text is cleared each
			// frame.
			this.ChangeLoadingDesc();
		}		
	}

	#endregion

	#region CookApp GamePlayFunction

	/// <summary>
	/// loading tip change.
	/// </summary>
	private void ChangeLoadingDesc()
	{
		// text setting.
		Text_LoadingDesc.text = string.Empty;
	}// func ChangeLoadingDesc

	/// <summary>
	/// loading indicator 표시여부 결정.
	/// </summary>
	public void SetLoadingDesc( bool _enable )
	{
		this.Image_Loading.gameObject.SetActive( _enable );

		// Toggling also lifts the image 90 units up. onStartBringIn and onEndedDismiss move it
		// back to the centre.
		this.Image_Loading.transform.localPosition = new Vector3( 0f, POS_Y_LOADING_WITH_TAP, 0f );

        // spine 로딩바 숫자 표기를 위해 추가
        this.Image_Loading2.gameObject.SetActive(false);

        // The number-display variants stay hidden here whatever _enable is.
        this.SpineUI_Loading.gameObject.SetActive( _enable );

		this.SpineUI_Loading2.gameObject.SetActive( false );
	}// func SetLoadingDesc

	/// <summary>
	/// loading percent unity setting.
	/// </summary>
	public void SetLoadingPercent( string _str, SceneLoadingPanel _scenepanel )
	{
		// _str gets a "%" appended, so "42" shows as "42%". Showing the content background also
		// starts the per-frame tip clearing in Update.
		this.Text_LoadingPercent.gameObject.SetActive( true );

		// text setting.
		this.Text_LoadingPercent.text = _str + "%";

		this.Image_LoadingContentBG.gameObject.SetActive( true );
		
	}// func SetLoadingPercent

	/// <summary>
	/// 식당씬 여부 체크.
	/// </summary>
	private bool IsValidRestaurant()
	{
		// True only outside the Loading scene, in the Restaurant scene, with UIManager and the
		// restaurant UI present, and with the curtain not down.
		return	Single.Scene.GetActiveScene() != eSceneType.Loading && 
				Single.Scene.GetCurrentScene() == eSceneType.Restaurant &&
				CKSingleton<UIManager>.IsExists == true &&
				Single.UIRestaurant != null &&
				Single.UIGlobal.IsDownCurtain() == false;
	}// func IsValidRestarant

	private bool IsValidTown()
	{
		return Single.Scene.GetCurrentScene() == eSceneType.Town &&
				Single.UITown != null &&
				Single.UIGlobal.IsDownCurtain() == false;
	}// func IsValidTown

	private bool IsValidIntro()
	{
		return Single.Scene.GetCurrentScene() == eSceneType.Intro;
	}// func IsValidIntro

	#endregion
	
	#region CookAppEvent

	/// <summary>
	/// on start to except bring in state event.
	/// </summary>
	protected override void onStartBringIn()
	{
		this.m_state = PanelState.BringIn;

		this.Text_LoadingPercent.gameObject.SetActive( false );

		// spine 3.6로 변경되면서 초반에 로딩바가 멈추는 문제 해결 (exec -> Spine_Initialize)
		// 처음에만 로딩바가 멈춰 있어서 이미지로 처리 했지만 뒤로가기 상황에서 언로드 되어서 스파인으로 변경
		// 그런데 뒤로가기 상황에 스파인이 로딩된 이후에는 멈추는 현상이 발생하지 않음.
		this.SpineUI_Loading.Initialize( true );

		// Tracks are cleared so the loop restarts on track 0 with nothing left from the last run.
		this.SpineUI_Loading.AnimationState.ClearTracks();

		this.SpineUI_Loading.AnimationState.SetAnimation( 0, "fl_loop", true );

		this.SpineUI_Loading.gameObject.SetActive( true );

		this.Image_Loading.gameObject.SetActive( true );

		// Moves back to the centre, since SetLoadingDesc may have left it 90 units up.
		this.Image_Loading.transform.localPosition = new Vector3( 0f, 0f, 0f );

        // 로딩바 숫자표기를 위해 추가.
        this.Image_Loading2.gameObject.SetActive(false);

        this.SpineUI_Loading2.gameObject.SetActive( false );

		// In these scenes SpineUI_Loading2 replaces the default spinner. Image_Loading is hidden,
		// so the first indicator layout branch below does not run.
		if( IsValidIntro() || IsValidRestaurant() || IsValidTown() )	// 인트로,	식당씬,	타운씬
		{
			this.Image_Loading.gameObject.SetActive( false );

			this.SpineUI_Loading.gameObject.SetActive( false );

			this.SpineUI_Loading2.Initialize( true );

			this.SpineUI_Loading2.AnimationState.ClearTracks();

			this.SpineUI_Loading2.AnimationState.SetAnimation( 0, "fl_loop", true );

			this.SpineUI_Loading2.gameObject.SetActive( true );
		}

		this.Image_LoadingContentBG.gameObject.SetActive( false );


		this.Image_ClickPrevent.gameObject.SetActive(true);

		if( this.Image_Loading.gameObject.activeSelf )
		{
			// Indicators are spread evenly on a circle of radius 170. With 8 indicators the step
			// is 45°, so index 2 lands at (0, 170). An empty array skips the loop.
			float rotation = 360f / this.List_ImageIndicators.Length;

			for( int i = 0; i < this.List_ImageIndicators.Length; i++ )
			{
				Vector3 vector_indicator = this.List_ImageIndicators[ i ].transform.localPosition;

				vector_indicator.x = Mathf.Cos( MathUtility.Deg2Rad( rotation * i ) ) * DISTANCE_INDICATOR;
				vector_indicator.y = Mathf.Sin( MathUtility.Deg2Rad( rotation * i ) ) * DISTANCE_INDICATOR;

				this.List_ImageIndicators[ i ].transform.localPosition = vector_indicator;

				// color
				Color indicator_color = this.List_ImageIndicators[ i ].color;

				// Only the head starts faintly visible and the rest at alpha 0.
				// processLoadingIndicator grows the trail from this state.
				if( i.Equals( 0 ) )
				{
					indicator_color.a = TIME_FRAME_FOR_INDICATOR;
				}
				else
				{
					indicator_color.a = 0f;
				}

				this.List_ImageIndicators[ i ].color = indicator_color;

				// Indicators stay hidden until the bring-in tween completes.
				this.List_ImageIndicators[ i ].gameObject.SetActive( false );

			} // for
		}
        else if (this.Image_Loading2.gameObject.activeSelf)
        {
            float rotation = 360f / this.List_ImageIndicators2.Length;

            for (int i = 0; i < this.List_ImageIndicators2.Length; i++)
            {
                Vector3 vector_indicator = this.List_ImageIndicators2[i].transform.localPosition;

                vector_indicator.x = Mathf.Cos(MathUtility.Deg2Rad(rotation * i)) * DISTANCE_INDICATOR;
                vector_indicator.y = Mathf.Sin(MathUtility.Deg2Rad(rotation * i)) * DISTANCE_INDICATOR;

                this.List_ImageIndicators2[i].transform.localPosition = vector_indicator;

                // color
                Color indicator_color = this.List_ImageIndicators2[i].color;

                if (i.Equals(0))
                {
                    indicator_color.a = TIME_FRAME_FOR_INDICATOR;
                }
                else
                {
                    indicator_color.a = 0f;
                }

                this.List_ImageIndicators2[i].color = indicator_color;

                this.List_ImageIndicators2[i].gameObject.SetActive(false);

            } // for
        }

        // Scaled to zero so the tweens in onEndedBringIn grow them from nothing.
        this.Image_AniBackground.transform.localScale = new Vector3( 0f, 0f, 1f );

		this.Animator_Loading.transform.localScale = new Vector3( 0f, 0f, 1f );

		this.Image_AniBackground.gameObject.SetActive( false );

		this.Animator_Loading.gameObject.SetActive( false );

		this.MaskingBG();

		// There is no separate bring-in wait; the open state begins at once.
		this.onEndedBringIn();
	}// func onStartBringIn

	/// <summary>
	/// on ended to except bring in state event.
	/// </summary>
	protected override void onEndedBringIn()
	{
		this.m_state = PanelState.Open;

		this.SetEnable( true );

		this.m_transform.localScale = new Vector3( 1f, 1f, 1f );

		this.Image_AniBackground.gameObject.SetActive( true );

		this.Animator_Loading.gameObject.SetActive( true );

		// Playback stays stopped until the scale tween completes, then Play starts it.
		this.Animator_Loading.StopPlayback();
		
		LeanTween.scale( this.Image_AniBackground.gameObject, new Vector3( 1f, 1f, 1f ), 0.25f ).setEase( LeanTweenType.easeOutExpo );

		// Starts 0.1 s after the background tween. Its completion shows the indicators, starts the
		// trail and sends "opened loading".
		LeanTween.scale( this.Animator_Loading.gameObject, new Vector3( 1f, 1f, 1f ), 0.3f ).setEase( LeanTweenType.easeOutBack ).setDelay( TIME_FRAME_FOR_INDICATOR ).setOnComplete( this.onCompleteBringInAnimation );
	}// func onEndedBringIn

	/// <summary>
	/// on complete to bring in animation event.
	/// </summary>
	private void onCompleteBringInAnimation()
	{
		if( this.Image_Loading.gameObject.activeSelf )
		{
			for( int i = 0; i < this.List_ImageIndicators.Length; i++ )
			{
				this.List_ImageIndicators[ i ].gameObject.SetActive( true );
			}
		}
        else if (this.Image_Loading2.gameObject.activeSelf)
        {
            for (int i = 0; i < this.List_ImageIndicators2.Length; i++)
            {
                this.List_ImageIndicators2[i].gameObject.SetActive(true);
            }
        }

        this.Animator_Loading.Play( 0 );

		if( this.Image_Loading.gameObject.activeSelf )
		{
			this.processLoadingIndicator();
		}
        else if (this.Image_Loading2.gameObject.activeSelf)
        {
            this.processLoadingIndicator2();
        }

        // Listeners learn the panel is open only after the animation has finished.
        this.DispatchEvent( new BaseEvent( "opened loading", this.gameObject ) );
	}// func onCompleteBringInAnimation

	/// <summary>
	/// on start to except dismiss state event.
	/// </summary>
	protected override void onStartDismiss()
	{
		this.m_state = PanelState.Dismiss;
		
		this.SetEnable( false );

		// The indicator loops reschedule themselves by name. Without these cancels they would keep
		// ticking after close, and the names must match the method names.
		this.Animator_Loading.Stop();

		this.CancelInvoke( "processLoadingIndicator" );

        // Spine 로딩바 숫자 표기를 위해 추가
        this.CancelInvoke("processLoadingIndicator2");

        for ( int i = 0 ; i < this.List_ImageIndicators.Length ; i++ )
		{
			this.List_ImageIndicators[ i ].gameObject.SetActive( false );
		}

        // Spine 로딩바 숫자 표기를 위해 추가
        for (int i = 0; i < this.List_ImageIndicators2.Length; i++)
	    {
		    this.List_ImageIndicators2[i].gameObject.SetActive(false);
	    }

        LeanTween.scale( this.Animator_Loading.gameObject, new Vector3( 0f, 0f, 1f ), 0.25f ).setEase( LeanTweenType.easeInBack );

		// The background shrinks 0.1 s after the animator tween starts. Its completion finishes
		// the dismiss.
		LeanTween.scale( this.Image_AniBackground.gameObject, new Vector3( 0f, 0f, 1f ), 0.3f ).setEase( LeanTweenType.easeInExpo ).setDelay( TIME_FRAME_FOR_INDICATOR ).setOnComplete( this.onCompleteDismissAnimation );
	}// func onStartDismiss

	/// <summary>
	/// on complete to dismis animation event.
	/// </summary>
	private void onCompleteDismissAnimation()
	{
		this.onEndedDismiss();
	}// func onCompleteDismissAnimation

	/// <summary>
	/// on ended to except dismiss state event.
	/// </summary>
	protected override void onEndedDismiss()
	{
		// 로딩바가 실제로 꺼진 후에 spine이 비활성화 되도록 변경
		this.SpineUI_Loading.gameObject.SetActive( false );
			
		this.SpineUI_Loading2.gameObject.SetActive( false );

		// Scale zero matches the start state that onStartBringIn expects.
		this.m_transform.localScale = new Vector3( 0f, 0f, 1f );

		this.m_state = PanelState.Closed;

		this.Image_ClickPrevent.gameObject.SetActive( false );

		// Restores the default spinner so the next bring-in starts from the same state.
		this.Image_Loading.gameObject.SetActive( true );
		
		this.Image_Loading.transform.localPosition = new Vector3( 0f, 0f, 0f );

        // SpineUI 로딩바 숫자 표기를 위해 추가
        this.Image_Loading2.gameObject.SetActive(false);

		// When a gacha panel is open in the restaurant, its click lock is released once loading
		// closes.
		if( Single.UIRestaurant != null && Single.UIPanel != null && Single.UIPanel.Get<GachaPanel>().isOpened == true )
        {
            Single.UIPanel.Get<GachaPanel>().PreventDoubleClick( false );
        }

		// "close loading" is sent after the object is deactivated, so listeners see the panel
		// already inactive.
		this.gameObject.SetActive( false );
		
		this.DispatchEvent( new BaseEvent( "close loading", this.gameObject ) );

	}// func onEndedDismiss

    /// <summary>
    /// loading indicator animation process.
    /// </summary>
    private void processLoadingIndicator()
    {
        if (this.List_ImageIndicators != null && 0 < this.List_ImageIndicators.Length)
        {
            // Walks up to 6 slots from the head and sets alpha to (5 - i) / 5: 1.0, 0.8, 0.6, 0.4,
            // 0.2, 0. It stops at the first later slot still at 0, so the trail lengthens over the
            // first ticks.
            for (int i = 0; i < COUNT_INDICATOR + 1; i++)
            {
                int index = this.m_currentIndex + i;

                // A single wrap covers index up to Length + 4, so this needs at least
                // COUNT_INDICATOR indicators.
                if (this.List_ImageIndicators.Length <= index)
                {
                    index -= this.List_ImageIndicators.Length;
                }

                Color indicator_color = this.List_ImageIndicators[index].color;

                if (i.Equals(0) || indicator_color.a.Equals(0f) == false)
                {
                    indicator_color.a = (COUNT_INDICATOR - i) / (float)COUNT_INDICATOR;

                    this.List_ImageIndicators[index].color = indicator_color;
                }
                else
                {
                    break;
                }
            } // for

            // Moving the head backwards makes the trail rotate toward lower indices.
            --this.m_currentIndex;

            if (this.m_currentIndex < 0)
            {
                this.m_currentIndex += this.List_ImageIndicators.Length;
            }

            // Repeats every 0.1 s until CancelInvoke in onStartDismiss. A null or empty array ends
            // the loop.
            this.Invoke("processLoadingIndicator", TIME_FRAME_FOR_INDICATOR);
        }
    }// func processLoadingIndicator

    /// <summary>
    /// loading indicator2 animation process.
    /// </summary>
    private void processLoadingIndicator2()
    {
        if (this.List_ImageIndicators2 != null && 0 < this.List_ImageIndicators2.Length)
        {
            // Same trail logic as processLoadingIndicator, on the second indicator set with its
            // own head index.
            for (int i = 0; i < COUNT_INDICATOR + 1; i++)
            {
                int index = this.m_currentIndex2 + i;

                if (this.List_ImageIndicators2.Length <= index)
                {
                    index -= this.List_ImageIndicators2.Length;
                }

                Color indicator_color = this.List_ImageIndicators2[index].color;

                if (i.Equals(0) || indicator_color.a.Equals(0f) == false)
                {
                    indicator_color.a = (COUNT_INDICATOR - i) / (float)COUNT_INDICATOR;

                    this.List_ImageIndicators2[index].color = indicator_color;
                }
                else
                {
                    break;
                }
            } // for

            --this.m_currentIndex2;

            if (this.m_currentIndex2 < 0)
            {
                this.m_currentIndex2 += this.List_ImageIndicators2.Length;
            }

            this.Invoke("processLoadingIndicator2", TIME_FRAME_FOR_INDICATOR);
        }
    }// func processLoadingIndicator2

    #endregion
}// class LoadingPanel.
