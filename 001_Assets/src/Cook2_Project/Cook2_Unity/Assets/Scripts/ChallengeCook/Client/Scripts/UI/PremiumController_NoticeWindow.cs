/*
 * Fills the premium notice window. The confirm button is hidden and the lone close button is
 * centred. The premium icons show only during a premium event. The benefit text is built from a
 * table string holding the body and cook point bonuses, and the notice text comes from the
 * constructor. Closing detaches the listener and dismisses the view.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Cook2.MVC;
using Cook2.Framework.UI;

public class PremiumController_NoticeWindow : IController<PremiumView_NoticeWindow>
{
	private string _notice;

	public PremiumController_NoticeWindow(string notice)
	{
		_notice	= notice;
	}

	protected override void OnInitialize()
	{
		UGUIExtension.SetVisible(view._confirmButton, false);
		UGUIExtension.SetVisible(view._closeButton, true);
		// Sets x to 0 and keeps y, because only the close button is visible.
		view._closeButton.transform.localPosition = new Vector3(0f, view._closeButton.transform.localPosition.y);
		view._closeButton.onClick.AddListener(new UnityAction<CKButton>(OnCloseWindow));

		UGUIExpansion.SetVisible(view._bodyPremiumIcon, Single.User.IsPremiumEvent);
		UGUIExpansion.SetVisible(view._cookPremiumIcon, Single.User.IsPremiumEvent);

		// The two values fill the table string in order. For example, body 5 and cook 3 give "5"
		// and "3" with no event, and each is wrapped in a color tag during an event.
		string context = StringUtility.ReplaceByParameter(
				Single.Table.GetString(9010056),
				Single.User.IsPremiumEvent ? string.Format("<color=#F45760FF>{0}</color>", Single.User.PremiumAddBodyPoint) : Single.User.PremiumAddBodyPoint.ToString(),
						Single.User.IsPremiumEvent ? string.Format("<color=#F45760FF>{0}</color>", Single.User.PremiumAddCookPoint) : Single.User.PremiumAddCookPoint.ToString());

		view._benefitsText.text = context;

		view._noticeText.text = _notice;

		base.OnInitialize();
	}

	private void OnCloseWindow(CKButton button)
	{
		view._closeButton.onClick.RemoveListener(new UnityAction<CKButton>(OnCloseWindow));
		view.Dismiss();
	}
}
