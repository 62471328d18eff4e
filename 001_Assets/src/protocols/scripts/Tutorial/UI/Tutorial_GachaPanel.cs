/*
 * Tutorial egg-selection window. OnInitialize fills the poster and egg button images from sprite
 * keys. Opening switches the tutorial HUD state to GachaTicket and closing switches it back to
 * Restaurant, each before the base handling runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;

namespace Cook2.Tutorial
{
	public class Tutorial_GachaPanel : IWindowView
	{
		public enum SPINE_TYPE
		{
			EGG = 0,
			STOVE,
			NPC,
			SHINE
		}

		public Button Egg;
		public Button Confirm;
		
		public Image Background;
		public Image DefaultButtonImage;
		public Image SelectButtonImage;
		public Image CoverButtonImage;

		#region Overrides
		
		protected override void OnInitialize()
		{
			base.OnInitialize();

			Background.sprite = Single.Resource.GetSprite("Poster_20001");
			DefaultButtonImage.sprite = Single.Resource.GetSprite("Egg_20001_normal");
			SelectButtonImage.sprite = Single.Resource.GetSprite("Egg_20001_selected");
			// The cover image reuses the selected egg sprite.
			CoverButtonImage.sprite = Single.Resource.GetSprite("Egg_20001_selected");
		}

		protected override void OnOpen()
		{
			Single.UITutorial.HUD.m_State = HUDView.State.GachaTicket;
			base.OnOpen();
		}

		protected override void OnClose()
		{
			Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
			base.OnClose();
		}
		
		#endregion
	}
}
