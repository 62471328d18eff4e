/*
 * Keeps the user-info indicator's level text equal to the user's Level. A UniRx stream polls the
 * value once per frame; it is created on initialize and disposed on release, and TakeUntilDestroy
 * also ends it with the view.
 */
using UnityEngine;
using System;
using UniRx;

public class Tutorial_UserInfoIndicatorController : Cook2.MVC.IController<IndicatorView_UserInfo>
{
    private IDisposable m_Disposable;
    /// <summary>
    /// Set from the constructor; the HUD's restaurant and town states pass in their own state
    /// machine.
    /// </summary>
    private HUDView.StateMachine m_StateMachine;

    public Tutorial_UserInfoIndicatorController(HUDView.StateMachine stateMachine)
    {
        m_StateMachine = stateMachine;
    }

    protected override void OnInitialize()
    {
        m_Disposable = Single.User
                             .ObserveEveryValueChanged(x => x.Level)
                             .DistinctUntilChanged()
                             .TakeUntilDestroy(view)
                             .Subscribe(_ => OnChangedLevel());
    }

    protected override void OnRelease()
    {
        m_Disposable.Dispose();
        m_Disposable = null;
    }

    private void OnChangedLevel()
    {
        view.m_LevelText.text = Single.User.Level.ToString();
    }
}
