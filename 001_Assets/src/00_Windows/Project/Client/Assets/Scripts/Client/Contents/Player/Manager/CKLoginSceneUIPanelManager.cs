/*
 * Relays the title panel's "button down" event upward. Awake subscribes to it, and each press is
 * re-dispatched from this object as a new ButtonEvent wrapping the original, which the login scene
 * manager listens for.
 */
using UnityEngine;
using System;
using UnityEngine.Events;


/// <summary>
/// 타이틀 패널 마스터
/// </summary>
public class CKLoginSceneUIPanelManager : DispatcherObject
{
    #region public 변수
    /// <summary>타이틀 패널</summary>
    public TitlePanel m_pTitle;
    #endregion

    #region Override Method and Delegate
    public override void Awake()
    {
        m_pTitle.AddEventListener("button down", OnClick_StartBtn);
    }
    #endregion

    #region Android Button Method
    private void OnClick_StartBtn(BaseEvent eArgs)
    {
        DispatchEvent(new ButtonEvent("button down", eArgs));
    }
    #endregion


}
