/*
 * Shows a stamp animation with a price on the town UI canvas and lets taps skip it. Play builds
 * the view, sets the price text, starts the Process coroutine and hooks clicks. Each click moves
 * the state one step forward, and Process leaves a phase when its time runs out or the state no
 * longer matches. At the end it calls the completion callback once, waits half a second and calls
 * Stop, which unhooks the click, releases the view and destroys its GameObject.
 */
using System;
using System.Collections;
using UnityEngine;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopView_StampEffect : IView
    {
        public enum State
        {
            End,
            Start,
            Action,
            Loop
        }

        public State state;

        public SpineUI stampSpine;
        public UGUIImage priceImage;
        public UGUILabel priceLabel;

        public Action m_pComplate;

        public static void Play(int price, Action pComplate)
        {
            PiyoShopView_StampEffect view = Single.Resource.GetGameObject("PiyoShopView_StampEffect").GetComponent<PiyoShopView_StampEffect>();

            view.m_pComplate = pComplate;
            view.priceLabel.text = price.ToString();

            view.SetModel(Single.User);
            view.SetParent(Single.UITown.m_pCanvas, false);

            view.InitializeAnimation();

            view.StartCoroutine(view.Process());

            view.stampSpine.onClick.AddListener(view.OnClick);
        }

        public static void Stop(PiyoShopView_StampEffect view)
        {
            view.stampSpine.onClick.RemoveListener(view.OnClick);
            view.Release();
            Destroy(view.gameObject);
        }

        /// <summary>
        /// A click in End does nothing; a tap during fl_start sets Action, which ends the first
        /// wait loop early.
        /// </summary>
        void OnClick(SpineUI spine)
        {
            switch (state)
            {
                case State.Start:
                    state = State.Action;
                    break;
                case State.Action:
                    state = State.Loop;
                    break;
                case State.Loop:
                    state = State.End;
                    break;
            }
        }

        public void InitializeAnimation()
        {
            stampSpine.GraphicInitialize();
        }

        IEnumerator Process()
        {
            state = State.Start;

            Spine.TrackEntry pAnimStart = stampSpine.PlayAnimation("fl_start");
            Single.Audio.PlayFX("ef_ui_44_1");
            // If fl_start gives no track entry, every phase is skipped and the callback runs at
            // once.
            if (pAnimStart != null)
            {
                priceImage.SetVisible(false);

                // The countdown starts at the animation's EndTime and subtracts each frame's
                // delta, so an EndTime of 1.2 at 60 fps waits about 72 frames unless a click
                // changes the state.
                float cooltime = pAnimStart.EndTime;

                while (state == State.Start && cooltime > 0)
                {
                    yield return null;

                    cooltime -= Time.deltaTime;
                }

                // Action is set whether the phase timed out or was tapped.
                state = State.Action;

                Spine.TrackEntry pAnimAction = stampSpine.PlayAnimation("fl_action");
                Single.Audio.PlayFX("ef_ui_44_2");
                priceImage.SetVisible(true);
                cooltime = pAnimAction.EndTime;

                while (state == State.Action && cooltime > 0)
                {
                    yield return null;

                    cooltime -= Time.deltaTime;
                }

                // If a tap moved the state on during fl_action, the loop animation and its wait
                // are skipped.
                if (state == State.Action)
                {
                    state = State.Loop;

                    pAnimStart = stampSpine.PlayAnimationLoop("fl_loop");

                    while (state == State.Loop)
                    {
                        yield return null;
                    }
                }
            }

            if (m_pComplate != null)
            {
                m_pComplate();
                // Cleared after the call so the callback runs at most once.
                m_pComplate = null;
            }

            state = State.End;

            yield return new WaitForSeconds(0.5f);

            Stop(this);
        }
    }
}
