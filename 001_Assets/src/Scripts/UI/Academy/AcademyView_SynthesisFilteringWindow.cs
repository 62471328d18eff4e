/*
 * Builds the synthesis filter window. OnInitialize adds one ThemeView_FilterToggle to the theme
 * toggle group for each ThemeInfo from the table, in table order. The category toggles, the
 * select-all buttons and the confirm button are assigned outside this code.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Cook2.Town
{	
	public class AcademyView_SynthesisFilteringWindow : IWindowView
	{		
		public UGUIScrollList		buttonScroll;			// 스크롤 화면
		public UGUIToggleGroup		categoryToggles;		// 카테고리 필터
		public UGUIToggleGroup		themeToggles;			// 테마 필터
		public UnityEngine.UI.Button	selectAllCategoryButton;
		public UnityEngine.UI.Button	selectAllThemeButton;
		public UnityEngine.UI.Button	confirmButton;	
		
		protected override	void		OnInitialize ()
		{
			List<ThemeInfo> themeList = Single.Table.GetThemeInfoToValue();
			
			for(var i = 0; i < themeList.Count; i++)
			{
				ThemeView_FilterToggle themeToggleItem = ThemeView_FilterToggle.Create(new ThemeModel(themeList[i]));
				themeToggleItem.SetParent(themeToggles, false);
			}
		}
		
		public void 				UpdateSelectAllText(bool selectAll)
		{
	
		}
		
	}
}
