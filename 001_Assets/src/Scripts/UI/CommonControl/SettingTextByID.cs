/*
 * On Start, looks up one table string by ID and writes it into every listed Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingTextByID : MonoBehaviour
{
	public uint		m_StringID;
	public Text[]	m_Text;
	// Use this for initialization
	void Start () {
		string str = Single.Table.GetString( m_StringID );

		for ( int i = 0; i < m_Text.Length; ++i )
		{
			m_Text[i].text = str;
		}
	}
}
