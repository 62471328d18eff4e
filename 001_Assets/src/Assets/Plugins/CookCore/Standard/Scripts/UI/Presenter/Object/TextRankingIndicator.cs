/*
 * Holds inspector references to the texts and images of one ranking row, with no behaviour.
 */
using UnityEngine;

using UnityEngine.UI;

public class TextRankingIndicator : BaseUIObject
{
    public Text Text_Ranking;
    public Text Text_UserName;
    public Text Text_PointAmount;

    public Image Image_Ranking;
    public Image Image_Ranking_Broad;
}
