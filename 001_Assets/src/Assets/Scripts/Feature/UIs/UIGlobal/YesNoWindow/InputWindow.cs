/*
 * Text-entry dialog with two modes chosen by SetAllowEmptyString. In strict mode, every edit
 * strips Unicode space separators and spacing marks, and finishing an edit truncates the text to
 * the SetTextLimit length. In comment mode, only a leading space is dropped, the text is capped at
 * 40 characters and shown wrapped every 20. The unwrapped copy is kept in realInputText. Yes
 * publishes the result through inputText and eventOkButtonClick, then closes.
 */
using Cook2.Framework.UI;
using UnityEngine;
using UnityEngine.Events;

public class InputWindow : UGUIWindow
{
	public class Event : UnityEvent<InputWindow>
	{
	}

	public CKInputField inputField;
	public UGUILabel labelDescription;
	public UGUILabel labelTitle;

	public UGUIButton buttonYes;

	/// <summary>
	/// Invoked with this window after inputText is set, so listeners read the final value from it.
	/// </summary>
	public Event eventOkButtonClick = new Event();

	public string inputText
	{
		get;
		private set;
	}

	// 실제 입력한 내용
	public string realInputText;

	private bool m_IsAllowEmptyString;
	private int m_LimitCharacter;

	protected override void OnInitialize()
	{
		// The field itself is given no limit; the length caps are applied in OnEnd_Edit instead.
		inputField.characterLimit = 0;
		inputField.onValueChange.AddListener(OnInput_NameField);
		inputField.onEndEdit.AddListener(OnEnd_Edit);
		buttonYes.onClick.AddListener(OnClick_YesButton);
	}

	protected override void OnRelease()
	{
		base.OnRelease();

		inputField.onValueChange.RemoveListener(OnInput_NameField);
		inputField.onEndEdit.RemoveListener(OnEnd_Edit);
		buttonYes.onClick.RemoveListener(OnClick_YesButton);
	}

	private string GetRemoveSpaceText(string text)
	{
		// 이모지 문제 발생 Zs 와 Mc 제거 처리
		text = System.Text.RegularExpressions.Regex.Replace(text, @"\p{Zs}", string.Empty);
		text = System.Text.RegularExpressions.Regex.Replace(text, @"\p{Mc}", string.Empty);

		return text;
	}

	private void OnInput_NameField(string text)
	{
		if (text.Length <= 0)
		{
			return;
		}

		if (m_IsAllowEmptyString == false)
		{
			if (text.Length <= 0)
			{
				return;
			}

			text = GetRemoveSpaceText(text);
		}
		else
		{
			// 맨 앞 문자열 공백 제거
			if (text.Length <= 0)
			{
				return;
			}
			// Only the first character is tested, but Replace removes every occurrence of that
			// space character. For example, " a b" becomes "ab".
			string findString = text[0].ToString();
			if(findString == " " || findString == "　")
			{
				text = text.Replace(findString, string.Empty);
			}
		}
		inputField.text = text;
	}

	private void OnEnd_Edit(string text)
	{


		// In strict mode the cut uses m_LimitCharacter, which defaults to 0. SetTextLimit must
		// therefore be called first, or any text ends up empty.
		if(m_IsAllowEmptyString == false)
		{
			string changeText = text;
			//// 글 길이
			if (text.Length > m_LimitCharacter)
			{
				changeText = text.Substring(0, m_LimitCharacter);
			}

			inputField.text = changeText;
		}
		else
		{
			if(SelectServerSetting.m_ShowLog)
			{
				Debug.Log("Ended Input User Comment");
			}

			var changeText = text;
			if (text.Length > 40)
			{
				changeText = text.Substring(0, 40);
			}

			realInputText = changeText;
			// The field shows the wrapped text, while realInputText keeps the unwrapped version
			// that OnClick_YesButton publishes.
			inputField.text = StringUtility.InsertNewLine2(changeText, 20);
		}
	}

	private void OnClick_YesButton(UGUIButton button)
	{
		// Empty input is refused only in strict mode; comment mode may confirm an empty comment.
		if(string.IsNullOrEmpty(inputField.text) && m_IsAllowEmptyString == false)
		{
			return;
		}

		if(m_IsAllowEmptyString == false)
		{
			realInputText = realInputText.Replace("\n", string.Empty);
			inputText = inputField.text;
		}
		else
		{
			realInputText = realInputText.Replace("\n", string.Empty);
			inputText = realInputText;
		}
		eventOkButtonClick.Invoke(this);
		Close();
	}

	public void SetTitle(string title)
	{
		if (labelTitle != null)
		{
			labelTitle.text = title;
		}
	}


	public void SetDescription( string description )
	{
		labelDescription.text = description;
	}

	/// <summary>
	/// In comment mode, incoming newlines are stripped and the text is re-wrapped every 20
	/// characters. This keeps realInputText and the display in the same shape that OnEnd_Edit
	/// produces.
	/// </summary>
	public void SetInputText(string text)
	{
		inputField.text = text;

		if (m_IsAllowEmptyString)
		{
			inputText = text.Replace("\n", string.Empty);
			inputField.text = StringUtility.InsertNewLine2(inputText, 20);
			realInputText = inputText;
		}
	}

	public void SetTextLimit(int characterlimit)
	{
		m_LimitCharacter = characterlimit;
	}

	public void SetAllowEmptyString(bool allowEmptyString)
	{
		m_IsAllowEmptyString = allowEmptyString;
	}
}
