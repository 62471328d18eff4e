/*
 * Shows the academy's powder recipe list: it fills the filter labels and the theme list from
 * tables, hands recipe cards to a scroll view, and shows storage and inventory counts. Filter and
 * Sort are stateless helpers that return new lists, so a caller can narrow a recipe list, sort it
 * and then pass the result to LoadCards. When the controller is an
 * AcademyController_WaffleSubRecipes, the window's open and close tweens restore and save the
 * scroll position. SetWindowView keeps the view that opened the filtering view so control can
 * return to it.
 */
using UnityEngine;
using System.Collections.Generic;
using UniLinq;

namespace Cook2.Town
{
	public class AcademyView_PowderRecipeWindow : IWindowView
	{
		// 카테고리
		[HideInInspector]
		public int m_FoodCategoryFlag = 126;

		// 테마 리스트
		List<uint> m_ThemeIDs = new List<uint> 
		{
			10, 20, 30, 40, 50, 60, 70, 80, 90, 	// 춘
			100, 110, 120, 130, 140, 150, 160, 170, 180, 190, // 하
			200, 210, 220, 230, 240, 250, 260, 270, 280, 290, // 추
			300, 310, 320, 330, 340, 350, 360, 370, 380, 390, // 동
			400, 410, 420, 430, 440, 450, 460, 470, 480, 490, // 웨딩 할로윈 크리스마스
			500
		};
		public List<uint> ThemeIDs { get { return m_ThemeIDs; } }

		//아카데미레시피재료필터테마및카테고리리셋초기화문제때문에리셋여부를알기위한변수들
		[HideInInspector]
		public bool m_CategorySelectAll = true;
		[HideInInspector]
		public bool m_ThemeSelectAll = true;

		public UGUIScrollView	recipeScroll;				// 레시피 스크롤뷰
		public UGUIToggleGroup	filteringToggles;			// 필터링 토글
		public UGUIToggleGroup	sortToggles;				// 정렬 토글
		public UGUIButton		ascendingToggle;			// 오름차순 버튼
		public UGUIButton		descendingToggle;			// 내림차순 버튼
		public UGUILabel		allLabel; 					// 빨간색 레이블
		public UGUILabel		blueLabel; 					// 파란색 레이블
		public UGUILabel		greenLabel; 				// 초록색 레이블
		public UGUILabel		storageLabel;				// 창고 현재 용량
		public UGUILabel		capacityLabel;				// 인벤토리 현재 용량
		public UGUIButton		filteringbutton;			// 필터링 버튼
		public UGUIButton		storagePlusButton;			// 창고 추가 버튼
		public UGUIButton		capacityPlusButton;			// 인벤토리 추가 버튼
		public GameObject		emptyBaloon;				// 빈레시피 말풍선

		IWindowView m_WindowView;
		int m_WindowViewType;

		protected override void OnInitialize()
		{
			allLabel.text = Single.Table.GetString(5010026);		// 전체
			blueLabel.text = Single.Table.GetString(5010025);		// 파우더 X
			greenLabel.text = Single.Table.GetString(5010027);		// 파우더 O

			// 테마 리스트
			m_ThemeIDs.Clear();
			// Each table theme with a nonzero Id is copied in table order, and Id 0 is skipped.
			List<RecipeThemeData> themes = Single.Table.GetRecipeThemeList();
			for (int i = 0; i < themes.Count; ++i)
			{
				if (themes[i].Id == 0)
					continue;
				m_ThemeIDs.Add(themes[i].Id);
			}
		}

		protected override void OnOpen()
		{
			OpenController();
			// Scroll memory is hooked up only for this controller type; with any other controller
			// the tween callbacks stay as they were.
			AcademyController_WaffleSubRecipes controller = this.controller as AcademyController_WaffleSubRecipes;
			if (controller != null)
			{
				// 윈도우 오픈효과, 닫기효과 콜백 연결
				window.onOpenTweenFinish = () => controller.MoveScrollPosition();
				window.onCloseBefTween = () => controller.SaveScrollPosition();
			}
		}

		protected override void OnClose()
		{
			CloseController();
		}

		/// <summary>
		/// Each card gets the RecipeView_CommonCard component on the scroll item, and the data is
		/// cast back to CUserRecipeInfo. onSet and onUpdate receive null when either lookup fails.
		/// </summary>
		public void LoadCards(float scrollPos, List<CUserRecipeInfo> recipeList, System.Action<RecipeView_CommonCard, CUserRecipeInfo> onSet, System.Action<RecipeView_CommonCard, CUserRecipeInfo> onUpdate)
		{
			recipeScroll.Initialize<CUserRecipeInfo>(
				scrollPos,
				recipeList,
				(card, data) =>
				{
					onSet(card.GetComponent<RecipeView_CommonCard>(), data as CUserRecipeInfo);
				},
				(card, data) =>
				{
					onUpdate(card.GetComponent<RecipeView_CommonCard>(), data as CUserRecipeInfo);
				});

			// 빈 레시피 말풍선 출력
			if (recipeList.Count <= 0)
			{
				emptyBaloon.SetActive(true);
			}
			else
			{
				emptyBaloon.SetActive(false);
			}
		}

		/// <summary>
		/// The storage label ignores both parameters and reads the user's storage count and storage
		/// limit directly, while the capacity label uses the counts passed in.
		/// </summary>
		public void SetRecipeInven(int iHaveRecipeCount, int iMaxRecipeCount)
		{
			storageLabel.text = string.Format("{0}\n{1}", Single.User.m_pRecipeStorage.ToDictionary().Count, Single.User.CountRecipeStorage);
			capacityLabel.text = string.Format("{0}\n{1}", iHaveRecipeCount, iMaxRecipeCount);
		}

