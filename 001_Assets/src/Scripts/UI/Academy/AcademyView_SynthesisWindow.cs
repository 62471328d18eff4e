/*
 * Shows synthesis recipe cards in a scroll view with category, food and theme filters.
 * OnInitialize swaps the default theme ids for the nonzero ids from the recipe theme table. OnOpen
 * disables the main window's click icons and restores the scroll ratio the controller keeps;
 * OnClose re-enables the icons and stops the event alarm. The category Filter only updates the
 * toggles, while the other overload returns a new list.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;

namespace Cook2.Town
{	
	public class AcademyView_SynthesisWindow : IWindowView
	{	
		//////////////////////////////////////////////////////
		// Member variable
		//////////////////////////////////////////////////////
		public UGUIScrollView		m_pRecipeScroll;	// 스크롤 화면
		public UGUIToggleGroup		m_pCategoryToggles;	// 카테고리 필터
		public Toggle				m_pToggleMixer;		// 맨 처음 액션(혼합기) 정보 보기
	
		public Button				m_pButtonFilter;	// 필터 버튼
		
		public GameObject			m_pEmptyBaloon; 	// 조리서가 비었을 때 표시되는 말풍선
		
		public AlarmAnimation		m_pEventAlarm;		// 이벤트 개수 알림 애니메이션 	
		
		[HideInInspector]
		public int m_FoodCategoryFlag = 126;
		/// <summary>
		/// Ids run from 10 to 500 in steps of 10 until OnInitialize replaces them with table ids.
		/// </summary>
		List<uint>		m_ThemeIDs = new List<uint>() { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260, 270, 280, 290, 300, 310, 320, 330, 340, 350, 360, 370, 380, 390, 400, 410, 420, 430, 440, 450, 460, 470, 480, 490, 500 }; 
		
		[HideInInspector]
		public bool m_CategorySelectAll = true;
		[HideInInspector]
		public bool m_ThemeSelectAll = true;
		
		public List<uint> ThemeIDs
		{
			get
			{
				return m_ThemeIDs;
			}
		}
		
		
		//////////////////////////////////////////////////////
		// Open / Close, Load / Release
		//////////////////////////////////////////////////////
		protected override void OnInitialize()
		{
			// Clearing first drops the defaults and keeps a repeated initialization from adding
			// ids twice. Table entries with Id 0 are skipped.
			m_ThemeIDs.Clear();
			
			var tmpthemeList = Single.Table.GetRecipeThemeList();
			for(var i = 0; i < tmpthemeList.Count; i++)
			{
				if(tmpthemeList[i].Id != 0)	m_ThemeIDs.Add(tmpthemeList[i].Id);
			}	
		}
		
		protected override void		OnOpen()
		{		
			// Click icons on the main window stay disabled while this window is open, and OnClose
			// turns them back on.
			AcademyView_MainWindow mainWindow = Single.UIPanel.Get<AcademyView_MainWindow>();
			if(mainWindow != null)
			{
				mainWindow.DisableClickIcon();
			}
			
			// This is a direct cast: a controller of another type throws here, and a null
			// controller reaches the check below as null.
			var con = (AcademyController_SynthesisWindow)controller;
			
			if( con != null )
			{
				if( m_pRecipeScroll != null )
				{
					m_pRecipeScroll.MoveScrollRatio( con.GetScrollPos() );
				}
			}
		}
		
		protected override void OnClose()
		{
			AcademyView_MainWindow mainWindow = Single.UIPanel.Get<AcademyView_MainWindow>();
			if(mainWindow != null)
			{
				mainWindow.EnableClickIcon();
			}
			
			m_pEventAlarm.Stop();
		}
	
		//////////////////////////////////////////////////////
		// Filtering
		//////////////////////////////////////////////////////
		public void Filter(SynthesisCategory category)
		{
			// Event maps to toggle 0, Jackpot to 1 and Success to 2. Any other category leaves
			// every toggle off.
			m_pCategoryToggles.SetAllToggles(false);
			
			switch(category)
			{
			case SynthesisCategory.Event:	m_pCategoryToggles.SetToggle( 0, true);		break;
			case SynthesisCategory.Jackpot:	m_pCategoryToggles.SetToggle( 1, true);		break;
			case SynthesisCategory.Success:	m_pCategoryToggles.SetToggle( 2, true);		break;
			}
		}
		
		public List<SynthesisModel> Filter(int foodCategoryFlag, List<uint> themeIDs, List<SynthesisModel> list)
		{
			List<SynthesisModel>	tmpList = new List<SynthesisModel>();
			
			for(int i = 0 ; i < list.Count ; i++)
			{
				// Models without a result recipe are dropped, and the rest must match both the
				// food category flag and the theme ids.
				if( list[i].ResultRecipe == null )
				{
					continue;
				}
				
				if( list[i].ResultRecipe.HasSynthesisFoodCategory( foodCategoryFlag ) && list[i].ResultRecipe.HasSynthesisTheme(themeIDs))
				{
					tmpList.Add( list[i] );
				}
			}
			
			return tmpList;
		}
		
		public void	NotifyScrollItem()
		{
			// Calls Notify on each child card's controller, skipping children that have no
			// RecipeView_MiniCard or whose card has no controller.
			m_pRecipeScroll.GetChildren().ForEach(		
				(RectTransform v) =>
				{
					var cellview = v.GetComponent<RecipeView_MiniCard>();
					if(cellview == null) return;
					if(cellview.controller == null) return;
                    cellview.controller.Notify();
				});
		}
	}		
}
