/*
 * Tutorial window that shows a fixed synthesis preview: one recipe card, that recipe's name and
 * two material mini cards. Recipe data comes from event synthesis entry 1 in the table. The card
 * is built from that entry's result unit and given fixed level and flavor text, while the
 * materials come from a hard-coded list and show their cover images. OnClose hands every created
 * card back through its Release method.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Cook2.Town;

namespace Cook2.Tutorial
{
	public class Tutorial_AcademyMixerSynthesisPanel : Cook2.Town.IWindowView
	{
		public Button ConfirmButton;
		public UnityEngine.UI.Text RecipeName;

		public UIRecipeCard RecipeCard;
		public UIMaterialPanel MaterialPanel;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			RecipeCard.Set();
			MaterialPanel.Set();  

			var data = Single.Table.GetEventRecipeSynthesisData(1);
			// The event unit's Name is cast to int and used as the recipe data key.
			RecipeName.text = Single.Table.GetRecipeData((int)data.EventUnit.Name).name;
		}

		protected override void OnOpen()
		{            
			base.OnOpen();
		}

		protected override void OnClose()
		{
			RecipeCard.Release();
			MaterialPanel.Release();

			base.OnClose();
		}

		[System.Serializable]
		public class UIRecipeCard
		{
			public Transform m_parent;
			RecipeView_CommonCard m_card;

			public void Set()
			{
				var data = Single.Table.GetEventRecipeSynthesisData(1);
				// The same Name value serves as the recipe identifier for the user recipe info.
				CUserRecipeInfo userData = new CUserRecipeInfo(data.EventUnit.Name);

				m_card = RecipeView_CommonCard.Create(userData);

				m_card.levelLabel.text = "1";
				m_card.flavorLabel.text = "10";

				m_card.SetParent(m_parent, true);
			}

			public void Release()
			{
				// The check skips the release when Set never ran.
				if (m_card != null)
				{
					RecipeView_CommonCard.Release(m_card);					
				}
			}
		}

		[System.Serializable]
		public class UIMaterialPanel
		{
			public Transform m_materialGrid;

			[HideInInspector]
			public List<MaterialView_MiniCard> m_materials = new List<MaterialView_MiniCard>();

			public void Set()
			{
				List<MaterialModel> materials = new List<MaterialModel>()
                {
                    new MaterialModel(10070, 1),
                    new MaterialModel(30760, 1),
                };

				for (int i = 0; i < materials.Count; ++i)
				{
					MaterialView_MiniCard card = MaterialView_MiniCard.Create(materials[i]);
					card.SetParent(m_materialGrid, true);
					// Every material card shows its cover image in this preview.
					card.ShowCoverImage(true);

					m_materials.Add(card);
				}
			}

			public void Release()
			{
				for (int i = 0; i < m_materials.Count; ++i)
				{
					MaterialView_MiniCard.Release(m_materials[i]);
				}

				// Clearing the list lets a later Set add fresh cards without releasing the old
				// ones a second time.
				m_materials.Clear();
			}
		}
	}
}
