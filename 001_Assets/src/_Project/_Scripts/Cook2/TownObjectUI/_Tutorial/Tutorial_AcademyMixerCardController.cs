/*
 * Binds a tutorial recipe mini card to a fixed display: on initialize it shows a 100% figure,
 * hides the cover image and hooks the card image click to a callback passed in by the creating
 * panel; release hides the cover again and removes that click handler.
 */
using UnityEngine;

namespace Cook2.Tutorial
{
    public class Tutorial_AcademyMixerCardController : Cook2.MVC.IController<CUserRecipeInfo, Town.RecipeView_MiniCard>
    {
        public Town.SynthesisModel synthesis { get; private set; }

        private System.Action m_onClick;

        public Tutorial_AcademyMixerCardController(Town.SynthesisModel synthesis, System.Action onClick)
        {
            this.synthesis = synthesis;
            m_onClick = onClick;
        }

        protected override void OnInitialize()
        {
            view.percentText.text = string.Format("{0}%", 100);
            UGUIExpansion.SetVisible(view.coverImage, false);

            UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
        }

        protected override void OnRelease()
        {
            UGUIExpansion.SetVisible(view.coverImage, false);

            UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
        }

        private void OnClick_CardImage()
        {
            // The callback is optional, and a null action makes a click do nothing.
            if (m_onClick != null)
                m_onClick();
        }
    }
}
