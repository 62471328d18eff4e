/*
 * Drives the academy's main recipe window, which is shared by a toast controller and a waffle
 * controller. On open it builds the theme ID lists once from the recipe theme table and hides the
 * sort balloons. It also hooks a "selected" listener on each sort toggle, opens the controller,
 * and wires the window's tween callbacks to that controller's scroll save and restore. The
 * controller uses the Filter and Sort helpers, which return new lists, and pushes results back
 * through LoadCards, the label setters and the toggle setters. Selecting a sort toggle arms a
 * one-shot long-press listener that pops a tooltip balloon for two seconds.
 */
using System;
using System.Collections.Generic;
using UniLinq;
using UnityEngine;

using UniRx;

namespace Cook2.Town
{
	public class AcademyView_MainRecipeWindow :IWindowView
	{
		//put the Ballon Objects

		[Serializable]
		public class BALLOON_POPUP
		{
			public UnityEngine.UI.Image Image_Balloon;
			public UnityEngine.UI.Text Text_Balloon;
		}

		/// <summary>
		/// Indexed in step with sortBalloonToggles.ToggleButtonList and StringInfo by
		/// onLongPressBtn, so it needs at least as many entries as there are toggles; OnOpen also
		/// reads entries 0 to 3 directly.
		/// </summary>
		public BALLOON_POPUP[] m_BalloonPopup;

		/// <summary>
		/// Last balloon shown by a long press, which HideBalloon and BalloonDismiss act on; it is
		/// never reset to null after dismissal.
		/// </summary>
		private UnityEngine.UI.Image selectedBalloon;

		public ToggleButtonGroup sortBalloonToggles;

		public UGUIScrollView recipeScroll;
		public UGUIToggleGroup categoryToggles;
		public UGUIToggleGroup sortToggles;
		public UGUIButton ascendingToggle;
		public UGUIButton descendingToggle;
		public UGUIImage directionImage;
		public UGUILabel storageLabel;
		public UGUILabel capacityLabel;
		public UGUIButton filteringbutton;
		public UGUIButton storagePlusButton;
		public UGUIButton capacityPlusButton;


		public GameObject emptyBaloon;


		/// <summary>
		/// Table string IDs, where entry i is the balloon text for sort toggle i, looked up through
		/// Single.Table.GetString.
		/// </summary>
		public uint[] StringInfo = new uint[] {5010041, 5010043, 5010044, 5010045, 5010050 };

		#region window view

		private IWindowView m_WindowView;

		private int m_WindowViewType;

		public void SetWindowView( IWindowView windowView, int windowViewType )
		{
			m_WindowView = windowView;
			m_WindowViewType = windowViewType;
		}

		public IWindowView GetWindowView()
		{
			return m_WindowView;
		}

		public int GetWindowViewType()
		{
			return m_WindowViewType;
		}

		#endregion

		/// <summary>
		/// Built on the first open only and then kept, and the getter hands out this same instance,
		/// so any change a caller makes to it persists.
		/// </summary>
		private List<uint> m_ToastThemeIDs;
		public List<uint> ToastThemeIDs { get { return m_ToastThemeIDs; } }

		[UnityEngine.HideInInspector]
		public int m_ToastFoodCategoryFlag = 126;
		[UnityEngine.HideInInspector]
		public bool m_ToastCategorySelectAll = true;
		[UnityEngine.HideInInspector]
		public bool m_ToastThemeSelectAll = true;

		private List<uint> m_WaffleThemeIDs;
		public List<uint> WaffleThemeIDs { get { return m_WaffleThemeIDs; } }

		[UnityEngine.HideInInspector]
		public int m_WaffleFoodCategoryFlag = 126;
		[UnityEngine.HideInInspector]
		public bool m_WaffleCategorySelectAll = true;
		[UnityEngine.HideInInspector]
		public bool m_WaffleThemeSelectAll = true;

