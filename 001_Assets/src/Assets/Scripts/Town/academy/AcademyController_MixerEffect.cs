/*
 * Runs the academy mixer result sequence on an AcademyView_MixerEffect. Ingredient cards drop into
 * the mixer and a result sound plays. The new recipe card then pops up with a description, and for
 * non-failed results a screen-capture popup appears that can lead to the Twitter post panel. The
 * constructor keeps up to six non-null ingredient views. OnInitialize parents and hides them,
 * starts the fade, and through Single.Coroutine.NextFrame wires the close button and starts the
 * Start coroutine. Start ends by launching Action. m_state tells the close-button handler whether
 * a click skips ahead to Action or closes everything.
 */
using System.Collections;
using System.Collections.Generic;
using Cook2.Framework.UI;
using Cook2.MVC;
using Cook2Network;
using UnityEngine;

namespace Cook2.Town
{
    public class AcademyController_MixerEffect : IController<AcademyModel, AcademyView_MixerEffect>
    {
        public enum State
        {
            Start,
            Action
        }

        /// <summary>
        /// The coroutines set this to Start and Action themselves, so a click reads whichever phase
        /// has actually begun.
        /// </summary>
        private State m_state;

        private IView m_newRecipeView;
        private List<IView> m_subRecipeViews = new List<IView>();

        private SynthesisResultType m_result;
        private string m_newRecipeName;
        private bool m_isEnableSkip = false;

        public AcademyController_MixerEffect(IView newRecipeView, List<IView> subRecipeViews, SynthesisResultType result, string newRecipeName)
        {
            m_newRecipeView = newRecipeView;
            m_result = result;
            m_newRecipeName = newRecipeName;

            m_subRecipeViews.Clear();

            // Example: with eight views where the third is null, the first six are checked and
            // five are kept. The kept list is reindexed, so the fourth input view takes
            // card_Position[2].
            int count = Mathf.Min(6, subRecipeViews.Count);
            for (int i = 0; i < count; ++i)
            {
                if (subRecipeViews[i] == null)
                    continue;
                m_subRecipeViews.Add(subRecipeViews[i]);
            }
        }

        protected override void OnInitialize()
        {
            // With no view, nothing is parented or started, so Start and Action never run.
            if (view == null) return;

            m_newRecipeView.SetParent(view.window.panel);
            m_newRecipeView.rectTransform.anchorMin = Vector2.one * 0.5f;
            m_newRecipeView.rectTransform.anchorMax = Vector2.one * 0.5f;
            m_newRecipeView.transform.localPosition = Vector2.zero;
            // The new recipe card starts hidden at scale zero; Action shows it and scales it up.
            m_newRecipeView.transform.localScale    = Vector2.zero;
            m_newRecipeView.SetVisible(false);

            for (int i = 0; i < m_subRecipeViews.Count; ++i)
            {
                m_subRecipeViews[i].SetParent(view.window.panel);
                m_subRecipeViews[i].rectTransform.anchorMin = Vector2.one * 0.5f;
                m_subRecipeViews[i].rectTransform.anchorMax = Vector2.one * 0.5f;
                if (i < view.card_Position.Length)
                {
                    m_subRecipeViews[i].transform.localPosition = view.card_Position[i].transform.localPosition;
                }
                m_subRecipeViews[i].transform.localScale    = Vector2.one;
                m_subRecipeViews[i].SetVisible(false);
            }

            if (view != null)
            {
                view.PlayFadeAnimation();
                Single.Coroutine.NextFrame(() =>
                {
                    {
                        view.closeButton.interactable = true;
                        view.closeButton.onClick.AddListener(OnClick_MixerObject);
                    }

                    // The sequence runs on the view's MonoBehaviour, so view.StopAllCoroutines in
                    // the click handler cancels it.
                    view.StartCoroutine(Start());
                });
            }
        }

