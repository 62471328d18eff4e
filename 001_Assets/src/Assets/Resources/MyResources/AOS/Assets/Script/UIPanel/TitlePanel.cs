/*
 * Drives the title screen: Initialize sets the loading status text, runs the base panel setup and
 * hides the accumulated-account button in release builds. The start button raises a "button down"
 * ButtonEvent to listeners unless the move-data popup is open. InitTween hides the start button
 * and fades out the description, while CompleteTween stops any running coroutines and forces every
 * element to its final visible state. The notice button opens a single WebViewPanel and disables
 * itself, and EnableNoticeButton(float) re-enables it after a delay.
 */
using UnityEngine;
using System.Collections;
using GameProtocol;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class TitlePanel : BasePanel {

    [SerializeField] public Button m_pBtnStart;
    [SerializeField] public CanvasRenderer m_canvasRendererBackground;
    [SerializeField] public Button m_buttonSkipTween;

    [SerializeField] public List< GameObject > m_listCharacterImageList;
    [SerializeField] public GameObject m_goButtonStart;
    [SerializeField] public CanvasRenderer m_canvasRendererButtonAccumAccount;
    [SerializeField] public CanvasRenderer m_canvasRendererButtonDescription;
    [SerializeField]
    public MoveDataOnTitlePanel m_MoveDataOnTitlePanel;
    [SerializeField]
    public Text m_LoadingStatus;
    [SerializeField]
    public Text m_clientVersion;
    [SerializeField]
    public UnityEngine.UI.Button ShowNoticeButton;

    /// <summary>
    /// Sets the status text before base.Initialize; the accumulated-account button stays visible
    /// unless SelectServerSetting marks a release version.
    /// </summary>
    protected override void Initialize()
    {
        if(m_LoadingStatus != null)
        {
            m_LoadingStatus.text = "ゲームデータを確認中です。";
        }
        base.Initialize();

        onEndedBringIn();
        SetPanelSize(1.0f);

        if(m_canvasRendererButtonAccumAccount != null)
        {

           if(SelectServerSetting.m_isReleaseVersion == true)
           {
              m_canvasRendererButtonAccumAccount.gameObject.SetActive(false);
           }
        }
    }

    /// <summary>
    /// A missing start button makes this a no-op.
    /// </summary>
    public void SetActiveToStartBtn(bool bIsActive)
    {
        if (null == m_pBtnStart) {
            return;
        }

        m_pBtnStart.gameObject.SetActive(bIsActive);
    }

    public void SetClientVersion()
    {
        m_clientVersion.text = "Ver. " + Single.Table.GetClientVersion();
    }

    /// <summary>
    /// Clicks are ignored while the move-data popup reports itself open; otherwise a GA screen may
    /// be logged, then "button down" goes to this panel's listeners.
    /// </summary>
    public void OnEventToStartButton()
    {
        if (null != m_MoveDataOnTitlePanel && true == m_MoveDataOnTitlePanel.IsOpened())
        {
            return;
        }

        if(SelectServerSetting.m_ProcessGA == true && GAManager.Instance != null)
        {
           GAManager.Instance.LogScreen("08_TitleScreenTab");
        }

        Debug.Log("------------Button start clicked");
        DispatchEvent(new ButtonEvent("button down", this));
    }

    public void StartTweenLogin()
    {
        InitTween();
    }

    public void SkipTweenLogin()
    {
        CompleteTween();
    }

    public void OnEventSkipTween()
    {
        SkipTweenLogin();
    }
    /// <summary>
    /// Leaves the screen in its pre-tween state, with no start button and a transparent
    /// description, until CompleteTween or TweenButton restores them.
    /// </summary>
    public void InitTween()
    {
        m_goButtonStart.SetActive( false );
        m_canvasRendererButtonDescription.SetAlpha( 0.0f );
    }


    /// <summary>
    /// StopAllCoroutines halts any tween on this component, PingPongIntroColor included, so no
    /// coroutine overwrites the final white background and full opacity forced here.
    /// </summary>
    void CompleteTween()
    {
        StopAllCoroutines();

        m_canvasRendererBackground.SetColor( Color.white );
        m_goButtonStart.SetActive( true );
        m_canvasRendererButtonAccumAccount.SetAlpha( 1.0f );
        m_canvasRendererButtonDescription.SetAlpha( 1.0f );
    }

    System.Collections.IEnumerator TweenBackgroundColor()
    {
        StartCoroutine( TweenTitleAndCharacter() );
        yield return null;
    }

    System.Collections.IEnumerator TweenTitleAndCharacter()
    {
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Deactivates every image and then activates one; the int overload of Random.Range excludes
    /// its maximum, so with three images the index is 0, 1 or 2, and the list needs at least one
    /// entry.
    /// </summary>
    void ActiveRandomCharacter()
    {
        for( int iIndex = 0; iIndex < m_listCharacterImageList.Count; ++iIndex ) {
            m_listCharacterImageList[ iIndex ].SetActive( false );
        }

        m_listCharacterImageList[ UnityEngine.Random.Range( 0, m_listCharacterImageList.Count ) ].SetActive( true );
    }

    /// <summary>
    /// Notifies UILogin's onTweenComplete before snapping the panel to its final state.
    /// </summary>
    public void OnEventTweenButton()
    {
        if( null != Single.UILogin && null != Single.UILogin.onTweenComplete ) {
            Single.UILogin.onTweenComplete.Invoke();
        }

        CompleteTween();
    }

    /// <summary>
    /// Fades both renderers from 0 at 4 per second, about a quarter second; at 60 fps each frame
    /// adds about 0.067, so roughly 15 frames, and the last alpha may pass 1. The start button
    /// appears only after the fade, and the coroutine exits early if either renderer is null.
    /// </summary>
    System.Collections.IEnumerator TweenButton()
    {
        if( null == m_canvasRendererButtonDescription ||
            null == m_canvasRendererButtonAccumAccount ) yield break;

        float fAccum = 0.0f;
        m_canvasRendererButtonDescription.SetAlpha( fAccum );
        m_canvasRendererButtonAccumAccount.SetAlpha( fAccum );

        yield return new WaitForEndOfFrame();

        while( fAccum < 1.0f ) {
            fAccum += Time.deltaTime * 4.0f;

            m_canvasRendererButtonDescription.SetAlpha( fAccum );
            m_canvasRendererButtonAccumAccount.SetAlpha( fAccum );
            yield return null;
        }

        m_goButtonStart.SetActive( true );
    }

    public void StartTweenIntro( Action onComplete )
    {
        StartCoroutine( PingPongIntroColor( onComplete ) );
    }

    /// <summary>
    /// fAccum starts at 1.0, so the first loop's condition is already false; after the 0.5 second
    /// wait the background goes from white to black at 2 per second, about half a second, with
    /// alpha held at 1, and then onComplete runs.
    /// </summary>
    System.Collections.IEnumerator PingPongIntroColor( Action onComplete )
    {
        Color cColor = Color.black;
        float fAccum = 1.0f;
        yield return new WaitForEndOfFrame();

        while( fAccum < 1.0f ) {
            fAccum +=2.0f* Time.deltaTime;
            cColor = Color.white * fAccum;
            cColor.a = 1.0f;
            m_canvasRendererBackground.SetColor( cColor );
            yield return null;
        }

        yield return new WaitForSeconds( 0.5f );

        while( 0.0f < fAccum ) {
            fAccum -=2.0f* Time.deltaTime;
            cColor = Color.white * fAccum;
            cColor.a = 1.0f;
            m_canvasRendererBackground.SetColor( cColor );
            yield return null;
        }

        // 실행한 후 파괴한다.
        if( null != onComplete ) {
            onComplete();
            onComplete = null;
        }
    }

    /// <summary>
    /// Activates the popup's GameObject and then calls BringIn with a null argument.
    /// </summary>
    public void ShowMoveDataPopup()
    {
        if(SelectServerSetting.m_ShowLog == true)
        {
            Debug.Log("Clicked Move Data Button");
        }

        if(m_MoveDataOnTitlePanel != null)
        {
            m_MoveDataOnTitlePanel.gameObject.SetActive(true);
            m_MoveDataOnTitlePanel.BringIn(null);
        }
    }

    /// <summary>
    /// Refuses to open a second WebViewPanel; the setup callback sets the URL and disables
    /// ShowNoticeButton, which stays off until EnableNoticeButton(float) turns it back on.
    /// </summary>
    public void ShowNoticePopup()
    {

        if (Single.UIPanel.IsPopupOpened<WebViewPanel>()) { 
           Debug.Log("이미 웹뷰 떠 있음");
           return;
        }

        Debug.Log("웹뷰 온");
        Single.UIPanel.OpenPopup<WebViewPanel>(w => { w.URL = "http://notice.example/web/real/info/index.html";
           if (ShowNoticeButton != null) {
           ShowNoticeButton.enabled = false;
           Debug.Log("웹뷰 버튼 비홣성화---");
           }
        }, null);
     
    }

    /// <summary>
    /// A missing notice button counts as enabled, so this returns true.
    /// </summary>
    public bool EnableNoticeButton() {

       if (ShowNoticeButton == null)
        {    
           return true;
        }
       return  ShowNoticeButton.enabled;
    }

    /// <summary>
    /// Passes EnableNotice to Single.Coroutine.WaitTime along with the delay in time.
    /// </summary>
    public void EnableNoticeButton(float time)
    {
        Single.Coroutine.WaitTime(() => {
            EnableNotice();
        }, time);

    }
    /// <summary>
    /// Does nothing if no notice button is assigned.
    /// </summary>
    private void EnableNotice()
    {

        if (ShowNoticeButton != null)
        {
            Debug.LogFormat("웹뷰 버튼 홣성화--- {0}", Time.realtimeSinceStartup);
            ShowNoticeButton.enabled = true;
        }
    }
}
