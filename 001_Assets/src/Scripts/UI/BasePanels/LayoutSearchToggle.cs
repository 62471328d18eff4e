/*
 * Reports this category toggle's index and current on-state to the linked search panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;

public class LayoutSearchToggle : MonoBehaviour
{
	public int			m_Index;
	public LayoutSearch	m_LayoutSearch;
	public Toggle		m_Toggle;

	public void SendMyIndexAndState()
	{
		m_LayoutSearch.SetToggleState( m_Index, m_Toggle.isOn );
	}
}
