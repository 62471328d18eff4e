/*
 * Shows the user's coin count on a goods indicator. A UniRx stream polls Coin once per frame and
 * rewrites the value text whenever it changes. Initialization also shows the plus image, hides
 * every currency icon except the coin, and switches the indicator to its alternate background and
 * text position.
 */
using UnityEngine;
using System;
using UniRx;

public class Tutorial_CoinIndicatorController : Cook2.MVC.IController<IndicatorView_Goods>
{
    private IDisposable m_disposable;

    protected override void OnInitialize()
    {
        //User
        m_disposable = Single.User
                             .ObserveEveryValueChanged(x => x.Coin)
                             .DistinctUntilChanged()
                             .TakeUntilDestroy(view)
                             .Subscribe(_ => OnChangedCoin());

        view.m_PlusImage.SetVisible(true);

        foreach (var sprite in view.m_GoodsSprites)
            sprite.SetVisible(false);

        // The icon array is indexed by the currency enum's numeric value, so its order must match
        // CKUserData.MoneyType.
        view.m_GoodsSprites[(int)CKUserData.MoneyType.Coin].SetVisible(true);

        // Uses the second background sprite and the view's preset text position, the same pair of
        // steps the HUD applies in its gacha-ticket and layout states.
        view.m_Background.sprite = view.m_BackgroundSprite[1];
        view.m_ValueText.transform.localPosition = view.ValueTextPosition;
    }

    protected override void OnRelease()
    {
        m_disposable.Dispose();
        m_disposable = null;
    }

    private void OnChangedCoin()
    {
        view.m_ValueText.text = Single.User.Coin.ToString();
    }
}
