/*
 * Keeps a tutorial ability gauge in step with the user's body power. Two UniRx streams poll the
 * current value and the maximum value once per frame, and a change in either one redraws the
 * slider from both numbers. OnInitialize sets up the streams and hides the recovery window.
 * OnRelease disposes the streams, and TakeUntilDestroy also ends them once the view is destroyed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UniRx;

public class Tutorial_BodyPointIndicatorController : Cook2.MVC.IController<IndicatorView_Ability>
{
    private List<IDisposable> m_DisposableList = new List<IDisposable>();

    protected override void OnInitialize()
    {
        // Both streams call the same handler, so a change to the maximum alone, for example from
        // 100 to 120, still redraws the slider with the current value.
        m_DisposableList.Add(Single.User
            .ObserveEveryValueChanged(x => x.BodyPowerPoint)
            .DistinctUntilChanged()
            .TakeUntilDestroy(view)
            .Subscribe(_ => OnChangedBodyPoint())
        );

        m_DisposableList.Add(Single.User
            .ObserveEveryValueChanged(x => x.MaxBodyPowerPoint)
            .DistinctUntilChanged()
            .TakeUntilDestroy(view)
            .Subscribe(_ => OnChangedBodyPoint())
        );

        view.m_RecoveryWindow.Dismiss();
    }

    protected override void OnRelease()
    {
        foreach (var item in m_DisposableList)
            item.Dispose();

        m_DisposableList.Clear();
    }

    private void OnChangedBodyPoint()
    {
        view.SetSlider(Single.User.BodyPowerPoint, Single.User.MaxBodyPowerPoint);
    }
}
