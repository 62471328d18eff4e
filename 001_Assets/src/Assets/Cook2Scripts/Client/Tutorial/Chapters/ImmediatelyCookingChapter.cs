/*
 * Runs a tutorial chapter as a chain of coroutine states that walks the player through finishing a
 * fruit-jelly recipe instantly on a stove and then collecting it. Each state does its work in
 * OnEnter. A UI callback, button click or timer then calls Run on the shared stateMachine to move
 * on. The order is Load, Dialogue, SelectStove, ImmediatelyCooking, SelectStove again,
 * DistributionFood, LevelUp and SendPacket. SelectStove is used twice, and whoever runs it sets
 * its public NextState first. Level, currencies and points are written locally, and only the last
 * state talks to the server.
 */
using UnityEngine;
using Cook2.Town;
using Cook2.Lib;
using Cook2Network;
using GameProtocol;
using System;
using UniRx;

namespace Cook2.Tutorial
{
    /// <summary>
    /// Tutorial step whose OnInitialize, OnEnter and OnExit hooks build, start and stop the state
    /// machine below.
    /// </summary>
    public class ImmediatelyCookingChapter : ISceneStep
    {
        ///////////////////////////////////////////////////////////////////////////////
        public enum State
        {
            /// <summary>
            /// Entry state: OnEnter always starts the machine here.
            /// </summary>
            Load,
            Dialogue,
            SelectStove,
            ImmediatelyCooking,
            DistributionFood,
            LevelUp,
            SendPacket,
        }

        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }

        ///////////////////////////////////////////////////////////////////////////////

        public StateMachine stateMachine = new StateMachine();


        protected override void OnInitialize()
        {
            // One instance per State value is created here and reused, so a field such as
            // State_SelectStove.NextState keeps whatever the previous state wrote into it.
            stateMachine.Initialize(this);
            stateMachine.Register(State.Load, new State_LoadUserData());
            stateMachine.Register(State.Dialogue, new State_Dialogue());
            stateMachine.Register(State.SelectStove, new State_SelectStove());
            stateMachine.Register(State.ImmediatelyCooking, new State_ImmediatelyCooking());
            stateMachine.Register(State.DistributionFood, new State_DistributionFood());
            stateMachine.Register(State.LevelUp, new State_LevelUp());
            stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        protected override void OnEnter()
        {
            stateMachine.Run(State.Load);
        }

        protected override void OnExit()
        {
            // Ends whichever state is running when the chapter is left.
            stateMachine.Stop();
        }

        ///////////////////////////////////////////////////////////////////////////////
#region 1.JellyFruit Load
        public class State_LoadUserData : ICoroutineState<ImmediatelyCookingChapter>
        {
            public override void OnEnter()
            {

                // Fixed starting values for the chapter. The single ruby spent by the instant cook
                // later takes Ruby from 2 to 1.
                Single.User.Level = 1;
                Single.User.Ruby = 2;
                Single.User.Coin = 499;

                RecipeData recipeData       = CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData;

                // Max values come from the level-1 table row. Body power starts lower by the
                // recipe's vitalCost: a MaxVital of 30 with a vitalCost of 5 leaves 25.
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxVital - recipeData.vitalCost;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxCooking;

                // Turns the HUD and menus back on, since the name-input chapter hides them.
                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);

                Single.UITutorial.MainMenu.CloseMenu();

                // When the curtain is down, the dialogue waits until the curtain has been raised.
                // Otherwise it starts at once.
                if (Single.UIGlobal.IsDownCurtain() == true)
                {
                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        self.stateMachine.Run(State.Dialogue);
                    });
                }
                else
                {
                    self.stateMachine.Run(State.Dialogue);
                }
            }
        }
        #endregion
#region 2.Tutorial_DialoguePanel
        public class State_Dialogue : ICoroutineState<ImmediatelyCookingChapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>(_window =>
                {
                    // Row is chosen by the current tutorial chapter number and dialogue index 0.
                    _window.SetMessage(Single.Table.GetTutorialDialogueData((Int32)Single.User.m_eCurrentTutorialChapter, 0));
                }
                ,()=>
                {
                    // Set before Run so that the stove click in SelectStove leads on to the
                    // instant-cook step.
                    self.stateMachine.GetState<State_SelectStove>().NextState = State.ImmediatelyCooking;
                    self.stateMachine.Run(State.SelectStove);
                });
            }
        }
#endregion
#region 3.챕터 화살표
        /// <summary>
        /// Waits for one click on the stove at grid (3,0), then runs the state held in NextState.
        /// Callers replace the default Load each time.
        /// </summary>
        public class State_SelectStove : ICoroutineState<ImmediatelyCookingChapter>
        {
            public State NextState = State.Load;

            public override void OnEnter()
            {
                var stove = Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(new Grid(3, 0)) as SpineObject;
                if (stove == null && SelectServerSetting.m_Exception)
                {
                    throw new Exception("[ImmediatelyCookingChapter- State_SelectUtencil] Stove Is Null!!");
                }

                // Maps the stove's viewport position (0..1) into a 1280x720 space centred on zero.
                // A stove at viewport (0.5, 0.5) puts the cursor at (0, 35).
                Vector3 view = Camera.main.WorldToViewportPoint(stove.transform.position);
                Single.UITutorial.Cursor.Play(new Vector2(((view.x * 1280f) - 640f), ((view.y * 720f) - 360f) + 35f));


                // Click area spans the stove's full width centred on its x. Vertically it runs
                // from 20% of its height below its y to 80% above.
                var bound = new Rect(stove.transform.position.x - stove.GetBounds().width * 0.5f,
                                     stove.transform.position.y - stove.GetBounds().height * 0.2f,
                                     stove.GetBounds().width,
                                     stove.GetBounds().height );

                // Each frame turns the mouse position into world space. A frame passes only when
                // the left button goes down inside bound. First keeps just one click, and
                // TakeUntilDestroy drops the subscription if the chapter's object is destroyed
                // before then.
                stove.UpdateAsObservable().Select(_ => Camera.main.ScreenToWorldPoint(Input.mousePosition))
                                          .Where(v =>
                                          {
                                              bool checker = true;
                                              return Input.GetMouseButtonDown(0) == true && bound.Contains(v) == checker;
                                          })
                                          .First()
                                          .TakeUntilDestroy(self)
                                          .Subscribe(_ =>
                                          {
                                              Single.Audio.PlayFX("ef_ui_01");
                                              Single.UITutorial.Cursor.Stop();
                                              // NextState is read when the click happens, not when
                                              // the state was entered.
                                              self.stateMachine.Run(NextState);
                                          });
            }
        }
