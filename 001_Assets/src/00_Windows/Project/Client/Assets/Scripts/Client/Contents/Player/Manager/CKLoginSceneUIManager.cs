/*
 * Login-scene canvas singleton that forwards calls to the title panel held by a child named
 * "Panels" and relays its start-button event. When the inspector field is empty, OnInitialize
 * finds the panel manager on that child and subscribes to its "button down" event. Every public
 * method except SetClientVersion repeats the same lookup, so those methods work even if they run
 * before initialization. A start press travels from the title panel to the panel manager and then
 * to this class, and each step re-dispatches a new "button down" ButtonEvent that wraps the
 * previous one.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

[RequireComponent(typeof(Canvas))]
public class CKLoginSceneUIManager : CKSingleton<CKLoginSceneUIManager> {

    #region public 변수
    public Canvas RootCanvas;
    #endregion

    #region 변수
    public CKLoginSceneUIPanelManager m_pPanel;
    private List<IUIObject> m_pUIObjectList = new List<IUIObject>();
    public UnityEvent onTweenComplete = new UnityEvent();
    #endregion

    #region Override Method and Delegate
    /// <summary>
    /// 초기화
    /// </summary>
    public override void OnInitialize()
    {
        if (m_pPanel == null)
        {
            Transform pPanel = transform.gameObject.transform.FindChild("Panels");
            if (pPanel != null)
            {
                m_pPanel = pPanel.gameObject.GetComponent<CKLoginSceneUIPanelManager>();
            }
        }

        // 버튼 이벤트 등록
        if (m_pPanel != null)
        {
            // The listener is registered only when the panel is found here; a panel found later by
            // another method's lookup gets no listener, so its presses are not relayed.
            m_pPanel.AddEventListener("button down", _OnClickGameStart);
        }
    }


    /// <summary>
    /// 정리
    /// </summary>
    public override void OnFinalize()
    {

    }

    #endregion

    public void SetClientVersion()
    {
        // Unlike the other methods, this one does no lookup for "Panels", so it does nothing until
        // m_pPanel has been set.
        if ( m_pPanel == null )
         return;

        if ( m_pPanel.m_pTitle == null )
         return;

        m_pPanel.m_pTitle.SetClientVersion();
    }

    public void SetActiveToStartButton(bool bIsActive)
    {
        if (m_pPanel == null)
        {
            Transform pPanel = transform.gameObject.transform.FindChild("Panels");
            if (pPanel != null)
            {
                m_pPanel = pPanel.gameObject.GetComponent<CKLoginSceneUIPanelManager>();
            }
        }

        if (m_pPanel != null)
        {
            m_pPanel.m_pTitle.SetActiveToStartBtn(bIsActive);
        }
    }

    public bool IsActiveStartButton()
    {
        if (m_pPanel == null)
        {
            Transform pPanel = transform.gameObject.transform.FindChild("Panels");
            if (pPanel != null)
            {
                m_pPanel = pPanel.gameObject.GetComponent<CKLoginSceneUIPanelManager>();
            }
        }

        if (m_pPanel != null)
        {
            // This reports activeInHierarchy, so it is false whenever a parent is inactive, even
            // if the button itself is active.
            return m_pPanel.m_pTitle.m_pBtnStart.gameObject.activeInHierarchy;
        }

        return false;
    }

    public void StartTweenLoginScene()
    {
        if (m_pPanel == null)
        {
            Transform pPanel = transform.gameObject.transform.FindChild("Panels");
            if (pPanel != null)
            {
                m_pPanel = pPanel.gameObject.GetComponent<CKLoginSceneUIPanelManager>();
            }
        }

        if (m_pPanel != null)
        {
            m_pPanel.m_pTitle.StartTweenLogin();
        }
    }

    public void SkipTweenLoginScene()
    {
        if (m_pPanel == null)
        {
            Transform pPanel = transform.gameObject.transform.FindChild("Panels");
            if (pPanel != null)
            {
                m_pPanel = pPanel.gameObject.GetComponent<CKLoginSceneUIPanelManager>();
            }
        }

        if (m_pPanel != null)
        {
            m_pPanel.m_pTitle.SkipTweenLogin();
        }
    }

    /// <summary>
    /// 버튼 클릭시 해당 버튼의 string(name)을 보낸다.
    /// </summary>
    /// <param name="eArgs">전송받는 객체</param>
    private void _OnClickGameStart(BaseEvent eArgs)
    {
        // The incoming event is wrapped in a new ButtonEvent, so listeners on this manager receive
        // the panel's event as the inner argument.
        DispatchEvent(new ButtonEvent("button down", eArgs));
    }
}
