/*
 * Fills the sibling Text component with the table string for StringIndex on Start; SetText
 * reapplies it after StringIndex changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextSet : MonoBehaviour
{
	private Text m_Text;

	public uint StringIndex = 0;
	
	void Start ()
	{
		m_Text = this.gameObject.GetComponent<Text> ();
		m_Text.text = Single.Table.GetString (StringIndex);
	}

	public Text GetText()
	{
		return m_Text;
	}

	public void SetText()
	{
		m_Text.text = Single.Table.GetString (StringIndex);
	}
}
