/*
 * Shows the player's recipe-expert progress for one of six food categories and lets them switch
 * between categories with tabs. Opening runs as a coroutine spread over several frames: it hooks
 * up the tab listener, selects the tab stored in ProfilePanel.CurrentCategoryIndex, and fills
 * every widget through RefreshUI. That shared static index decides which category is drawn, and
 * tab changes write back to it so the profile panel reopens on the same category. The static
 * IsMasterOn flag outlives panel instances and is flipped by the two master buttons, each of which
 * then redraws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Cook2;


public class ProfileRecipeDetailPanel : BasePanel
{
	public UnityEngine.UI.Text[] TabButtonLabelList; 
	public ToggleButtonGroup ToggleGroup_Category;
	public UnityEngine.UI.Text RecipeTitle;
	public UnityEngine.UI.Image[] RecipeTitleBackground;
	public UnityEngine.UI.Text RecipeCategoryName;
	public UnityEngine.UI.Image[] RecipeIcon;
	public UnityEngine.UI.Text RecipeLevel;
	public UnityEngine.UI.Text RecipeExpPoint;
	public UnityEngine.UI.Slider RecipeExpSlider;
	public UnityEngine.UI.Image[] RecipeGaugeColor;
	public UnityEngine.UI.Text[] RecipeOptionLabel;
	public UnityEngine.UI.Text[] RecipeOptionPoint;
	public BaseUIButton Button_MasterOn;
	public BaseUIButton Button_MasterOff;
	public UnityEngine.UI.Text Button_MasterOnOff_Label;
	public GameObject Pecori_Message_Object;
	public UnityEngine.UI.Text Text_Pecori_Message;

	public RecipeExpertScrollRect ScrollRect_RecipeExpert;

	/// <summary>
	/// String-table ids for the tab labels and category name, in the same order as
	/// CurrentCategoryList; Initialize reads one per tab label, so there can be at most six tab
	/// labels.
	/// </summary>
	private uint[] RECIPE_CATEGORY_STRING_INDEX_LIST = new uint[]{4030012,4030013,4030014,4030015,4030016,4030017};
	/// <summary>
	/// The order must match the tabs, RecipeTitleBackground, RecipeIcon and
	/// CKUserData.RECIPE_FOOD_CATEGORY_COLOR_LIST, because all of them are indexed by
	/// ProfilePanel.CurrentCategoryIndex.
	/// </summary>
	private Cook2.CRecipeFoodCategory[] CurrentCategoryList = 
    {
        Cook2.CRecipeFoodCategory.Appetizer, 
        Cook2.CRecipeFoodCategory.Soup, 
        Cook2.CRecipeFoodCategory.Main_1,  
        Cook2.CRecipeFoodCategory.Main_2, 
        Cook2.CRecipeFoodCategory.Dessert, 
        Cook2.CRecipeFoodCategory.Beverage 
    };

	/// <summary>
	/// Static, so the setting survives closing and reopening the panel.
	/// </summary>
	public static bool IsMasterOn = true;

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		ToggleGroup_Category.SetEnable(_enable);
		ScrollRect_RecipeExpert.SetEnable(_enable);
	}
	
	protected override void Initialize()
	{
		base.Initialize();
		for( int i = 0; i < TabButtonLabelList.Length; i++)
		{
			TabButtonLabelList[i].text = Single.Table.GetString(RECIPE_CATEGORY_STRING_INDEX_LIST[i]);
		}
		Button_MasterOn.AddEventListener("button down", OnClickMasterOn);
		Button_MasterOff.AddEventListener("button down", OnClickMasterOff);

		Text_Pecori_Message.text = Single.Table.GetString(1010035);

	}

	protected override void onStartBringIn()
	{
		StartCoroutine(CoonStartBringIn());
	}

	/// <summary>
	/// The listener is added before SetSelectedOnAndDispatchEvent so that the dispatched change
	/// reaches onChangeCategory and redraws. Scrolling stays off until onEndedBringIn, and
	/// base.onStartBringIn runs last so the transition starts only after the UI has been filled.
	/// </summary>
	IEnumerator CoonStartBringIn()
	{
		yield return null;
		ToggleGroup_Category.AddEventListener("change", onChangeCategory);
		ToggleGroup_Category.SetEnable(true);
		ToggleGroup_Category.SetSelectedOnAndDispatchEvent(ProfilePanel.CurrentCategoryIndex);

		yield return null;
		ScrollRect_RecipeExpert.SetEnable( false);
		RefreshUI();

		yield return null;

		base.onStartBringIn();
	}

	/// <summary>
	/// CompleteOpenPanel ends the dismissal of the panel that was showing before this one.
	/// </summary>
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		ScrollRect_RecipeExpert.SetEnable( true);
		ProfileUIPanel.Instance.CompleteOpenPanel();
	}
	
	/// <summary>
	/// Passing this panel as the previous one lets the profile panel finish this panel's dismissal
	/// once its own bring-in ends.
	/// </summary>
	protected override void onStartDismiss()
	{
		base.onStartDismiss();
		ProfileUIPanel.Instance.OpenProfilePanel(this);
	}

	private void onChangeCategory( BaseEvent _event)
	{
		DispatcherObject tab = _event.GetTarget() as DispatcherObject;
		// Only events raised by a dispatcher object are handled.
		if (tab != null)
		{
			// 프로파일 패널에서 레시피 디테일 패널 넘어가기 위한 종류 저장
			ProfilePanel.CurrentCategoryIndex = ToggleGroup_Category.GetSelectedIndex();
			RefreshUI();
		}
	}

	public void RefreshUI()
	{
		string[] RECIPE_CATEGORY_ICON = 
		{
			"UI/Icon/Icon_Food_Appetizer", 
			"UI/Icon/Icon_Food_Soup", 
			"UI/Icon/Icon_Food_Main1",  
			"UI/Icon/Icon_Food_Main2", 
			"UI/Icon/Icon_Food_Dessert", 
			"UI/Icon/Icon_Food_Beverage"
		};

		Cook2.CRecipeFoodCategory _currentCategory = CurrentCategoryList[ProfilePanel.CurrentCategoryIndex];

		switch( _currentCategory)
		{
		case Cook2.CRecipeFoodCategory.Appetizer:
			break;
		case Cook2.CRecipeFoodCategory.Soup:
			break;
		case Cook2.CRecipeFoodCategory.Main_1:
			break;
		case Cook2.CRecipeFoodCategory.Main_2:
			break;
		case Cook2.CRecipeFoodCategory.Dessert:
			break;
		case Cook2.CRecipeFoodCategory.Beverage:
			break;
		}

		// The level indexes the eleven-entry rank list below, so it is expected to be between 0
		// and 10.
		int _recipeExpertLevel = Single.User.GetRecipeExpertLevel( _currentCategory);

		uint[] RECIPE_EXPERT_RANK_STRING_LIST = new uint[]
		{
			4030000,
			4030001,
			4030002,
			4030003,
			4030004,
			4030005,
			4030006,
			4030007,
			4030008,
			4030009,
			4030010
		};

		RecipeTitle.text = Single.Table.GetString( RECIPE_EXPERT_RANK_STRING_LIST[ _recipeExpertLevel]);


		// Hide every background, then show only the one for the current category.
		for( int i = 0; i < RecipeTitleBackground.Length; i++)
		{
			RecipeTitleBackground[i].gameObject.SetActive(false);
		}

		RecipeTitleBackground[ProfilePanel.CurrentCategoryIndex].gameObject.SetActive( true);

		RecipeCategoryName.text = Single.Table.GetString( RECIPE_CATEGORY_STRING_INDEX_LIST[ProfilePanel.CurrentCategoryIndex]);

		#region 쿠킹 레시피 전문가 레벨, 경험치 표시

		RecipeLevel.text = string.Empty + _recipeExpertLevel;

		float _currentExp = Single.User.GetRecipeExpertCurrentExp(_currentCategory);
		float _maxExp = Single.User.GetRecipeExpertMaxExp(_currentCategory);

		// For example, 150 current and 600 max gives "150/600" and a slider value of 0.25.
		RecipeExpPoint.text = string.Empty + (int)_currentExp + "/" + (int)_maxExp;
		RecipeExpSlider.value = _currentExp / _maxExp;

		// A max of zero or below means the top level, so the text and slider from the division
		// above are replaced.
		if( _maxExp <= 0)
		{
			RecipeExpPoint.text = Single.Table.GetString( 5010048/*최대 레벨입니다*/);
			RecipeExpSlider.value = 1;
		}
		#endregion 쿠킹 레시피 전문가 레벨, 경험치 표시


		for( int i = 0; i < RecipeIcon.Length; i++)
		{
			RecipeIcon[i].gameObject.SetActive(false);
		}

		RecipeIcon[ProfilePanel.CurrentCategoryIndex].gameObject.SetActive( true);

		for( int i = 0; i < RecipeGaugeColor.Length; i++)
		{
			RecipeGaugeColor[i].color = CKUserData.RECIPE_FOOD_CATEGORY_COLOR_LIST[ProfilePanel.CurrentCategoryIndex];
		}

		// Each percentage is value × 100 + 0.9, truncated, so any fraction of 0.1 or more rounds
		// up: 0.052 gives 5.2 + 0.9 = 6.1, shown as "+6 %".
		RecipeExpertData _recipeExpertData = Single.Table.GetRecipeExpertData( _recipeExpertLevel);
		
		// 요리의 정확성 옵션
		RecipeOptionLabel[0].text = Single.Table.GetString(5010013); 
		RecipeOptionPoint[0].text = "+" + (int)(_recipeExpertData.flavorValue * 100f + 0.9f) + " %";
		
		// 조리시간 감소 옵션
		RecipeOptionLabel[1].text = Single.Table.GetString(4030018); 
		RecipeOptionPoint[1].text = "+" + (int)(_recipeExpertData.speedValue * 100f + 0.9f) + " %";
		
		// 조리량 증가 옵션
		RecipeOptionLabel[2].text = Single.Table.GetString(5010014);
		RecipeOptionPoint[2].text = "+" + (int)(_recipeExpertData.quantityValue * 100f + 0.9f) + " %";



		ScrollRect_RecipeExpert.Init( _currentCategory);

		#region 요리를 하나라도 조리해 보았는가?
		// The message is shown only when no cook-point entries exist for this category.
		if( ProfilePanel.RecipeCookPointDataDic[_currentCategory].Count > 0)
		{
			Pecori_Message_Object.SetActive(false);
		}
		else
		{
			Pecori_Message_Object.SetActive(true);
		}


		#endregion 요리를 하나라도 조리해 보았는가?

		#region 초보자 모드
		// The off label is the default. When the flag is on, the label id changes and the On
		// button is shown; when it is off, button visibility stays as the click handlers left it.
		uint _masterOnOffStringIndex = 4030022;
		if( IsMasterOn)
		{
			_masterOnOffStringIndex = 4030023;
			Button_MasterOn.gameObject.SetActive( true);
			Button_MasterOff.gameObject.SetActive( false);
		}
		Button_MasterOnOff_Label.text = Single.Table.GetString( _masterOnOffStringIndex);
		#endregion 초보자 모드
	}

	/// <summary>
	/// XOR with true flips the flag (true becomes false), and the redraw then picks the matching
	/// label.
	/// </summary>
	public void OnClickMasterOn( BaseEvent buttonEvent)
	{
		bool bToggle = true;
		Button_MasterOn.ResetButtonInfo();
		Button_MasterOn.gameObject.SetActive( false);
		Button_MasterOff.gameObject.SetActive( true);
		IsMasterOn ^= bToggle;
		RefreshUI();
    }

	/// <summary>
	/// Mirrors OnClickMasterOn: it shows the On button, hides this one, flips the flag back and
	/// redraws.
	/// </summary>
	public void OnClickMasterOff( BaseEvent buttonEvent)
	{
		bool bToggle = true;
		Button_MasterOff.ResetButtonInfo();
		Button_MasterOn.gameObject.SetActive( true);
		Button_MasterOff.gameObject.SetActive( false);
		IsMasterOn ^= bToggle;
		RefreshUI();
	}

}
