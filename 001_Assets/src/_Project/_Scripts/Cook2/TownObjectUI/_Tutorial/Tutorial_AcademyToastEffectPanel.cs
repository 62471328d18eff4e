/*
 * Tutorial window that plays the toast-based recipe sequence: a main recipe card and a powder sub
 * card slide in, the toaster runs, and the main card pops back out with experience and level-up
 * messages before the window closes itself. OnInitialize loads six Spine graphics, hides them, and
 * creates and positions both cards. OnOpen starts the fade and the start coroutine. Control then
 * passes through a chain of coroutines, from start to Action to NonBreakthroughAction, while the
 * card moves are nested in LeanTween completion callbacks. OnClose releases both cards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

namespace Cook2.Tutorial
{
	public class Tutorial_AcademyToastEffectPanel : Cook2.Town.IWindowView
	{
		public SpineUI toast_front;
		public SpineUI toast_rear;
		public SpineUI toast_card_main;
		public SpineUI toast_card_sub;        
		
		public SpineUI effect;
		public SpineUI cloud;
		
		public Image successImage;
		public Image levelupImage;

		public Image fade_mask;

		public GameObject description;

		public Text descriptionText;
		public Text levelText;

		public Transform cards_Parent;

		/// <summary>
		/// Main card built at runtime from the tutorial fruit jelly recipe and later reused as the
		/// result card.
		/// </summary>
		[HideInInspector]
		public RecipeView_CommonCard m_mainCard;
		[HideInInspector]
		public RecipeView_CommonCard m_subCard;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// Init toast spline object
			toast_front.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast_fr"), 0.01f);
			// For the front and rear toasters only the graphic component is hidden, which is why
			// start shows the graphics again rather than the SpineUI.
			toast_front.graphic.raycastTarget = false;
			toast_front.graphic.SetVisible(false);
			toast_rear.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast"), 0.01f);
			toast_rear.graphic.raycastTarget = false;
			toast_rear.graphic.SetVisible(false);

			toast_card_main.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast_card"), 0.01f);
			toast_card_main.graphic.raycastTarget = false;
			toast_card_main.SetVisible(false);

			effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_common_shine"), 0.01f);
			effect.graphic.raycastTarget = false;
			effect.SetVisible(false);

			cloud.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward_font"), 0.01f);
			cloud.graphic.raycastTarget = false;
			cloud.SetVisible(false);

			// The sub slot uses the same toast card skeleton as the main slot; start plays
			// fl_start on it, while the main slot plays fl_start_main.
			toast_card_sub.SetSpineObject(Single.Resource.GetSkeleton("Town/Academy/Ef_synthesis_toast_card"), 0.01f);
			toast_card_sub.graphic.raycastTarget = false;
			toast_card_sub.SetVisible(false);

			successImage.SetVisible(false);
			levelupImage.SetVisible(false);

			description.SetActive(false);

            // The main card shows level 16 with an empty experience bar, and its flavor label is
            // the table flavor for level 16 at the recipe's rare star plus the recipe's base
            // flavor.
            m_mainCard = RecipeView_CommonCard.Create(TutorialModels.Instance.FruitJellyModel.UserRecipeInfo);
			m_mainCard.levelLabel.text = "16";

			m_mainCard.experienceBar.minValue = 0f;
			m_mainCard.experienceBar.maxValue = 1f;
			m_mainCard.experienceBar.value = 0f;
            					
			RecipeData data = TutorialModels.Instance.FruitJellyModel.RecipeData;
			m_mainCard.flavorLabel.text = (Single.Table.GetRecipeFlavor(16, data.rareStar) + data.flavor).ToString();
            m_mainCard.SetVisible(false);
            
            // The sub card is built from default user info for the tutorial powder recipe.
            m_subCard = RecipeView_CommonCard.Create(new CUserRecipeInfo(Single.Tutorial.POWDER_RECIPE_ID));
            m_subCard.SetVisible(false);

            // The cards sit at X -430 and 430 and local Y -550; start later tweens Y to -310 and
            // then -370, so they rise into view and then dip slightly.
            m_mainCard.SetParent(cards_Parent, false);
            m_mainCard.rectTransform.anchorMin = Vector2.one * 0.5f;
            m_mainCard.rectTransform.anchorMax = Vector2.one * 0.5f;
            m_mainCard.rectTransform.localPosition = new Vector2(-430f, -550f);
            m_mainCard.rectTransform.localScale = Vector2.one;

            m_mainCard.SetVisible(false);

            m_subCard.SetParent(cards_Parent, true);
            m_subCard.rectTransform.anchorMin = Vector2.one * 0.5f;
            m_subCard.rectTransform.anchorMax = Vector2.one * 0.5f;
            m_subCard.rectTransform.localPosition = new Vector2(430f, -550f);
            m_subCard.rectTransform.localScale = Vector2.one;

            m_subCard.SetVisible(false);

            // These set 0.1 s cross-fades for the clip changes that start, Action and
            // NonBreakthroughAction make later.
            BlendToastAnimation(0.1f);
			BlendEffectAnimation(0.1f);			
		}

		protected override void OnOpen()
		{
			PlayFadeAnimation();

			StartCoroutine(start());
		}

		protected override void OnClose()
		{
            // Both cards are handed back here, whatever stage the sequence had reached.
            RecipeView_CommonCard.Release(m_mainCard);
            RecipeView_CommonCard.Release(m_subCard);

			base.OnClose();
		}

		public void PlayFadeAnimation()
		{
			fade_mask.color = new Color(0, 0, 0, 0f);
			// This tween is attached to the fade mask object and goes from transparent to partly
			// opaque black over 0.5 s.
			LeanTween.value(fade_mask.gameObject, (c) =>
			{
				fade_mask.color = c;
			}, new Color(0, 0, 0, 0f), new Color(0, 0, 0, 0.784313738f), 0.5f).setEase(LeanTweenType.linear);
		}

		public void BlendToastAnimation(float duration)
		{
			// Each toaster gets two mix entries, one for the fl_start to fl_process change and one
			// for the fl_process to fl_action change.
			toast_front.SetMixAnimation("fl_start", "fl_process", duration);
			toast_front.SetMixAnimation("fl_process", "fl_action", duration);

			toast_rear.SetMixAnimation("fl_start", "fl_process", duration);
			toast_rear.SetMixAnimation("fl_process", "fl_action", duration);
		}

		public void BlendEffectAnimation(float duration)
		{
			effect.SetMixAnimation("fl_action", "fl_loop", duration);
		}

		/// <summary>
		/// Timeline: the toaster start clips play at 0 s, the cards appear at 1 s and the process
		/// loop begins at 2.5 s. Action then waits 0.4 s before the lever clip and another 2.7 s
		/// before NonBreakthroughAction, so the result appears about 5.6 s after opening.
		/// </summary>
		public IEnumerator start()
		{
			Single.TownSound.PlaySFX_ToastStart();
			toast_front.PlayAnimation("fl_start", null, null);
			toast_rear.PlayAnimation("fl_start", null, null);
			toast_front.graphic.SetVisible(true);			
			toast_rear.graphic.SetVisible(true);

			yield return new WaitForSeconds(1f);

			m_mainCard.SetVisible(true);

			// The main card rises to -310 in 0.5 s, waits 0.5 s, then dips to -370 in 0.2 s; when
			// that finishes, about 2.2 s after opening, it is hidden and swapped for the main
			// toast card clip.
			LeanTween.moveLocalY(m_mainCard.gameObject, -310f, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>
			{
				LeanTween.moveLocalY(m_mainCard.gameObject, -370f, 0.2f).setDelay(0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>
				{
					m_mainCard.SetVisible(false);

					Single.TownSound.PlaySFX_ToastInsertMain();

					toast_card_main.SetVisible(true);
					toast_card_main.PlayAnimation("fl_start_main", null, null);

					LeanTween.cancel(m_mainCard.gameObject);
				});				
			});

			m_subCard.SetVisible(true);

			// The sub card follows the same path with a 0.8 s pause, then squashes to 0.97 and
			// grows back to full size before it is swapped, about 2.7 s after opening.
			LeanTween.moveLocalY(m_subCard.gameObject, -310f, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>
			{
				LeanTween.moveLocalY(m_subCard.gameObject, -370f, 0.2f).setDelay(0.8f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>				
				{		
					m_subCard.transform.localScale = Vector2.one * 0.97f;		
					LeanTween.scale(m_subCard.gameObject, Vector2.one, 0.1f).setDelay(0.1f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=>
					{		
						m_subCard.SetVisible(false);

						Single.TownSound.PlaySFX_ToastInsertSub();

						toast_card_sub.SetVisible(true);
						toast_card_sub.PlayAnimation("fl_start", null, null);
					});
				});
			});

			yield return new WaitForSeconds(1.5f);

			// At 2.5 s the toasters loop fl_process while the sub card's nested tweens are still
			// finishing.
			toast_front.PlayAnimationLoop("fl_process", null, null);
			toast_rear.PlayAnimationLoop("fl_process", null, null);

			StartCoroutine(Action());
		}
		
		public IEnumerator Action()
		{
			yield return new WaitForSeconds(0.4f);

			Single.TownSound.PlaySFX_ToastLeverDown();

			toast_front.PlayAnimation("fl_action", null, null);
			toast_rear.PlayAnimation("fl_action", null, null);
		
			yield return new WaitForSeconds(2.7f);

			StartCoroutine(NonBreakthroughAction());
		}

		public IEnumerator NonBreakthroughAction()
		{
            // Cancelling both card tweens first means no leftover move can change the main card
            // after it is reset to the centre below.
            LeanTween.cancel(m_mainCard.gameObject);
            LeanTween.cancel(m_subCard.gameObject);

			Single.TownSound.StopSFX_Toast();
			Single.TownSound.PlaySFX_ToastComplete();

			toast_front.PlayAnimationLoop("fl_loop", null, null);
			toast_rear.PlayAnimationLoop("fl_loop", null, null);

			effect.SetVisible(true);
			effect.PlayAnimation("fl_action", null, null);

			// The main card is reused as the result, placed at the centre at zero scale and scaled
			// up over 0.2 s.
			m_mainCard.SetVisible(true);
            m_mainCard.localPosition = Vector3.zero;
			m_mainCard.localScale = Vector3.zero;

			LeanTween.scale(m_mainCard.gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);

			// Sucess effect UI 활성화
			successImage.SetVisible(true);			

			// 설명 UI
			description.SetActive(true);

			// Exp 계산식
			RecipeExperienceData info = Single.Table.GetRecipeExpInfo(15);
			// Experience comes from the table entry for level 15, indexed by the card's rare star,
			// so exp must hold an entry for every rare star; the message receives 0 and that value
			// as its two parameters.
			int exp = info.exp[m_mainCard.model.GetRareStar()];
			descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(14010039), new string[]{0.ToString(), exp.ToString()});

			description.transform.localScale = Vector3.one * 1.2f;
			description.transform.localPosition = new Vector2(0, -300.0f);

			LeanTween.moveLocalY(description.gameObject, -270f, 0.4f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);
			
			yield return new WaitForSeconds(1f);

			LeanTween.cancel(m_mainCard.gameObject);
			// After the 1 s wait the pop-in has finished, and the shine moves from its one-shot
			// clip to the loop.
			effect.PlayAnimationLoop("fl_loop", null, null);

			yield return new WaitForSeconds(1.0f);

			description.SetActive(false);

			// 구름 UI 활성화
			SetCloud(1, 16);
			// SetCloud(1, 16) writes a gain of 15 into levelText; the text then grows from zero
			// after a 0.4 s delay over 0.25 s, and when it finishes the success image gives way to
			// the level-up image.
			levelText.SetVisible(true);
			levelText.transform.localScale = Vector2.zero;
			LeanTween.scale(levelText.gameObject, Vector3.one, 0.25f).setDelay(0.4f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>
			{
				successImage.SetVisible(false);
				levelupImage.SetVisible(true);
			});

			// 설명 UI
			description.SetActive(true);
			
			// The flavor is worked out the same way as in OnInitialize, and the second line of the
			// message receives the fixed value 34 together with that flavor.
			RecipeData fruitJellyData = TutorialModels.Instance.FruitJellyModel.RecipeData;
			string flavor = (Single.Table.GetRecipeFlavor(16, fruitJellyData.rareStar) + fruitJellyData.flavor).ToString();

			System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(14010040), new string[]{"16".ToString()}));
            builder.Append("\n");
            builder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(14010041), new string[]{"34".ToString(), flavor}));
            descriptionText.text = builder.ToString();

			// The description is reset to 1.2 scale at Y -300 each time, so both appearances
			// replay the same rise to -270 and shrink to normal size.
			description.transform.localScale = Vector3.one * 1.2f;
			description.transform.localPosition = new Vector2(0, -300.0f);

			LeanTween.moveLocalY(description.gameObject, -270f, 0.4f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);

			yield return new WaitForSeconds(3f);

			// After 3 s the level text tween is cancelled and the window closes itself, ending the
			// sequence.
			LeanTween.cancel(levelText.gameObject);
			window.Close();
		}
		
		/// <summary>
		/// Shows the cloud with the action_level clip and writes the level difference; for example,
		/// SetCloud(1, 16) writes 15.
		/// </summary>
		public void SetCloud(int prevLevel, int currentLevel)
		{
			string animationSpine = string.Empty;
            animationSpine = "action_level";            
            levelText.text = (currentLevel - prevLevel).ToString();            
			cloud.SetVisible(true);
			cloud.graphic.Initialize(true);
			cloud.PlayAnimation(animationSpine, null, null);
		}
	}
}
