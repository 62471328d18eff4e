/*
 * UI references for the premium notice window, filled and wired by PremiumController_NoticeWindow;
 * it holds no logic.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;
using Cook2.Framework.UI;

public class PremiumView_NoticeWindow : IWindowView
{
	public Image	_bodyPremiumIcon;
	public Image	_cookPremiumIcon;
	public Text		_benefitsText;
	public Text		_noticeText;

	public CKButton _closeButton;
	public CKButton _confirmButton;

	public Vector2	_closeButtonOrigPosition;
}
