/*
 * Sets up the academy tutorial window from four Spine layers and a string table label. While the
 * window is open it keeps the tutorial HUD in front, and on close it sends the HUD back and
 * switches it to the Restaurant state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2.MVC;

using Cook2.Town;

namespace Cook2.Tutorial
{	public class Tutorial_AcademyMainPanel : IWindowView
	{
		public SpineUI Background;
		public SpineUI Toast;
		public SpineUI Mixer;
		public SpineUI Waffle;
		public Text WaffelText;
		public Button CloseButton;

		protected override void OnInitialize()
		{
			Background.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Town_academy_bg"), 0.01f);
			Background.PlayAnimationLoop("fl_loop");
			// Disabling raycast targets keeps the Spine layers from catching pointer input.
			Background.graphic.raycastTarget = false;

			Toast.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Town_academy_toast"), 0.01f);
			Toast.PlayAnimationLoop("fl_loop");
			Toast.graphic.raycastTarget = false;

			Mixer.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Town_academy_mixer"), 0.01f);
			Mixer.PlayAnimationLoop("fl_loop");
			Mixer.graphic.raycastTarget = false;

			Waffle.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Town_academy_press"), 0.01f);
			// Unlike the other layers, the waffle press loops "fl_disable".
			Waffle.PlayAnimationLoop("fl_disable");
			Waffle.graphic.raycastTarget = false;

			WaffelText.text = Single.Table.GetString(1010144);

			base.OnInitialize();
		}

		protected override void OnOpen()
		{
			// Moving the HUD to the last sibling draws it over this window.
			Single.UITutorial.HUD.transform.SetAsLastSibling();

			base.OnOpen();
		}

		protected override void OnClose()
		{
			Single.UITutorial.HUD.transform.SetAsFirstSibling();
			Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
			
			base.OnClose();
		}
	}
}
