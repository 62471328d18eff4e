/*
 * Shows a message popup with either one OK button or Confirm and Cancel buttons. The chosen button
 * is remembered, and "confirm" or "cancel" is dispatched with Data only after the dismiss
 * animation ends. The buttons accept input only between the end of bring-in and the start of
 * dismiss.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeadHuntingPurchaseMessagePanel : BasePanel
{
	public Text Message;	
	public BaseUIButton Confirm;
	public BaseUIButton Cancel;
	public enum ButtonType
	{
		OK,
		BOTH,
	}

	public Text ConfirmText;			// CONFIRM 글씨
	public Text CancelText;			// CANCEL 글씨

	/// <summary>
	/// Confirm's local x: 0 when it stands alone, 130 when it sits beside Cancel.
	/// </summary>
	const float OK_POSITION = 0;
	const float CONFIRM_POSITION = 130;

	public HeadHuntingServiceContent WaiterCard;

	const uint CONFIRM_TEXT_MESSAGE = 1010059;
	const uint CANCEL_TEXT_MESSAGE = 1010060;
	const uint OK_TEXT_MESSAGE = 1010061;

	/// <summary>
	/// Stays empty unless a button is chosen; then onEndedDismiss dispatches nothing.
	/// </summary>
	private string SelectedBaseEventName = string.Empty;

	public object Data { private get;set; }

	protected override void onStartBringIn()
	{
		base.onStartBringIn();

		// The buttons are subscribed here but stay disabled until onEndedBringIn; onStartDismiss
		// unsubscribes them.
		Confirm.SetEnable(false);
		Cancel.SetEnable(false);

		Confirm.AddEventListener("selected", OnSelectedButtons);
		Confirm.SoundMute = true;		// 여긴 특별히~
		Cancel.AddEventListener("selected", OnSelectedButtons);
		Cancel.SoundMute = true;		// 여긴 특별히~ 
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		Confirm.SetEnable(true);
		Cancel.SetEnable(true);
	}

	protected override void onStartDismiss()
	{
		base.onStartDismiss();
		Confirm.SetEnable(false);
		Cancel.SetEnable(false);
		Confirm.RemoveEventListener("selected", OnSelectedButtons);
		Cancel.RemoveEventListener("selected", OnSelectedButtons);
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
		if(string.IsNullOrEmpty(SelectedBaseEventName))
		{
			return;		
		}

		DispatchEvent(new BaseEvent(SelectedBaseEventName, Data));
	}

	void OnSelectedButtons(BaseEvent _event)
	{
		// The target's DispatcherObject is compared with both buttons. If it matches neither, the
		// event name is unchanged but the panel is still dismissed.
		GameObject _go = _event.GetTarget() as GameObject;
		DispatcherObject _dispatcher = _go.GetComponent<DispatcherObject>();
		if(_dispatcher == null)
		{
			return;		
		}

		if(_dispatcher == Confirm)
		{
			SelectedBaseEventName = "confirm";		
		}
		else if(_dispatcher == Cancel)
		{
			SelectedBaseEventName = "cancel";		
		}

		Dismiss();
	}

	public void SetMessage(string message, ButtonType type, bool useLineCount = true, TextAnchor alignment = TextAnchor.MiddleCenter)
	{
		if(useLineCount == true)
		{
			// Wraps the text with a value of 18; otherwise the message goes through
			// ReplaceByParameter with "^".
			Message.text = StringUtility.InsertNewLine(message, 18);
		}
		else
		{
			Message.text = StringUtility.ReplaceByParameter(message, new string[] { "^" });
		}

		// Only x is replaced, so Confirm keeps its y and z.
		Vector3 _buttonPosition = Confirm.transform.localPosition;

		if(type == ButtonType.BOTH)
		{
			Cancel.SetVisible(true);

			_buttonPosition.x = CONFIRM_POSITION;
			Confirm.transform.localPosition = _buttonPosition;

			ConfirmText.text = Single.Table.GetString(CONFIRM_TEXT_MESSAGE);
			CancelText.text = Single.Table.GetString(CANCEL_TEXT_MESSAGE);
		}
		else if(type == ButtonType.OK)
		{
			// In OK mode Cancel is hidden and CancelText is left as it was.
			Cancel.SetVisible(false);	

			_buttonPosition.x = OK_POSITION;
			Confirm.transform.localPosition = _buttonPosition;
			ConfirmText.text = Single.Table.GetString(OK_TEXT_MESSAGE);
		}

		Message.alignment = alignment;
	}
}
