/*
 * Sets up a goods indicator to show the plus image and only the gacha ticket icon, with its plus
 * button made non-interactable; it subscribes to nothing, so release has nothing to undo.
 */
using UnityEngine;
using UniRx;

public class Tutorial_GachaTicketIndicatorController : Cook2.MVC.IController<IndicatorView_Goods>
{
    protected override void OnInitialize()
    {
        view.m_PlusImage.SetVisible(true);
        foreach (var sprite in view.m_GoodsSprites)
            sprite.SetVisible(false);
        view.m_GoodsSprites[(int)CKUserData.MoneyType.GachaTicket].SetVisible(true);

        view.m_PlusButton.interactable = false;
    }

    protected override void OnRelease()
    {

    }
}
