// Stand-in for Unity's UnityEngine.UI.Text: holds the string and its size and alignment; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		[SerializeField]
		protected string m_Text = string.Empty;

		[SerializeField]
		private int m_FontSize = 14;

		[SerializeField]
		private TextAnchor m_Alignment = TextAnchor.UpperLeft;

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}

		public int fontSize
		{
			get { return m_FontSize; }
			set { m_FontSize = value; }
		}

		public TextAnchor alignment
		{
			get { return m_Alignment; }
			set { m_Alignment = value; }
		}

		// No font to measure with: each line is fontSize high.
		public virtual float preferredHeight
		{
			get
			{
				if (string.IsNullOrEmpty(m_Text))
					return 0f;
				int lines = m_Text.Split('\n').Length;
				return lines * m_FontSize;
			}
		}
	}
}
