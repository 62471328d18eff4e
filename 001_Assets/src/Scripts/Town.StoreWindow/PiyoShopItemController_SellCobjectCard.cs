/*
 * Card controller for the sell list: it enables a click handler on the card image at initialize,
 * removes it at release, and calls the constructor's callback with the card view. The sell window
 * supplies OnClick_CobjectCard as that callback.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopItemController_SellCobjectCard : IController<CobjectModel, CobjectView_Card>
    {
        private System.Action<CobjectView_Card> m_onClick;

        public PiyoShopItemController_SellCobjectCard(System.Action<CobjectView_Card> onClick)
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
