/*
 * Search and filter popup for the layout panel. One set of category toggles serves the BFloor1
 * floor and another serves every other floor; theme toggles add a second filter, and an order
 * toggle picks the sort direction. OnEnable rebuilds the theme toggles from the items the current
 * tab and floor allow, then tweens the popup open and sizes it by theme count. Applying sends
 * category indices, theme IDs and the order to LayoutPanel.updateScrollRect2 and snapshots the
 * state; closing restores the last snapshot. Per-theme on-states are kept by theme ID, one pair of
 * dictionaries for the BuyLand tab and another for the rest.
 */
using Cook2;
using Cook2Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class LayoutSearch : CKMonoBehaviour
{
	/// <summary>
	/// These category toggles are used on every floor except BFloor1, which uses m_TogglesUnder. A
	/// toggle's array index is the category value sent when the search is applied.
	/// </summary>
	public Toggle[]		m_Toggles;
	public Toggle[]		m_TogglesThemes;
	public Toggle[]		m_TogglesUnder;
	public Text			m_TextCategory;
	public Text			m_TextTheme;
	public Text			m_TextOrderUp;
	public Text			m_TextOrderDown;

	public RectTransform	m_RectTransform;
	public RectTransform	m_ObjTransform;
	public ScrollRect	m_ScrollRect;
	public RectTransform	m_ThemeObject;

	private bool		m_Order;
	/// <summary>
	/// Snapshots of the last applied state. CoDisableUI copies them back when the popup is closed
	/// without applying.
	/// </summary>
	private bool[]		m_PrevToggles;
	private bool[]		m_PrevThemesToggles;
	private bool[]		m_PrevUnderToggles;
	private bool		m_PrevSelectAll;
	private bool		m_PrevThemeSelectAll;
	private bool		m_PrevUnderSelectAll;
	private bool		m_PrevOrder		= true;
	private bool		m_Apply;

	private float		m_OffsetView		= 100.0f;
	/// <summary>
	/// The popup takes this height for six or fewer themes, and whenever it is reset.
	/// </summary>
	private float		m_DefaultViewHeight	= 523.0f;

	private int			m_ThemeListCount	= 0;

	/// <summary>
	/// When true, the next ToggleSelect or ToggleThemeSelect releases every toggle; when false, it
	/// selects every toggle. Each category set has its own flag, and so do the themes.
	/// </summary>
	private bool		m_SelectAll			= true;
	private bool		m_SelectThemeAll	= true;
	private bool		m_SelectUnderAll	= true;

	/// <summary>
	/// Remembered on-state per theme ID for the BuyLand tab; the "2" dictionaries hold it for every
	/// other tab. Keying by ID keeps a theme's state even when the theme lands in a different slot.
	/// </summary>
	Dictionary<uint, bool> m_DicTheme		= new Dictionary<uint, bool>();
	Dictionary<uint, bool> m_DicPrevTheme	= new Dictionary<uint, bool>();
	Dictionary<uint, bool> m_DicTheme2		= new Dictionary<uint, bool>();
	Dictionary<uint, bool> m_DicPrevTheme2	= new Dictionary<uint, bool>();

	private LayoutPanel m_LayoutPanel;

	void Awake()
	{
		m_ScrollRect.gameObject.SetActive( false );

		// Every category and theme toggle starts on. The snapshots below copy that, so closing
		// before any apply restores all-on.
		for ( int i = 0; i < m_Toggles.Length; ++i )
		{
			m_Toggles[i].isOn = true;
		}

		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			m_TogglesThemes[i].isOn = true;
		}

		for ( int i = 0; i < m_TogglesUnder.Length; ++i )
		{
			m_TogglesUnder[i].isOn = true;
		}

		m_PrevToggles			= new bool[m_Toggles.Length];
		m_PrevThemesToggles		= new bool[m_TogglesThemes.Length];
		m_PrevUnderToggles		= new bool[m_TogglesUnder.Length];

		for ( int i = 0; i < m_Toggles.Length; ++i )
		{
			m_PrevToggles[i] = m_Toggles[i].isOn;
		}

		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			m_PrevThemesToggles[i] = m_TogglesThemes[i].isOn;
		}

		for ( int i = 0; i < m_TogglesUnder.Length; ++i )
		{
			m_PrevUnderToggles[i] = m_TogglesUnder[i].isOn;
		}

		m_SelectAll			= true;
		m_SelectThemeAll	= true;
		m_SelectUnderAll	= true;

		m_PrevSelectAll			= m_SelectAll;
		m_PrevThemeSelectAll	= m_SelectThemeAll;
		m_PrevUnderSelectAll	= m_SelectUnderAll;
		m_PrevOrder				= m_Order;

		m_Apply					= false;

		RefreshCategoryButtonText();
		RefreshThemeButtonText();

		// The popup starts at zero scale. Unity runs Awake before the first OnEnable, whose tween
		// grows the popup from here to full size.
		transform.localScale = new Vector3( 0.0f, 0.0f, 1.0f );
	}

	public void ToggleSelect()
	{
		Single.Audio.PlayFX( "ef_ui_01" );

		// On BFloor1 this acts on the under set and its flag; on any other floor it acts on the
		// other set. The flag flips first, and then every toggle in the set follows it.
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			if ( m_SelectAll )
			{
				m_SelectAll = false;
				ReleaseAll();
			}
			else
			{
				m_SelectAll = true;
				SelectAll();
			}
		}
		else
		{
			if ( m_SelectUnderAll )
			{
				m_SelectUnderAll = false;
				ReleaseAll();
			}
			else
			{
				m_SelectUnderAll = true;
				SelectAll();
			}
		}
	}

	public void ToggleThemeSelect()
	{
		Single.Audio.PlayFX( "ef_ui_01" );

		if ( m_SelectThemeAll )
		{
			m_SelectThemeAll = false;
			ReleaseThemeAll();
		}
		else
		{
			m_SelectThemeAll = true;
			SelectThemeAll();
		}
	}

	public void SelectAll()
	{
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			for ( int i = 0; i < m_Toggles.Length; ++i )
			{
				m_Toggles[i].isOn = true;
			}
		}
		else
		{
			for ( int i = 0; i < m_TogglesUnder.Length; ++i )
			{
				m_TogglesUnder[i].isOn = true;
			}
		}

		RefreshCategoryButtonText();
	}

	public void ReleaseAll()
	{
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			for ( int i = 0; i < m_Toggles.Length; ++i )
			{
				m_Toggles[i].isOn = false;
			}
		}
		else
		{
			for ( int i = 0; i < m_TogglesUnder.Length; ++i )
			{
				m_TogglesUnder[i].isOn = false;
			}
		}

		RefreshCategoryButtonText();
	}

	public void SelectThemeAll()
	{
		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			m_TogglesThemes[i].isOn = true;

			// Slots that OnEnable gave a theme have their enable flag set, so they are shown
			// again. Unused slots stay hidden, although their isOn still changes.
			LayoutSearchToggleTheme	themeToggle = m_TogglesThemes[i].gameObject.GetComponent<LayoutSearchToggleTheme>();
			if ( themeToggle != null && themeToggle.IsEnable() == true )
			{
				m_TogglesThemes[i].gameObject.SetActive( true );
			}
		}

		RefreshThemeButtonText();
	}

	public void ReleaseThemeAll()
	{
		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			m_TogglesThemes[i].isOn = false;

			LayoutSearchToggleTheme	themeToggle = m_TogglesThemes[i].gameObject.GetComponent<LayoutSearchToggleTheme>();
			if ( themeToggle != null && themeToggle.IsEnable() == true )
			{
				m_TogglesThemes[i].gameObject.SetActive( true );
			}
		}

		RefreshThemeButtonText();
	}

	public void SetToggleState( int index, bool state )
	{
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			m_Toggles[index].isOn = state;
		}
		else
		{
			m_TogglesUnder[index].isOn = state;
		}

		// The flag and button text change only when the set ends up all on or all off. Example:
		// with three toggles all on, turning one off matches neither check, so m_SelectAll stays
		// true and the next ToggleSelect releases everything.
		CheckAllToggleSelected();
		CheckAllToggleReleased();
	}

	public void CheckAllToggleSelected()
	{
		if ( IsCategoryAllSelected() == true )
		{
			if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
			{
				m_SelectAll = true;
			}
			else
			{
				m_SelectUnderAll = true;
			}
			m_TextCategory.text = Single.Table.GetString( 1010054 );
		}
	}

	public void CheckAllToggleReleased()
	{
		if ( IsCategoryAllReleased() == true )
		{
			if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
			{
				m_SelectAll = false;
			}
			else
			{
				m_SelectUnderAll = false;
			}

			m_TextCategory.text = Single.Table.GetString( 1010053 );
		}
	}

	public void SetToggleThemeState( int index, bool state )
	{
		m_TogglesThemes[index].isOn = state;

		// Same rule as SetToggleState, but judged only over active theme toggles.
		CheckAllToggleThemeSelected();
		CheckAllToggleThemeReleased();
	}

	public void CheckAllToggleThemeSelected()
	{
		if ( IsThemeAllSelected() == true )
		{
			m_SelectThemeAll = true;
			m_TextTheme.text = Single.Table.GetString( 1010054 );
		}
	}

	public void CheckAllToggleThemeReleased()
	{
		if ( IsThemeAllReleased() == true )
		{
			m_SelectThemeAll = false;
			m_TextTheme.text = Single.Table.GetString( 1010053 );
		}
	}

	public void ProcessLayoutSearchResult()
	{
		Single.Audio.PlayFX( "ef_ui_01" );

		List<int> listCategory = new List<int>();

		// Each on toggle's array index becomes a category value, and each toggle's state is copied
		// into the snapshot used on close.
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			for ( int i = 0; i < m_Toggles.Length; ++i )
			{
				if ( m_Toggles[i].isOn == true )
				{
					listCategory.Add( i );
				}
				m_PrevToggles[i] = m_Toggles[i].isOn;
			}
		}
		else
		{
			for ( int i = 0; i < m_TogglesUnder.Length; ++i )
			{
				if ( m_TogglesUnder[i].isOn == true )
				{
					listCategory.Add( i );
				}
				m_PrevUnderToggles[i] = m_TogglesUnder[i].isOn;
			}
		}

		List<int> listTheme = new List<int>();

		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			LayoutSearchToggleTheme	themeToggle = m_TogglesThemes[i].gameObject.GetComponent<LayoutSearchToggleTheme>();

			// Slots that are hidden or have no theme only update their snapshot. They add no theme
			// ID and touch no dictionary.
			if ( m_TogglesThemes[i].gameObject.activeSelf == false || themeToggle == null || themeToggle.GetThemeInfo() == null )
			{
				m_PrevThemesToggles[i] = m_TogglesThemes[i].isOn;
				continue;
			}

			if ( m_TogglesThemes[i].gameObject.activeSelf == true && m_TogglesThemes[i].isOn == true )
			{
				if ( themeToggle != null )
				{
					listTheme.Add( ( int)( themeToggle.GetThemeInfo().ThemeID ) );
				}
			}

			// The on-state is stored under the theme ID in the dictionary pair for the current
			// tab, so the next OnEnable restores it.
			if ( m_LayoutPanel != null && m_LayoutPanel.m_LayoutTabCategory == LayoutTabCategory.BuyLand )
			{// 랜드 탭
			
				if ( m_DicTheme.ContainsKey( themeToggle.GetThemeInfo().ThemeID ) == false )
				{
					m_DicTheme.Add( themeToggle.GetThemeInfo().ThemeID, m_TogglesThemes[i].isOn );
				}
				else
				{
					m_DicTheme[ themeToggle.GetThemeInfo().ThemeID ] = m_TogglesThemes[i].isOn;
				}

				if ( m_DicPrevTheme.ContainsKey( themeToggle.GetThemeInfo().ThemeID ) == false )
				{
					m_DicPrevTheme.Add( themeToggle.GetThemeInfo().ThemeID, m_TogglesThemes[i].isOn );
				}
				else
				{
					m_DicPrevTheme[ themeToggle.GetThemeInfo().ThemeID ] = m_TogglesThemes[i].isOn;
				}
			}
			else
			{
				if ( m_DicTheme2.ContainsKey( themeToggle.GetThemeInfo().ThemeID ) == false )
				{
					m_DicTheme2.Add( themeToggle.GetThemeInfo().ThemeID, m_TogglesThemes[i].isOn );
				}
				else
				{
					m_DicTheme2[ themeToggle.GetThemeInfo().ThemeID ] = m_TogglesThemes[i].isOn;
				}

				if ( m_DicPrevTheme2.ContainsKey( themeToggle.GetThemeInfo().ThemeID ) == false )
				{
					m_DicPrevTheme2.Add( themeToggle.GetThemeInfo().ThemeID, m_TogglesThemes[i].isOn );
				}
				else
				{
					m_DicPrevTheme2[ themeToggle.GetThemeInfo().ThemeID ] = m_TogglesThemes[i].isOn;
				}
			}
				
			m_PrevThemesToggles[i] = m_TogglesThemes[i].isOn;
		}

		// Only the flag for the current floor's category set is snapshotted. The other set's flag
		// keeps its earlier snapshot.
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			m_PrevSelectAll = m_SelectAll;
		}
		else
		{
			m_PrevUnderSelectAll = m_SelectUnderAll;
		}
		m_PrevThemeSelectAll = m_SelectThemeAll;
		m_PrevOrder = m_Order;

		// The popup closes right after the filter is sent. No restore runs, so the applied state
		// stays.
		Single.UIPanel.Get<LayoutPanel>().updateScrollRect2( listCategory, listTheme, m_Order );

		DisableUI();
		Single.Audio.PlayFX( "ef_ui_03" );
	}

	public void ProcessCloseButton()
	{
		DisableUI();
		// A coroutine owned by this component would stop when onEndedClose deactivates it after
		// the 0.3 s tween, before the 1 s wait ends, so Single.Coroutine runs it instead.
		Single.Coroutine.StartCoroutine( CoDisableUI() );
		Single.Audio.PlayFX( "ef_ui_03" );
	}

	System.Collections.IEnumerator CoDisableUI()
	{
		// The 1 s wait outlasts the 0.3 s close tween, so the toggles revert after the popup is
		// already hidden.
		yield return new WaitForSeconds( 1.0f );

		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			for ( int i = 0; i < m_Toggles.Length; ++i )
			{
				m_Toggles[i].isOn = m_PrevToggles[i];
			}
		}
		else
		{
			for ( int i = 0; i < m_TogglesUnder.Length; ++i )
			{
				m_TogglesUnder[i].isOn = m_PrevUnderToggles[i];
			}
		}

		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			m_TogglesThemes[i].isOn = m_PrevThemesToggles[i];
		}

		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			m_SelectAll = m_PrevSelectAll;
		}
		else
		{
			m_SelectUnderAll = m_PrevUnderSelectAll;
		}
		m_SelectThemeAll = m_PrevThemeSelectAll;
		m_Order = m_PrevOrder;
	}

	public bool IsCategoryAllSelected()
	{
		// Only the set for the current floor is checked. An empty set counts as all selected here,
		// and also as all released in IsCategoryAllReleased.
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			for ( int i = 0; i < m_Toggles.Length; ++i )
			{
				if ( m_Toggles[i].isOn == false )
				{
					return false;
				}
			}
		}
		else
		{
			for ( int i = 0; i < m_TogglesUnder.Length; ++i )
			{
				if ( m_TogglesUnder[i].isOn == false )
				{
					return false;
				}
			}
		}

		return true;
	}

	public bool IsCategoryAllReleased()
	{
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			for ( int i = 0; i < m_Toggles.Length; ++i )
			{
				if ( m_Toggles[i].isOn == true )
				{
					return false;
				}
			}
		}
		else
		{
			for ( int i = 0; i < m_TogglesUnder.Length; ++i )
			{
				if ( m_TogglesUnder[i].isOn == true )
				{
					return false;
				}
			}
		}

		return true;
	}

	public bool IsThemeAllSelected()
	{
		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			// Inactive slots are skipped, so only themes shown for this tab and floor count. When
			// none are shown, both this method and IsThemeAllReleased return true.
			if ( m_TogglesThemes[i].gameObject.activeSelf == false )
			{
				continue;
			}

			if ( m_TogglesThemes[i].isOn == false )
			{
				return false;
			}
		}

		return true;
	}

	public bool IsThemeAllReleased()
	{
		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			if ( m_TogglesThemes[i].gameObject.activeSelf == false )
			{
				continue;
			}

			if ( m_TogglesThemes[i].isOn == true )
			{
				return false;
			}
		}

		return true;
	}

	public void RefreshCategoryButtonText()
	{
		// The text is one of two table strings, chosen by whether the whole set is on. Any partial
		// state gets the second string.
		if ( IsCategoryAllSelected() == true )
		{
			m_TextCategory.text = Single.Table.GetString( 1010054 );
		}
		else
		{
			m_TextCategory.text = Single.Table.GetString( 1010053 );
		}
	}

	public void RefreshThemeButtonText()
	{
		if ( IsThemeAllSelected() == true )
		{
			m_TextTheme.text = Single.Table.GetString( 1010054 );
		}
		else
		{
			m_TextTheme.text = Single.Table.GetString( 1010053 );
		}
	}

	public void ToggleOrder()
	{
		Single.Audio.PlayFX( "ef_ui_01" );
		// Only the local value flips. It reaches the list only when the search is applied, and
		// closing without applying restores m_PrevOrder.
		m_Order = !m_Order;
		RefreshOrderButton();
	}

	public void RefreshOrderButton()
	{
		if ( m_Order == true )
		{
			m_TextOrderUp.gameObject.SetActive( true );
			m_TextOrderDown.gameObject.SetActive( false );
		}
		else
		{
			m_TextOrderUp.gameObject.SetActive( false );
			m_TextOrderDown.gameObject.SetActive( true );
		}
	}

	void OnEnable()
	{
		// Hidden again on every opening. UpdatePosition shows it once the size matches the theme
		// count.
		m_ScrollRect.gameObject.SetActive( false );

		LayoutPanel	layoutPanel = Single.UIPanel.Get<LayoutPanel>();

		// Without a LayoutPanel the method stops here. No tween runs, so the popup stays at the
		// zero scale left by Awake or the close tween.
		if ( layoutPanel == null )
		{
			return;
		}
		
		m_LayoutPanel = layoutPanel;
		
		bool	bActiveFloorCategory = true;
		bool	bActiveFloorUnderCategory = true;
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			bActiveFloorCategory		= true;
			bActiveFloorUnderCategory	= false;
		}
		else
		{
			bActiveFloorCategory		= false;
			bActiveFloorUnderCategory	= true;
		}

		for ( int i = 0; i < m_Toggles.Length; ++i )
		{
			m_Toggles[i].gameObject.SetActive( bActiveFloorCategory );
		}

		// 1층은 청소용품이 없음
		if ( Single.User.m_eCurFloor != CobjectLocation.BFloor1 )
		{
			m_Toggles[9].gameObject.SetActive( false );
		}

		for ( int i = 0; i < m_TogglesUnder.Length; ++i )
		{
			m_TogglesUnder[i].gameObject.SetActive( bActiveFloorUnderCategory );
		}

		// Every theme slot is cleared and hidden before the rebuild, so slots filled for a
		// previous tab or floor do not stay visible.
		for ( int i = 0; i < m_TogglesThemes.Length; ++i )
		{
			LayoutSearchToggleTheme	themeToggle = m_TogglesThemes[i].gameObject.GetComponent<LayoutSearchToggleTheme>();

			if ( themeToggle != null )
			{
				themeToggle.SetEnable( false );
			}

			m_TogglesThemes[i].gameObject.SetActive( false );
		}

		// The Buy and Sell tabs use their own item lists. Any other tab, BuyLand included, uses
		// the full list.
		List<LayoutItemInfo>	listItem = Single.User.GetLayoutItemInfoListAll();

		if ( layoutPanel.m_LayoutTabCategory == LayoutTabCategory.Buy )
		{// 구매 탭
			listItem = Single.User.GetLayoutItemInfoListToBuy();
		}
		else if ( layoutPanel.m_LayoutTabCategory == LayoutTabCategory.Sell )
		{// 판매 탭
			listItem = Single.User.GetLayoutItemInfoListToSell();
		}

		List<uint>	listTheme = new List<uint>();

		for ( int i = 0; i < listItem.Count; ++i )
		{
			ObjectInfo info = Single.Table.GetObjectInfo( listItem[i].ObjectID );

			if ( info == null || info.ID == 0 )
			{
				continue;
			}

			// An item adds its theme only if it can be placed on the current floor: PlaceB1 is
			// checked on BFloor1 and PlaceF1 elsewhere.
			if ( Single.User.m_eCurFloor == CobjectLocation.BFloor1 )
			{
				if ( info.PlaceB1 == 0 )
				{
					continue;
				}
			}
			else
			{
				if ( info.PlaceF1 == 0 )
				{
					continue;
				}
			}

			if ( listTheme.Contains( (uint)info.Theme ) == false )
			{
				listTheme.Add( (uint)info.Theme );
			}
		}

		// Sorting puts theme 0 first, so the handling below runs before any other slot is filled.
		listTheme.Sort();

		int j = 0;

		for ( int i = 0; i < listTheme.Count; ++i )
		{
			uint themeID = listTheme[i];

			// Theme 0 is shown as theme 10. Example: {0, 3, 10} skips 0 and fills slots with 3 and
			// 10; {0, 3} fills slots with 10 then 3; {0} alone fills one slot with 10.
			if ( themeID == 0 )
			{
				if ( listTheme.Count > 1 && listTheme.Contains( 10 ) == true )
				{
					continue;
				}

				if ( listTheme.Count > 1 && listTheme.Contains( 10 ) == false )
				{	// 테마없음
					themeID = 10;
				}				
				else if (listTheme.Count == 1)
				{
					themeID = 10;
				}
			}

			ThemeInfo	themeInfo = Single.Table.GetThemeInfo( themeID );

			m_TogglesThemes[j].gameObject.SetActive( true );

			if ( layoutPanel != null && layoutPanel.m_LayoutTabCategory == LayoutTabCategory.BuyLand )
			{// 랜드 탭
			
				// A theme seen for the first time in this tab group starts on. After that, the
				// slot takes the stored state.
				if ( m_DicTheme.ContainsKey( themeID ) == false )
				{
					m_TogglesThemes[j].isOn = true;

					m_DicTheme.Add( themeID, true );
					m_DicPrevTheme.Add( themeID, true );
				}

				m_TogglesThemes[j].isOn = m_DicTheme[themeID];
			}
			else
			{
				if ( m_DicTheme2.ContainsKey( themeID ) == false )
				{
					m_TogglesThemes[j].isOn = true;

					m_DicTheme2.Add( themeID, true );
					m_DicPrevTheme2.Add( themeID, true );
				}

				m_TogglesThemes[j].isOn = m_DicTheme2[themeID];
			}

			LayoutSearchToggleTheme	themeToggle = m_TogglesThemes[j].gameObject.GetComponent<LayoutSearchToggleTheme>();

			// The slot index advances only when a slot carries a LayoutSearchToggleTheme. The
			// enable flag marks the slot as holding a theme, which SelectThemeAll and
			// ReleaseThemeAll rely on.
			if ( themeToggle != null )
			{
				themeToggle.SetThemeInfo( themeInfo );
				themeToggle.SetEnable( true );
				j++;
			}

			// This counts every distinct ID collected, including a 0 that was skipped. It is
			// written only when the list has entries, and UpdatePosition sizes the popup from it.
			m_ThemeListCount = listTheme.Count;
		}

		RefreshCategoryButtonText();
		RefreshThemeButtonText();

		RefreshOrderButton();

		LeanTween.scale( gameObject, new Vector3( 1.0f, 1.0f, 1.0f ), 0.3f ).setEase( LeanTweenType.easeOutBack ).setOnComplete( this.onEndedOpen );
		Single.Audio.PlayFX( "ef_ui_02" );
	}

	private void onEndedOpen()
	{
		StartCoroutine( UpdatePosition( m_ThemeListCount ) );
	}

	System.Collections.IEnumerator UpdatePosition( int count )
	{
		// The popup resets to the default height first, and one frame passes before the final size
		// is applied.
		SetSize( new Vector2( m_RectTransform.rect.size.x, m_DefaultViewHeight ) );

		m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
		m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 0.0f );

		yield return null;

		// Each six more themes add one height step and raise m_ObjTransform by 50. Example: a
		// count of 20 passes the > 18 test, giving height 893 and y offset 160; a count of exactly
		// 48 stops at > 42, giving 1333 and 360.
		if ( count > 48 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 1433.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 410.0f );
		}
		else if ( count > 42 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 1333.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 360.0f );
		}
		else if ( count > 36 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 1233.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 310.0f );
		}
		else if ( count > 30 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 1133.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 260.0f );
		}		
		else if ( count > 24 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 1013.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 210.0f );
		}
		else if ( count > 18 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 893.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 160.0f );
		}
		else if ( count > 12 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 773.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 110.0f );
		}
		else if ( count > 6 )
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, 653.0f ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 60.0f );
		}
		else
		{
			SetSize( new Vector2( m_RectTransform.rect.size.x, m_DefaultViewHeight ) );

			m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
			m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 0.0f );
		}

		m_ScrollRect.gameObject.SetActive( true );
	}

	public void SetSize( Vector2 newSize )
	{
		// This resizes the rect while keeping its pivot point in place, splitting the change
		// between the two offsets by the pivot. Example: pivot y 0.5 and a height change from 523
		// to 893 give a delta of 370, so offsetMin.y drops by 185 and offsetMax.y rises by 185.
		// Callers pass the current width, so x does not change.
		Vector2 oldSize = m_RectTransform.rect.size;

		Vector2 deltaSize = newSize - oldSize;

		m_RectTransform.offsetMin = m_RectTransform.offsetMin - new Vector2( deltaSize.x * m_RectTransform.pivot.x, deltaSize.y * m_RectTransform.pivot.y );

		m_RectTransform.offsetMax = m_RectTransform.offsetMax + new Vector2( deltaSize.x * ( 1f - m_RectTransform.pivot.x ), deltaSize.y * ( 1f - m_RectTransform.pivot.y ) );
	}

	void onEndedClose()
	{
		// Resets size and position and deactivates the popup, so the next activation runs OnEnable
		// again and rebuilds the theme slots.
		SetSize( new Vector2( m_RectTransform.rect.size.x, m_DefaultViewHeight ) );

		m_RectTransform.anchoredPosition	= new Vector2( 0.0f, 0.0f );
		m_ObjTransform.anchoredPosition		= new Vector2( 0.0f, 0.0f );

		gameObject.SetActive( false );
	}
	
	void DisableUI()
	{
		// The popup shrinks to zero over 0.3 s; apply and close both use this, and onEndedClose
		// completes the hide.
		LeanTween.scale( gameObject, new Vector3( 0.0f, 0.0f, 1.0f ), 0.3f ).setEase( LeanTweenType.easeInBack ).setOnComplete( this.onEndedClose );
	}
}
