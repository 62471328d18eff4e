using UnityEngine;
using Cook2;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Spine.Unity;
public class CKGlobalCanvas : DispatcherObject, IDismiss {
    #region Enum

    public enum eCurtainUIState : int
    {
        None = 0,
        Up,
        Down,
    }

    #endregion


    public class CurtainCompleteEvent : UnityEvent<string>
    {

    };

    #region Public Variable
    /// <summary>암전 패널</summary>
    public SceneLoadingPanel m_pCurtain;
    /// <summary>네트워크 워닝 팝업</summary>
    public NetworkWarningPanel m_pNetWarning;
    /// <summary>네트워크 로딩 패널</summary>
    public LoadingPanel m_pNetLoading;
    /// <summary>푸시 알림 패널</summary>
    public PushNotificationPanel m_pPushNotification;
    /// <summary>종료 패널</summary>
    public ExitPanel m_pExit;
    /// <summary>튜토리얼 스킵 패널</summary>
    public SkipTutorialPanel m_pSkipTutorial;
    /// <summary>롱프레드 스파인</summary>
    public SkeletonGraphic SpineUI_LongPress;
    /// <summary>방문시의 HUD </summary>    
    public HUDView m_pHUD;
    /// <summary>UI 시스템</summary>
    public EventSystem m_pEventSystem;
    /// <summary>가이드 인포 패널</summary>
    public GuideInfoPanel m_GuideInfo;
    public Text StatusText;
    /// <summary>웹뷰용 부모 Transform입니다.</summary>
    public Transform m_WebViewParent = null;

    #endregion

    #region Variable
    /// <summary> 커튼 상태 </summary>
    CKGlobalCanvas.eCurtainUIState m_eCurtainState = CKGlobalCanvas.eCurtainUIState.None;
    #endregion

    #region Event Variable
    /// <summary>커튼 올라갈때 이벤트</summary>
    public UnityEvent onCurtainUpStart = new UnityEvent ();
    /// <summary>커튼 내려갈때 이벤트</summary>
    public UnityEvent onCurtainDownStart = new UnityEvent ();
    /// <summary>커튼 내려간 후의 이벤트</summary>
    public UnityEvent onCurtainDownComplete = new UnityEvent ();
    /// <summary>커튼 올라간 후의 이벤트</summary>
    public CurtainCompleteEvent onCurtainUpComplete = new CurtainCompleteEvent();
    #endregion

    #region Network Loading 변수
    eBOOL m_eIsOpen = eBOOL.False;
    #endregion

    #region WarningUI Variable
    /// <summary> Left button event </summary>
    Action TempAction_Left;

    /// <summary> Right button event </summary>
    Action TempAction_Right;

    /// <summary>현재 메시지가 표시되고 있는지.. 중복으로 열림 방지를 위해 사용</summary>
    public static bool m_bIsOpenMessage = false;
    #endregion

    #region Awake
    public override void Awake()
    {
        m_pCurtain.SetActive(false);
        m_pCurtain.SetLocalPosition(Vector3.zero);
        m_pCurtain.SetLocalScale(Vector3.one);
        m_pCurtain.Hide();

        m_pNetWarning.SetActive(true);
        m_pNetWarning.SetLocalPosition(Vector3.zero);
        m_pNetWarning.SetLocalScale(Vector3.zero);

        m_pNetLoading.SetActive(false);
        m_pNetLoading.SetLocalPosition(Vector3.zero);
        m_pNetLoading.SetLocalScale(Vector3.one);

        SpineUI_LongPress.gameObject.SetActive(false);

        m_GuideInfo.gameObject.SetActive(false);
    }
    #endregion

