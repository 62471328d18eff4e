/*
 * Tutorial window with a main and a sub recipe slot for the toast step. It fills its three labels
 * from the string table and lets callers place recipe cards over the slot buttons. Cards are
 * created under the window's panel at each slot button's world position. Any existing cards are
 * released both when the window opens and when it closes.
 */
using UnityEngine;

using UnityEngine.UI;

namespace Cook2.Tutorial
{
	public class Tutorial_AcademyToastPanel : Cook2.Town.IWindowView
	{
		public Button okButton;

		public Button mainSlotButton;
		public Button subSlotButton;

		public UGUILabel descriptionLabel;
        public UGUILabel mainRecipeLabel;
        public UGUILabel subRecipeLabel;

		[HideInInspector]
		public RecipeView_CommonCard mainCard;
		[HideInInspector]
		public RecipeView_CommonCard subCard;

		protected override void OnInitialize()
		{
            descriptionLabel.text = Single.Table.GetString(14010000);
            mainRecipeLabel.text = Single.Table.GetString(14010001);
            subRecipeLabel.text = Single.Table.GetString(14010002);

			base.OnInitialize();
		}

		protected override void OnOpen()
		{
			DestroyCard(mainCard);
			DestroyCard(subCard);

			base.OnOpen();
		}

		protected override void OnClose()
		{
			DestroyCard(mainCard);
			DestroyCard(subCard);

			base.OnClose();
		}

		/// <summary>
		/// Releases a card and clears whichever field holds it, so a later open or close does not
		/// release it again; a null card is ignored.
		/// </summary>
		void DestroyCard(RecipeView_CommonCard card)
		{
			if (card != null)
			{
				RecipeView_CommonCard.Release(card);
				if (card == mainCard) mainCard = null;
				if (card == subCard) subCard = null;
			}
		}

		public void SetMainRecipeCard(TutorialRecipeModel model)
		{
			if (model != null)
			{
                // The info's flavor is set to the model's total flavor minus the recipe's base
                // flavor; for example, a total of 45 with a base of 5 stores 40.
                model.UserRecipeInfo.m_iLevel = model.Level;
                model.UserRecipeInfo.m_iFlavor = model.Flavor - model.RecipeData.flavor;
				mainCard = RecipeView_CommonCard.Create(model.UserRecipeInfo);
				mainCard.SetParent(window.panel, true);
				mainCard.position = mainSlotButton.transform.position;
			}
		}

		public void SetSubRecipeCard(CUserRecipeInfo recipe)
		{
			if (recipe != null)
			{
                // The passed recipe info is set to level 1 in place before the card is built from
                // it.
                recipe.m_iLevel = 1;
				subCard = RecipeView_CommonCard.Create(recipe);
				subCard.SetParent(window.panel, true);
				subCard.position = subSlotButton.transform.position;
			}
		}
	}
}