		public void UpdateStorageLabel()
		{
			storageLabel.text = string.Format("{0}\n{1}",
							Single.User.m_pRecipeStorage.ToDictionary().Count,
							Single.User.CountRecipeStorage);
		}

		public void UpdateCapacityLabel()
		{
			capacityLabel.text = string.Format("{0}\n{1}",
										Single.User.GetCountRecipeHave(),
										Single.User.CountRecipeInventory);
		}

		// 토글
		public void Filter(int category)
		{
			// Every toggle is cleared first so that exactly one category index stays on.
			filteringToggles.SetAllTogglesOff();
			filteringToggles.SetToggle(category, true);
		}

		// 필터링 - 분류, 테마
		public List<CUserRecipeInfo> Filter(List<CUserRecipeInfo> list, int foodCategoryFlag, List<uint> themeIDs)
		{
			// A recipe is kept only if it matches the category flag and the theme list; the order
			// of the input is kept.
			return list.Where(v => v.HasFoodCategory(foodCategoryFlag) && v.HasTheme(themeIDs)).ToList();
		}

		// 정렬
		public List<CUserRecipeInfo> Sort(List<CUserRecipeInfo> list, CRecipeSortType sortType, int sortDir)
		{
			switch (sortType)
			{
				case CRecipeSortType.STAR:
					if (sortDir > 0)
					{	//오름차순
						list = list.OrderBy(v => v.GetRareStar())
						.ThenByDescending(v => v.GetRecipeID())
						.ThenBy(v => v.m_iLevel)
						.ThenBy(v => v.m_ulRecipeUID)
						.ToList();
					}
					else
					{	//내림차순
						list = list.OrderByDescending(v => v.GetRareStar())
						.ThenByDescending(v => v.GetRecipeID())
						.ThenBy(v => v.m_iLevel)
						.ThenBy(v => v.m_ulRecipeUID)
						.ToList();
					}
					break;
				case CRecipeSortType.REGISTERDAY:
					if (sortDir > 0)
					{	//오름차순
						list = list.OrderBy(v => v.m_ulRecipeUID)
							.ThenByDescending(v => v.GetRecipeID())
							.ToList();
					}
					else
					{	//내림차순
						list = list.OrderByDescending(v => v.m_ulRecipeUID)
							.ThenByDescending(v => v.GetRecipeID())
							.ToList();
					}
					break;
				case CRecipeSortType.TASTE:
					if (sortDir > 0)
					{	//오름차순
						list = list.OrderBy(v => v.GetFlavor())
						.ThenByDescending(v => v.GetRecipeID())
						.ThenBy(v => v.m_iLevel)
						.ThenBy(v => v.m_ulRecipeUID)
						.ToList();
					}
					else
					{	//내림차순
						list = list.OrderByDescending(v => v.GetFlavor())
						.ThenByDescending(v => v.GetRecipeID())
						.ThenBy(v => v.m_iLevel)
						.ThenBy(v => v.m_ulRecipeUID)
						.ToList();
					}
					break;
				case CRecipeSortType.TIME:
					if (sortDir > 0)
					{	//오름차순
						list = list.OrderBy(v => v.GetCookTime())
						.ThenByDescending(v => v.GetRecipeID())
						.ThenBy(v => v.m_iLevel)
						.ThenBy(v => v.m_ulRecipeUID)
						.ToList();
					}
					else
					{	//내림차순
						list = list.OrderByDescending(v => v.GetCookTime())
						.ThenByDescending(v => v.GetRecipeID())
						.ThenBy(v => v.m_iLevel)
						.ThenBy(v => v.m_ulRecipeUID)
						.ToList();
					}
					break;
				// Any other sort type sorts by cook cost, with ties broken by recipe ID ascending.
				default:
					if (sortDir > 0)
					{	//오름차순
						list = list.OrderBy(v => v.GetCookCost())
							.ThenBy(v => v.GetRecipeID())
							.ToList();
					}
					else
					{	//내림차순
						list = list.OrderByDescending(v => v.GetCookCost())
							.ThenBy(v => v.GetRecipeID())
							.ToList();
					}
					break;
			}
			return list;
		}

		// 정렬 방식 라디오버튼 세팅
		public void SetSortUI(CRecipeSortType sortType)
		{
			// A sort type not listed below, such as the cost case, leaves every sort toggle off.
			sortToggles.SetAllToggles(false);
			switch (sortType)
			{
				case CRecipeSortType.STAR:
					sortToggles.SetToggle(0, true);
					break;
				case CRecipeSortType.REGISTERDAY:
					sortToggles.SetToggle(1, true);
					break;
				case CRecipeSortType.TASTE:
					sortToggles.SetToggle(2, true);
					break;
				case CRecipeSortType.TIME:
					sortToggles.SetToggle(3, true);
					break;
			}
		}

		// 정렬 버튼 방향 세팅
		public void ChangeButtonImage(int dir)
		{
			// Only a dir of exactly 1 shows the ascending button; any other value shows the
			// descending one.
			if (dir == 1)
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

		/// <summary>
		/// 각 뷰 별로 현재 자신의 윈도우 뷰가 뭔지 설정해줬다가 필터링 뷰를 연 후 다시 돌아올 수 있게끔 해줌
		/// </summary>
		public void SetWindowView(IWindowView windowView, int windowViewType)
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
	}
}
