/*
 * Intro-scene canvas singleton whose only behaviour is to pass a tween request to the assigned
 * panel's title.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Canvas))]
public class CKIntroSceneUIManager : CKSingleton<CKIntroSceneUIManager> {

    public CKIntroSceneUIPanelManager m_pPanel;
    private List<IUIObject> m_pUIObjectList = new List<IUIObject>();
    
    public override void OnInitialize()
    {
    }

    public override void OnFinalize()
    {

    }

    public void TweenIntro( System.Action onComplete )
    {
        // With no panel the call returns at once and onComplete is never invoked.
        if (null == m_pPanel)
            return;

        m_pPanel.m_pTitle.StartTweenIntro(onComplete);
    }
}
