/*
 * Shows an exception's title, condition and stack trace in one text field, each followed by a
 * blank line.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExceptionLogWindow : Cook2.Town.IWindowView
{
    public Text Exception;

    public void SetText(string title, string condition, string stackTrace )
    {
        Exception.text = string.Empty;
        Exception.text += title + "\n\n";
        Exception.text += condition + "\n\n";
        Exception.text += stackTrace + "\n\n";
    }
}