        /// <summary>
        /// 레시피 재료가 올라가는 믹서 오브젝트에 대한 액션
        /// </summary>
        private void OnClick_MixerObject(CKButton button)
        {
            switch (m_state)
            {
            // A click during Start skips ahead. Stopping every coroutine on the view ends the rest
            // of Start, including its own launch of Action, and Action starts at once. The capture
            // panel's Mixer close check is also cleared.
            case State.Start:
                if (view != null)
                {
                    view.StopAllCoroutines();
                    view.StartCoroutine(Action());
                }
                PleasureCapturePanel pleasureCapturePanel = Single.UIPanel.Get<PleasureCapturePanel>();
                if (pleasureCapturePanel != null)
                {
                    pleasureCapturePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Mixer, false);
                }
                
                break;
            case State.Action:
                // A click during Action closes the sequence only while the Twitter post panel is
                // not open. It then unhooks this handler and both capture listeners, dismisses the
                // capture panel, restores its Mixer close check and dismisses the view.
                if (Single.UIPanel.Get<TwitterPostPanel>().IsOpened().Equals(false))
                {
                    view.closeButton.onClick.RemoveListener(OnClick_MixerObject); // 클릭 방지
			        PleasureCapturePanel capturePanel = Single.UIPanel.Get<PleasureCapturePanel>();
                    
                    capturePanel.RemoveEventListener("confirm", onEventPleasureCapture);
                    capturePanel.RemoveEventListener("update", onEventPleasureCapture);

                    capturePanel.Dismiss();
					capturePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Mixer, true);
                    view.closeButton.interactable = false;
                    view.Dismiss();
                }		
                break;
            }
        }

        public IEnumerator Start()
        {
            // The start animation below receives one less than the kept card count, for example 2
            // for three cards.
            m_state = State.Start;

            //---------------------------------------------------------
            // 믹서기 연출
            //---------------------------------------------------------
            view.PlayStartAnimation(m_result, m_subRecipeViews.Count - 1);


            // Timeline from here: wait 0.5 s, mixer sound, wait 0.5 s, cards rise to y = -310 over
            // 0.5 s, wait 1.0 s, cards drop to y = -550 over 0.2 s, wait 4.2 s, result sound, wait
            // 0.7 s. Action therefore begins about 6.9 s after the start animation.
            yield return new WaitForSeconds(0.5f);

            Single.TownSound.PlaySFX_Mixer();

            yield return new WaitForSeconds(0.5f);

            for (int i = 0; i < m_subRecipeViews.Count; ++i)
            {
                m_subRecipeViews[i].SetVisible(true);
                LeanTween.moveLocalY(m_subRecipeViews[i].gameObject, -310.0f, 0.5f).setEase(LeanTweenType.easeOutQuad);
            }

            yield return new WaitForSeconds(1.0f);

            for (int i = 0; i < m_subRecipeViews.Count; ++i)
            {
                LeanTween.moveLocalY(m_subRecipeViews[i].gameObject, -550.0f, 0.2f).setEase(LeanTweenType.easeOutQuad);
            }

            yield return new WaitForSeconds(4.2f);

            Single.TownSound.StopSFX_Mixer();

            // Fail and Success have their own sounds. Every other result, including HugeSuccess
            // and EventSuccess, plays the jackpot sound.
            if(m_result == SynthesisResultType.Fail)
            {   //틀림!
                Single.TownSound.PlaySFX_MixerFail();
            }
            else if (m_result == SynthesisResultType.Success)
            {   // 성공!
                Single.TownSound.PlaySFX_MixerSuccess();
            }
            else
            {   // 대박!
                Single.TownSound.PlaySFX_MixerJackpot();
            }

            yield return new WaitForSeconds(0.7f);

            view.StartCoroutine(Action());
        }

        public IEnumerator Action()
        {
            // The mixer sound is stopped here as well because a skip can enter Action before Start
            // reaches its own StopSFX_Mixer call.
            Single.TownSound.StopSFX_Mixer();

            m_state = State.Action;


            //---------------------------------------------------------
            // 뭔가 결과 이펙트 연출
            //---------------------------------------------------------
            for (int i = 0; i < m_subRecipeViews.Count; ++i)
            {
                // Running card tweens are cancelled so that a skip does not leave cards moving
                // after they are hidden.
                LeanTween.cancel(m_subRecipeViews[i].gameObject);
                m_subRecipeViews[i].SetVisible(false);
            }

            if (m_result != SynthesisResultType.Fail)
            {
                view.effect.SetVisible(true);
                view.PlayEffectAnimation("fl_action", false);
            }

            m_newRecipeView.SetVisible(true);
            // Position and scale are reset before the 0.2 s easeOutBack tween, which grows the
            // card from zero to full size with a slight overshoot.
            m_newRecipeView.localPosition = Vector3.zero;
            m_newRecipeView.localScale = Vector3.zero;
            LeanTween.scale(m_newRecipeView.gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);

            if (m_result == SynthesisResultType.Fail)
                view.PlayFailAnimaion();
            else
                view.PlaySuccessAnimaion(m_result);



            view.description.SetActive(true);
            view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010107u), m_newRecipeName);
            // The description starts at scale 1.2 and settles to 1 while moving to y = -270, both
            // over 0.4 s.
            view.description.transform.localScale = Vector3.one * 1.2f;
            LeanTween.moveLocalY(view.description.gameObject, -270.0f, 0.4f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.scale(view.description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad);

            yield return new WaitForSeconds(1.0f);


            //---------------------------------------------------------
            // 뭔가 결과 이펙트 연출 (Loop)
            //---------------------------------------------------------
            LeanTween.cancel(m_newRecipeView.gameObject);
            // After one second the pop-in tween is cancelled. For non-failed results only, the
            // effect then switches from fl_action to fl_loop.
            if (m_result != SynthesisResultType.Fail)
            {
                view.PlayEffectAnimation("fl_loop", true);
            }
            view.PlayLoopAnimation();

            // 성공 실패
            TwitterPostPanel.PLEASURE_SCREEN_TYPE pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy;
            // HugeSuccess and EventSuccess get their own capture screen types; Success and every
            // other result use Academy.
            switch (m_result)
            {
            case SynthesisResultType.HugeSuccess:
                pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy_Mixer_Great;
                break;
            case SynthesisResultType.EventSuccess:
                pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy_Event;
                break;
            default:
                pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Academy;
                break;
            }

            m_isEnableSkip = true; // 화면빼고 클릭으로 스킵 가능하도록
            // The capture popup opens only for non-failed results, and only when
            // SelectServerSetting.m_DisableCaptureScreen is false. Both its confirm and update
            // events go to onEventPleasureCapture.
            if (m_result.Equals(SynthesisResultType.Fail).Equals(false) && SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            {
                Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                {
                    w.PleasureType = pleasureType;

                    w.AddEventListener("confirm", onEventPleasureCapture);
                    w.AddEventListener("update", onEventPleasureCapture);
                });
            }

           // Each success kind sends one AppsFlyer event with empty parameters; Fail sends none.
           if(m_result == SynthesisResultType.Success) AppsFlyer.trackRichEvent("af_recipe_success", new Dictionary<string, string>());
           if(m_result == SynthesisResultType.HugeSuccess) AppsFlyer.trackRichEvent("af_recipe_super_success", new Dictionary<string, string>());
           if(m_result == SynthesisResultType.EventSuccess) AppsFlyer.trackRichEvent("af_recipe_event_success", new Dictionary<string, string>());
        }

        private void onEventPleasureCapture(BaseEvent _event)
        {
            // The listener removes itself for this event type only, so confirm and update each
            // reach this handler once per registration.
            IEventDispatcher target = _event.GetTarget() as IEventDispatcher;

            if (target != null)
                target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

            switch (_event.GetEventType())
            {
            case "confirm":
                m_isEnableSkip = false; // 창이 뜨는 찰나가 있음 (이전화면 클릭이 잡힘)

                break;

            case "update":
                // If a texture was captured, the capture panel's screen type is handed to the
                // Twitter post panel, the capture panel is disabled, and the post panel's close
                // event is awaited. If not, a warning is logged when m_ShowLog is set, and
                // skipping is allowed again.
                if (ScreenCaptureTool.Instance.CapturedTexture2D != null) // 캡쳐 성공
                {
                    Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);

                    Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                    Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                    Single.UIPanel.OpenPopup<TwitterPostPanel>();
                }
                else
                {
                    if (SelectServerSetting.m_ShowLog)
                        Debug.LogWarning("Captured failed from <AcademyController_MixerEffect>");
                    m_isEnableSkip = true;
                }

                break;
            }
        }
        private void onCloseTwitterPostPanel(BaseEvent _event)
        {
            // Closing the post panel unhooks this listener and re-enables the capture panel,
            // undoing the setup made after a successful capture.
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);

            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
            m_isEnableSkip = true;
        }
    }
}
