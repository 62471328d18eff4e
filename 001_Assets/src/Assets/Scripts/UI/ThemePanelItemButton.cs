/*
 * Button tied to a theme ID; its label shows that theme's name from the table, and a valid release
 * dispatches selected.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ThemePanelItemButton : BaseUIButton
{
    public Image Image_Item;
    public Image Image_Blind;
    private uint m_itemID;
    public Text Text_Theme;

    public override void Awake()
    {
        base.Awake();

        m_itemID = 0;
    }

	public override void OnPointerDown(PointerEventData _eventData)
	{
        base.OnPointerDown(_eventData);
	}

	/// <summary>
	/// Overrides the base release without calling it: clears the touch flag and dispatches selected
	/// only if the press is still valid.
	/// </summary>
	public override void OnPointerUp(PointerEventData _eventData)
	{
        if( m_isTouchDown )
        {
            m_isTouchDown = false;
        }

		if( m_isValid )
		{
			m_isValid = false;
			DispatchEvent(new BaseEvent("selected", gameObject));
		}
	}

    /// <summary>
    /// Refreshes the label only when the ID changes; because Awake sets 0, a first call with 0
    /// leaves the text untouched.
    /// </summary>
    public void SetItemID(uint _itemID)
    {
        if (false == m_itemID.Equals(_itemID))
        {
            m_itemID = _itemID;    
            initializeButtonTheme();
        }
    }

    public uint GetItemID()
    {
        return m_itemID;
    }

    private void initializeButtonTheme()
    {
        ThemeInfo themeInfo = Single.Table.GetThemeInfo(m_itemID);

        Text_Theme.text = Single.Table.GetString(themeInfo.NameIndex);
    }
}
