/*
 * One-button dialog. The OK button is wired when the open transition ends. Clicking it invokes
 * eventOkClicked and closes the window. Subscribers are cleared as closing starts, so they do not
 * carry over to the next opening.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Cook2
{
	public class OkWindow : UGUIWindow
	{
		public UGUILabel labelTitle;
		public UGUILabel labelDescription;
		public UGUIButton buttonOk;

		public UGUIWindowEvent eventOkClicked = new UGUIWindowEvent();

		protected override void OnOpenEnded()
		{
			//button yes
			buttonOk.onClick.AddListener (OnClicked_YesButton);
		} 

		protected override void OnCloseStarted()
		{
			eventOkClicked.RemoveAllListeners ();
		}

		void OnClicked_YesButton(UGUIButton button)
		{
			eventOkClicked.Invoke (this);
			this.Close ();
		}

		public void SetTitle(string title)
		{
			labelTitle.text = title;
		}
		
		
		public void SetDescription( string description )
		{
			labelDescription.text = description;
		}
	}
}
