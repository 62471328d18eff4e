/*
 * Tutorial window that shows one recipe mini card in a scroll list that cannot scroll, and reports
 * a press on that card through OnComplete. Initialization builds the card from the user's tutorial
 * synthesis model and attaches a Tutorial_AcademyMixerCardController whose click callback forwards
 * to OnComplete. Opening turns off both scroll axes and starts the alarm animation. Closing
 * releases every mini card child and stops the alarm.
 */
using UnityEngine;
using Cook2.Town;

namespace Cook2.Tutorial
{
    public class Tutorial_AcademyMixerPanel : Cook2.Town.IWindowView
    {
    	public UGUIScrollList m_pRecipeScroll;
        public AlarmAnimation m_AlarmAnimation;

    	public System.Action OnComplete;

    	protected override void OnInitialize()
    	{
            LoadRecipeCards();

    		base.OnInitialize();
    	}

        protected override void OnOpen()
        {
            m_pRecipeScroll.horizontal = false;
            m_pRecipeScroll.vertical = false;

            m_AlarmAnimation.Play();
            
            base.OnOpen();
        }

        protected override void OnClose()
        {
            m_pRecipeScroll.DoChildren<RecipeView_MiniCard>(card =>
            {
                RecipeView_MiniCard.Release(card);
            });

            m_AlarmAnimation.Stop();

            base.OnClose();
        }

        private void LoadRecipeCards()
        {
            var model = Single.User.m_pSynthesisInven.GetTutorialModel();
            var card = RecipeView_MiniCard.Create(model.ResultRecipe);
            // The controller keeps the same model the card was created from, and OnPressCard
            // becomes its click callback.
            card.SetController<Tutorial_AcademyMixerCardController>(new Tutorial_AcademyMixerCardController(model, OnPressCard));
            m_pRecipeScroll.AddChild(card.rectTransform);
        }

        private void OnPressCard()
        {
            OnComplete();
        }
    }
}
