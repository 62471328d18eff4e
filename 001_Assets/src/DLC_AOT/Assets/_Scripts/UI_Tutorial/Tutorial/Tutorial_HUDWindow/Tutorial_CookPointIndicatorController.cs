/*
 * Keeps a tutorial ability gauge in step with the user's cook points. Two UniRx streams poll
 * CookPoint and MaxCookPoint once per frame, and a change in either one redraws the slider from
 * both. OnInitialize also hides the recovery window. OnRelease disposes both subscriptions and
 * empties the list, and TakeUntilDestroy also ends them when the view is destroyed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UniRx;

public class Tutorial_CookPointIndicatorController : Cook2.MVC.IController<IndicatorView_Ability>
{
    private List<IDisposable> m_DisposableList = new List<IDisposable>();

    protected override void OnInitialize()
    {
        m_DisposableList.Add(Single.User
            .ObserveEveryValueChanged(x => x.CookPoint)
            .DistinctUntilChanged()
            .TakeUntilDestroy(view)
            .Subscribe(_ => OnChangedCookPoint())
        );

        m_DisposableList.Add(Single.User
            .ObserveEveryValueChanged(x => x.MaxCookPoint)
            .DistinctUntilChanged()
            .TakeUntilDestroy(view)
            .Subscribe(_ => OnChangedCookPoint())
        );

        view.m_RecoveryWindow.Dismiss();
    }

    protected override void OnRelease()
    {
        foreach (var item in m_DisposableList)
            item.Dispose();

        m_DisposableList.Clear();
    }

    private void OnChangedCookPoint()
    {
        view.SetSlider(Single.User.CookPoint, Single.User.MaxCookPoint);
    }
}
