/*
 * Shows a description in the label after passing lineCount to InsertNewLine.
 */
using Cook2.Town;

namespace Cook2.Town
{
	public class CommonView_OkWindow : IWindowView
	{
		public UGUILabel descriptionLabel;
		
		public void SetDescription(string text, int lineCount)
		{
			descriptionLabel.text = text.InsertNewLine(lineCount);
		}
	}
}
