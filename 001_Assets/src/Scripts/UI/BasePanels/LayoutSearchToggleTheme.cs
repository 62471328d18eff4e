/*
 * A theme toggle slot that the search panel fills in. It holds its ThemeInfo, shows the theme's
 * name, carries an enable flag marking the slot as in use, and reports its index and state back.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;

public class LayoutSearchToggleTheme : MonoBehaviour
{
	public int			m_Index;
	public LayoutSearch	m_LayoutSearch;
	public Toggle		m_Toggle;
	public Text			m_TextTheme;

	ThemeInfo	m_ThemeInfo;
	bool m_Enable;

	public void SetThemeInfo( ThemeInfo themeInfo )
	{
		m_ThemeInfo = themeInfo;

		// Theme ID 0 uses a fixed table string instead of its NameIndex.
		if ( themeInfo.ThemeID == 0 )
		{
			m_TextTheme.text = Single.Table.GetString( 6030000 );
		}
		else
		{
			m_TextTheme.text = Single.Table.GetString( themeInfo.NameIndex );
		}

		CKUtil.TextPosAdjust( m_TextTheme, 6 );
	}

	public void SendMyIndexAndState()
	{
		m_LayoutSearch.SetToggleThemeState( m_Index, m_Toggle.isOn );
	}

	public void SetEnable( bool enable )
	{
		m_Enable = enable;
	}

	public bool IsEnable()
	{
		return m_Enable;
	}

	public ThemeInfo GetThemeInfo()
	{
		return m_ThemeInfo;
	}
}
