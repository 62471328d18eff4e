/*
 * Shows the user's ruby count on a goods indicator. A UniRx stream polls Ruby once per frame and
 * rewrites the value text when it changes. Initialization shows the plus image and only the ruby
 * icon. Unlike the coin controller, it leaves the view's background and text position as they are.
 */
using UnityEngine;
using System;
using UniRx;

public class Tutorial_RubyIndicatorController : Cook2.MVC.IController<IndicatorView_Goods>
{
    private IDisposable m_disposable;

    protected override void OnInitialize()
    {
        //User
        m_disposable = Single.User
                             .ObserveEveryValueChanged(x => x.Ruby)
                             .DistinctUntilChanged()
                             .TakeUntilDestroy(view)
                             .Subscribe(_ => OnChangedRuby());

        view.m_PlusImage.SetVisible(true);

        foreach (var sprite in view.m_GoodsSprites)
            sprite.SetVisible(false);

        // The icon is picked by the ruby enum value's number, so the sprite array order must
        // follow CKUserData.MoneyType.
        view.m_GoodsSprites[(int)CKUserData.MoneyType.Ruby].SetVisible(true);
    }

    protected override void OnRelease()
    {
        m_disposable.Dispose();
        m_disposable = null;
    }

    private void OnChangedRuby()
    {
        view.m_ValueText.text = Single.User.Ruby.ToString();
    }

}
