/*
 * Runs one scripted tutorial chapter as a chain of coroutine states on a shared stateMachine. The
 * chapter seeds the user's stats and plays dialogues, then walks a character in with a camera pan
 * and zoom. It then guides the player through one button press at a time across challenge, hunter
 * and recipe panels. Further states show reward panels, raise the level and send a chapter-save
 * request. Each state's OnEnter opens a panel, starts tweens or subscribes to a click, and runs
 * the next state from inside a callback. States reach the owning chapter through self, and a state
 * that needs a dialogue index gets it set on its instance before it is run.
 */
using Cook2.Lib;
using Cook2.Town;
using GameProtocol;
using System;
using UniRx;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
    /// <summary>
    /// A scene step whose lifecycle is OnInitialize to build the state machine, OnEnter to start it
    /// and OnExit to stop it.
    /// </summary>
    public class ChallengeChapter : ISceneStep
    {
        /// <summary>
        /// Declaration order does not drive transitions. Each state picks its successor with an
        /// explicit Run call.
        /// </summary>
        public enum State
        {
            Load,
            EntryDialogue,
            EntryPecori,
            PecoriDialogue,
            OpenChallengePanel,
            OpenChallengeHunterPanel,
            Serving,
            OpenRecipePanel,
            OpenChallengeServingPanel,
            RecipeReward,
            LevelUp,
            ChefReward,
            SendPacket,
        }

        /// <summary>
        /// A concrete, non-generic subclass marked Serializable so Unity can serialize the
        /// stateMachine field below.
        /// </summary>
        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }
        public StateMachine stateMachine;

        /// <summary>
        /// Slot index used both to place the character and to look it up again in
        /// State_EntryPecori, so the two calls must agree.
        /// </summary>
        [HideInInspector]
        public uint PecoriIndex = 4u;
        /// <summary>
        /// Chosen after the entry dialogue ends. It also decides whether State_LoadUserData seeds
        /// level 2 (EntryPecori) or level 3 (any other value).
        /// </summary>
        public State StartState = State.EntryPecori;

        /// <summary>
        /// Registers one instance per enum value. GetState&lt;T&gt;() later returns these same
        /// instances, which is how dialogue indexes are handed between states.
        /// </summary>
        protected override void OnInitialize()
        {
            stateMachine.Initialize(this);
            stateMachine.Register(State.Load, new State_LoadUserData());
            stateMachine.Register(State.EntryDialogue, new State_EntryDialogue());
            stateMachine.Register(State.EntryPecori, new State_EntryPecori());
            stateMachine.Register(State.PecoriDialogue, new State_PecoriDialogue());
            stateMachine.Register(State.OpenChallengePanel, new State_OpenChallengePanel());
            stateMachine.Register(State.OpenChallengeHunterPanel, new State_OpenChallengeHunterPanel());
            stateMachine.Register(State.Serving, new State_Serving());
            stateMachine.Register(State.OpenRecipePanel, new State_OpenRecipePanel());
            stateMachine.Register(State.OpenChallengeServingPanel, new State_OpenChallengeServingPanel());
            stateMachine.Register(State.RecipeReward, new State_RecipeReward());
            stateMachine.Register(State.LevelUp, new State_LevelUp());
            stateMachine.Register(State.ChefReward, new State_ChefReward());
            stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        /// <summary>
        /// The HUD mode is set before the first state runs, because State.Load makes the HUD
        /// visible.
        /// </summary>
        protected override void OnEnter()
        {
            Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
            stateMachine.Run(State.Load);
        }

        /// <summary>
        /// Stopping the machine ends whichever state is active when the step is left.
        /// </summary>
        protected override void OnExit()
        {
            stateMachine.Stop();
        }

        ///////////////////////////////////////////////////////////////////////////////
        /// States
        ///////////////////////////////////////////////////////////////////////////////
        public class State_LoadUserData : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // For example, with StartState left at EntryPecori the user is set to level 2, and
                // every stat below is read from the level-2 table row.
                if(self.StartState == State.EntryPecori)
                {
                    Single.User.Level = 2;
                }
                else
                {
                    Single.User.Level = 3;
                }
                Single.User.Ruby = 1;
                Single.User.Coin = 400;
                // Max and current values both come from the same level row, so the player starts
                // with full vitality and full cooking points.
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);

                // If the curtain is down, the dialogue waits until it has risen; otherwise it
                // starts at once. Both paths set DialogueIndex to 0 first, because
                // State_EntryDialogue reads it in OnEnter.
                if (Single.UIGlobal.IsDownCurtain())
                {
                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        self.stateMachine.GetState<State_EntryDialogue>().DialogueIndex = 0;
                        self.stateMachine.Run(State.EntryDialogue);                        
                    }, string.Empty, true);
                }
                else
                {
                    self.stateMachine.GetState<State_EntryDialogue>().DialogueIndex = 0;
                    self.stateMachine.Run(State.EntryDialogue);
                }
            }
        }

        public class State_EntryDialogue : ICoroutineState<ChallengeChapter>
        {
            /// <summary>
            /// Set by the caller before Run; selects the dialogue line for the current tutorial
            /// chapter.
            /// </summary>
            public int DialogueIndex { get; set; }

            public override void OnEnter()
            {
                // The first callback fills the panel; the second continues the flow once the panel
                // is done.
                Single.UITutorial.Open<Tutorial_DialoguePanel>(window =>
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
                }, () =>
                {
                    // Branches to the configurable StartState rather than a fixed state.
                    self.stateMachine.Run(self.StartState);
                });
            }
        }

        public class State_EntryPecori : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // All staging happens only after the entry mark's callback fires.
                Single.UITutorial.EntryPecoriMark.Open(() =>
                {
                    // BGM Setting
                    Single.Audio.StopBGM();
                    Single.Audio.PlayBGM("bgm_challenge_01", true);

                    // The character is placed on grid (0,0) in a walk animation. Its local
                    // position there is read next as the walk target, so destination_2 must be
                    // captured before SetLocalPos moves it away.
                    Single.TutorialLayer.DisposeCharacter(self.PecoriIndex, Single.Tutorial.PECORI_ID, new Grid(0, 0), AnimationType.FL_Walk);

                    var pecori = Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.PecoriIndex);
                    Vector3 destination_1 = new Vector3(1000, 300, 1);
                    Vector3 destination_2 = new Vector3(pecori.GetLocalPos().x, pecori.GetLocalPos().y, 1);

                    // Moves the character off to (1000, 300), the point it walks in from.
                    pecori.SetLocalPos(destination_1);

                    // Keeps the original zoom to restore later, then zooms in to 250 and centers
                    // the camera on the start point while keeping its z.
                    var origCameraSize = Camera.main.orthographicSize;
                    Camera.main.orthographicSize = 250f;
                    Camera.main.transform.localPosition = new Vector3(destination_1.x, destination_1.y, Camera.main.transform.localPosition.z);

                    // This tween and the camera tween below both last 2 seconds and run together,
                    // so the camera follows the character from (1000, 300) toward the origin.
                    LeanTween.moveLocal(pecori.gameObject, destination_2, 2f).setOnComplete(() =>
                    {
                        pecori.SetAnimation(AnimationType.FL_Idle);

                    });

                    LeanTween.moveLocal(Camera.main.gameObject, new Vector3(0, 0, Camera.main.transform.localPosition.z), 2f)
                        .setOnComplete(() =>
                        {
                            // After the pan, the zoom eases from 250 back to the saved size over
                            // 0.5 seconds. The final assignment lands exactly on the saved value
                            // before the music changes and the dialogue starts.
                            float tempStart = Camera.main.orthographicSize;
                            LeanTween.value(Camera.main.gameObject, tempStart, origCameraSize, .5f).setOnUpdate((v) =>
                            {
                                Camera.main.orthographicSize = v;
                            }).setOnComplete(() =>
                            {
                                Camera.main.orthographicSize = origCameraSize;

                                // BGM Setting
                                Single.Audio.StopBGM();
                                Single.Audio.PlayBGM("bgm_floor_01", true);

                                // The second dialogue uses index 1, after index 0 from the entry
                                // dialogue.
                                self.stateMachine.GetState<State_PecoriDialogue>().DialogueIndex = 1;
                                self.stateMachine.Run(State.PecoriDialogue);
                            });
                        });
                });
            }
        }

        public class State_PecoriDialogue : ICoroutineState<ChallengeChapter>
        {
            public int DialogueIndex { get; set; }

            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>(window =>
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
                }, () =>
                {
                    self.stateMachine.Run(State.OpenChallengePanel);
                });
            }
        }

        public class State_OpenChallengePanel : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // The listener is added before Open so it is in place when the open animation
                // ends. Each click stream takes only its First() click and ends with
                // TakeUntilDestroy(self).
                Single.UITutorial.Get<Tutorial_ChallengePanel>().window.onOpeneEnded.AddListener(window =>
                {
                    Single.UITutorial.Cursor.Play(new Vector2(-400, -50));
                    // Step one: the cursor points at the category button and only that button is
                    // enabled.
                    Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.interactable = true;
                    Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.onClick.AsObservable()
                        .First()
                        .TakeUntilDestroy(self)
                        .Subscribe(_ =>
                        {
                            Single.Audio.PlayFX("ef_ui_01");
                            // The category button is disabled again once clicked, so a second tap
                            // can't repeat this step.
                            Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.interactable = false;
                            Single.UITutorial.Get<Tutorial_ChallengePanel>().OpenScrollView();

                            // Step two: the cursor moves to the content button in the opened
                            // scroll view.
                            Single.UITutorial.Cursor.Play(new Vector2(-435, -260));
                            Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.interactable = true;
                            Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.onClick.AsObservable()
                                .First()
                                .TakeUntilDestroy(self)
                                .Subscribe(__ =>
                                {   
                                    Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.interactable = false;

                                    Single.UITutorial.Cursor.Stop();

                                    // Closing the window triggers Open's second callback, which
                                    // moves on to the hunter panel.
                                    window.Close();
                                });
                        });
                });
                                
                Single.UITutorial.Open<Tutorial_ChallengePanel>(window =>
                {
                    // Script id 1 for Challenge_1 and 2 for every other chapter.
                    // State_OpenChallengeHunterPanel repeats this rule.
                    if (Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_1)
                    {
                        window.XMLScriptId = 1u;
                    }
                    else
                    {
                        window.XMLScriptId = 2u;
                    }
                }, () => 
                {
                    self.stateMachine.Run(State.OpenChallengeHunterPanel);
                });
            }
        }

        public class State_OpenChallengeHunterPanel : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // Open below passes null as its second callback, so the flow continues from the
                // open-ended listener and the panel stays up for State_Serving.
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.onOpeneEnded.AddListener(window =>
                {
                    self.stateMachine.Run(State.Serving);
                });

                Single.UITutorial.Open<Tutorial_ChallengeHunterPanel>(window =>
                {
                    if (Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_1)
                    {
                        window.XMLScriptId = 1u;
                    }
                    else
                    {
                        window.XMLScriptId = 2u;
                    }
                    
                    // Both table rows are required. A missing row throws instead of opening a
                    // half-filled panel.
                    var challengeInfo = Single.Table.GetBasicChallengeInfo(window.XMLScriptId);
                    if (challengeInfo == null)
                        throw new Exception("[Tutorial_ChallengePanel - OnOpen]BasicChallengeInfo Is Null");

                    var hunterInfo = Single.Table.GetHunterInfo(challengeInfo.HunterID);
                    if (hunterInfo == null)
                        throw new Exception("[Tutorial_ChallengePanel - OnOpen]hunterInfo Is Null");

                    // The slider runs from 0 to HungryPoint and starts empty. For example,
                    // HungryPoint 100 shows "0" of "100".
                    window.RankingIndex.text = "-";
                    window.MaxSatisfy.text = challengeInfo.HungryPoint.ToString();
                    window.CurrentSatisfy.text = 0.ToString();
                    window.SatisfySlider.minValue = 0;
                    window.SatisfySlider.maxValue = challengeInfo.HungryPoint;
                    window.SatisfySlider.value = 0;
                    // The recovery counter is filled only in Challenge_3.
                    if (Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_3)
                    {
                        window.RecoveryCount.text = 0.ToString();
                    }

                    window.RankingName.text = Single.User.NickName;
                    window.TotalRankingName.text = Single.User.NickName;
                }, null);
            }
        }

        public class State_Serving : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // Guides a single click on the serve button of the still-open hunter panel, then
                // disables it and opens the recipe panel.
                Single.UITutorial.Cursor.Play(new Vector2(0, -260));
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = true;
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.onClick.AsObservable()
                    .First()
                    .TakeUntilDestroy(self)
                    .Subscribe(_ =>
                    {
                        Single.Audio.PlayFX("ef_ui_01");
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = false;
                        Single.UITutorial.Cursor.Stop();

                        self.stateMachine.Run(State.OpenRecipePanel);
                    });
            }
        }

        public class State_OpenRecipePanel : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // As with the challenge panel, the card click closes the window, and the close
                // callback advances to State.OpenChallengeServingPanel.
                Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.AddListener(window =>
                {
                    Single.UITutorial.Cursor.Play(new Vector2(-430, -130));
                    Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = true;
                    Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.onClick.AsObservable()
                        .First()
                        .TakeUntilDestroy(self)
                        .Subscribe(_ =>
                        {
                            Single.Audio.PlayFX("ef_ui_01");
                            Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = false;
                            Single.UITutorial.Cursor.Stop();

                            window.Close();
                        });
                });

                Single.UITutorial.Open<Tutorial_RecipePanel>(window => 
                {
                    // The card shows the tutorial's fruit jelly model for the challenge.
                    window.Card.InitializeChallenge(CKSingleton<TutorialModels>.Instance.FruitJellyModel);
                }, () =>
                {
                    self.stateMachine.Run(State.OpenChallengeServingPanel);
                });
            }
        }

        public class State_OpenChallengeServingPanel : ICoroutineState<ChallengeChapter>
        {
            public int ServingCount;

            public override void OnEnter()
            {
            }
        }

        public class State_RecipeReward : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // The card and its description both use the same recipe id.
                Single.UITutorial.Open<Tutorial_RecipeRewardPanel>(window =>
                {
                    window.InitializeRecipeCard(Single.Tutorial.NOODLE_RECIPE_ID);
                    window.InitializeRecipeDescription(Single.Tutorial.NOODLE_RECIPE_ID);                    
                }, () =>
                {
                    self.stateMachine.Run(State.LevelUp);
                });
            }
        }

        public class State_LevelUp : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // The level is fixed at 4, and max and current stats are refilled from that row,
                // as in State_LoadUserData.
                Single.User.Level = 4;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                // The level-up panel opens after a 0.2-second delay.
                Single.Coroutine.WaitTime(() =>
                {
                    Single.UITutorial.Open<Tutorial_RestaurantLevelupPanel>(null, () =>
                    {
                        self.stateMachine.Run(State.ChefReward);
                    });
                }, 0.2f);
            }
        }

        public class State_ChefReward : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // The same 0.2-second delay is used before the chef reward panel.
                Single.Coroutine.WaitTime(() =>
                {
                    Single.UITutorial.Open<Tutorial_ChefRewardPanel>(null, () =>
                    {
                        self.stateMachine.Run(State.SendPacket);
                    });
                }, 0.2f);
            }
        }

        public class State_SendPacket : ICoroutineState<ChallengeChapter>
        {
            public override void OnEnter()
            {
                // The current chapter is sent as an int. On a result of 0 the tutorial moves to
                // the next chapter value; any other result returns and leaves the chapter where it
                // is.
                Single.Web.RequestTutorialSaveChapter((Res_SaveTutorial result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(Single.User.m_eCurrentTutorialChapter + 1);
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }
}
