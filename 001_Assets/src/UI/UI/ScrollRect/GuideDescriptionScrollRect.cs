/*
 * Shows a guide entry's title and description in a vertical scroll view whose content height
 * follows the text. GuideDescriptionContent sizes the scroll content to the text's preferred
 * height and reports whether the text is long enough to scroll. GuideDescriptionScrollRect uses
 * that to turn vertical scrolling on or off, then moves the view to the top.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuideDescriptionContent : BaseContent
{
	public Text DescriptionText;

	Vector2 TextPosition = new Vector2(0f, -15f);


	public void SetContent(string description, RectTransform scrollContent)
	{
		DescriptionText.text = StringUtility.ReplaceByParameter(description, new string[] { "\n" });

		var contentSize = scrollContent.sizeDelta;

		contentSize.y = DescriptionText.preferredHeight;
		scrollContent.sizeDelta = contentSize;

		var contentPosition = (Vector2)DescriptionText.transform.localPosition;
		// Puts the text's centre half its height plus 15 below the origin, so its top edge sits 15
		// under the content's top; a 200-high text goes to y = -115.
		contentPosition.y = -(DescriptionText.rectTransform.sizeDelta.y * 0.5f + 15f);
		DescriptionText.transform.localPosition = contentPosition;
	}


	public bool IsScrolling()
	{
		if (string.IsNullOrEmpty(DescriptionText.text))
		{
			return false;
		}

		var lineCount = StringUtility.GetLineCount(DescriptionText.text);

		// Eleven or more lines count as scrollable; fewer leave vertical scrolling off.
		if (lineCount >= 11)
		{
			return true;
		}

		return false;
	}
}

public class GuideDescriptionScrollRect : BaseScrollRect
{
	public Text TitleText;

	public GuideDescriptionContent Contents;


	public void SetContent(GuideContent content)
	{
		SetEnable(false);

		InitializeTitle(content.Subject);

		// Without a content object, only the title is set.
		if (Contents == null)
		{
			return;
		}

		Contents.SetContent(content.Description, m_scrollRect.content);
		m_scrollRect.vertical = Contents.IsScrolling();
		m_scrollRect.content.position = Vector3.zero;
		m_scrollRect.horizontalNormalizedPosition = 0.0f;
		m_scrollRect.verticalNormalizedPosition = 1f;
	}

	private void InitializeTitle(string title)
	{
		TitleText.text = title;
	}
}
