/*
 * Displays a special gacha count and keeps it in the label text itself, which AddSG reads back.
 */
using UnityEngine;

using UnityEngine.UI;

public class SpecialGachaIndicator : BaseUIObject
{
    public Text Text_SG;
    public Image Image_Background;
    public BaseUIButton Button_Increase;

    public override void Awake()
    {
        base.Awake();
    }

    public void SetSG( int _sg )
    {
        Text_SG.text = _sg.ToString();
    }

    public void AddSG( int _add )
    {
        // Text must hold an integer; the sum is floored at zero, so "3" plus -5 shows "0".
        int sg = int.Parse( Text_SG.text );
        sg += _add;
        if( sg < 0 )
        {
            sg = 0;
        }
        Text_SG.text = sg.ToString();
    }
}
