/*
 * Forwards a button press to the linked search panel's ToggleOrder.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;

public class LayoutSearchOrderButton : MonoBehaviour
{
	public LayoutSearch	m_LayoutSearch;

	public void ToggleOrder()
	{
		m_LayoutSearch.ToggleOrder();
	}
}
