/// <summary>
/// Wraps a UI object whose RectTransform, fetched with GetComponent on every access, supplies its
/// local position and size, while SetContent writes a string into the assigned Text.
/// </summary>
public class LetterContent : BaseUIObject
{
    public UnityEngine.RectTransform RectTransform
    {
        get
        {
            return gameObject.GetComponent<UnityEngine.RectTransform>();
        }
    }

    public UnityEngine.Vector3 Position
    {
        get { return RectTransform.localPosition; }
        set { RectTransform.localPosition = value; }
    }

    public UnityEngine.Vector2 Size
    {
        get { return RectTransform.sizeDelta; }
    }

    public UnityEngine.UI.Text Content;

    public void SetContent(string text)
    {
        Content.text = text;
    }
}
