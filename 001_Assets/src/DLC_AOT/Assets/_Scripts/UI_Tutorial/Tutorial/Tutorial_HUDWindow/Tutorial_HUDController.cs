/*
 * Drives the tutorial HUD through a state machine keyed by HUDView.State. Initialization registers
 * one state object for each of the five enum values handled here. A UniRx stream then polls
 * view.m_State once per frame and switches state whenever the value changes. Each state's OnEnter
 * chooses which indicators are visible, and the restaurant and town states attach fresh tutorial
 * indicator controllers that keep those indicators updated from user data. The gacha-ticket state
 * moves the whole HUD under the gacha panel, and its OnExit moves it back under the tutorial UI
 * root. Release disposes the stream and releases every indicator view.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using UniRx;

namespace Cook2.Tutorial
{
    //HUD Controller : RestaurantView & TownView
    public class Tutorial_HUDController : MVC.IController<HUDView>
    {
        /// <summary>
        /// Subscription to the m_State stream; it is created in OnInitialize and disposed in
        /// OnRelease.
        /// </summary>
        private IDisposable m_disposable;

        /// <summary>
        /// The state machine is initialized with the view and given all its states before the
        /// m_State stream subscribes. UniRx's ObserveEveryValueChanged pushes the current value at
        /// subscription, so ChangeState can run at once and needs the target state to be registered
        /// already.
        /// </summary>
        protected override void OnInitialize()
        {
            //View
            view.m_StateMachine.Initialize(view);

            //State Register
            view.m_StateMachine.Register(HUDView.State.None, new State_None());
            view.m_StateMachine.Register(HUDView.State.Restaurant, new State_Restaurant());
            view.m_StateMachine.Register(HUDView.State.GachaTicket, new State_GachaTicket());
            view.m_StateMachine.Register(HUDView.State.Town, new State_Town());
            view.m_StateMachine.Register(HUDView.State.Layout, new State_Layout());

            //State Changed
            m_disposable = view
                    .ObserveEveryValueChanged(x => x.m_State)
                    .DistinctUntilChanged()
                    .TakeUntilDestroy(view)
                    .Subscribe(_ => ChangeState());

            //Button Setting(튜토리얼은 정해진 경로로만 나가야하기 때문에, VIP 관련 버튼은 배후 자단)
            view.m_GoodsView.m_PlusButton.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            // Both plus buttons stay visible but stop receiving pointer hits, because their Image
            // no longer takes raycasts.
            view.m_RubyView.m_PlusButton.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;

            //Window
            view.m_RestaurantButton.interactable = false;
            // Besides being made non-interactable, the restaurant button loses every listener.
            // State_Town later shows this button, and its OnExit clears listeners again.
            view.m_RestaurantButton.onClick.RemoveAllListeners();

            //튜토리얼 수호신 이펙트 비활성화
            view.m_ProtectImage.SetVisible(false);

            //튜토리얼동안 비활성화
            view.m_PremiumRemainDayButton.SetVisible(false);
            view.m_BodyPointView.m_PremiumEffect.SetVisible(false);
            view.m_CookPointView.m_PremiumEffect.SetVisible(false);
            view.m_BodyPointView.m_PremiumAbility.SetVisible(false);
            view.m_CookPointView.m_PremiumAbility.SetVisible(false);
        }

        /// <summary>
        /// Stops the state stream, then calls Release on each of the five indicator views that the
        /// states may have given controllers to.
        /// </summary>
        protected override void OnRelease()
        {
            //Observe & Events
            m_disposable.Dispose();
            m_disposable = null;

            view.m_UserInfoView.Release();
            view.m_BodyPointView.Release();
            view.m_CookPointView.Release();
            view.m_GoodsView.Release();
            view.m_RubyView.Release();
        }

        /// <summary>
        /// 현재 State에 따른 상태 변경
        /// </summary>
        private void ChangeState()
        {
            // Skips the switch when the machine is already in the requested state, so a repeated
            // value does not restart that state.
            if (view.m_StateMachine.current == view.m_State)
                return;

            view.m_StateMachine.Stop();
            view.m_StateMachine.Run(view.m_State);
        }

        /// <summary>
        /// Hides every indicator and the restaurant button; it attaches no controllers and leaves
        /// the HUD's parent unchanged.
        /// </summary>
        public class State_None : Lib.ICoroutineState<HUDView>
        {
            public override void OnEnter()
            {
                self.m_UserInfoView.SetVisible(false);
                self.m_BodyPointView.SetVisible(false);
                self.m_CookPointView.SetVisible(false);
                self.m_GoodsView.SetVisible(false);
                self.m_RubyView.SetVisible(false);
                self.m_RestaurantButton.SetVisible(false);
            }

            public override void OnExit()
            {

            }
        }

        /// <summary>
        /// Shows all five indicators, puts goods and ruby at their default positions, and attaches
        /// a new controller to each indicator.
        /// </summary>
        public class State_Restaurant : Lib.ICoroutineState<HUDView>
        {
            public override void OnEnter()
            {
                self.m_UserInfoView.SetVisible(true);
                self.m_BodyPointView.SetVisible(true);
                self.m_CookPointView.SetVisible(true);
                self.m_GoodsView.SetVisible(true);
                self.m_RubyView.SetVisible(true);
                self.m_RestaurantButton.SetVisible(false);

                // These are the unshifted positions; the gacha-ticket and town states use the
                // shifted ones instead.
                self.m_GoodsView.transform.localPosition = self.m_GoodsIndicatorPosition;
                self.m_RubyView.transform.localPosition = self.m_RubyIndicatorPosition;

                // A new set of controllers is built on every entry, and the user-info controller
                // is handed the HUD's own state machine.
                self.m_UserInfoView.SetController<Tutorial_UserInfoIndicatorController>(new Tutorial_UserInfoIndicatorController(self.m_StateMachine));
                self.m_BodyPointView.SetController<Tutorial_BodyPointIndicatorController>(new Tutorial_BodyPointIndicatorController());
                self.m_CookPointView.SetController<Tutorial_CookPointIndicatorController>(new Tutorial_CookPointIndicatorController());
                self.m_GoodsView.SetController<Tutorial_CoinIndicatorController>(new Tutorial_CoinIndicatorController());
                self.m_RubyView.SetController<Tutorial_RubyIndicatorController>(new Tutorial_RubyIndicatorController());
            }

            public override void OnExit()
            {
            }
        }

        /// <summary>
        /// Shows user info, goods and ruby, then reparents the HUD into the gacha panel so it
        /// appears inside that panel.
        /// </summary>
        public class State_GachaTicket : Lib.ICoroutineState<HUDView>
        {
            public override void OnEnter()
            {
                self.m_UserInfoView.SetVisible(true);
                self.m_BodyPointView.SetVisible(false);
                self.m_CookPointView.SetVisible(false);
                self.m_GoodsView.SetVisible(true);
                self.m_RubyView.SetVisible(true);
                self.m_RestaurantButton.SetVisible(false);

                // FindChild looks for a child named Panel under the gacha panel's transform.
                var panel = Single.UITutorial.Get<Tutorial_GachaPanel>().transform.FindChild("Panel").transform;
                if (panel == null)
                    return;
                // If the HUD is already under the panel, the rest of OnEnter is skipped.
                // Re-entering therefore does not reset the position, sibling order, indicator
                // positions or goods background.
                if (self.transform.parent == panel)
                    return;

                // SetParent keeps the world position by default, so the local position and scale
                // are set right after it to place the HUD inside the panel.
                self.transform.SetParent(panel);
                self.localPosition = self.m_HUDPosition;
                self.localScale = Vector3.one;
                // As the last sibling, the HUD draws over the panel's other UI children.
                self.transform.SetAsLastSibling();

                self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
                self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;

                self.m_GoodsView.m_Background.sprite = self.m_GoodsView.m_BackgroundSprite[1];
                self.m_GoodsView.m_ValueText.transform.localPosition = self.m_GoodsView.ValueTextPosition;
            }

            /// <summary>
            /// Moves the HUD back under the tutorial UI root, unless it is already there, and
            /// restores its preset local position and a scale of one.
            /// </summary>
            public override void OnExit()
            {
                var parant = Single.UITutorial.transform;
                if (parant == null)
                    return;
                if (self.transform.parent == parant)
                    return;

                self.transform.SetParent(parant);
                self.localPosition = self.m_HUDPosition;
                self.localScale = Vector3.one;
                // As the first sibling, the HUD draws behind the root's other UI children, the
                // opposite of its order under the gacha panel.
                self.transform.SetAsFirstSibling();
            }
        }

        /// <summary>
        /// Like the restaurant state, but with the ability gauges hidden, goods and ruby shifted,
        /// and the restaurant button shown.
        /// </summary>
        public class State_Town : Lib.ICoroutineState<HUDView>
        {
            public override void OnEnter()
            {
                self.m_UserInfoView.SetVisible(true);
                self.m_BodyPointView.SetVisible(false);
                self.m_CookPointView.SetVisible(false);
                self.m_GoodsView.SetVisible(true);
                self.m_RubyView.SetVisible(true);
                self.m_RestaurantButton.SetVisible(true);

                self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
                self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;

                self.m_UserInfoView.SetController<Tutorial_UserInfoIndicatorController>(new Tutorial_UserInfoIndicatorController(self.m_StateMachine));
                self.m_BodyPointView.SetController<Tutorial_BodyPointIndicatorController>(new Tutorial_BodyPointIndicatorController());
                self.m_CookPointView.SetController<Tutorial_CookPointIndicatorController>(new Tutorial_CookPointIndicatorController());
                self.m_GoodsView.SetController<Tutorial_CoinIndicatorController>(new Tutorial_CoinIndicatorController());
                self.m_RubyView.SetController<Tutorial_RubyIndicatorController>(new Tutorial_RubyIndicatorController());
            }

            public override void OnExit()
            {
                // Clears any click listeners added to the restaurant button while in town, so they
                // do not carry into the next state.
                self.m_RestaurantButton.onClick.RemoveAllListeners();
            }
        }

        /// <summary>
        /// Shows only goods and ruby, and attaches no controllers, so this state does not itself
        /// set their values.
        /// </summary>
        public class State_Layout : Lib.ICoroutineState<HUDView>
        {
            public override void OnEnter()
            {
                self.m_UserInfoView.SetVisible(false);
                self.m_BodyPointView.SetVisible(false);
                self.m_CookPointView.SetVisible(false);
                self.m_GoodsView.SetVisible(true);
                self.m_RubyView.SetVisible(true);
                self.m_RestaurantButton.SetVisible(false);

                // Gives the goods indicator the same alternate background and text position that
                // the coin controller applies.
                self.m_GoodsView.m_Background.sprite = self.m_GoodsView.m_BackgroundSprite[1];
                self.m_GoodsView.m_ValueText.transform.localPosition = self.m_GoodsView.ValueTextPosition;
            }

            public override void OnExit()
            {

            }
        }
    }
}
