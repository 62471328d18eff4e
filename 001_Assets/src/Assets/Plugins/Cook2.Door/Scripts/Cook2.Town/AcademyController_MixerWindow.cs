/*
 * Runs the mixer window, where the player looks through a list of synthesis models for one recipe
 * and category and confirms one to create. The constructor loads the list and the starting index.
 * Opening the window shows the entry at that index, the up and down buttons cycle through the list
 * with wraparound, and closing clears the cards. Confirm runs a chain of checks and only then
 * passes the model and this controller to the academy's CreateRecipe.
 */
using UnityEngine;
using System.Collections.Generic;

using Cook2.MVC;

namespace Cook2.Town
{
	public class AcademyController_MixerWindow : IController<SynthesisModel, AcademyView_MixerWindow>
	{
		private List<SynthesisModel> m_synthesisModels = new List<SynthesisModel>();
		private int m_currentSynthesisModelIndex;

		private float firstOpenTabPosition;

		private ScrollPosBuffer scrollPos = new ScrollPosBuffer();

		/// <summary>
		/// The index is stored as given and is not checked against the fetched list here;
		/// OnOpen_Window checks the upper bound before using it.
		/// </summary>
		public AcademyController_MixerWindow(int recipeId, int currentSynthesisModelIndex, SynthesisCategory catetory)
		{
			m_currentSynthesisModelIndex = currentSynthesisModelIndex;
			m_synthesisModels.Clear();
			m_synthesisModels = Single.User.m_pSynthesisInven.GetModelList(recipeId, catetory);
		}

		protected override void OnInitialize()
		{
			view.confirmButton.onClick.AddListener(OnClick_ConfirmButton);
			view.m_materialPanel.m_upButton.onClick.AddListener(OnClick_MaterialListUpButton);
			view.m_materialPanel.m_downButton.onClick.AddListener(OnClick_MaterialListDownButton);
			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);
		}

		/// <summary>
		/// Removes exactly the handlers that OnInitialize added, so the two methods must be kept in
		/// step.
		/// </summary>
		protected override void OnRelease()
		{
			view.confirmButton.onClick.RemoveListener(OnClick_ConfirmButton);
			view.m_materialPanel.m_upButton.onClick.RemoveListener(OnClick_MaterialListUpButton);
			view.m_materialPanel.m_downButton.onClick.RemoveListener(OnClick_MaterialListDownButton);
			view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			view.window.onCloseStarted.RemoveListener(OnClose_Window);
		}

		private void OnOpen_Window(UGUIWindow window)
		{
			if (view == null) { return; }

			// If the index is past the end of the list, or the list is null, SetModel is skipped
			// and the labels below are filled from whatever model already holds.
			if (m_synthesisModels != null && m_currentSynthesisModelIndex < m_synthesisModels.Count)
			{
				view.SetModel(m_synthesisModels[m_currentSynthesisModelIndex]);
			}
			if (model != null)
			{
				view.m_rateInfoLabelGrid.Set(model.Id);
				view.m_costLabel.Set(model.Money);
				view.m_recipeCard.Set(model.ResultRecipe);
				view.m_materialPanel.UpdateView(model);
			}
		}

		private void OnClose_Window(UGUIWindow window)
		{
			view.ClearNewRecipeCard();
			view.ClearSubRecipeCards();
			view.ClearMaterialCards();
		}

		/// <summary>
		/// Checks run in a fixed order, and the first one that fails stops the click: exit panel
		/// open, missing materials, too little money (with an offer to open the coin shop), then a
		/// protect lock on the material panel.
		/// </summary>
		private void OnClick_ConfirmButton(UGUIButton button)
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			if (!Single.User.HasMaterialsForSynthesis(model))
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010023), null, 18);
				return;
			}

			if (!Single.User.HasMoney(model.Money))
			{
				Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(1010007), delegate {
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin, null);
					return;
				},
					null, null);
				return;
			}

			if (view.m_materialPanel.HasProtectLock())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010024), null, 18);
				return;
			}

			Single.User.m_pAcademy.CreateRecipe(model, this);
		}

		private void OnClick_MaterialListUpButton(UGUIButton button)
		{
			// With zero or one entries there is nothing to cycle to, and the early return also
			// avoids indexing an empty list.
			if (m_synthesisModels.Count <= 1) { return; }

			m_currentSynthesisModelIndex--;
			// Wraps to the last entry, e.g. with 3 models, index 0 goes to -1 and becomes 2.
			if (m_currentSynthesisModelIndex < 0)
			{
				m_currentSynthesisModelIndex = m_synthesisModels.Count - 1;
			}
			view.SetModel(m_synthesisModels[m_currentSynthesisModelIndex]);
			view.m_rateInfoLabelGrid.Set(model.Id);
			view.m_costLabel.Set(model.Money);
			view.m_materialPanel.UpdateView(model);
		}

		private void OnClick_MaterialListDownButton(UGUIButton button)
		{
			if (m_synthesisModels.Count <= 1) { return; }

			m_currentSynthesisModelIndex++;
			// Wraps to the first entry, e.g. with 3 models, index 2 goes to 3 and becomes 0.
			if (m_currentSynthesisModelIndex >= m_synthesisModels.Count)
			{
				m_currentSynthesisModelIndex = 0;
			}
			view.SetModel(m_synthesisModels[m_currentSynthesisModelIndex]);
			view.m_rateInfoLabelGrid.Set(model.Id);
			view.m_costLabel.Set(model.Money);
			view.m_materialPanel.UpdateView(model);
		}
	}
}
