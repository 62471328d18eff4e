/*
 * Tab button that tells the layout panel which tab category it stands for, and swaps its sprite
 * and label between two looks.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;

public class LayoutTabButton : MonoBehaviour
{
	public LayoutPanel		m_LayoutPanel;
	public LayoutTabCategory	m_LayoutTabCategory;

	public Sprite[]			m_Texture;
	public Image			m_Image;

	public Text[]			m_TextButton;

	public void SetLayoutTabCategory()
	{
		m_LayoutPanel.SetTabCategory( m_LayoutTabCategory );
	}

	public void SetSelectedState( bool state )
	{
		// Index 1 of the sprite and text arrays is the selected look, and index 0 is the
		// unselected one.
		if ( state == true )
		{
			m_Image.sprite = m_Texture[1];
			m_TextButton[1].gameObject.SetActive( true );
			m_TextButton[0].gameObject.SetActive( false );
		}
		else
		{
			m_Image.sprite = m_Texture[0];
			m_TextButton[0].gameObject.SetActive( true );
			m_TextButton[1].gameObject.SetActive( false );
		}
	}
}