		protected override void OnOpen()
		{
			// The null check limits table reads to the first open; later openings reuse the
			// existing list unchanged.
			if( m_ToastThemeIDs == null )
			{
				m_ToastThemeIDs = new List< uint >();

				var targetDatas = Single.Table.GetRecipeThemeList();
				for( int i = 0; i < targetDatas.Count; ++i )
				{
					// Theme rows with Id 0 are left out of the selectable themes.
					if( targetDatas[i].Id != 0 )
						m_ToastThemeIDs.Add( targetDatas[i].Id );
				}
			}

			if( m_WaffleThemeIDs == null )
			{
				m_WaffleThemeIDs = new List< uint >();

				var targetDatas = Single.Table.GetRecipeThemeList();
				for( int i = 0; i < targetDatas.Count; ++i )
				{
					if( targetDatas[i].Id != 0 )
						m_WaffleThemeIDs.Add( targetDatas[i].Id );
				}
			}

			//Ballon Popup initialize
			m_BalloonPopup[0].Image_Balloon.gameObject.SetActive( false );
			m_BalloonPopup[1].Image_Balloon.gameObject.SetActive( false );
			m_BalloonPopup[2].Image_Balloon.gameObject.SetActive( false );
			m_BalloonPopup[3].Image_Balloon.gameObject.SetActive( false );
			for (int i = 0; i < sortBalloonToggles.ToggleButtonList.Length; i++)
			{
				sortBalloonToggles.ToggleButtonList [i].AddEventListener("selected", onselectedSortToggle);
			}
				

			// this.controller is read only after OpenController has run.
			OpenController();

			var toastController = this.controller as AcademyController_ToastMainRecipeWindow;
			if (toastController != null)
			{
				window.onOpenTweenFinish = toastController.MoveScrollPosition;
				window.onCloseBefTween = toastController.SaveScrollPosition;
			}
			else
			{
				// Any controller that is not the toast type is treated as the waffle type; both
				// supply the same pair of scroll methods.
				var waffleController = this.controller as AcademyController_WaffleMainRecipes;
				window.onOpenTweenFinish = waffleController.MoveScrollPosition;
				window.onCloseBefTween = waffleController.SaveScrollPosition;
			}
		}

		protected override void OnClose()
		{
			// Hides every balloon, not just the first four that OnOpen handles, so none stays
			// visible across a reopen.
			for (int i = 0; i < m_BalloonPopup.Length; i++) 
			{
				m_BalloonPopup [i].Image_Balloon.gameObject.SetActive (false);
			}
			CloseController();
		}

		/// <summary>
		/// The storage line ignores the arguments and reads the user's storage count and limit;
		/// only the capacity line uses the passed values, as "have\nmax".
		/// </summary>
		public void SetRecipeInven(int iHaveRecipeCount, int iMaxRecipeCount)
		{
			storageLabel.text = string.Format("{0}\n{1}", Single.User.m_pRecipeStorage.ToDictionary().Count, Single.User.CountRecipeStorage);
			capacityLabel.text = string.Format("{0}\n{1}", iHaveRecipeCount, iMaxRecipeCount);
		}

		/// <summary>
		/// Each scroll callback fetches the card's RecipeView_CommonCard and casts the item before
		/// delegating, and the empty balloon shows only when the list has no entries.
		/// </summary>
		public void LoadCards( float scrollPos, List<CUserRecipeInfo> recipeList, Action<RecipeView_CommonCard, CUserRecipeInfo> onSet, Action<RecipeView_CommonCard, CUserRecipeInfo> onUpdate )
		{
			recipeScroll.Initialize
			(
				scrollPos,
				recipeList,
				( card, data ) =>
				{
					onSet( card.GetComponent< RecipeView_CommonCard >(), data as CUserRecipeInfo );
				},
				( card, data ) =>
				{
					onUpdate( card.GetComponent< RecipeView_CommonCard >(), data as CUserRecipeInfo );
				}
			);

			if (recipeList.Count <= 0)
				emptyBaloon.SetActive (true);
			else
				emptyBaloon.SetActive (false);
		}

