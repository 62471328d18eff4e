/*
 * Forwards clicks on a shop item card's image to the callback given at construction, passing the
 * card view. The handler is registered on initialize and removed on release with the same method.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopItemController_ItemCard : IController<PiyoShopItemModel, PiyoShopItemView_ItemCard>
    {
        private System.Action<PiyoShopItemView_ItemCard> m_onClick;

        public PiyoShopItemController_ItemCard(System.Action<PiyoShopItemView_ItemCard> onClick)
        {
            m_onClick = onClick;
        }

        protected override void OnInitialize()
        {
	        UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
        }

        protected override void OnRelease()
        {
           UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
        }

		private void OnClick_CardImage()
        {
            // A null callback turns the click into a no-op.
            if (m_onClick != null)
            {
                m_onClick.Invoke(view);
            }
        }
    }
}
