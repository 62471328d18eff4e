/*
 * Holds the harvest tool's UI pieces and places them. The model's plantation tag picks the tool
 * sprite. The controller moves the tool frame and the frame image by anchored position and starts
 * or stops the tool animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2.Town
{
	public class PlantationView_HarvestUI : IView<PlantationModel>
	{
		public UGUIImage toolFrame;
		public UGUIImage toolImage;
		public ToolAnimation toolAnimation;
		public UGUIImage frameImage;

		public Vector2 m_originPos;

		public Image aa;

		protected override void OnSetModel()
		{
			// Tags without a case here, such as All, leave the sprite as it is.
			switch(model.GetTag())
			{
				case PlantationTag.Farm: toolImage.sprite = Single.Resource.GetSprite("icon_sickle"); break;
				case PlantationTag.Ranch: toolImage.sprite = Single.Resource.GetSprite("icon_bucket"); break;
				case PlantationTag.Fishing: toolImage.sprite = Single.Resource.GetSprite("icon_net"); break;
				case PlantationTag.Forest: toolImage.sprite = Single.Resource.GetSprite("icon_basket"); break;
				case PlantationTag.Mine: toolImage.sprite = Single.Resource.GetSprite("icon_truck"); break;
			}
		}

		public void SetOriginPosition()
		{
			SetPositionOfTool(m_originPos);
			SetPositionOfFrame(m_originPos);
		}

		public void SetPositionOfTool(Vector2 vPos)
		{
			// Each setter does nothing when its image is unassigned; positions are anchored
			// positions within the parent RectTransform's space.
			if (null == toolFrame)
				return;
			((RectTransform)toolFrame.transform).anchoredPosition = vPos;
		}

		public void SetPositionOfFrame(Vector2 vPos)
		{
			if (null == frameImage)
				return;
            ((RectTransform)frameImage.transform).anchoredPosition = vPos;
		}

		public void PlayToolAnimation()
		{
			if (toolAnimation == null)
				return;
			
			toolAnimation.Play();
		}

		public void StopToolAnimation()
		{
			if (toolAnimation == null)
				return;

			toolAnimation.Stop();
		}
	}
}
