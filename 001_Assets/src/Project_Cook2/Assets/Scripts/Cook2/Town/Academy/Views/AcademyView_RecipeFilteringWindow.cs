/*
 * Holds the state and layout of the recipe filtering window: category flags, selected theme IDs,
 * the retention-sort flag and whether the category and theme selections are at "select all".
 * OnInitialize builds one toggle per nonzero theme from the table and hides the retention switch.
 * The setter methods only store values. SetCategoryPosition and SetThemePosition move the toggle
 * groups and the theme title depending on which category groups are shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Cook2.Framework.UI;

namespace Cook2.Town
{
	public class AcademyView_RecipeFilteringWindow : IWindowView
	{
		public const int ALL_FLAG = 126; // 뒤로 가기 처리 시 필터링에서 전체를 선택한 경우에 사용
		public const int ALL_FLAG_MAIN = 14; // 주재료로 변경

		//아카데미레시피재료필터테마및카테고리리셋초기화문제때문에리셋여부를알기위한변수들
		[HideInInspector]
		public bool categorySelectAll = true;	//카테고리 전체체크여부
		[HideInInspector]
		public bool themeSelectAll = true;	//테마 전체체크여부

		public UGUIToggleGroup	foodCategoryToggles;
		public UGUIToggleGroup	mainCategoryToggles;
		public UGUIToggleGroup	themeToggles;

		public UGUIScrollList	filteringScroll;            // 스크롤뷰
		public RectTransform	ThemeTitleFrame;            // 테마 타이틀 이미지 컴포넌트
		public Text				categoryTitleText;         // 카테고리 타이틀
		public Image			ThemeTile;                  // 테마 타일 이미지 컴포넌트
		public Text				themeTitleText;            // 테마 타이틀
		public Text				categorySelectText;        // 카테고리 전체 선택 텍스트
		public Text				themeSelectText;           // 테마 전체 선택 텍스트
		public Button			categorySelectAllButton;	// 카테고리 전체 선택 버튼
		public CKToggle			retentionSwitchToggle;		// 보유 레시피 정렬 여부
		public Button			themeSelectAllButton;		// 테마 전체 선택 버튼
		public Button			confirmButton;				// 확인 버튼

		[HideInInspector]
		public bool							retentionSort;
		[HideInInspector]
		public int							foodCategoryFlag = ALL_FLAG;
		[HideInInspector]
		public int							mainCategoryFlag = ALL_FLAG_MAIN;
		[HideInInspector]
		public List<uint>					themeIDs = new List<uint>();

        public Vector2 mainCategoryPosition;
        public Vector2 foodCategoryPosition;
        public Vector2 themeTitlePosition;
        public Vector2 allCategoryThemeTitlePosition;
        public Vector2 themeTogglePosition;
        public Vector2 allCategoryThemeTogglePosition;

		protected override void OnInitialize()
		{
			categoryTitleText.text = Single.Table.GetString(1010052);	// 카테고리 필터링 창의 타이틀 : 분류 필터
			themeTitleText.text = Single.Table.GetString(1010057);  // 테마 타이틀

			// Each nonzero theme gets its own instantiated toggle, added to themeToggles in table
			// order, so the toggle indexes follow the table's order.
			List<RecipeThemeData> datas = Single.Table.GetRecipeThemeList();
			for (int i=0; i< datas.Count; ++i)
			{
				if (datas[i].Id == 0)
					continue;

				ThemeView_RecipeToggle toggle = Single.UITown.Instantiate<ThemeView_RecipeToggle>("Theme_RecipeToggle", null);
				toggle.Initialize(new RecipeThemeModel(datas[i]), null);
				toggle.SetParent(themeToggles, true);
				themeToggles.AddToggle(toggle.toggle);
			}
			
			retentionSwitchToggle.text = Single.Table.GetString(1010157);
			// The retention switch gets its text but starts hidden; nothing here makes it visible.
			retentionSwitchToggle.SetVisible(false);
		}

		public void SetFoodCategoryFlag(int foodCategoryFlag)
		{
			this.foodCategoryFlag = foodCategoryFlag;
		}

		public void SetMainCategoryFlag(int mainCategoryFlag)
		{
			this.mainCategoryFlag = mainCategoryFlag;
		}

		/// <summary>
		/// The IDs are copied element by element, so later changes to the caller's list do not
		/// change this window's selection. Passing null throws.
		/// </summary>
		public void SetThemeIds(List<uint> themeIDs)
		{
			this.themeIDs.Clear();
			for (int i = 0; i < themeIDs.Count; i++)
			{
				this.themeIDs.Add(themeIDs[i]);
			}
		}

		public void SetRetentionSort(bool sort)
		{
			retentionSort = sort;
		}

		// 분류 토글 상태에 따른 위치 변경
		public void SetCategoryPosition(FilterFoodType type)
		{
			if (type == FilterFoodType.Main)
			{
				mainCategoryToggles.SetVisible(true);
				foodCategoryToggles.SetVisible(false);
				mainCategoryToggles.GetComponent<RectTransform>().anchoredPosition = mainCategoryPosition;
				foodCategoryToggles.GetComponent<RectTransform>().anchoredPosition = mainCategoryPosition;
			}

			if (type == FilterFoodType.Food)
			{
				mainCategoryToggles.SetVisible(false);
				foodCategoryToggles.SetVisible(true);
				mainCategoryToggles.GetComponent<RectTransform>().anchoredPosition = mainCategoryPosition;
				foodCategoryToggles.GetComponent<RectTransform>().anchoredPosition = mainCategoryPosition;
			}
			else if (type == FilterFoodType.All)
			{
				mainCategoryToggles.SetVisible(true);
				foodCategoryToggles.SetVisible(true);
				mainCategoryToggles.GetComponent<RectTransform>().anchoredPosition = mainCategoryPosition;
				foodCategoryToggles.GetComponent<RectTransform>().anchoredPosition = foodCategoryPosition;
			}
		}

		/// <summary>
		/// The theme title and toggles use the single-group positions for Main or Food and the
		/// separate positions for All, so they sit clear of whichever category groups are shown.
		/// Any other type leaves them where they are.
		/// </summary>
		public void SetThemePosition(FilterFoodType type)
		{
			if (type == FilterFoodType.Main || type == FilterFoodType.Food)
			{
				ThemeTitleFrame.anchoredPosition = themeTitlePosition;
				themeToggles.GetComponent<RectTransform>().anchoredPosition = themeTogglePosition;
			}
			else if (type == FilterFoodType.All)
			{
				ThemeTitleFrame.anchoredPosition = allCategoryThemeTitlePosition;
				themeToggles.GetComponent<RectTransform>().anchoredPosition = allCategoryThemeTogglePosition;
			}
		}

		public void SetCategorySelectAll(bool b)
		{
			categorySelectAll = b;
		}

		public void SetThemeSelectAll(bool b)
		{
			themeSelectAll = b;
		}
	}
}
