/*
 * Serializable set of references for a name-entry panel; Initialize fills in the description and
 * input text and collapses the panel's scale to zero, so it stays invisible even when active until
 * its scale is set back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2;
using Cook2Network;

namespace Cook2.Tutorial
{
	[Serializable]
	public class UIInputMessagePanel
	{
		public GameObject GameObject;
		public Cook2.Framework.UI.CKInputField InputField;
		public BaseUIButton ConfirmButton;
		public Text DescriptionText;

		public void SetVisible( bool visible ) { GameObject.SetActive( visible ); }

		public void Initialize( string title, string userName )
		{
			DescriptionText.text		= title;
			GameObject.transform.localScale = Vector2.zero;
			InputField.text						= userName;
		}
	}
}
