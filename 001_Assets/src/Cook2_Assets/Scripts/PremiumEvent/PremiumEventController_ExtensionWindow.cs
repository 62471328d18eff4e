/*
 * Sets up the premium notice window with a passed-in message and a list of premium benefits. It
 * wires close and confirm buttons that dismiss the window, and confirm then runs the caller's
 * callback. The body and cook point bonuses, and the premium icons, are highlighted or shown only
 * while the user's premium event is active.
 */
using UnityEngine;
using System.Text;

using GameProtocol;
using Cook2.MVC;

public class PremiumController_ExtensionWindow : IController<PremiumView_NoticeWindow>
{
	#region Field

	private System.Action OnConfirm = null;
	private string _message;

	#endregion

	#region Constructor..

	public PremiumController_ExtensionWindow(string message, System.Action onConfirm)
	{
		this.OnConfirm = onConfirm;
		this._message = message;
	}

	#endregion

	/// <summary>
	/// 초기화..
	/// </summary>
	protected override void OnInitialize()
	{
		UGUIExtension.SetVisible(this.view._confirmButton, true);
		UGUIExtension.SetVisible(this.view._closeButton, true);

		// The close button goes back to its stored original position each time the window opens.
		this.view._closeButton.transform.localPosition = this.view._closeButtonOrigPosition;

		// 닫기
		this.view._closeButton.onClick.AddListener(OnClickCloseButton);

		// 확인 
		this.view._confirmButton.onClick.AddListener(OnClickConfirmButton);

		UGUIExpansion.SetVisible(this.view._bodyPremiumIcon, Single.User.IsPremiumEvent);
		UGUIExpansion.SetVisible(this.view._cookPremiumIcon, Single.User.IsPremiumEvent);

		StringBuilder sbuilder = new StringBuilder();
		// Each bonus value goes into its localized line, and is wrapped in a colour tag only while
		// the premium event is active.
		sbuilder.Append($"{StringUtility.ReplaceByParameter(Single.Table.GetString(9010054), Single.User.IsPremiumEvent ? $"<color=#F45760FF>{ Single.User.PremiumAddBodyPoint}</color>" : $"{ Single.User.PremiumAddBodyPoint}")}\n");
		sbuilder.Append($"{StringUtility.ReplaceByParameter(Single.Table.GetString(9010055), Single.User.IsPremiumEvent ? $"<color=#F45760FF>{ Single.User.PremiumAddCookPoint}</color>" : $"{ Single.User.PremiumAddCookPoint}")}\n");
		sbuilder.Append($"{Single.Table.GetString(9010019)}\n");
		sbuilder.Append($"{Single.Table.GetString(9010020)}\n");
		sbuilder.Append($"{Single.Table.GetString(9010021)}\n");
		sbuilder.Append($"{Single.Table.GetString(9010025)}\n");
		sbuilder.Append($"{Single.Table.GetString(9010022)}");

		this.view._benefitsText.text = sbuilder.ToString();
		this.view._noticeText.text = this._message;
		
		// Called last, after every widget has been filled.
		base.OnInitialize();
	}

	private void OnClickCloseButton(Cook2.Framework.UI.CKButton button)
	{
		// Both listeners are removed on either button, so the other button cannot fire during the
		// dismiss.
		this.view._closeButton.onClick.RemoveListener(OnClickCloseButton);
		this.view._confirmButton.onClick.RemoveListener(OnClickConfirmButton);

		this.view.Dismiss();
	}

	private void OnClickConfirmButton(Cook2.Framework.UI.CKButton button)
	{
		this.view._closeButton.onClick.RemoveListener(OnClickCloseButton);
		this.view._confirmButton.onClick.RemoveListener(OnClickConfirmButton);

		// The window is dismissed before OnConfirm runs, and a null callback is skipped.
		this.view.Dismiss();

		if(this.OnConfirm != null)
			this.OnConfirm();
	}
}
