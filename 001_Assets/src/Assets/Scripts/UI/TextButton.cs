/*
 * Button with a text label that can be set and read; SetLabel writes only when a label exists and
 * the text differs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TextButton : BaseUIButton
{
    public Text Text_Label = null;

	public override void Awake()
	{
		base.Awake();
	}

    public void SetLabel(string _label)
    {
        if (null != Text_Label && false == Text_Label.text.Equals(_label))
        {
            Text_Label.text = _label;
        }
    }

    public string GetLabel()
    {
        return Text_Label.text;
    }
}
