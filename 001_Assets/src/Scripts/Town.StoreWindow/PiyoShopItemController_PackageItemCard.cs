/*
 * Routes two gestures on a package item card's image, a plain click and a deep press, to the
 * callbacks given at construction. Each receives the card view, and each is skipped when its
 * callback is null.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopItemController_PackageItemCard : IController<PiyoShopItemModel, PiyoShopItemView_PackageItemCard>
    {
        private System.Action<PiyoShopItemView_PackageItemCard> m_onClick;
        private System.Action<PiyoShopItemView_PackageItemCard> m_onPress;

        public PiyoShopItemController_PackageItemCard(System.Action<PiyoShopItemView_PackageItemCard> onClick, System.Action<PiyoShopItemView_PackageItemCard> onPress)
        {
			m_onClick = onClick;
            m_onPress = onPress;
        }

        protected override void OnInitialize()
        {
	        UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
	        // The deep press is registered with the 0.5f and false arguments, and OnRelease
	        // removes both handlers using the same methods so the registrations match.
	        UGUIEvent_DeepPress.Enable(view.cardImage, 0.5f, onPress_CardImage, false);
        }

        protected override void OnRelease()
        {
            UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
	        UGUIEvent_DeepPress.Disable(view.cardImage, onPress_CardImage);
        }

		private void OnClick_CardImage()
        {
            if (m_onClick != null)
            {
                m_onClick.Invoke(view);
            }
        }

        private void onPress_CardImage()
        {
            if (m_onPress != null)
            {
                m_onPress.Invoke(view);
            }
        }
    }
}
