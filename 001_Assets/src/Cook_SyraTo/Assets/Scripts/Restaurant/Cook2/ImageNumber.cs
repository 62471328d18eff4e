using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

//==============================================
// comment : 글자 이미지로 숫자 표시 ("+10" 같은 획득 연출), 글자마다 자식 Image 하나
//==============================================
public class ImageNumber : MonoBehaviour
{
	public string m_StringNumber = string.Empty;

	private List<Image> m_letterList = new List<Image>();
	private bool m_enable = true;

	/// <summary>
	/// 숫자 문자열을 글자 크기(_width, _height)와 간격(_space)으로 가운데 정렬해 놓는다.
	/// </summary>
	public void SetNumber(string _number, float _width, float _height, float _space)
	{
		m_StringNumber = (_number == null) ? string.Empty : _number;

		while (m_letterList.Count < m_StringNumber.Length)
		{
			GameObject letter = new GameObject("Letter" + m_letterList.Count, typeof(RectTransform));
			letter.transform.SetParent(transform, false);
			m_letterList.Add(letter.AddComponent<Image>());
		}

		float totalWidth = m_StringNumber.Length * _width + Mathf.Max(0, m_StringNumber.Length - 1) * _space;
		float x = -totalWidth * 0.5f + _width * 0.5f;

		for (int i = 0; i < m_letterList.Count; i++)
		{
			Image letter = m_letterList[i];
			bool used = i < m_StringNumber.Length;
			letter.gameObject.SetActive(used && m_enable);
			if (!used)
				continue;

			letter.gameObject.name = "Letter_" + m_StringNumber[i];
			letter.rectTransform.sizeDelta = new Vector2(_width, _height);
			letter.rectTransform.anchoredPosition = new Vector2(x, 0f);
			x += _width + _space;
		}
	}

	/// <summary>
	/// 피버 배율 ("x0.5" 등) : 보통 획득 연출과 같은 글자 크기로 놓고 보이기를 정한다.
	/// </summary>
	public void SetNumber_Fever(string _number, bool _enable)
	{
		SetNumber(_number, 30f, 30f, 1f);
		EnableNumber(_enable);
	}

	/// <summary>
	/// 글자 표시를 켜고 끈다.
	/// </summary>
	public void EnableNumber(bool _enable)
	{
		m_enable = _enable;
		for (int i = 0; i < m_letterList.Count; i++)
		{
			m_letterList[i].gameObject.SetActive(_enable && i < m_StringNumber.Length);
		}
	}
}
