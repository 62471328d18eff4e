/*
 * Runs the waffle-maker result sequence for one main recipe and one sub recipe. The constructor
 * builds both recipe cards, and OnInitialize parks them hidden below the panel and starts the
 * Start coroutine one frame later. Start tweens the cards in and out and then hands off to Action.
 * Action applies the server packet to the main card's model and shows the flavor and quantity
 * gains against the old values. Clicking the close button during Start jumps straight to Action;
 * during Action it releases the view only while m_isEnableSkip is true. The capture and post
 * panels switch that flag off and back on.
 */
using System.Collections.Generic;
using System.Collections;

using Cook2.MVC;
using Cook2.Framework.UI;

using GameProtocol;

using UnityEngine;
using System.Collections;

namespace Cook2.Town
{
    public class AcademyController_WaffleEffect : IController<AcademyModel, AcademyView_WaffleEffect>
    {
        /// <summary>
        /// Phase of the sequence; it decides what a close-button click does in
        /// OnClick_WaffleMakerObject.
        /// </summary>
        public enum State
        {
            Start,
            Action,
        }

        State m_state;

        public RecipeView_CommonCard m_mainCard;       // 레시피
        public RecipeView_CommonCard m_subCard;       // 선택된 재료 레시피

        private NRecipeInfo m_packetData;
        /// <summary>
        /// Gates closing during the Action phase. Action sets it true, a capture "confirm" sets it
        /// false, and a closed post panel or a failed capture sets it true again.
        /// </summary>
        private bool m_isEnableSkip = false;

        /// <summary>
        /// The packet data is only stored here; Action applies it to the main card's model after
        /// reading the old values.
        /// </summary>
        public AcademyController_WaffleEffect(CUserRecipeInfo mainRecipe, CUserRecipeInfo subRecipe, NRecipeInfo packetData)
        {
            m_mainCard = RecipeView_CommonCard.Create(mainRecipe);
            m_subCard = RecipeView_CommonCard.Create(subRecipe);
            m_packetData = packetData;
        }

        /// <summary>
        /// Both cards sit 320 units left and right of the panel centre at y -550 and stay hidden
        /// until Start reveals them. The close button is made interactable and wired only on the
        /// next frame, after the fade has begun.
        /// </summary>
        protected override void OnInitialize()
        {
            // UI_Academy_Waffle_Effect_Maincard 프리팹의 3D 카메라 cookmain 내부에 추가
            m_mainCard.SetParent(view.panel, false);
            m_mainCard.rectTransform.anchorMin = Vector2.one * 0.5f;
            m_mainCard.rectTransform.anchorMax = Vector2.one * 0.5f;
            m_mainCard.rectTransform.localPosition = new Vector2(-320, -550);
            m_mainCard.rectTransform.localScale = Vector2.one;
            m_mainCard.SetVisible(false);

            m_subCard.SetParent(view.panel, true);
            m_subCard.rectTransform.anchorMin = Vector2.one * 0.5f;
            m_subCard.rectTransform.anchorMax = Vector2.one * 0.5f;
            m_subCard.rectTransform.localPosition = new Vector2(320, -550);
            m_subCard.rectTransform.localScale = Vector2.one;
            m_subCard.SetVisible(false);

            view.BlendWaffleAnimation("fl_start", "fl_loop", 0.1f);
            view.BlendEffectAnimation("fl_action", "fl_loop", 0.1f);

            view.PlayFadeAnimation();
            Single.Coroutine.NextFrame(() =>
            {
                view.closeButton.interactable = true;
                view.closeButton.onClick.AddListener(OnClick_WaffleMakerObject);
                view.StartCoroutine(Start());
            });

            Single.Orca.ShowFloatIcon("AcademyController_WaffleEffect");
        }
        /// <summary>
        /// Undoes the wiring from OnInitialize and the capture listeners. It also re-allows the
        /// Waffle close check that Start switched off, then releases both cards and destroys the
        /// view object.
        /// </summary>
        protected override void OnRelease()
        {
            Single.Orca.RollBack();
            view.closeButton.interactable = false;
            view.closeButton.onClick.RemoveListener(OnClick_WaffleMakerObject);

            PleasureCapturePanel _pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
            _pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
            _pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);

