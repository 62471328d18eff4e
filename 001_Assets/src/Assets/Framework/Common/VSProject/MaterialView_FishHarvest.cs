/*
 * Plays a full-screen harvest presentation for a fish, with a material view reparented into this
 * view. A coroutine steps through Begin, Process, Action and Loop, each with its own Spine
 * animation, sound or tween and time limit. Exit then flies the material away, and None destroys
 * both views. Clicks on the Spine graphic write the shared m_state, and Loop only ends on a click
 * while m_isEnableSkip is true. In Loop a capture popup may open, and its events clear and restore
 * m_isEnableSkip so the sequence cannot be dismissed while a capture or post is in progress.
 */
namespace Cook2.Town
{
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.EventSystems;
    using System.Collections;
    using System.Collections.Generic;
    using Cook2.MVC;
    using System;
    using UnityStandardAssets.ImageEffects;
    
    public class MaterialView_FishHarvest : IView<MaterialModel>
    {
        /// <summary>
        /// Harvest runs these stages in declaration order, each guarded by an if on the current
        /// m_state, so starting in a later state skips every earlier stage.
        /// </summary>
        public enum State
        {
            None,

            Begin,
            Process,
            Action,
            Loop,
            Exit,
        }

        public Image background;
        public SpineUI spineUI;
        public UGUILabel sizeLabel;

        /// <summary>
        /// Gates leaving Loop: cleared when a capture is confirmed, set again when a capture fails
        /// or the Twitter post panel closes.
        /// </summary>
        [HideInInspector] public bool m_isEnableSkip;
        [HideInInspector] public State m_state;

        MaterialView_HarvestUI materialView;

        /// <summary>
        /// The background fades from fully transparent black to black at alpha 200/255, about 0.78.
        /// </summary>
        Color startColor = new Color(0f, 0f, 0f, 0f);
        Color endColor = new Color(0f, 0f, 0f, 200f / 255f);

        public static MaterialView_FishHarvest Create()
        {
            MaterialView_FishHarvest view = Single.Resource.GetGameObject("MaterialView_FishHarvest").GetComponent<MaterialView_FishHarvest>();
            view.SetParent(Single.UITown.m_pCanvas, true);

            // The size label stays hidden until the Action or Loop stage fills it in.
            view.sizeLabel.SetVisible(false);
            return view;
        }

        public static void Release(MaterialView_FishHarvest view)
        {
            view.Release();
            Destroy(view.gameObject);
        }

        /// <summary>
        /// Returns the coroutine so a caller can yield until the whole sequence, including both
        /// releases, has finished. The material is shown at 1.5x scale under this view, and
        /// clearing the listeners first leaves onClick as the only click handler.
        /// </summary>
        public static Coroutine Progress(MaterialView_HarvestUI materialView, State state)
        {
            var view = Create();
            materialView.SetParent(view, false);
            materialView.SetLocalScale(Vector2.one * 1.5f);

            view.materialView = materialView;
            view.m_state = state;
            view.m_isEnableSkip = true;

            view.spineUI.onClick.RemoveAllListeners();
            view.spineUI.onClick.AddListener(view.onClick);

            return view.StartCoroutine(view.Harvest());
        }

        /// <summary>
        /// A click during Begin, Process or Action sets Loop, which only ends that stage's wait
        /// early. The stage then overwrites m_state with the next stage, so each click advances
        /// exactly one stage.
        /// </summary>
        void onClick(SpineUI spineUI)
        {
            switch (m_state)
            {
                case State.Begin:
                case State.Process:
                case State.Action:
                    m_state = State.Loop;
                    break;

                case State.Loop:
                    if (m_isEnableSkip)
                    {
                        m_state = State.Exit;
                    }
                    break;
            }
        }

        IEnumerator Harvest()
        {
            if (m_state == State.Begin)
            {
                Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(spineUI.graphic, 0.01f));

                Single.Audio.PlayFX("ef_ui_37_1", false, string.Empty);

                spineUI.PlayAnimation("fl_start");
                background.color = startColor;
                LeanTween.value(gameObject, (Color c) => { background.color = c; }, startColor, endColor, 1f);

                // Waits 1 s, or less if a click changes m_state.
                for(float cooltime = 1.0f; cooltime > 0.0f && m_state == State.Begin; cooltime -= Time.deltaTime)
                {
                    yield return null;
                }

                m_state = State.Process;
            }

            if (m_state == State.Process)
            {
                // Cancels both tweens in case Begin was cut short, then snaps the background to
                // its final colour.
                LeanTween.cancel(materialView.gameObject);
                LeanTween.cancel(background.gameObject);
                background.color = endColor;

                Single.Audio.PlayFX("ef_ui_37_2", false, string.Empty);

                spineUI.PlayAnimation("fl_process");

                LeanTween.move(materialView.gameObject, Vector2.zero, 0.396f).setEase(LeanTweenType.easeInQuad);

                // The 0.396 s move fits inside this 1.65 s wait, but a click can end the wait
                // before the move is done.
                for (float cooltime = 1.65f; cooltime > 0.0f && m_state == State.Process; cooltime -= Time.deltaTime)
                {
                    yield return null;
                }

                m_state = State.Action;
            }

