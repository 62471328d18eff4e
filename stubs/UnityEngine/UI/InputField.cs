// Stand-in for Unity's UnityEngine.UI.InputField: holds the text (shown in its Text component); a change fires onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		[Serializable]
		public class SubmitEvent : UnityEvent<string>
		{
		}

		[Serializable]
		public class OnChangeEvent : UnityEvent<string>
		{
		}

		[SerializeField]
		protected Text m_TextComponent;

		[SerializeField]
		private int m_CharacterLimit;

		[SerializeField]
		private SubmitEvent m_OnEndEdit = new SubmitEvent();

		[SerializeField]
		private OnChangeEvent m_OnValueChanged = new OnChangeEvent();

		[SerializeField]
		protected string m_Text = string.Empty;

		public Text textComponent
		{
			get { return m_TextComponent; }
			set { m_TextComponent = value; }
		}

		public int characterLimit
		{
			get { return m_CharacterLimit; }
			set { m_CharacterLimit = Math.Max(0, value); }
		}

		public SubmitEvent onEndEdit
		{
			get { return m_OnEndEdit; }
			set { m_OnEndEdit = value; }
		}

		public OnChangeEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		// The older name of onValueChanged.
		public OnChangeEvent onValueChange
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		public string text
		{
			get { return m_Text; }
			set
			{
				string newText = value ?? string.Empty;
				if (m_CharacterLimit > 0 && newText.Length > m_CharacterLimit)
					newText = newText.Substring(0, m_CharacterLimit);
				if (m_Text == newText)
					return;
				m_Text = newText;
				if (m_TextComponent != null)
					m_TextComponent.text = m_Text;
				m_OnValueChanged.Invoke(m_Text);
			}
		}
	}
}
