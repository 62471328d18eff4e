/*
 * Plays the visual feedback for a waffle synthesis: a press animation, a shine effect, a result
 * cloud, a darkening fade mask and a text summary. Callers drive it step by step through the play
 * and blend methods. SetCloud and SetDescription then fill in the gains in flavor and quantity.
 */
using System;
using System.Text;
using Cook2.MVC;
using Cook2.Framework.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class AcademyView_WaffleEffect : IView<AcademyModel>
	{
		public SpineUI waffle;

		public SpineUI effect;

		public SpineUI cloud;

		public Image fade_mask;

		public Image successTitleImage;

		public Text flavorText;

		public Text quantityText;

		public GameObject description;

		public Text descriptionText;

		public UGUIPanel panel;

		public Cook2.Framework.UI.CKButton closeButton;

		protected override void OnInitialize()
		{
			// Each skeleton is loaded at 0.01 scale, made non-raycast so it does not block clicks
			// on the UI below, and starts hidden.
			waffle.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_press"), 0.01f);
			waffle.graphic.raycastTarget = false;
			waffle.SetVisible(false);
			effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_common_shine"), 0.01f);
			effect.graphic.raycastTarget = false;
			effect.SetVisible(false);
			cloud.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward_font"), 0.01f);
			cloud.graphic.raycastTarget = false;
			cloud.SetVisible(false);
			UGUIExpansion.SetVisible(successTitleImage, false);
			UGUIExpansion.SetVisible(flavorText, false);
			UGUIExpansion.SetVisible(quantityText, false);
			description.SetActive(false);
		}

		public void PlayFadeAnimation()
		{
			fade_mask.color = new Color(0f, 0f, 0f, 0f);
			// Tweens the mask from fully clear to black at alpha 200/255 (about 0.78) over 0.5
			// seconds at a constant rate.
			LeanTween.value(base.gameObject, delegate(Color c)
			{
				fade_mask.color = c;
			}, new Color(0f, 0f, 0f, 0f), new Color(0f, 0f, 0f, 200f / 255f), 0.5f).setEase(LeanTweenType.linear);
		}

		/// <summary>
		/// Sets the crossfade time used when the waffle skeleton changes from fromName to toName.
		/// </summary>
		public void BlendWaffleAnimation(string fromName, string toName, float duration)
		{
			waffle.SetMixAnimation(fromName, toName, duration);
		}

		public void PlayWaffleAnimation(string animationName, bool loop)
		{
			if (loop)
			{
				waffle.PlayAnimationLoop(animationName);
			}
			else
			{
				waffle.PlayAnimation(animationName);
			}
		}

		public void BlendEffectAnimation(string fromName, string toName, float duration)
		{
			effect.SetMixAnimation(fromName, toName, duration);
		}

		public void PlayeffectAnimation(string animationName, bool loop)
		{
			if (loop)
			{
				effect.PlayAnimationLoop(animationName);
			}
			else
			{
				effect.PlayAnimation(animationName);
			}
		}

		public void SetCloud(int addedFlavor, int addedQuantity)
		{
			cloud.SetVisible(false);
			// With neither value positive the cloud stays hidden and the texts are not changed.
			if (addedFlavor <= 0 && addedQuantity <= 0)
			{
				return;
			}
			string animationName = string.Empty;
			if (addedFlavor > 0)
			{
				animationName = "action_taste";
				flavorText.text = addedFlavor.ToString();
			}
			if (addedQuantity > 0)
			{
				animationName = "action_cooking";
				quantityText.text = addedQuantity.ToString();
			}
			// The later checks override the earlier ones: flavor only gives "action_taste",
			// quantity only gives "action_cooking", and both give "action_twin_cooking".
			if (addedFlavor > 0 && addedQuantity > 0)
			{
				animationName = "action_twin_cooking";
			}
			cloud.SetVisible(true);
			// Reinitializes the skeleton graphic so the animation plays from its start each time.
			cloud.graphic.Initialize(true);
			cloud.PlayAnimation(animationName);
		}

		public void SetDescription(int oldFlavor, int newFlavor, int oldQuantity, int newQuantity)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// One line for each stat that went up, with a newline only when both did. Example:
			// flavor 3→5 and quantity 7→7 gives only the flavor line. If neither went up, the text
			// becomes empty.
			if (newFlavor - oldFlavor > 0)
			{
				stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(14010041u), oldFlavor.ToString(), newFlavor.ToString()));
				if (newQuantity - oldQuantity > 0)
				{
					stringBuilder.Append("\n");
				}
			}
			if (newQuantity - oldQuantity > 0)
			{
				stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(14010043u), oldQuantity.ToString(), newQuantity.ToString()));
			}
			descriptionText.text = stringBuilder.ToString();
		}
	}
}