#endregion
#region 4.즉시 제작
        /// <summary>
        /// Opens the dispose menu for the fruit-jelly model and waits for one press of its instant
        /// button.
        /// </summary>
        public class State_ImmediatelyCooking : ICoroutineState<ImmediatelyCookingChapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Cursor.Play(new Vector2(-360f, 20f));
                Single.UITutorial.DisposeMenu.Open(CKSingleton<TutorialModels>.Instance.FruitJellyModel, new Vector2(-220f, -100f));
                Single.UITutorial.DisposeMenu.ImmediatelyButton.interactable = true;
                Single.UITutorial.DisposeMenu.ImmediatelyButton.onClick
                                .AsObservable()
                                .First()
                                .TakeUntilDestroy(self)
                                .Subscribe(_ =>
                                {
                                    Single.Audio.PlayFX("ef_ui_01");
                                    // Disabled right after the first press, so the button stays
                                    // inert while the menu closes.
                                    Single.UITutorial.DisposeMenu.ImmediatelyButton.interactable = false;

                                    Single.UITutorial.DisposeMenu.Close();
                                    Single.UITutorial.Cursor.Stop();
                                    // After 0.2 seconds, the utensil at grid (3,0) gives way to
                                    // the finished recipe and the instant-complete effect plays.
                                    // One ruby is also spent. The player is then sent back to the
                                    // stove with DistributionFood queued as the next state.
                                    Single.Coroutine.WaitTime(() =>
                                                              {
                                                                  Single.Audio.PlayFX("ef_ui_10");
                                                                  Single.TutorialLayer.ReleaseUtencil(new Grid(3, 0));
                                                                  Single.TutorialLayer.DisposeRecipe(new Grid(3, 0), (uint)CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.id);
                                                                  Single.TutorialLayer.InteriorLayer.instantCompleteEffect(new Grid(3, 0));
                                                                  Single.User.Ruby -= 1;

                                                                  self.stateMachine.GetState<State_SelectStove>().NextState = State.DistributionFood;
                                                                  self.stateMachine.Run(State.SelectStove);
                                                              }, 0.2f);
                                });
            }
        }
#endregion
#region 5.제품 꺼내기
        /// <summary>
        /// Same flow as the instant-cook state, but with the distribution button.
        /// </summary>
        public class State_DistributionFood : ICoroutineState<ImmediatelyCookingChapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Cursor.Play(new Vector2(-360f, 20f));
                Single.UITutorial.DisposeMenu.Open(new Vector2(-220f, -100f));
                Single.UITutorial.DisposeMenu.DistributionButton.interactable = true;
                Single.UITutorial.DisposeMenu.DistributionButton.onClick.AsObservable()
                                        .First()
                                        .TakeUntilDestroy(self)
                                        .Subscribe(_ =>
                                        {
                                            Single.Audio.PlayFX("ef_ui_01");
                                            // Disabled after the first press so that a second
                                            // click cannot fire while the menu closes.
                                            Single.UITutorial.DisposeMenu.DistributionButton.interactable = false;

                                            Single.UITutorial.DisposeMenu.Close();
                                            Single.UITutorial.Cursor.Stop();

                                            // Moves the jelly by removing the recipe from the
                                            // stove grid and placing it at grid (0,2).
                                            Single.TutorialLayer.ReleaseRecipe(new Grid(3, 0));
                                            Single.TutorialLayer.DisposeRecipe(new Grid(0,2), (uint)CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.id);
                                            self.stateMachine.Run(State.LevelUp);
                                        });
            }
        }
#endregion
#region 6.레벨 업
        public class State_LevelUp : ICoroutineState<ImmediatelyCookingChapter>
        {
            public override void OnEnter()
            {
                // Level 2 fills body and cook points to their new table maximums instead of
                // keeping the level-1 values.
                Single.User.Level = 2;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint    = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint      = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxCooking;
                Single.User.CookPoint         = Single.Table.GetLevelDataInfo((UInt32)Single.User.Level).MaxCooking;

                // After 0.3 seconds the level-up panel opens, and closing it runs SendPacket.
                Single.Coroutine.WaitTime(() =>
                {
                    Single.UITutorial.Open<Tutorial_RestaurantLevelupPanel>(null, () =>
                    {
                        self.stateMachine.Run(State.SendPacket);
                    });
                }, 0.3f);
                
            }
        }
#endregion
#region 6.패킷 보내기
        public class State_SendPacket : ICoroutineState<ImmediatelyCookingChapter>
        {
            public override void OnEnter()
            {
                // Saves the chapter on the server. A non-zero Result returns without moving on, so
                // the chapter stays in this state. A zero Result continues to the Distribute_Food
                // chapter.
                Single.Web.RequestTutorialSaveChapter((result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(TutorialChapter.Distribute_Food);
                },
                (Int32)Single.User.m_eCurrentTutorialChapter);
            }
        }
#endregion
    }
}
