/*
 * Runs a small warning dialog with a message and confirm/cancel buttons. Callers set the text with
 * SetMessage and the button layout with SetWarningState, then listen on the panel for "confirm" or
 * "cancel". The panel re-dispatches those from its own button clicks. Button listeners are
 * attached only from the end of bring-in until the start of dismissal.
 */
using UnityEngine;
using Cook2;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
public class ScreenShotWarningPanel : BasePanel
{
	#region constant
	const float POS_X_OK = 0;
	/// <summary>
	/// These local coordinates are applied to the confirm button in SetWarningState, and the Y
	/// value is also given to cancel.
	/// </summary>
	const float POS_X_YES = -118;
	const float POS_Y_YES_AND_NO_WITHOUT_SELL = -140;
	const float POS_Y_YES_AND_NO_WITH_SELL = -90;
	#endregion

	public BaseUIButton Button_Confirm;
	public BaseUIButton Button_Cancel;
	public Text Text_Message;
	public Text Text_SellMessage;
	WarningMessageText m_warningState;

	public override void Awake( )
	{
		base.Awake( );

		// Image_Background comes from BasePanel and is hidden as soon as the panel wakes.
		Image_Background.gameObject.SetActive( false );

	}

	/// <summary>
	/// Extending the base enable to both buttons stops them being pressed while the panel is
	/// disabled.
	/// </summary>
	public override void SetEnable( bool _enable )
	{
		base.SetEnable( _enable );

		Button_Cancel.SetEnable( _enable );
		Button_Confirm.SetEnable(_enable);
	}

	/// <summary>
	/// Confirm is always shown, while cancel shows only when _isOnlyOk is false. Both buttons get
	/// the same Y; confirm moves to x -118 and cancel keeps its current x.
	/// </summary>
	public void SetWarningState(bool _isOnlyOk = false)
	{
		bool ConfirmButton = false;
		bool CancleButton = false;

		var tempConfirm = Button_Confirm.transform.localPosition;
		var tempCancle = Button_Cancel.transform.localPosition;

		ConfirmButton = true;
		
		if(_isOnlyOk.Equals(false))
		{
			CancleButton = true;
		}

		tempConfirm.x = POS_X_YES;
		tempConfirm.y = POS_Y_YES_AND_NO_WITHOUT_SELL;
		tempCancle.y = POS_Y_YES_AND_NO_WITHOUT_SELL;

		// Each SetActive call and position write happens only when the value differs from the
		// current one.
		if(!Button_Confirm.gameObject.activeInHierarchy.Equals(ConfirmButton))
		{
			Button_Confirm.gameObject.SetActive(ConfirmButton);
		}
		if(!Button_Confirm.gameObject.transform.localPosition.Equals(tempConfirm))
		{
			Button_Confirm.gameObject.transform.localPosition = tempConfirm;
		}

		if(!Button_Cancel.gameObject.activeInHierarchy.Equals(CancleButton))
		{
			Button_Cancel.gameObject.SetActive(CancleButton);
		}
		if(!Button_Cancel.gameObject.transform.localPosition.Equals(tempCancle))
		{
			Button_Cancel.gameObject.transform.localPosition = tempCancle;
		}		

		// The close button is hidden in every layout.
		Button_Close.gameObject.SetActive(false);
	}

	public void SetMessage( string _msg, bool _multitextOn = false )
	{
		if( !Text_Message.text.Equals( _msg ) )
		{
			Text_Message.text = _msg;
		}

		// With _multitextOn, each comma becomes a line break, so "A,B" becomes "A\nB\n" with a
		// trailing newline.
		if(_multitextOn)
		{
			var splitWords = Text_Message.text.Split(',');
			Text_Message.text = string.Empty;
			for(int i = 0 ; i < splitWords.Length ; ++i)
			{
				Text_Message.text += splitWords[i] + "\n";
			}
		}
	}

	public string GetMessage() { return Text_Message.text; }

	protected override void onEndedBringIn( )
	{
		base.onEndedBringIn( );

		Button_Confirm.AddEventListener( "selected", onSelectedButtons );
		// Both buttons are muted when their listeners attach.
		Button_Confirm.SoundMute = true;
		Button_Cancel.AddEventListener( "selected", onSelectedButtons );
		Button_Cancel.SoundMute = true;
	}

	protected override void onStartDismiss( )
	{
		// Listeners are removed before the base dismiss, mirroring their addition after bring-in
		// ends, so clicks during transitions are not re-dispatched.
		Button_Confirm.RemoveEventListener( "selected", onSelectedButtons );
		Button_Cancel.RemoveEventListener( "selected", onSelectedButtons );

		base.onStartDismiss( );
	}

	private void onSelectedButtons( BaseEvent _event ) 
	{
		var dispatcher = (_event.GetTarget( ) as GameObject).GetComponent<DispatcherObject>( );

		if( dispatcher != null )
		{
			// eventType starts as "confirm", so a dispatcher matching neither button is still
			// reported as confirm.
			string eventType = "confirm";

			if( dispatcher.Equals( Button_Confirm ) )
			{
				eventType = "confirm";
			}
			else if( dispatcher.Equals( Button_Cancel ) )
			{
				eventType = "cancel";
			}

			if( !eventType.Equals( string.Empty ) )
			{
				// The event is re-dispatched from the panel's own gameObject, so listeners on the
				// panel receive "confirm" or "cancel" rather than the raw button event.
				DispatchEvent( new BaseEvent( eventType, gameObject ) );
			}
		}
	}
}
