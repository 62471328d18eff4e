/*
 * Plays the tutorial mixer reward sequence on a Tutorial_AcademyMixerRewardPanel: ingredient card
 * views drop into view and the newly made recipe card pops out with a description. OnInitialize
 * parents and places the given views, sets the animation blends and starts the fade, then starts
 * the Start coroutine one frame later. Start plays the mixer animation and the card tweens, then
 * hands off to Action, which reveals the result and finally calls the exit callback. OnRelease
 * returns each card view through the static Release of its own card type and then destroys the
 * panel object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Cook2.Tutorial
{
	public class Tutorial_AcademyMixerRewardController : Cook2.MVC.IController<Town.AcademyModel, Tutorial_AcademyMixerRewardPanel>
	{
		public enum State
		{
			Start,
            Action,
		}

		/// <summary>
		/// Set on entry to Start and to Action to mark the current phase.
		/// </summary>
		State m_state;

		
		Cook2.MVC.IView m_newRecipeView;		
		List<Cook2.MVC.IView> m_subRecipeViews;		

		public System.Action m_onExit;		

		string m_newRecipeName;
		
		/// <summary>
		/// Sub views are placed by index at view.card_Position, so the list must not be longer than
		/// that array, and its count minus one picks the mixer animation name.
		/// </summary>
		public Tutorial_AcademyMixerRewardController(MVC.IView newRecipeView, List<Cook2.MVC.IView> subRecipeViews, string newRecipeName, System.Action onExit)
		{
			m_newRecipeView = newRecipeView;			
			m_subRecipeViews = subRecipeViews;
			m_newRecipeName = newRecipeName;
            m_onExit = onExit;
		}

		protected override void OnInitialize()
		{
			// The result card starts centred, at zero scale and hidden, so that Action can pop it
			// in with a scale tween.
			m_newRecipeView.SetParent(view, false);

			m_newRecipeView.rectTransform.anchorMin = Vector2.one * 0.5f;
			m_newRecipeView.rectTransform.anchorMax = Vector2.one * 0.5f;
			m_newRecipeView.rectTransform.localPosition = Vector3.zero;
			m_newRecipeView.rectTransform.localScale = Vector2.zero;

            m_newRecipeView.SetVisible(false);

			for (int i = 0; i < m_subRecipeViews.Count; ++i)
			{
				// The world position is kept while reparenting, but localPosition is overwritten
				// right after, so each card ends up on its matching card_Position slot.
				m_subRecipeViews[i].SetParent(view, true);

				m_subRecipeViews[i].rectTransform.anchorMin = Vector2.one * 0.5f;
				m_subRecipeViews[i].rectTransform.anchorMax = Vector2.one * 0.5f;
				m_subRecipeViews[i].rectTransform.localPosition = view.card_Position[i].transform.localPosition;
				m_subRecipeViews[i].rectTransform.localScale = Vector2.one;

				m_subRecipeViews[i].SetVisible(false);
			}

			// For example, three sub views give index 2, which blends fl_success_2 into
			// fl_success_loop, and PlayStartAnimation later uses the same index.
			view.BlendMixerAnimation(m_subRecipeViews.Count - 1, 0.1f);
			view.BlendEffectAnimation("fl_action", "fl_loop", 0.1f);

			view.PlayFadeAnimation();

			// The coroutine runs on the view's MonoBehaviour, so Unity stops it if that object is
			// destroyed.
			Single.Coroutine.NextFrame(()=>
			{
				view.StartCoroutine(Start());
			});
		}

		protected override void OnRelease()
		{
			// The result view is released as a RecipeView_CommonCard, while each sub view is
			// checked and released through whichever of the two card types it is.
			RecipeView_CommonCard.Release(m_newRecipeView as RecipeView_CommonCard);

			for (int i = 0; i < m_subRecipeViews.Count; ++i)
			{
				if (m_subRecipeViews[i] is RecipeView_CommonCard)
				{
					RecipeView_CommonCard.Release(m_subRecipeViews[i] as RecipeView_CommonCard);
				}
				if (m_subRecipeViews[i] is Town.MaterialView_CommonCard)
				{
					Town.MaterialView_CommonCard.Release(m_subRecipeViews[i] as Town.MaterialView_CommonCard);
				}
			}

			GameObject.Destroy(view.gameObject);
		}

		public IEnumerator Start()
		{
			m_state = State.Start;

			view.PlayStartAnimation(m_subRecipeViews.Count - 1);			
			yield return new WaitForSeconds(0.5f);

			Single.TownSound.PlaySFX_Mixer();

			yield return new WaitForSeconds(0.5f);

			// Cards appear and slide to local Y -310 over 0.5 s, then 1 s later drop to -550 over
			// 0.2 s.
			for (int i = 0; i < m_subRecipeViews.Count; ++i)
			{
				m_subRecipeViews[i].SetVisible(true);
				LeanTween.moveLocalY(m_subRecipeViews[i].gameObject, -310f, 0.5f).setEase(LeanTweenType.easeOutQuad);
			}

			yield return new WaitForSeconds(1f);

			for (int i = 0; i < m_subRecipeViews.Count; ++i)
			{
				LeanTween.moveLocalY(m_subRecipeViews[i].gameObject, -550f, 0.2f).setEase(LeanTweenType.easeOutQuad);
			}

			// From the start of Start to the Action hand-off takes 0.5 + 0.5 + 1 + 4.9 = 6.9
			// seconds.
			yield return new WaitForSeconds(4.9f);

			view.StartCoroutine(Action());
		}

		public IEnumerator Action()
		{
			m_state = State.Action;

			// Running tweens on the sub cards are cancelled before the cards are hidden, so none
			// keeps moving a hidden card.
			for (int i = 0; i < m_subRecipeViews.Count; ++i)
			{
				LeanTween.cancel(m_subRecipeViews[i].gameObject);
				m_subRecipeViews[i].SetVisible(false);
			}
			view.effect.SetVisible(true);
			view.PlayEffectAnimation("fl_action", false);

			m_newRecipeView.SetVisible(true);
			m_newRecipeView.localPosition = Vector3.zero;
			m_newRecipeView.localScale = Vector3.zero;

			LeanTween.scale(m_newRecipeView.gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);

			Single.TownSound.StopSFX_Mixer();

			view.PlaySuccessAnimaion();		

			Single.TownSound.PlaySFX_MixerSuccess();

			// 설명 UI
			view.description.SetActive(true);
			// The new recipe's name fills the single parameter slot of the table string.
			view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), new string[]{m_newRecipeName});

			view.description.transform.localScale = Vector3.one * 1.2f;
			LeanTween.moveLocalY(view.description.gameObject, -270f, 0.4f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(view.description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);

			yield return new WaitForSeconds(1f);

			LeanTween.cancel(m_newRecipeView.gameObject);
			view.PlayEffectAnimation("fl_loop", true);

			yield return new WaitForSeconds(0.7f);

			// The caller's exit callback ends the sequence 1.7 s after Action begins.
			m_onExit();
		}
	}
}