		public void UpdateStorageLabel()
		{
			storageLabel.text = string.Format("{0}\n{1}", Single.User.m_pRecipeStorage.ToDictionary().Count, Single.User.CountRecipeStorage);
		}
		/// <summary>
		/// Same "count\nlimit" format as SetRecipeInven, but both values come from the user data.
		/// </summary>
		public void UpdateCapacityLabel()
		{
			capacityLabel.text = string.Format("{0}\n{1}", Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
		}

		public void SetCategoryUI( CRecipeCategory category )
		{
			// Clearing first leaves exactly one toggle on; a category outside the switch leaves
			// all toggles off.
			categoryToggles.SetAllToggles( false );

			switch( category )
			{
				case CRecipeCategory.All:					categoryToggles.SetToggle( 0, true ); break;
				case CRecipeCategory.Blue:					categoryToggles.SetToggle( 1, true ); break;
				case CRecipeCategory.Green:					categoryToggles.SetToggle( 2, true ); break;
				case CRecipeCategory.Red:					categoryToggles.SetToggle( 3, true ); break;
				case CRecipeCategory.BookMark:				categoryToggles.SetToggle( 4, true ); break;
			}
		}

		public void SetSortUI( CRecipeSortType sortType )
		{
			// Toggle indices follow the switch order; CP maps to index 4, which Sort handles in
			// its default branch.
			sortToggles.SetAllToggles( false );

			switch( sortType )
			{
				case CRecipeSortType.STAR:					sortToggles.SetToggle(0,true); break;
				case CRecipeSortType.REGISTERDAY:			sortToggles.SetToggle(1,true); break;
				case CRecipeSortType.TASTE:					sortToggles.SetToggle(2,true); break;
				case CRecipeSortType.TIME:					sortToggles.SetToggle(3,true); break;
				case CRecipeSortType.CP:					sortToggles.SetToggle(4,true); break;
			}
		}

		/// <summary>
		/// Only dir == 1 shows the ascending button; any other value, including 0 or -1, shows the
		/// descending one.
		/// </summary>
		public void ChangeButtonImage(int dir)
		{
			if(dir == 1)
			{
				ascendingToggle.gameObject.SetActive(true);
				descendingToggle.gameObject.SetActive(false);
			}
			else
			{
				ascendingToggle.gameObject.SetActive(false);
				descendingToggle.gameObject.SetActive(true);
			}
		}

		public List< CUserRecipeInfo > Filter( List< CUserRecipeInfo > list, CRecipeCategory category )
		{
			return list.Where( v => v.HasCategory(category) ).ToList();
		}

		/// <summary>
		/// A recipe is kept only when it matches both the food-category flag and the theme ID list.
		/// </summary>
		public List< CUserRecipeInfo > Filter( List< CUserRecipeInfo > list, int foodCategoryFlag, List<uint> themeIDs)
		{
			return
				list.Where(  v =>
				             v.HasFoodCategory(foodCategoryFlag) &&
				             v.HasTheme(themeIDs)
				          ).ToList() ;

		}

		/// <summary>
		/// sortDir &gt; 0 sorts the primary key ascending and anything else descending, while the
		/// tie-breakers never flip. For example, two 3-star recipes with IDs 10 and 20 list 20
		/// first in both directions. Then lower level, then lower UID.
		/// </summary>
		public List< CUserRecipeInfo > Sort( List< CUserRecipeInfo > list, CRecipeSortType sortType, int sortDir )
		{
			switch( sortType )
			{
				case CRecipeSortType.STAR:
				{
					if( sortDir > 0 )
					{
						list = list.OrderBy( v => v.GetRareStar() ).ThenByDescending( v => v.GetRecipeID() ).ThenBy( v => v.m_iLevel ).ThenBy( v => v.m_ulRecipeUID ).ToList();
					}
					else
					{
						list = list.OrderByDescending( v => v.GetRareStar() ).ThenByDescending( v => v.GetRecipeID() ).ThenBy( v => v.m_iLevel ).ThenBy( v => v.m_ulRecipeUID ).ToList();
					}
				}
				break;

				// Uses m_ulRecipeUID as the primary key, with ties broken by recipe ID descending.
				case CRecipeSortType.REGISTERDAY:
				{
					if( sortDir > 0 )
					{
						list = list.OrderBy( v => v.m_ulRecipeUID ).ThenByDescending( v => v.GetRecipeID() ).ToList();
					}
					else
					{
						list = list.OrderByDescending( v => v.m_ulRecipeUID ).ThenByDescending( v => v.GetRecipeID() ).ToList();
					}
				}
				break;

				case CRecipeSortType.TASTE:
				{
					if( sortDir > 0 )
					{
						list = list.OrderBy( v => v.GetFlavor() ).ThenByDescending( v => v.GetRecipeID() ).ThenBy( v => v.m_iLevel ).ThenBy( v => v.m_ulRecipeUID ).ToList();
					}
					else
					{
						list = list.OrderByDescending( v => v.GetFlavor() ).ThenByDescending( v => v.GetRecipeID() ).ThenBy( v => v.m_iLevel ).ThenBy( v => v.m_ulRecipeUID ).ToList();
					}
				}
				break;

				case CRecipeSortType.TIME:
				{
					if( sortDir > 0 )
					{
						list = list.OrderBy( v => v.GetCookTime() ).ThenByDescending( v => v.GetRecipeID() ).ThenBy( v => v.m_iLevel ).ThenBy( v => v.m_ulRecipeUID ).ToList();
					}
					else
					{
						list = list.OrderByDescending( v => v.GetCookTime() ).ThenByDescending( v => v.GetRecipeID() ).ThenBy( v => v.m_iLevel ).ThenBy( v => v.m_ulRecipeUID ).ToList();
					}
				}
				break;

				// CP and any unlisted sort type order by cook cost, with ties broken by recipe ID
				// ascending.
				default:
				{
					if( sortDir > 0 )
					{
						list = list.OrderBy( v => v.GetCookCost() ).ThenBy( v => v.GetRecipeID() ).ToList();
					}
					else
					{
						list = list.OrderByDescending( v => v.GetCookCost() ).ThenBy( v => v.GetRecipeID() ).ToList();
					}
				}
				break;
			}


			return list;
		}

		/// <summary>
		/// Shows the balloon of a long-pressed sort button.
		/// </summary>
		/// <param name="_event">Event.</param>
		private void onLongPressBtn(BaseEvent _event)
		{
			// The pressed toggle is found by reference comparison against the list; only its
			// balloon opens and every other balloon is hidden.
			var _selectedToggle = ( _event.GetTarget() as GameObject ).GetComponent< ToggleButton >();

			for (int i = 0; i < sortBalloonToggles.ToggleButtonList.Length; i++)
			{
				if (_selectedToggle == (ToggleButton)sortBalloonToggles.ToggleButtonList[i])
				{
					m_BalloonPopup [i].Image_Balloon.gameObject.SetActive (true);
					m_BalloonPopup [i].Text_Balloon.text = Single.Table.GetString (StringInfo [i]);
					selectedBalloon = m_BalloonPopup[i].Image_Balloon;

					// Queues the hide after 2 seconds; onselectedSortToggle cancels a pending call
					// when another toggle is chosen.
					Invoke ("HideBalloon", 2);

					// Starting from zero scale makes the balloon grow in with an overshoot ease.
					m_BalloonPopup [i].Image_Balloon.transform.localScale = Vector3.zero;
					LeanTween.scale (m_BalloonPopup [i].Image_Balloon.gameObject, new Vector3 (1, 1, 0), .3f).setEase (LeanTweenType.easeOutBack);
					// The long-press handler removes itself so one selection allows one balloon,
					// and onselectedSortToggle adds it again.
					sortBalloonToggles.ToggleButtonList [i].RemoveEventListener ("longpress", onLongPressBtn);
				}
				else 
				{
					m_BalloonPopup [i].Image_Balloon.gameObject.SetActive (false);
				}
			}

		}

		private void HideBalloon()
		{
			if (selectedBalloon != null) 
			{
				// Shrinks the balloon first and deactivates it only when the tween completes.
				LeanTween.scale (selectedBalloon.gameObject, new Vector3 (0, 0, 0), .3f).setEase (LeanTweenType.easeInBack).setOnComplete (BalloonDismiss);
			}
		}
		private void BalloonDismiss()
		{
			if (selectedBalloon != null) 
			{
				selectedBalloon.gameObject.SetActive (false);
			}
		}

		/// <summary>
		/// On selection, cancels any pending hide, closes all balloons, then arms the long-press
		/// listener on the chosen toggle only.
		/// </summary>
		private void onselectedSortToggle(BaseEvent _event)
		{
			var _selectedToggle = ( _event.GetTarget() as GameObject ).GetComponent< DispatcherObject >();

			if(_selectedToggle != null)
			{
				CancelInvoke ("HideBalloon");

				for (int i = 0; i < m_BalloonPopup.Length; i++) 
				{
					m_BalloonPopup [i].Image_Balloon.gameObject.SetActive (false);
				}

				for (int i = 0; i < sortBalloonToggles.ToggleButtonList.Length; i++)
				{	
					if (_selectedToggle == (ToggleButton)sortBalloonToggles.ToggleButtonList[i])
					{
						sortBalloonToggles.ToggleButtonList [i].AddEventListener ("longpress", onLongPressBtn);
					}
				}
			}
		}
	}
}
