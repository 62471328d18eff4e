/*
 * Two-button dialog. Each button invokes its own event and then closes the window. The buttons are
 * wired, and the layer mode reset, when opening ends. Both events' subscribers are cleared after
 * closing ends, so callers of a later opening receive only their own callbacks.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Cook2
{
	public class YesNoWindow : UGUIWindow
	{
		public UGUILabel labelTitle;
		public UGUILabel labelDescription;
		public UGUIButton buttonYes;
		public UGUIButton buttonNo;

		public UGUIWindowEvent eventYesClicked = new UGUIWindowEvent();
		public UGUIWindowEvent eventNoClicked = new UGUIWindowEvent();


		protected override void OnOpenEnded()
		{
			LayerManager.Instance.SetLayerMode(LayerModeType.None);
			//button yes
			buttonYes.onClick.AddListener (OnClicked_YesButton);
			//button no
			buttonNo.onClick.AddListener (OnClicked_NoButton);
		} 

		protected override void OnCloseEnded()
		{
			// Clearing happens after the close finishes, so the Close() called inside a click
			// handler does not remove listeners while that event is being invoked.
			eventYesClicked.RemoveAllListeners ();
			eventNoClicked.RemoveAllListeners ();
		}

		public void SetTitle(string title)
		{
			labelTitle.text = title;
		}
		
		
		public void SetDescription( string description )
		{
			labelDescription.text = description;
		}


		void OnClicked_YesButton(UGUIButton button)
		{
			eventYesClicked.Invoke (this);
			this.Close ();
		}

		void OnClicked_NoButton(UGUIButton button)
		{
			eventNoClicked.Invoke (this);
			this.Close ();
		}
	}
}