            _pleasurePanel.Dismiss();
            _pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Waffle, true);

            RecipeView_CommonCard.Release(m_mainCard);
            RecipeView_CommonCard.Release(m_subCard);
            Object.Destroy(view.gameObject);
        }
        /// <summary>
        /// In Start, StopAllCoroutines cancels the running Start coroutine so Action is not entered
        /// twice. In Action, a click closes the view only when skipping is enabled.
        /// </summary>
        void OnClick_WaffleMakerObject(CKButton button)
        {
            switch (m_state)
            {
                case State.Start:
                    view.StopAllCoroutines();
                    view.StartCoroutine(Action());
                    break;
                case State.Action:
                    if (m_isEnableSkip == true)
                    {
                        view.Release();
                    }
                    break;
            }
        }

        /// <summary>
        /// Timeline: after 1s the cards appear at y -550 and rise to -310 over 0.5s. After another
        /// 1s they drop to -400 in 0.27s and hide, and after a further 6.16s Action begins, about
        /// 8.43s in total. It runs on the view, so a click's StopAllCoroutines can cut it short.
        /// </summary>
        public IEnumerator Start()
        {
            var _pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
            _pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Waffle, false);
            m_state = State.Start;
            Single.TownSound.PlaySFX_Waffle();
            view.waffle.SetVisible(true);
            view.PlayWaffleAnimation("fl_start", false);

            yield return new WaitForSeconds(1f);

            m_mainCard.SetVisible(true);
            m_subCard.SetVisible(true);

            // 준비 완료.
            LeanTween.moveLocalY(m_mainCard.gameObject, -310, 0.5f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.moveLocalY(m_subCard.gameObject, -310, 0.5f).setEase(LeanTweenType.easeOutQuad);

            yield return new WaitForSeconds(1f);

            LeanTween.moveLocalY(m_mainCard.gameObject, -400, 0.27f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.moveLocalY(m_subCard.gameObject, -400, 0.27f).setEase(LeanTweenType.easeOutQuad);

            yield return new WaitForSeconds(0.27f);

            m_mainCard.SetVisible(false);   // 메인 카드 보임 삭제.
            m_subCard.SetVisible(false);  // 사용한 서브 카드 보임 삭제.

            yield return new WaitForSeconds(6.16f);

            view.StartCoroutine(Action());
        }
        /// <summary>
        /// Can be entered early from a click, so the card tweens are cancelled first to stop an
        /// interrupted intro from moving the cards after they are repositioned.
        /// </summary>
        public IEnumerator Action()
        {

            // 카드 연출... 끝...
            m_isEnableSkip = true;

            Single.TownSound.StopSFX_Waffle();
            Single.TownSound.PlaySFX_WaffleComplete();

            m_state = State.Action;
            view.PlayWaffleAnimation("fl_loop", true);
            view.effect.SetVisible(true);
            view.PlayeffectAnimation("fl_action", false);

            LeanTween.cancel(m_mainCard.gameObject);
            LeanTween.cancel(m_subCard.gameObject);

            m_mainCard.SetVisible(true);
            m_subCard.SetVisible(false);

            // 카드 position0 으로 이동.
            m_mainCard.localPosition = Vector3.zero;
            m_mainCard.localScale = Vector3.zero;
            LeanTween.scale(m_mainCard.gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);

            // 값 비교
            int old_flavor = m_mainCard.model.GetFlavor();
            int old_Quantity = m_mainCard.model.GetQuantity();

            int old_expertlevel = Single.User.GetRecipeExpertLevel(m_mainCard.model.GetFoodCategory());
            RecipeExpertData old_expertData = Single.Table.GetRecipeExpertData(old_expertlevel);
            // Quantity includes the expert bonus, truncated to int. For example, quantity 100 with
            // quantityValue 0.15 adds 15, giving 115.
            float old_faddqty = old_Quantity * old_expertData.quantityValue;
            int old_addqty = (int)old_faddqty;
            old_Quantity += old_addqty;
            
            // From here the model holds the new values, and the expert level is looked up again in
            // case it changed.
            m_mainCard.model.SetPacketData(m_packetData);

            int new_flavor = m_mainCard.model.GetFlavor();
            int new_Quantity = m_mainCard.model.GetQuantity();

            int new_expertlevel = Single.User.GetRecipeExpertLevel(m_mainCard.model.GetFoodCategory());
            RecipeExpertData new_expertData = Single.Table.GetRecipeExpertData(new_expertlevel);
            float new_faddqty = new_Quantity * new_expertData.quantityValue;
            int new_addqty = (int)new_faddqty;
            new_Quantity += new_addqty;

            // A negative or zero difference hides the description; the cloud receives the raw
            // differences either way.
            int addedFlavor = new_flavor - old_flavor;
            int addedQuantity = new_Quantity - old_Quantity;

            view.SetCloud(addedFlavor, addedQuantity);

            view.description.SetActive(false);
            if (addedFlavor > 0 || addedQuantity > 0)
            {
                view.SetDescription(old_flavor, new_flavor, old_Quantity, new_Quantity);
                view.description.SetActive(true);
                view.description.transform.localScale = Vector3.one * 1.2f;
                LeanTween.moveLocalY(view.description.gameObject, -270, 0.4f).setEase(LeanTweenType.easeOutQuad);
                // The success title only appears after the 0.4s description scale-down completes.
                LeanTween.scale(view.description.gameObject, Vector3.one, 0.4f).setEase(LeanTweenType.easeOutQuad)
                    .setOnComplete(() =>
                    {
                        view.successTitleImage.SetVisible(true);
                    });

                m_mainCard.Notify();
            }

            yield return new WaitForSeconds(0.4f);

            // Each stat label is hidden first and then popped in from zero scale only when that
            // stat increased.
            view.flavorText.SetVisible(false);
            if (addedFlavor > 0)
            {
                view.flavorText.SetVisible(true);
                view.flavorText.transform.localScale = Vector2.zero;
                LeanTween.scale(view.flavorText.gameObject, Vector3.one, 0.25f).setEase(LeanTweenType.easeOutQuad);
            }
            
            view.quantityText.SetVisible(false);
            if (addedQuantity > 0)
            {
                view.quantityText.SetVisible(true);
                view.quantityText.transform.localScale = Vector2.zero;
                LeanTween.scale(view.quantityText.gameObject, Vector3.one, 0.25f).setEase(LeanTweenType.easeOutQuad);
            }

            yield return new WaitForSeconds(0.6f);

            view.PlayeffectAnimation("fl_loop", true);

            // When capture is disabled no panel opens, m_isEnableSkip stays true, and the next
            // click closes the view.
            if(!SelectServerSetting.m_DisableCaptureScreen)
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
        /// The handler detaches itself from the dispatching panel for that event type, so each
        /// event type is handled at most once. On "update", a captured texture leads to the post
        /// panel; otherwise skipping is re-enabled so the user is not stuck.
        /// </summary>
        private void onEventPleasureCapture(BaseEvent _event)
        {
            var _target = _event.GetTarget() as IEventDispatcher;
            if (_target != null)
                _target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

            switch (_event.GetEventType())
            {
                case "confirm":
                    m_isEnableSkip = false;
                    break;
                case "update":
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    else
                    {
                        //원인모를 Exception으로 인해 캡처 실패를 대비하여 여기까지 오면 캡처 실패 후 실행
                        if (SelectServerSetting.m_ShowLog)
                            Debug.LogWarning("Captured failed from <AcademyController_WaffleEffect>");

                        m_isEnableSkip = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Closing the post panel re-enables the capture panel and allows the close button to
        /// release the view again.
        /// </summary>
        private void onCloseTwitterPostPanel(BaseEvent _event)
        {
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
            m_isEnableSkip = true;
        }
    }
}
