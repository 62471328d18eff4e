/*
 * Draws one recipe theme as a toggle cell. SetContent looks up the theme name, stores the data and
 * wires a BUTTON_DOWN listener. The callback writes the new toggle state back into ThemeData and
 * then dispatches "toggle".
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;

public class RecipeThemeContent : ToggleButton
{
	#region BaseUIButton Implementation
	public override void Awake()
	{
		base.Awake();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		RemoveAllEventListener();
	}
    #endregion
	public Text ThemeText;
    public ToggleRecipeThemeData ThemeData = new ToggleRecipeThemeData();

	/// <summary>
	/// 기존에 생성된 셀 UI객체에, 데이터를 셋팅 한다.
	/// </summary>    
	public void SetContent(ToggleRecipeThemeData data)
	{
		RecipeThemeData recipeThemeData = Single.Table.GetRecipeThemeData(data.Id);
		ThemeText.text = recipeThemeData.Name;
		CKUtil.TextPosAdjust(ThemeText, 6);
		ThemeData = data;

		// 선택되어있는 ThemeList 설정
		SetToggle(ThemeData.Toggle);

		// The check keeps a reused cell from stacking duplicate listeners across repeated
		// SetContent calls.
		if (!HasEventListener(BaseEvent.BUTTON_DOWN, OnToggleSelectCallback))
		{
			AddEventListener(BaseEvent.BUTTON_DOWN, OnToggleSelectCallback);
		}
	}

	/// <summary>
	/// 이이템 에 해당한 콜백 이벤트 설정
	/// </summary>
	void OnToggleSelectCallback(BaseEvent _event)
	{
		GameObject ge = (_event.GetTarget() as GameObject);
		DispatcherObject dtObj = ge.GetComponent<DispatcherObject>();

		if (dtObj == null)
		{
			return;
		}
		// Depending on the base class's bButtonDown flag, the stored state is either the toggle's
		// current value or its inverse.
		if(bButtonDown)
        {
			ThemeData.Toggle = GetToggle().isOn;
        }
        else
        {
			ThemeData.Toggle = !GetToggle().isOn;
        }

		DispatchEvent(new BaseEvent("toggle", gameObject));
	}

	// Toggle 값에 대한 Control
	public void SetToggle( bool _enable)
    {
		m_toggle.isOn = _enable;
    }
}
