/*
 * Holds a title panel reference for the patch scene; its Awake override has an empty body.
 */
using UnityEngine;
using System;
using UnityEngine.Events;


public class CKPatchSceneUIPanelManager : DispatcherObject {
    #region public 변수
    /// <summary>타이틀 패널</summary>
    public TitlePanel m_pTitle;
    #endregion
    #region Override Method and Delegate
    public override void Awake()
    {
    }
    #endregion
}
