using UnityEngine;
using UnityEngine.UI;
using Cook2;

/// <summary>
/// 챌린지 보상 표시
/// </summary>
public class ChallengeRewardIndicator : BaseUIObject
{
	/// <summary>
	/// Inspector-assigned references only. This class adds no behaviour to BaseUIObject.
	/// </summary>
	public Image	Image_Icon;
	public Image	Image_Item;
	public Text		Text_Gain;
	public Text		Text_Amount;
}