    #region StatusText Method
    /// <summary>
    /// 현재 CKGlobalCanvas 가운데의 StatusText가 활성화중인지 확인하는 메서드입니다.
    /// </summary>
    public bool GetStatusTextEnable()
    {
        return StatusText != null && StatusText.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// 현재 CKGlobalCanvas 가운데의 StatusText를 활성화/비활성화를 조작하는 메서드입니다.
    /// </summary>
    public void SetStatusTextEnable(bool enable)
    {
        if (StatusText != null)
            StatusText.gameObject.SetActive(enable);
    }

    /// <summary>
    /// 현재 CKGlobalCanvas의 가운데 텍스트를 변경하는 메서드입니다.
    /// </summary>
    public void SetStatusText(string str)
    {
        if (StatusText != null)
            StatusText.text = str;
    }
    #endregion

    /// <summary>
    /// UI 활성화 상태를 반환하는 메소드
    /// </summary>
    /// <returns>UI 활성화 상태</returns>
    public bool IsActiveUI()
    {
        return m_pCurtain.IsActive() && !m_pCurtain.IsZero2Scale() ||
                // 에러 발생시 UI           
                m_pNetWarning.IsActive() && !m_pNetWarning.IsZero2Scale() ||
                // 로딩 표시
                m_pNetLoading.IsActive() && !m_pNetLoading.IsZero2Scale();
    }

    /// <summary>
    /// 롱프레스 Effect 표시를 위한 메서드
    /// </summary>
    /// <param name="_enable">열림/닫힘 flag</param>
    /// <param name="_pos">표시 위치</param>
    public void ShowLongPressSpineUI(bool _enable, Vector3 _pos)
    {
        if (_enable == true)
        {
            // 아직 열려있지 않다면
            if (SpineUI_LongPress.gameObject.activeSelf == false)
            {
                // 활성화 / 해당 위치에 표시 / 애니메이션 실행
                SpineUI_LongPress.gameObject.SetActive(true);
                SpineUI_LongPress.transform.position = _pos;

                SpineUI_LongPress.Initialize(true);
                SpineUI_LongPress.AnimationState.ClearTracks();
                SpineUI_LongPress.AnimationState.SetAnimation(0, "fl_loop", false);
            }
        }
        else
        {
            // 정리
            SpineUI_LongPress.transform.position = new Vector3 (-3000, 0, 0);
            Invoke ("InvokeHide", 0.5f);
        }
    }

    /// <summary>
    /// 롱프레스 숨기기 메서드
    /// </summary>
    void InvokeHide()
    {
        SpineUI_LongPress.gameObject.SetActive(false);
    }

    /// <summary>
    /// 팝업 세팅
    /// </summary>
    public void Dismiss()
    {
    }

    #region 튜토리얼 스킵 메서드
    /// <summary>
    /// 튜토리얼 스킵창 열기 메서드
    /// </summary>
    public void OpenSkipTutorialPanel()
    {
        if (m_pSkipTutorial != null)
            m_pSkipTutorial.OpenSkipTutorialPanel();
    }

    /// <summary>
    /// 튜토리얼 스킵창 스무스하게 닫기 메서드
    /// </summary>
    public void CloseSkipTutorialPanel()
    {
        if (m_pSkipTutorial != null)
            m_pSkipTutorial.CloseSkipTutorialPanel();
    }

    /// <summary>
    /// 튜토리얼 스킵창이 떠있는지 확인하기 위한 메서드
    /// </summary>
    /// <returns>true(열림), false(닫힘)</returns>
    public bool IsOpenedSkipTutorialPanel()
    {
        return m_pSkipTutorial.IsOpenedSkipTutorialPanel();
    }
    #endregion

    #region 커튼 메서드
    /// <summary>
    /// 커튼 올리는 메서드
    /// </summary>
    public bool UpCurtain(Action pComplateCallBack, string scene ,bool hudChange)
    {
        if (m_eCurtainState == eCurtainUIState.Up || m_eCurtainState == eCurtainUIState.None)
            return false;

        m_eCurtainState = eCurtainUIState.Up;

        m_pCurtain.SetActive(true);

        Single.Coroutine.NextUpdate(() =>
        {
            // 이전과 다르게 비동기 방식을 사용하고 있기 때문에 약간의 시간을 끌어 준다. 위치가 변하면 커튼이 개이지 않는 문제가 발생하는 경우가 있다..;;
            m_pCurtain.AddEventListener("opened", (EventListener)OnEventToComplateAction + ((pArgs) =>
            {
                CKUtil.SafeActionCall(pComplateCallBack);
                onCurtainUpComplete.Invoke(scene);
            }));

            m_pCurtain.BringIn(null);

            if (hudChange)
                onCurtainUpStart.Invoke();
        });

        return true;
    }

    /// <summary>
    /// 커튼 내리는 메서드
    /// </summary>
    public bool DownCurtain(Action pComplateCallBack, bool hudChange)
    {
        if (m_eCurtainState == eCurtainUIState.Down)
            return false;

        m_eCurtainState = eCurtainUIState.Down;

        m_pCurtain.SetActive(true);

        // 타 씬에서는 인풋을 막지 않고 식당으로 넘어갈때만 막는다.
        // 씬 넘어가다가 막히는 현상을 방지
        if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
            Single.Input.enabled = false;

        Single.Coroutine.NextUpdate(() =>
        {
            // 이전과 다르게 비동기 방식을 사용하고 있기 때문에 약간의 시간을 끌어 준다. 위치가 변하면 커튼이 개이지 않는 문제가 발생하는 경우가 있다..;;
            m_pCurtain.AddEventListener("opened", (EventListener)OnEventToComplateAction + ((pArgs) =>
            {
                if(hudChange)
                    onCurtainDownComplete.Invoke();

                CKUtil.SafeActionCall(pComplateCallBack);
            }));

            onCurtainDownStart.Invoke();

            m_pCurtain.BringIn(null);
        });

        if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
            GAManager.Instance.LogScreen("Enter Loading Scene");

        return true;
    }

    /// <summary>
    /// 커튼 내리고 있는지..
    /// </summary>
    public bool IsDownCurtain()
    {
        return CKGlobalCanvas.eCurtainUIState.Down == m_eCurtainState;
    }

    /// <summary>
    /// 커튼 조작이 끝났을때의 이벤트 함수
    /// </summary>
    private void OnEventToComplateAction(BaseEvent pArgs)
    {
        if (m_eCurtainState == eCurtainUIState.Up)
        {
            m_pCurtain.Dismiss();
            m_pNetLoading.SetLoadingDesc(false);
            if (Single.UIRestaurant != null)		// only the restaurant scene has it (the tutorial and town raise the curtain too)
                Single.UIRestaurant.SetFriendClickOk(true);

            if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
                Single.Input.enabled = true;
        }
        else
        {
            m_pNetLoading.SetLoadingDesc(true);
        }

        Single.Coroutine.NextUpdate(m_pCurtain.RemoveAllEventListener);
    }
    #endregion

    #region Exit Panel Method
    /// <summary>
    /// 종료창 열기 메서드
    /// </summary>
    public void OpenExitPanel()
    {
        if (m_pExit != null)
            m_pExit.OpenExitPanel();
    }

    /// <summary>
    /// 종료창 스무스하게 닫기 메서드
    /// </summary>
    public void CloseExitPanel()
    {
        if (m_pExit != null)
            m_pExit.CloseExitPanel();
    }

    /// <summary>
    /// 종료창이 떠있는지 확인하기 위한 메서드
    /// </summary>
    /// <returns>true(열림), false(닫힘)</returns>
    public bool IsOpenedExitPanel()
    {
        return m_pExit.IsOpenedExitPanel();
    }
    #endregion

    #region HUD Method
    /// <summary>
    /// HUD 생성 메서드로 중복 생성시 기존 객체는 삭제처리 됩니다.
    /// </summary>
    public HUDView CreateHUD(Transform parent)
    {
        if (m_pHUD != null)
            DestroyHUD();

        if (m_pHUD == null)
            m_pHUD = Single.Resource.GetObjectComponent<HUDView>("HUDView");

        if (m_pHUD != null)
        {
            if (parent == null)
                m_pHUD.transform.SetParent (transform);
            else
                m_pHUD.transform.SetParent(parent);

            m_pHUD.transform.localPosition = m_pHUD.m_HUDPosition;
            m_pHUD.transform.localScale = Vector3.one;
            m_pHUD.transform.SetAsFirstSibling();

            m_pHUD.SetVisible(false);

            m_pHUD.Release();

        }
        return m_pHUD;
    }
    
    /// <summary>
    /// HUD 삭제
    /// </summary>
    public void DestroyHUD()
    {
        if (m_pHUD == null)
            return;

        m_pHUD.Release();
        DestroyImmediate(m_pHUD.gameObject);
        m_pHUD = null;
    }
    /// <summary>
    /// HUD 생성
    /// </summary>
    public void RestoreHUD()
    {
        if (m_pHUD != null)
        {
            if (m_pHUD.GetComponent<HUDView>() != null)
            {
                m_pHUD.GetComponent<HUDView>().m_State = HUDView.State.None;
            }
            m_pHUD.SetParent( transform, false );
            m_pHUD.transform.localScale = Vector3.one;
        }
    }
    #endregion

    #region Network Loading Method

    public void OpenNetLoadingPanel(EventListener pEvent)
    {
        // 강제 점검 재시도에 의한 오류 메시지가 활성화 돼 있을 경우 로딩 메시지는 활성화 없음 
        if( m_pNetWarning != null && m_pNetWarning.IsOpened() == true && m_pNetWarning.warningType == NetworkWarningPanel.EWarningType.WELL )
        {
            if (SelectServerSetting.m_ShowLog == true)
                Debug.Log("Net Warning Popup opened");

            if(m_pNetLoading != null)
                m_pNetLoading.SetActive(false);
            return;
        }

        if (m_eIsOpen == eBOOL.True)
            return;

        m_eIsOpen = eBOOL.True;

        if (m_pNetLoading != null)
            m_pNetLoading.SetActive(true);

        Single.Coroutine.NextUpdate(() =>
        {
            if (m_eIsOpen != eBOOL.True)
                return;

            if (m_pNetLoading != null)
            {
                m_pNetLoading.AddEventListener("opened loading", pEvent);
                m_pNetLoading.BringIn(null);
            }
        });
    }

    

    public void CloseNetLoadingPanel(EventListener pEvent)
    {
        if (m_eIsOpen == eBOOL.False)
            return;

        m_eIsOpen = eBOOL.False;
        m_pNetLoading.SetActive(true);

        Single.Coroutine.NextUpdate(() =>
        {
            if (m_eIsOpen != eBOOL.False)
                return;

            m_pNetLoading.AddEventListener("close loading", pEvent);
            m_pNetLoading.Dismiss();
        });
    }

    public bool IsOpenedNetLoadingPanel()
    {
        return m_pNetLoading != null && m_pNetLoading.IsOpened();
    }
    #endregion

    #region Push Notification Method

    /// <summary>
    /// 푸시 알림창 열기
    /// </summary>
    public void OpenPushNotificationPanel(string strTextMessage = "")
    {
        if (m_pPushNotification != null)
            m_pPushNotification.OpenPanel(strTextMessage);
    }

    /// <summary>
    /// 푸시 알림창 스무스하게 닫기 메서드
    /// </summary>
    public void ClosePushNotificationPanel()
    {
        if (m_pPushNotification != null)
            m_pPushNotification.ClosePanel();
    }

    /// <summary>
    /// 푸시 알림창이 떠있는지 확인하기 위한 메서드
    /// </summary>
    /// <returns>true(열림), false(닫힘)</returns>
    public bool IsOpenedPushNotificationPanel()
    {
        return m_pPushNotification.IsOpenedPanel();
    }

    #endregion

    #region Warning Message Method

    /// <summary>
    /// Alert 메시지 박스 열기
    /// </summary>
    public void SetMessage(string strMsg, string strLBtnMsg, string strRBtnMsg, bool bIsOneBtn = false, Action pSelLBtn = null, Action pSelRBtn = null)
    {
        if ( IsOpenedWarning() == true)
            return;

        m_bIsOpenMessage = true;
        m_pNetWarning.SetMessage(strMsg, strLBtnMsg, strRBtnMsg, bIsOneBtn);

        TempAction_Left  = pSelLBtn;
        TempAction_Right = pSelRBtn;

        m_pNetWarning.leftBtn.onClick.AddListener(onLeftClick);
        m_pNetWarning.RightBtn.onClick.AddListener(onRightClick);

        if(m_pNetWarning.IsOpened() == true)
            m_pNetWarning.BringInAgain();
        else
            m_pNetWarning.BringIn(null);
    }

    public void SetMessageOfCheckSystem(string strMsg, string strLBtnMsg, string strRBtnMsg, bool bIsOneBtn = false, Action pSelLBtn = null, Action pSelRBtn = null)
    {
        if (IsOpenedWarning() == true)
            return;

        m_bIsOpenMessage = true;
        m_pNetWarning.SetMessage(strMsg, strLBtnMsg, strRBtnMsg, bIsOneBtn);
        m_pNetWarning.SetCheckSystem();

        TempAction_Left = pSelLBtn;
        TempAction_Right = pSelRBtn;

        m_pNetWarning.leftBtn.onClick.AddListener(onLeftClick);
        m_pNetWarning.RightBtn.onClick.AddListener(onRightClick);

        if (m_pNetWarning.IsOpened() == true)
            m_pNetWarning.BringInAgain();
        else
            m_pNetWarning.BringIn(null);
    }

    /// <summary>
    /// 왼쪽 버튼 클릭했을 때
    /// </summary>
    private void onLeftClick()
    {
        if (m_pNetWarning != null && m_pNetWarning.leftBtn != null)
            m_pNetWarning.leftBtn.onClick.RemoveListener(onLeftClick);
        if (m_pNetWarning != null && m_pNetWarning.RightBtn != null)
            m_pNetWarning.RightBtn.onClick.RemoveListener(onRightClick);
        CloseMessageUI();
        CKUtil.SafeActionCall(TempAction_Left);

        if(Single.Audio != null)
            Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
    }

    /// <summary>
    /// 오른쪽 버튼 클릭했을 때
    /// </summary>
    private void onRightClick()
    {
        if (m_pNetWarning != null && m_pNetWarning.RightBtn != null)
            m_pNetWarning.RightBtn.onClick.RemoveListener(onRightClick);
        if (m_pNetWarning != null && m_pNetWarning.leftBtn != null)
            m_pNetWarning.leftBtn.onClick.RemoveListener(onLeftClick);

        CloseMessageUI();
        CKUtil.SafeActionCall(TempAction_Right);

        if (Single.Audio != null)
            Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
    }

    /// <summary>
    /// Alert 메시지 박스 닫기
    /// </summary>
    private void CloseMessageUI()
    {
        m_bIsOpenMessage = false;
        m_pNetWarning.Dismiss();
    }

    /// <summary>
    /// Warning 메시지 열려 있는 상태 체크
    /// </summary>
    public bool IsOpenedWarning()
    {
        return m_bIsOpenMessage;
    }

    #endregion
}
