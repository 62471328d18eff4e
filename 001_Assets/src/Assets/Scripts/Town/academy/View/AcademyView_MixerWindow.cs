/*
 * Holds the serializable sub-panels of the mixer synthesis window: rate labels, the resulting
 * recipe card, required sub-recipes and materials, and the cost. Each sub-panel fills itself from
 * the user's synthesis inventory or a SynthesisModel through Set or UpdateView. Matching Release
 * and Clear methods return the cards it created. The window registers a close listener in
 * OnInitialize; when closing starts, that listener unregisters itself and releases the controller.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UniLinq;

namespace Cook2.Town{
	public class AcademyView_MixerWindow : IWindowView {
		#region UI_Component
		[Serializable]
		public class UIRateInfoLabelGrid {
			public UIRateInfoLabel[] m_label;
			public List<Sprite> m_typeSprits;
			/// <summary>
			/// Looks the id up in the Event, Jackpot, Success and Fail lists. Label i uses sprite
			/// i, in that order; all four are hidden first, and each is shown again only when its
			/// list contains the id. Both arrays therefore need at least four entries.
			/// </summary>
			public void Set( uint id ){
				SynthesisModel pEvent = Single.User.m_pSynthesisInven.Event.GetItem( id );
				SynthesisModel pJackpot = Single.User.m_pSynthesisInven.Jackpot.GetItem( id );
				SynthesisModel pSuccess = Single.User.m_pSynthesisInven.Success.GetItem( id );
				SynthesisModel pFail = Single.User.m_pSynthesisInven.Fail.GetItem( id );

                m_label[ 0].m_gameObject.SetActive( false );
                m_label[ 1].m_gameObject.SetActive( false );
                m_label[ 2].m_gameObject.SetActive( false );
                m_label[ 3].m_gameObject.SetActive( false );

				if( pEvent != null ){
                    m_label[ 0].Set( m_typeSprits[0], pEvent.Percentage, pEvent.ResultRecipe.GetName());
                    m_label[ 0].m_gameObject.SetActive( true );
				}
				if( pJackpot != null ){
                    m_label[ 1].Set( m_typeSprits[1], pJackpot.Percentage, pJackpot.ResultRecipe.GetName());
                    m_label[ 1].m_gameObject.SetActive( true );
				}
				if( pSuccess != null ){
                    m_label[ 2].Set( m_typeSprits[2], pSuccess.Percentage, pSuccess.ResultRecipe.GetName());
                    m_label[ 2].m_gameObject.SetActive( true );
				}
				if( pFail != null ){
                    m_label[ 3].Set( m_typeSprits[3], pFail.Percentage, pFail.ResultRecipe.GetName());
                    m_label[3].m_gameObject.SetActive( true );
				}
			}
		}
		[Serializable]
		public class UIRateInfoLabel {
			public GameObject m_gameObject;
			public UGUIImage m_rateTypeImage;
			public UGUILabel m_percentLabel;
			public UGUILabel m_recipeNameLabel;
			/// <summary>
			/// Percentages of 100 or more are truncated to whole numbers, smaller ones keep two
			/// decimals. Examples: 100.7 gives "100%" and 12.5 gives "12.50%".
			/// </summary>
			public void Set(Sprite sprite, float percent, string recipeName ){
				m_rateTypeImage.sprite = sprite;
				if( percent >= 100f ){
					m_percentLabel.text = string.Format( "{0}%", (int)percent );
				}
				else{
					m_percentLabel.text = string.Format( "{0:f2}%", percent );
				}
				
				m_recipeNameLabel.text = StringUtility.CheckRecipeName( recipeName, 10 );
			}
		}

		[Serializable]
		public class UIRecipeCard {
			public Transform m_parent;
			private RecipeView_CommonCard m_card;
			/// <summary>
			/// Modifies the passed recipe itself: the level is forced to 1, and flavour becomes the
			/// table value for level 1 and its rare star plus the recipe data's own flavour. Only
			/// then is a new card created, initialised, given this recipe and parented.
			/// </summary>
			public void Set( CUserRecipeInfo newRecipe ){

				newRecipe.m_iLevel = 1;
				newRecipe.m_iFlavor =Single.Table.GetRecipeFlavor( newRecipe.m_iLevel, newRecipe.GetRareStar());
				newRecipe.m_iFlavor = newRecipe.m_iFlavor + newRecipe.m_pRecipeData.flavor;

				m_card = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
				m_card.Initialize();
				m_card.SetModel( newRecipe );
				m_card.SetParent(m_parent,true);
			}
			/// <summary>
			/// Does nothing when Set has not created a card.
			/// </summary>
			public void Release(){
				if( m_card != null ){
					m_card.Release();
					m_card.DestroyGameObject();
				}
			}
		}

		[Serializable]
		public class UIMaterialPanel {
			public GameObject m_gameObject;
			public UGUIButton m_upButton;
			public UGUIButton m_downButton;
			public Transform m_materialGrid;
			public List<RecipeView_MiniCard >m_subRecipes = new List<RecipeView_MiniCard>();
			public List<MaterialView_MiniCard >m_materials = new List<MaterialView_MiniCard>();


			/// <summary>
			/// A sub-recipe is protected when any user recipe with the same ID has a max level,
			/// added flavour or added quantity above zero. The flag goes to the card's controller,
			/// where HasProtectLock later reads m_lock.
			/// </summary>
			private void SetSubRecipeCards( List<CUserRecipeInfo> subRecipes ){
				for( int i = 0 ; i < subRecipes.Count; ++i ){
					bool protect = false;

					List<CUserRecipeInfo> userInfo = Single.User.GetRecipeInfo().Where( v => v.GetRecipeID() == subRecipes[i].GetRecipeID() ).ToList();
					for( int j = 0; j < userInfo.Count; ++j ){
						if( userInfo[j].m_iMaxLevel > 0 || userInfo[j].m_iAddedFlavor > 0 || userInfo[j].m_iAddedQuantity > 0){
							protect = true;
							break;
						}
					}
					RecipeView_MiniCard card = RecipeView_MiniCard.Create( subRecipes[ i ]);
					card.SetParent( m_materialGrid, true );
					card.SetController( new SynthesisController_RecipeCard( subRecipes[ i ], protect ));
					m_subRecipes.Add( card );
				}
			}
			public void ClearSubRecipeCards(){
				for( int i = 0 ; i < m_subRecipes.Count; ++i ){
					RecipeView_MiniCard.Release( m_subRecipes[ i ] );
				}
				m_subRecipes.Clear();
			}


			private void SetMaterialCards( List<MaterialModel> materials ){
				for( int i = 0; i < materials.Count; ++i ){
					MaterialView_MiniCard card = MaterialView_MiniCard.Create( materials[i] );
					card.SetParent( m_materialGrid, true );
					// The cover flag is whether storage holds at least the required quantity of
					// that material.
					card.ShowCoverImage( Single.User.m_pStorage.HasMaterial( materials[i].GetID(), materials[i].GetQuantity() ));
					m_materials.Add( card );
				}
			}
			public void ClearMaterialCards(){
				for( int i = 0 ; i < m_materials.Count; ++i ){
					MaterialView_MiniCard.Release( m_materials[ i ] );
				}
				m_materials.Clear();
			}

			/// <summary>
			/// Clears first so each update replaces the cards instead of appending. Sub-recipe
			/// cards enter the grid before material cards.
			/// </summary>
			public void UpdateView( SynthesisModel model ){
				ClearSubRecipeCards();
				ClearMaterialCards();
				SetSubRecipeCards( model.MaterialModel.m_recipes );
				SetMaterialCards( model.MaterialModel.m_materials );
			}
			
			/// <summary>
			/// Returns true at the first sub-recipe card whose controller is a
			/// SynthesisController_RecipeCard with m_lock set. Cards with any other controller type
			/// are skipped.
			/// </summary>
			public bool HasProtectLock(){
				for( int i = 0 ; i< m_subRecipes.Count; ++i ){
					SynthesisController_RecipeCard tmp = m_subRecipes[ i ].controller as SynthesisController_RecipeCard;
					if( tmp != null ){
						if( tmp.m_lock ){
							return true;
						}
					}
				}
				return false;
			}
		}

		[Serializable]
		public class UICostInfoLabel {
			public GameObject m_gameObject;
			public UGUILabel m_costLabel;
			public void Set( MONEY money ){
				m_costLabel.text = money.GetValue().ToString();
			}
		}
		#endregion
		
		#region UI_Data
		public UIRateInfoLabelGrid m_rateInfoLabelGrid;
		public UIRecipeCard m_recipeCard;
		public UIMaterialPanel m_materialPanel;
		public UICostInfoLabel m_costLabel;
		public UGUIButton confirmButton;
		#endregion

		#region IWindowView
		protected override void OnOpen(){
			
		}

		protected override void OnInitialize(){
			// Pairs with OnClose_Window, which removes this listener and releases the controller
			// once the window starts closing.
			this.window.onCloseStarted.AddListener( OnClose_Window );
		}
		#endregion

		#region UI_Event
		private void OnClose_Window( UGUIWindow window ){
			window.onCloseStarted.RemoveListener( OnClose_Window );
			ReleaseController();
		}

		public void ClearNewRecipeCard(){
			m_recipeCard.Release();
		}
		public void ClearSubRecipeCards(){
			m_materialPanel.ClearSubRecipeCards();
		}
		public void ClearMaterialCards(){
			m_materialPanel.ClearMaterialCards();
		}
		#endregion
	}// class AcademyView_MixerWindow
}// namespace Cook2.Town