            if (m_state == State.Action)
            {
                // Snaps the material to the centre in case a click ended Process before the move
                // finished.
                LeanTween.cancel(materialView.gameObject);
                materialView.position = Vector3.zero;

                spineUI.PlayAnimation("fl_action");

                // If neither event check holds, the label keeps whatever text it already had.
                if (materialView.model.IsMaxSizeEvent())
                {
                    sizeLabel.text = string.Format("{0}", materialView.model.GetSize());
                }

                else if (materialView.model.IsTotalSizeEvnet())
                {
                    sizeLabel.text = string.Format("{0}", materialView.model.GetTotalSize());
                }

                // Moving the label to last sibling draws it above the Spine graphic and the
                // material.
                sizeLabel.rectTransform.SetAsLastSibling();
                sizeLabel.SetVisible(true);

                for(float cooltime = 1.32f; cooltime > 0.0f && m_state == State.Action; cooltime -= Time.deltaTime)
                {
                    yield return null;
                }

                m_state = State.Loop;
            }

            if (m_state == State.Loop)
            {
                // Repeats the Action setup so the label and position are also right when the
                // sequence is started directly in Loop.
                LeanTween.cancel(materialView.gameObject);
                materialView.position = Vector3.zero;

                spineUI.PlayAnimationLoop("fl_loop");

                if (materialView.model.IsMaxSizeEvent())
                {
                    sizeLabel.text = string.Format("{0}", materialView.model.GetSize());
                }

                else if (materialView.model.IsTotalSizeEvnet())
                {
                    sizeLabel.text = string.Format("{0}", materialView.model.GetTotalSize());
                }

                sizeLabel.rectTransform.SetAsLastSibling();
                sizeLabel.SetVisible(true);

                // The capture popup opens only when screen capture is not disabled; its confirm
                // and update events come back through onEventPleasureCapture.
                if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
                {
                    Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                    {
                        w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Event_Size;
                        w.AddEventListener("confirm", onEventPleasureCapture);
                        w.AddEventListener("update", onEventPleasureCapture);
                    }, null);
                }

                // Waits with no time limit until onClick moves to Exit, which needs
                // m_isEnableSkip.
                while (m_state == State.Loop)
                {
                    yield return null;
                }
            }

            if (m_state == State.Exit)
            {
                spineUI.onClick.RemoveListener(onClick);

                materialView.position = Vector3.zero;

                // Flies the material to (-790, 250) over 0.3 s. Its completion callback sets None,
                // and the loop below waits for that.
                LeanTween.move(materialView.gameObject, new Vector2(-790f, 250f), 0.3f).setEase(LeanTweenType.easeOutQuad).setOnComplete(delegate ()
                {
                    var capturePanel = Single.UIPanel.Get<PleasureCapturePanel>();
                    capturePanel.RemoveEventListener("confirm", onEventPleasureCapture);
                    capturePanel.RemoveEventListener("update", onEventPleasureCapture);
                    capturePanel.Dismiss();

                    // Returns the material to the town canvas and undoes the 1.5x scale before
                    // this view is destroyed.
                    materialView.SetParent(Single.UITown.m_pCanvas, false);
                    materialView.SetLocalScale(Vector2.one);
                    LeanTween.cancel(materialView.gameObject);

                    m_state = State.None;
                });

                while (m_state == State.Exit)
                {
                    yield return null;
                }
            }

            if (m_state == State.None)
            {
                // Releases this view after 0.1 s, then releases the material view.
                yield return new WaitForSeconds(0.1f);
                Release(this);

                MaterialView_HarvestUI.Release(materialView);
            }
        }

        void onEventPleasureCapture(BaseEvent _event)
        {
            // Detaches this handler from the dispatching panel for the event type just received
            // before acting on it.
            IEventDispatcher target = _event.GetTarget() as IEventDispatcher;
            if (target != null)
            {
                target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
            }

            switch (_event.GetEventType())
            {
                case "confirm":
                    // A confirmed capture blocks the Loop click from exiting.
                    m_isEnableSkip = false;
                    break;

                case "update":
                    // On a successful capture, the capture panel is disabled and the post panel
                    // takes the capture panel's pleasure type. The post panel's close event later
                    // restores both the capture panel and skipping.
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>(null, null);
                    }
                    else
                    {
                        if (SelectServerSetting.m_ShowLog)
                        {
                            Debug.LogWarning("Captured failed from <" + name + ">");
                        }
                        // A failed capture allows skipping again.
                        m_isEnableSkip = true;
                    }
                    break;
            }
        }

        void onCloseTwitterPostPanel(BaseEvent _event)
        {
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
            m_isEnableSkip = true;
        }
    }
}
