/*
 * Shows the animation for merging sub recipe cards into a main recipe card, then shows how the
 * main card's stats changed. The constructor builds the cards, and OnInitialize places them and
 * starts Start one frame later. Start's tween callbacks launch Action after the last sub card is
 * inserted, and Action calls GoNextState. GoNextState applies the packet data to the main card's
 * model, compares the stats before and after, and starts a result coroutine. Clicks on the close
 * button skip ahead according to m_state while m_isEnableSkip is set. OnRelease destroys the cards
 * and the view.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Cook2.Framework.UI;

namespace Cook2.Town
{
	public class AcademyController_ToastEffect : MVC.IController<AcademyModel, AcademyView_ToastEffect>
	{
		/// <summary>
		/// The click handler branches on this value. Action has no entry, so a click during the
		/// lever animation is still handled as Start.
		/// </summary>
		public enum State
		{
			Start,
			BreakthroughAction,
			NonBreakthroughAction,
			CloudAction
		}
		State m_state;

		/// <summary>
		/// These cards are created in the constructor and destroyed in OnRelease, so they belong to
		/// this controller.
		/// </summary>
		public RecipeView_CommonCard m_mainCard;
		public List<RecipeView_CommonCard> m_subCards;

		/// <summary>
		/// Applied to the main card's model only in GoNextState, which turns the card's stats into
		/// the new values.
		/// </summary>
		GameProtocol.NRecipeInfo m_packetData;

		/// <summary>
		/// The prev fields hold the stats before the packet is applied and the current fields hold
		/// them after. The result coroutines compare the two sets to choose which texts and clouds
		/// to show.
		/// </summary>
		int m_prevFlavor, m_prevExp, m_prevLevel, m_prevMaxLevel;
		int m_currentFlavor, m_currentExp, m_currentLevel, m_currentMaxLevel;

		/// <summary>
		/// Cleared when the capture panel sends "confirm" and set again when a capture fails or the
		/// post panel closes. While it is false, clicks do nothing.
		/// </summary>
		bool m_isEnableSkip = true;

		/// <summary>
		/// Each card is made from the same resource, initialized with the recipe and null, then
		/// refreshed with Notify. subRecipes must not be null, and an empty array gives no sub
		/// cards.
		/// </summary>
		public AcademyController_ToastEffect(CUserRecipeInfo mainRecipe, CUserRecipeInfo[] subRecipes, GameProtocol.NRecipeInfo packetData)
		{
			m_mainCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
			m_mainCard.Initialize(mainRecipe, null);
			m_mainCard.Notify();
			m_packetData = packetData;

			m_subCards = new List<RecipeView_CommonCard>(subRecipes.Length);
			for (int i=0; i<subRecipes.Length; i++) {
				RecipeView_CommonCard subCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
				subCard.Initialize(subRecipes[i], null);
				subCard.Notify();
				m_subCards.Add(subCard);
			}
		}

		protected override void OnInitialize()
		{
			// With centred anchors, the main card waits hidden below the view on the left at x
			// -430 and the sub cards on the right at x 430.
			m_mainCard.SetParent(view.cards_Parent, false);
			m_mainCard.rectTransform.anchorMin = Vector2.one * 0.5f;
			m_mainCard.rectTransform.anchorMax = Vector2.one * 0.5f;
			m_mainCard.rectTransform.localPosition = new Vector2(-430f, -550f);
			m_mainCard.rectTransform.localScale = Vector2.one;
			m_mainCard.SetVisible(false);

			for (int i=0; i<m_subCards.Count; i++) {
				m_subCards[i].SetParent(view.cards_Parent, true);
				m_subCards[i].rectTransform.anchorMin = Vector2.one * 0.5f;
				m_subCards[i].rectTransform.anchorMax = Vector2.one * 0.5f;
				m_subCards[i].rectTransform.localPosition = new Vector2(430f, -550f);
				m_subCards[i].rectTransform.localScale = Vector2.one;
				// The order is reversed so that sub card 0 becomes the last sibling and draws on
				// top. For example, with three cards the indices are 0→2, 1→1 and 2→0.
				m_subCards[i].rectTransform.SetSiblingIndex(m_subCards.Count - 1 - i);
				m_subCards[i].SetVisible(false);
			}
			view.BlendToastAnimation(0.1f);
			view.BlendEffectAnimation(0.1f);
			view.PlayFadeAnimation();

			// The close button is wired and Start is launched a frame after the fade begins.
			Single.Coroutine.NextFrame(() =>
			{
				view.closeButton.interactable = true;
				view.closeButton.onClick.AddListener(OnClick_ToastObject);

				view.StartCoroutine(Start());
			});
			Single.Orca.ShowFloatIcon ("AcademyView_ToastEffect");
		}

		/// <summary>
		/// Undoes OnInitialize's wiring, destroys every card and the view, and tells the main
		/// window the toast ended by calling its toast button handler with no button. Each member
		/// is null-checked except mainWindow.
		/// </summary>
		protected override void OnRelease()
		{
			if (Single.Orca != null) {
				Single.Orca.RollBack ();
			}

			if (view != null && view.closeButton != null)
			{
				view.closeButton.interactable = false;
				view.closeButton.onClick.RemoveListener(OnClick_ToastObject);
			}

			if (m_mainCard != null)
			{
				m_mainCard.DestroyGameObject();
			}

			if (m_subCards != null)
			{
				for (int i = 0; i < m_subCards.Count; i++)
				{
					if (m_subCards[i] != null)
					{
						m_subCards[i].DestroyGameObject();
					}
				}
			}

			AcademyView_MainWindow mainWindow = Single.UIPanel.Get<AcademyView_MainWindow>();
			mainWindow.OnClick_ToastButton(null);
			
			if (view != null)
			{
				UnityEngine.Object.Destroy(view.gameObject);
			}
		}

		void OnClick_ToastObject(CKButton button)
		{
			// The cases act differently because each state has a different next step.
			if (m_isEnableSkip)
			{
				switch (m_state)
				{
					// Stops the insert sequence and the pending Action, then jumps straight to the
					// result without the lever wait. It also sets the capture panel's Toaster
					// close flag to false.
					case State.Start:
					view.StopAllCoroutines();
					GoNextState();
					PleasureCapturePanel startPleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
					startPleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Toaster, false);
					break;
					
					case State.BreakthroughAction:
					view.StopAllCoroutines();
					// If the level also rose, the first click moves on to the cloud result instead
					// of closing, and a click in CloudAction then closes.
					if (m_prevLevel < m_currentLevel)
					{
						view.StartCoroutine(CloudAction());
					}
					else
					{
						PleasureCapturePanel breakThroughPleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
						breakThroughPleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
						breakThroughPleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
						breakThroughPleasurePanel.Dismiss();
						// Only this branch sets the Toaster close flag back to true.
						breakThroughPleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Toaster, true);
						view.Release();
					}
					break;
					
					case State.NonBreakthroughAction:
					view.StopAllCoroutines();
					if (m_prevLevel < m_currentLevel)
					{
						view.StartCoroutine(CloudAction());
					}
					else
					{
						PleasureCapturePanel nonBreakThroughPleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
						nonBreakThroughPleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
						nonBreakThroughPleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
						nonBreakThroughPleasurePanel.Dismiss();
						view.Release();
					}
					break;
					
					// The final step: removes the capture listeners, dismisses the panel and
					// releases the view.
					case State.CloudAction:
					PleasureCapturePanel cloudActionPleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
					cloudActionPleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
					cloudActionPleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
					cloudActionPleasurePanel.Dismiss();
					view.StopAllCoroutines();
					view.Release();
					break;
				}
			}
		}

		/// <summary>
		/// Timeline: the toast opens, then after 1s the main card rises to y -310 over 0.5s, waits
		/// 0.5s and drops to -370 in 0.2s. It then hides and the toast plays its insert animation.
		/// Sub cards do the same with a 0.8s wait.
		/// </summary>
		public IEnumerator Start()
		{
			Single.TownSound.PlaySFX_ToastStart();
			m_state = State.Start;
			view.PlayToastAnimation("fl_start", false);
			yield return new WaitForSeconds(1f);
			m_mainCard.SetVisible(true);
			LeanTween.moveLocalY(m_mainCard.gameObject, -310f, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>
			{
				LeanTween.moveLocalY(m_mainCard.gameObject, -370f, 0.2f).setDelay(0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>
				{
					m_mainCard.SetVisible(false);
					Single.TownSound.PlaySFX_ToastInsertMain();
					view.PlayToastMainCardAnimation("fl_start_main");
					LeanTween.cancel(m_mainCard.gameObject);
				});
			});
			// j, k and m are declared in the for initializer, so all the lambdas share one copy of
			// each. Each callback uses the counter and then increments it, so the n-th completion
			// acts on sub card n. The tweens share durations, so they finish in index order.
			for (int i=0, j=0, k=0, m=0; i<m_subCards.Count; i++)
			{
				m_subCards[i].SetVisible(true);
				LeanTween.moveLocalY(m_subCards[i].gameObject, -310f, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>
				{
					LeanTween.moveLocalY(m_subCards[j].gameObject, -370f, 0.2f).setDelay(0.8f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>
					{
						m_subCards[k].transform.localScale = Vector2.one * 0.97f;
						// k staggers the pulses. With k = 0, 1 and 2, the delays are 0, 0.1 and
						// 0.2s.
						LeanTween.scale(m_subCards[k].gameObject, Vector2.one, 0.1f).setDelay(k * 0.1f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=>
						{
							m_subCards[m].SetVisible(false);
							Single.TownSound.PlaySFX_ToastInsertSub();
							view.PlayToastSubCardAnimation(m, "fl_start");
							// The last card's insert starts Action. With no sub cards nothing
							// starts Action here, and the sequence waits for a click in the Start
							// state.
							if (m >= m_subCards.Count - 1)
							{
								view.StartCoroutine(Action());
							}
							m++;
						});
						k++;
					});
					j++;
				});
			}
			// The process loop starts 1.5s after the card tweens begin, while the insert callbacks
			// are still running.
			yield return new WaitForSeconds(1.5f);
			view.PlayToastAnimation("fl_process", true);
			yield return null;
		}

		/// <summary>
		/// Waits 0.4s, plays the lever animation for 2.7s, then applies the result through
		/// GoNextState.
		/// </summary>
		public IEnumerator Action()
		{
			yield return new WaitForSeconds(0.4f);
			Single.TownSound.PlaySFX_ToastLeverDown();
			view.PlayToastAnimation("fl_action", false);
			yield return new WaitForSeconds(2.7f);
			GoNextState();
		}

		/// <summary>
		/// Shown when the max level rose. It hides the sub cards and stops their tweens, then pops
		/// the main card, which Notify refreshes with the new stats.
		/// </summary>
		public IEnumerator BreakthroughAction()
		{
			m_state = State.BreakthroughAction;
			LeanTween.cancel(m_mainCard.gameObject);
			for (int i=0; i<m_subCards.Count;i++)
			{
				LeanTween.cancel(m_subCards[i].gameObject);
				m_subCards[i].SetVisible(false);
			}

			Single.TownSound.StopSFX_Toast();
			Single.TownSound.PlaySFX_ToastComplete();
			view.PlayToastAnimation("fl_loop", true);
			view.PlayEffectAnimation("fl_action", false);
			m_mainCard.SetVisible(true);
			// The card is reset to the centre at scale zero, then grows to full size in 0.2s.
			m_mainCard.localPosition = Vector3.zero;
			m_mainCard.localScale = Vector3.zero;
			LeanTween.scale(m_mainCard.gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);
			m_mainCard.Notify();

			view.successImage.SetVisible(false);
			view.levelupImage.SetVisible(false);
			view.breakthroughImage.SetVisible(true);
			view.description.SetActive(true);
			// The table string is filled with the previous and the new max level.
			view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(14010042), m_prevMaxLevel.ToString(), m_currentMaxLevel.ToString());
			view.description.transform.localScale = Vector3.one * 1.2f;
			LeanTween.moveLocalY(view.description.gameObject, -270f, 0.4f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(view.description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);
			// When the level did not change, the cloud and max level text are shown here. When it
			// rose, they wait for CloudAction, which a click starts.
			if (m_prevLevel == m_currentLevel) 
			{
				view.SetCloud(m_prevLevel, m_currentLevel, m_prevMaxLevel, m_currentMaxLevel);
				view.maxLevelText.SetVisible(true);
				view.maxLevelText.transform.localScale = Vector2.zero;
				LeanTween.scale(view.maxLevelText.gameObject, Vector3.one, 0.25f).setDelay(0.4f).setEase(LeanTweenType.easeOutQuad);
			}
			yield return new WaitForSeconds(1f);
			LeanTween.cancel(m_mainCard.gameObject);
			view.PlayEffectAnimation("fl_loop", true);
			view.PlayLoopAnimation();

			// Skipping is allowed again, and the capture popup opens unless the server setting
			// disables screen capture.
			m_isEnableSkip = true;
			if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
			{
				Single.UIPanel.OpenPopup<PleasureCapturePanel>((PleasureCapturePanel w) =>
				                                               {
					w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy;
					w.AddEventListener("confirm", onEventPleasureCapture);
					w.AddEventListener("update", onEventPleasureCapture);
				});
			}
		}

		/// <summary>
		/// Shown when the max level is unchanged. The flow matches BreakthroughAction, but it shows
		/// the success image and the experience change.
		/// </summary>
		public IEnumerator NonBreakthroughAction()
		{
			m_state = State.NonBreakthroughAction;
			LeanTween.cancel(m_mainCard.gameObject);
			for (int i=0; i<m_subCards.Count;i++)
			{
				LeanTween.cancel(m_subCards[i].gameObject);
				m_subCards[i].SetVisible(false);
			}

			Single.TownSound.StopSFX_Toast();
			Single.TownSound.PlaySFX_ToastComplete();
			view.PlayToastAnimation("fl_loop", true);
			view.PlayEffectAnimation("fl_action", false);
			m_mainCard.SetVisible(true);
			m_mainCard.localPosition = Vector3.zero;
			m_mainCard.localScale = Vector3.zero;
			LeanTween.scale(m_mainCard.gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);
			m_mainCard.Notify();
			
			view.successImage.SetVisible(true);
			view.levelupImage.SetVisible(false);
			view.breakthroughImage.SetVisible(false);
			view.description.SetActive(true);
			// The table string is filled with the previous and the new experience.
			view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(14010039), m_prevExp.ToString(), m_currentExp.ToString());
			view.description.transform.localScale = Vector3.one * 1.2f;
			LeanTween.moveLocalY(view.description.gameObject, -270f, 0.4f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(view.description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);
			
			yield return new WaitForSeconds(1f);
			LeanTween.cancel(m_mainCard.gameObject);
			view.PlayEffectAnimation("fl_loop", true);
			view.PlayLoopAnimation();

			m_isEnableSkip = true;
			if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
			{
				Single.UIPanel.OpenPopup<PleasureCapturePanel>((PleasureCapturePanel w) =>
				                                               {
					w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy;
					w.AddEventListener("confirm", onEventPleasureCapture);
					w.AddEventListener("update", onEventPleasureCapture);
				});
			}
		}

		/// <summary>
		/// Shows the level-up result. It is reached only by a click from either action state when
		/// m_prevLevel &lt; m_currentLevel.
		/// </summary>
		public IEnumerator CloudAction()
		{
			m_state = State.CloudAction;
			LeanTween.cancel(m_mainCard.gameObject);
			
			Single.TownSound.StopSFX_Toast();
			Single.TownSound.PlaySFX_ToastComplete();
			view.PlayToastAnimation("fl_loop", true);
			view.PlayEffectAnimation("fl_action", false);

			view.successImage.SetVisible(false);
			view.levelupImage.SetVisible(true);
			view.breakthroughImage.SetVisible(false);
			view.description.SetActive(true);
			StringBuilder builder = new StringBuilder();
			// Two table strings are joined by a newline: the new level, then the flavor before and
			// after.
			builder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(14010040), m_currentLevel.ToString()));
			builder.Append("\n");
			builder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(14010041), m_prevFlavor.ToString(), m_currentFlavor.ToString()));
			view.descriptionText.text = builder.ToString();
			// The text starts at y -300 and scale 1.2, then eases to -270 and scale 1 over 0.4s.
			view.description.transform.localPosition = new Vector2(0f, -300f);
			view.description.transform.localScale = Vector3.one * 1.2f;
			LeanTween.moveLocalY(view.description.gameObject, -270f, 0.4f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(view.description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);

			view.SetCloud(m_prevLevel, m_currentLevel, m_prevMaxLevel, m_currentMaxLevel);

			m_isEnableSkip = true;
			if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
			{
				Single.UIPanel.OpenPopup<PleasureCapturePanel>((PleasureCapturePanel w) =>
				                                               {
					w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy;
					w.AddEventListener("confirm", onEventPleasureCapture);
					w.AddEventListener("update", onEventPleasureCapture);
				});
			}

			// Each text pops in after 0.4s only when its value grew. For example, a level change
			// from 10 to 12 shows levelText.
			if (m_prevLevel < m_currentLevel)
			{
				view.levelText.SetVisible(true);
				view.levelText.transform.localScale = Vector2.zero;
				LeanTween.scale(view.levelText.gameObject, Vector3.one, 0.25f).setDelay(0.4f).setEase(LeanTweenType.easeOutQuad);
			}
			if (m_prevMaxLevel < m_currentMaxLevel)
			{
				view.maxLevelText.SetVisible(true);
				view.maxLevelText.transform.localScale = Vector2.zero;
				LeanTween.scale(view.maxLevelText.gameObject, Vector3.one, 0.25f).setDelay(0.4f).setEase(LeanTweenType.easeOutQuad);
			}
			yield return new WaitForSeconds(1f);
			LeanTween.cancel(m_mainCard.gameObject);
			view.PlayEffectAnimation("fl_loop", true);
			view.PlayLoopAnimation();
		}

		/// <summary>
		/// Removes itself for the received event type from the dispatcher, so each registration
		/// handles one event. Both result paths depend on this to avoid handling an event twice.
		/// </summary>
		void onEventPleasureCapture(BaseEvent _event)
		{
			IEventDispatcher dispatcher = _event.GetTarget() as IEventDispatcher;
			if (dispatcher != null)
			{
				dispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
			}
			switch (_event.GetEventType())
			{
				case "confirm":
				m_isEnableSkip = false;
				break;
				case "update":
				// When a capture exists, the capture panel is disabled and the post panel opens
				// with the same screen type. Skipping stays off until that panel closes.
				if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
				{
					Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
					Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
					Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
					Single.UIPanel.OpenPopup<TwitterPostPanel>();
				}
				else
				{
					if (SelectServerSetting.m_ShowLog)
					{
						Debug.LogWarning("Captured failed from <AcademyController_ToastEffect>");
					}
					// A failed capture gives control back to clicks.
					m_isEnableSkip = true;
				}
				break;
			}
		}

		/// <summary>
		/// Undoes the "update" branch: unhooks itself, enables the capture panel again and allows
		/// skipping.
		/// </summary>
		void onCloseTwitterPostPanel(BaseEvent _event)
		{
			Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
			Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
			m_isEnableSkip = true;
		}

		/// <summary>
		/// Must run once the model is ready to change. Reading prev, applying the packet, then
		/// reading current is what makes the comparisons meaningful, and swapping the order would
		/// make both sets equal.
		/// </summary>
		void GoNextState()
		{
			m_prevFlavor = m_mainCard.model.GetFlavor();
			m_prevExp = m_mainCard.model.m_iExp;
			m_prevLevel = m_mainCard.model.m_iLevel;
			m_prevMaxLevel = m_mainCard.model.m_iMaxLevel;
			m_mainCard.model.SetPacketData(m_packetData);
			m_currentFlavor = m_mainCard.model.GetFlavor();
			m_currentExp = m_mainCard.model.m_iExp;
			m_currentLevel = m_mainCard.model.m_iLevel;
			m_currentMaxLevel = m_mainCard.model.m_iMaxLevel;

			Dictionary<string, string> eventValues = new Dictionary<string, string>();
			// Every call records the synthesis event with empty values, then rarity events for
			// star counts 3 to 5 only.
			AppsFlyer.trackRichEvent("af_recipe_synthesis", eventValues);

			if (m_mainCard.model.IsBreakthroughMaxLevel())
			{
				if (m_mainCard.model.GetRareStar() == 3)
				{
					AppsFlyer.trackRichEvent("af_recipe_rare3_maxlimited", eventValues);
				}
				if (m_mainCard.model.GetRareStar() == 4)
				{
					AppsFlyer.trackRichEvent("af_recipe_rare4_maxlimited", eventValues);
				}
				if (m_mainCard.model.GetRareStar() == 5)
				{
					AppsFlyer.trackRichEvent("af_recipe_rare5_maxlimited", eventValues);
				}
			}

			// For example, a max level change from 50 to 60 starts BreakthroughAction and equal
			// values start NonBreakthroughAction. A lower max level starts neither, so m_state
			// stays where it was.
			if (m_prevMaxLevel < m_currentMaxLevel)
			{
				if (m_mainCard.model.GetRareStar() == 3 && !m_mainCard.model.IsBreakthroughMaxLevel())
				{
					AppsFlyer.trackRichEvent("af_recipe_rare3_limited", eventValues);
				}
				if (m_mainCard.model.GetRareStar() == 4 && !m_mainCard.model.IsBreakthroughMaxLevel())
				{
					AppsFlyer.trackRichEvent("af_recipe_rare4_limited", eventValues);
				}
				if (m_mainCard.model.GetRareStar() == 5 && !m_mainCard.model.IsBreakthroughMaxLevel())
				{
					AppsFlyer.trackRichEvent("af_recipe_rare5_limited", eventValues);
				}

				view.StartCoroutine(BreakthroughAction());
			}
			else if (m_prevMaxLevel == m_currentMaxLevel)
			{
				view.StartCoroutine(NonBreakthroughAction());
			}
		}
	}
}
