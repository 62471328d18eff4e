/*
 * Connects a shop card's image click to a callback given at construction. The click handler is
 * enabled on initialize and disabled on release, and it passes the card view to the callback,
 * doing nothing when the callback is null.
 */
using Cook2.MVC;
using System;

namespace Cook2.Town
{
    public class ShopItemController_Card : IController<ShopItemModel, ShopItemView_Card>
    {
        private Action<ShopItemView_Card> m_onClick;

        public ShopItemController_Card(Action<ShopItemView_Card> onClick)
        {
            m_onClick = onClick;
        }

        protected override void OnInitialize()
        {
            UGUIEvent_Click.Enable(view.cardImage, OnClick_Card);
        }

        protected override void OnRelease()
        {
            UGUIEvent_Click.Disable(view.cardImage, OnClick_Card);
        }

        private void OnClick_Card()
        {
            if (m_onClick != null)
            {
                m_onClick(view);
            }
        }
    }
}
