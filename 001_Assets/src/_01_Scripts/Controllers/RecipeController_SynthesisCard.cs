/*
 * Drives a mini recipe card for one synthesis entry. Initializing hooks up the card click and
 * fills the view. Each notify writes the name, star count, sprite and total percent for the
 * synthesis id. It then shows the cover image unless some synthesis model for the result recipe
 * and category has its materials available. Release hides the cover and removes the click handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class RecipeController_SynthesisCard : Cook2.MVC.IController<CUserRecipeInfo, RecipeView_MiniCard>
	{
		public RecipeController_SynthesisCard(SynthesisModel synthesisModel, SynthesisCategory category, System.Action<RecipeController_SynthesisCard> onClick)
        {
			m_synthesisModel = synthesisModel;
			m_category = category;
			m_onClick = onClick;
        }

        protected override void OnInitialize()
		{
			UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
			Notify();
		}

		protected override void OnRelease()
		{
			UGUIExpansion.SetVisible(view.coverImage, false);
			UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
		}

		protected override void OnNotify()
		{
			view.nameText.text = StringUtility.InsertNewLine(model.GetName(), 10);
			view.starText.text = model.GetRareStar().ToString();
			view.recipeImage.sprite = model.GetRecipeSprite();
			view.percentText.text = string.Format("{0}%", Single.User.m_pSynthesisInven.GetTotalPercent(m_synthesisModel.Id));

			// 이용가능 여부 표시.
			var synthesisModels = Single.User.m_pSynthesisInven.GetModelList((int)m_synthesisModel.ResultRecipe.GetRecipeID(), m_category);
			UGUIExpansion.SetVisible(view.coverImage, !IsEnableSynthesis(synthesisModels));
		}

		private bool IsEnableSynthesis(List<SynthesisModel> models)
        {
			for(var i = 0; i < models.Count; i++)
            {
				// Null entries are skipped, so a list that holds only nulls counts as unavailable
				// and keeps the cover shown.
				if (models[i] == null)
					continue;

				if (Single.User.HasMaterialsForSynthesis(models[i]))
					return true;
            }
			return false;
		}

        void OnClick_CardImage()
		{
			if (null != m_onClick)
				m_onClick(this);
		}

		public SynthesisModel m_synthesisModel = null;
		SynthesisCategory m_category;
		System.Action<RecipeController_SynthesisCard> m_onClick;
	}
}
