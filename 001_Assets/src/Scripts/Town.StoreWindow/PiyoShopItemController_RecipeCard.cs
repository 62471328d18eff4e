/*
 * Routes a click and a deep press on a recipe card's image to the click and press callbacks from
 * the constructor, passing the card view. A null callback makes its gesture do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Cook2.MVC;
namespace Cook2.Town
{
    public class PiyoShopItemController_RecipeCard : IController<PiyoShopItemModel, PiyoShopItemView_RecipeCard>
    {
        private System.Action<PiyoShopItemView_RecipeCard> m_onClick;
        private System.Action<PiyoShopItemView_RecipeCard> m_onPress;

        public PiyoShopItemController_RecipeCard(System.Action<PiyoShopItemView_RecipeCard> onClick, System.Action<PiyoShopItemView_RecipeCard> onPress)
        {
            m_onClick = onClick;
            m_onPress = onPress;
        }

        protected override void OnInitialize()
        {
			UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
	        // Same deep-press arguments as the package card, and removed in OnRelease through the
	        // same handler method.
	        UGUIEvent_DeepPress.Enable(view.cardImage, 0.5f, OnPress_CardImage, false);
        }

        protected override void OnRelease()
        {
			UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
	        UGUIEvent_DeepPress.Disable(view.cardImage, OnPress_CardImage);
        }

		private void OnClick_CardImage()
        {
            if (m_onClick != null)
            {
                m_onClick.Invoke(view);
            }
        }

        private void OnPress_CardImage()
        {
            if (m_onPress != null)
            {
                m_onPress.Invoke(view);
            }
        }
    }
}
