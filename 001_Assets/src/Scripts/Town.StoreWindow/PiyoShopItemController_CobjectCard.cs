/*
 * Forwards clicks on a shop cobject card's image to the callback given at construction, passing
 * the card view. The handler is enabled in OnInitialize and disabled in OnRelease with the same
 * method, so the two match.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopItemController_CobjectCard : IController<PiyoShopItemModel, PiyoShopItemView_CobjectCard>
    {
        private System.Action<PiyoShopItemView_CobjectCard> m_onClick;

        public PiyoShopItemController_CobjectCard(System.Action<PiyoShopItemView_CobjectCard> onClick)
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
			m_onClick.Invoke(view);
        }
    }
}
