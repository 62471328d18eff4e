/*
 * Runs one tutorial step as a chain of four coroutine states that the shared stateMachine steps
 * through in enum order. The town backdrop is set up, the player's stats are fixed, the camera
 * pans to the farm icon and waits for a click on it, and then the chapter save is sent. Each state
 * starts the next with Run, and the nested states reach this step's serialized fields through
 * self. A save whose Result is zero moves the tutorial to Harvest_Farm.
 */
using System;
using UniRx;
using UniRx.Triggers;
using UnityEngine;
using Cook2.Lib;
using Cook2.Town;
using Cook2Network;
using GameProtocol;

namespace Cook2.Tutorial {
    public class GoFarmChapter : ISceneStep {

        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> {
        }


        [SerializeField]
        public StateMachine stateMachine;
        [SerializeField]
        public Transform farmIcon;
        public SkeletonAnimation CloudBg;
        public SkeletonAnimation MainBg;
        public SkeletonAnimation Cloud;

        /// <summary>
        /// Every state that any Run call names must be registered here; OnEnter starts the machine
        /// at LoadWorldMap.
        /// </summary>
        protected override void OnInitialize() {

            this.stateMachine.Initialize(this);
            this.stateMachine.Register(State.LoadWorldMap, new State_LoadWorldMap());
            this.stateMachine.Register(State.LoadUserData, new State_LoadUserData());
            this.stateMachine.Register(State.GoFarm, new State_GoFarm());
            this.stateMachine.Register(State.SendPacket, new State_SendPacket());
        }
        protected override void OnEnter() {
            this.stateMachine.Run(State.LoadWorldMap);
        }
        protected override void OnExit() {
            this.stateMachine.Stop();
        }

        public enum State {
            LoadWorldMap,
            LoadUserData,
            GoFarm,
            SendPacket
        };

        public class State_LoadWorldMap : ICoroutineState<GoFarmChapter> {
            public override void OnEnter() {
                // Each layer gets its skeleton asset and the looping "fl_loop" animation before
                // Initialize(true); LoadUserData then follows straight away.
                self.CloudBg.skeletonDataAsset = Single.Resource.GetSkeleton("Town/Main/Town_main_bg");
                self.CloudBg.AnimationName = "fl_loop";
                self.CloudBg.loop = true;
                self.CloudBg.Initialize(true);

                self.MainBg.skeletonDataAsset = Single.Resource.GetSkeleton("Town/Main/Town_main");
                self.MainBg.AnimationName = "fl_loop";
                self.MainBg.loop = true;
                self.MainBg.Initialize(true);

                self.Cloud.skeletonDataAsset = Single.Resource.GetSkeleton("Town/Main/Town_main_fr");
                self.Cloud.AnimationName = "fl_loop";
                self.Cloud.loop = true;
                self.Cloud.Initialize(true);

                self.stateMachine.Run(State.LoadUserData);
            }
        }

        public class State_LoadUserData : ICoroutineState<GoFarmChapter> {
            public override void OnEnter() {
                // Level is set before the table lookups below, because they read the points for
                // that level; Ruby is set to 1 here.
                Single.User.Level = 4;
                Single.User.Ruby = 1;
                Single.User.Coin = 400;

                // The maximum and current points both come from the level's row, so the player
                // starts full.
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                // The next state is started only from the curtain callback, so GoFarm waits until
                // UpCurtainUI calls it.
                Single.UIGlobal.UpCurtainUI(() => self.stateMachine.Run(State.GoFarm));
            }
        }

        public class State_GoFarm : ICoroutineState<GoFarmChapter> {
            public override void OnEnter() {

                Vector3 targetPosition;
                {
                    // The camera keeps its own z and centres exactly on the icon's x and y.
                    var pos = self.farmIcon.localPosition;
                    targetPosition = new Vector3(
                        pos.x,
                        self.farmIcon.localPosition.y,
                        Camera.main.transform.localPosition.z);
                }

                // The 0.5 s delay and 0.7 s ease-out pan finish before the cursor appears and
                // clicks are watched.
                LeanTween.move(Camera.main.gameObject, targetPosition, 0.7f)
                    .setDelay(0.5f)
                    .setEase(LeanTweenType.easeOutQuart)
                    .setOnComplete(() => {

                    Single.Audio.PlayFX("ef_ui_01", false);

                    Single.UITutorial.Cursor.Play(new Vector2(0f, -25f), false);
                    // The clickable square is 2×2 units around the icon; for an icon at (-2, 0.5)
                    // it spans x -3..-1 and y -0.5..1.5.
                    Rect bound = new Rect(
                        self.farmIcon.transform.localPosition.x - 1f,
                        self.farmIcon.transform.localPosition.y - 1f,
                        2f, 2f
                    );
                    // Only the first left-button press whose world point falls inside bound is
                    // taken, and the wait ends if the step is destroyed.
                    self.farmIcon.UpdateAsObservable()
                        .Select(_ => Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition))
                        .Where(v => UnityEngine.Input.GetMouseButtonDown(0) && bound.Contains(v) == true)
                        .First()
                        .TakeUntilDestroy(self)
                        .Subscribe(_ => {

                        Single.Audio.PlayFX("ef_ui_01", false);

                        Single.UITutorial.Cursor.Stop();
                        self.stateMachine.Run(State.SendPacket);
                    });
                });


            }
        }

        public class State_SendPacket : ICoroutineState<GoFarmChapter> {
            public override void OnEnter() {
                // A nonzero Result stops here with no retry; only success advances to the farm
                // harvest chapter.
                Single.Web.RequestTutorialSaveChapter((Res_SaveTutorial result) => {

                    if (result.Result != 0) {
                        return;
                    }

                    Single.Tutorial.GoTo(TutorialChapter.Harvest_Farm);

                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }


}
