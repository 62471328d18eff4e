/*
 * Scripts the first challenge tutorial. It sets fixed player stats and plays an opening dialogue,
 * then a character walks in under a camera zoom. A cursor then guides the player through the
 * challenge list, the hunter panel and serving a recipe card, followed by a filled-in score,
 * before the chapter is saved and Challenge_2 starts. States hand off by calling Run on the shared
 * stateMachine from tween, panel-open, panel-close or button callbacks. Each button is enabled
 * only when its step arrives, and every click subscription takes just the first click, so the
 * player follows a fixed path.
 */
using UnityEngine;
using UniRx;
using Cook2.Town;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class Challenge1Chapter : ISceneStep
	{
        public enum State
        {
            Load,
            Dialogue,

            EntryPecori,
            OpenChallengePanel,
            OpenChallengeHunterPanel,
            Serving,
            OpenRecipePanel,
            OpenChallengeServingPanel,

            SendPacket
        }

        [System.Serializable]
        public class StateMachine : Lib.CoroutineStateMachine<State> { }

        public StateMachine stateMachine;
        public State StartState = State.EntryPecori;
        /// <summary>
        /// Index of the walking character in the tutorial layer. State_EntryPecori uses it both to
        /// place the character and to fetch its object back.
        /// </summary>
        [HideInInspector]
        public uint PecoriIndex = 4;

        public Challenge1Chapter()
		{
		}

        protected override void OnInitialize()
        {
            stateMachine.Initialize(this);

            stateMachine.Register(State.Load, new State_LoadUserData());
            stateMachine.Register(State.Dialogue, new State_Dialogue());

            stateMachine.Register(State.EntryPecori, new State_EntryPecori());
            stateMachine.Register(State.OpenChallengePanel, new State_OpenChallengePanel());
            stateMachine.Register(State.OpenChallengeHunterPanel, new State_OpenChallengeHunterPanel());
            stateMachine.Register(State.Serving, new State_Serving());
            stateMachine.Register(State.OpenRecipePanel, new State_OpenRecipePanel());
            stateMachine.Register(State.OpenChallengeServingPanel, new State_OpenChallengeServingPanel());

            stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        protected override void OnEnter()
        {
            // The HUD is switched to restaurant mode before the first state runs.
            Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
            stateMachine.Run(State.Load);
        }

        protected override void OnExit()
        {
            stateMachine.Stop();
        }

        public class State_LoadUserData : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                // Level 2 values come from row 2 of the level table. Current vital and cook points
                // equal their maximums, so the cook cost taken later in
                // State_OpenChallengeServingPanel comes out of a full bar.
                Single.User.Level = 2;
                Single.User.Ruby = 1;
                Single.User.Coin = 400;

                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();

                // If the curtain is down it is raised first. Both branches then queue dialogue 0
                // and continue to EntryPecori.
                if (Single.UIGlobal.IsDownCurtain())
                {
                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
                        self.stateMachine.GetState<State_Dialogue>().NextState = State.EntryPecori;
                        self.stateMachine.Run(State.Dialogue);
                    }, string.Empty);
                }
                else
                {
                    self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
                    self.stateMachine.GetState<State_Dialogue>().NextState = State.EntryPecori;
                    self.stateMachine.Run(State.Dialogue);
                }
            }
        }

		public class State_Dialogue : Lib.ICoroutineState<Challenge1Chapter>
		{
			/// <summary>
			/// The caller sets both properties before Run(State.Dialogue). The text comes from the
			/// current tutorial chapter and DialogueIndex, and NextState runs when the panel
			/// finishes.
			/// </summary>
			public int DialogueIndex    { get; set; }
            public State NextState      { get; set; }

			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>(window => 
                { 
                    window.SetMessage(Single.Table.GetTutorialDialogueData ((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
                }, () => 
                {
					self.stateMachine.Run(NextState);
				});
			}
		}

        public class State_EntryPecori : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                // Everything here waits for the entry mark to finish. The BGM switches to the
                // looping challenge track, the character is placed walking at grid (0,0), and it
                // is then moved off to a start point and tweened back.
                Single.UITutorial.EntryPecoriMark.Open(() =>
                {
                    Single.Audio.StopBGM();
                    Single.Audio.PlayBGM("bgm_challenge_01", loop: true, fade: 1);

                    Single.TutorialLayer.DisposeCharacter(self.PecoriIndex,
                                                          Single.Tutorial.PECORI_ID,
                                                          new Grid(0, 0),
                                                          AnimationType.FL_Walk);

                    CharacterObject characterObj = Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.PecoriIndex);
                    Vector3 startPosition = new Vector3(1000, 300, 1);
                    // The target is read from the freshly placed character before SetLocalPos
                    // moves it to the start. Reordering these lines would make the walk end where
                    // it began.
                    Vector3 targetPosition = new Vector3(characterObj.GetLocalPos().x, characterObj.GetLocalPos().y, 1);

                    characterObj.SetLocalPos(startPosition);
                    // The original zoom is saved before forcing size 250 and centring the camera
                    // on the start point. Both tweens then take 2 seconds: the character walks to
                    // its grid spot and switches to idle, and the camera returns to (0,0).
                    float origCameraSize = Camera.main.orthographicSize;
                    Camera.main.orthographicSize = 250;
                    Camera.main.transform.localPosition = new Vector3(startPosition.x, startPosition.y, Camera.main.transform.localPosition.z);

                    LeanTween.moveLocal(characterObj.gameObject, targetPosition, 2).setOnComplete(() =>
                    {
                        characterObj.SetAnimation(AnimationType.FL_Idle);
                    });

                    LeanTween.moveLocal (Camera.main.gameObject, new Vector3 (0, 0, Camera.main.transform.localPosition.z), 2).setOnComplete(() =>
                        {
                            float origSize = Camera.main.orthographicSize;
                            // Once the camera arrives, the zoom eases from its current size back
                            // to the saved one over 0.5 s. The final assignment pins the exact
                            // value, then dialogue 1 leads on to OpenChallengePanel.
                            LeanTween.value(Camera.main.gameObject, origSize, origCameraSize, 0.5f).setOnUpdate((float v) =>
                            {
                                Camera.main.orthographicSize = v;
                            }).setOnComplete(() =>
                            {
                                Camera.main.orthographicSize = origCameraSize;
                                self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 1;
                                self.stateMachine.GetState<State_Dialogue>().NextState = State.OpenChallengePanel;
                                self.stateMachine.Run(State.Dialogue);
                            });
                        });
                });
            }
        }

        public class State_OpenChallengePanel : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                // Listeners are cleared before adding, so running this state again does not stack
                // handlers on the panel's open-ended event.
                Single.UITutorial.Get<Tutorial_ChallengePanel>().window.onOpeneEnded.RemoveAllListeners();
                Single.UITutorial.Get<Tutorial_ChallengePanel>().window.onOpeneEnded.AddListener(window => 
                    { 
                        Single.UITutorial.Cursor.Play(new Vector2(-405, -25), false);
                        Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.interactable = true;
                        // This is a two-step guided click. First() limits each button to one
                        // click, and TakeUntilDestroy(self) ends the subscription if the chapter
                        // object is destroyed. The category click disables itself, opens the
                        // scroll view and moves the cursor to the content button, whose click
                        // stops the cursor and closes the panel.
                        Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
                            {
                                Single.Audio.PlayFX("ef_ui_01");
                                Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.interactable = false;
                                Single.UITutorial.Get<Tutorial_ChallengePanel>().OpenScrollView();

                                Single.UITutorial.Cursor.Play(new Vector2(-425, -270), false);
                                Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.interactable = true;
                                Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(__ =>
                                    {
                                        Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.interactable = false;
                                        Single.UITutorial.Cursor.Stop();
                                        window.Close();
                                    });
                            });
                    });

                // XMLScriptId 1 is set before opening. The second callback runs
                // OpenChallengeHunterPanel, and the content-button handler above is the path that
                // closes this window.
                Single.UITutorial.Open<Tutorial_ChallengePanel>(window => 
                { 
                    window.XMLScriptId = 1;
                }, () => 
                {
                    self.stateMachine.Run(State.OpenChallengeHunterPanel);
                });
            }
        }

        public class State_OpenChallengeHunterPanel : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.onOpeneEnded.RemoveAllListeners();
                // This panel advances to Serving as soon as its open-ended event fires, and its
                // Open passes no second callback. Nothing here closes it, and later states keep
                // reaching it through Get.
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.onOpeneEnded.AddListener(window =>
                    {
                        self.stateMachine.Run(State.Serving);
                    });

                Single.UITutorial.Open<Tutorial_ChallengeHunterPanel>(window => 
                { 
                    window.XMLScriptId = 1;

                    // Setup throws if challenge 1, or the hunter it names, is missing from the
                    // tables, so the panel's open fails with an exception.
                    BasicChallengeInfo chalengeInfo = Single.Table.GetBasicChallengeInfo(window.XMLScriptId);
                    if (chalengeInfo == null)
                    {
                        throw new System.Exception("[Tutorial_ChallengePanel - OnOpen]BasicChallengeInfo Is Null");
                    }

                    HunterInfo hunterInfo = Single.Table.GetHunterInfo(chalengeInfo.HunterID);
                    if (hunterInfo == null)
                    {
                        throw new System.Exception("[Tutorial_ChallengePanel - OnOpen]hunterInfo Is Null");
                    }

                    // The satisfaction slider runs from 0 to the challenge's HungryPoint and
                    // starts empty. For example, HungryPoint 100 shows "100" as the maximum and
                    // "0" as current.
                    window.MaxSatisfy.text = chalengeInfo.HungryPoint.ToString();
                    window.CurrentSatisfy.text = 0.ToString();
                    window.SatisfySlider.minValue = 0;
                    window.SatisfySlider.maxValue = chalengeInfo.HungryPoint;
                    window.SatisfySlider.value = 0;

                    // The recovery count is reset only when the current chapter is Challenge_3.
                    // Ranking fields start blank, with "-" as the total rank.
                    if (Single.User.m_eCurrentTutorialChapter == TutorialChapter.Challenge_3)
                        window.RecoveryCount.text = 0.ToString();
                    window.RankingName.text = string.Empty;
                    window.RankingScore.text = string.Empty;

                    window.TotalRankingIndex.text = "-";
                    window.TotalRankingName.text = string.Empty;
                    window.TotalRankingScore.text = string.Empty;
                },  null);                           
            }
        }

        public class State_Serving : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                // The cursor points at the serve button, which is enabled for a single click. That
                // click plays a sound, disables the button, stops the cursor and runs
                // OpenRecipePanel.
                Single.UITutorial.Cursor.Play(new Vector2(-145, -280), false);
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = true;
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
                    {
                        Single.Audio.PlayFX("ef_ui_01");
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = false;
                        Single.UITutorial.Cursor.Stop();
                        self.stateMachine.Run(State.OpenRecipePanel);
                    });
            }
        }

        public class State_OpenRecipePanel : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                // Same clear-then-add pattern as the challenge panel. Once the panel is open, the
                // cursor highlights the recipe card, and a single click on it closes the panel;
                // the second callback of Open then runs the serving panel state.
                Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.RemoveAllListeners();
                Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.AddListener(window => 
                    { 
                        Single.UITutorial.Cursor.Play(new Vector2(-430, -130), false);
                        Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = true;
                        Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
                            {
                                Single.Audio.PlayFX("ef_ui_01");
                                Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = false;
                                Single.UITutorial.Cursor.Stop();
                                window.Close();
                            });
                    });

                Single.UITutorial.Open<Tutorial_RecipePanel>(window => 
                { 
                    // The card is filled from the shared FruitJellyModel, the same model that the
                    // serving state and the score use.
                    window.Card.InitializeChallenge(CKSingleton<TutorialModels>.Instance.FruitJellyModel);
                    window.SetSortIconUI(true);
                }, () => 
                {
                    self.stateMachine.Run(State.OpenChallengeServingPanel);
                });
            }
        }

        public class State_OpenChallengeServingPanel : Lib.ICoroutineState<Challenge1Chapter>
        {
            public int ServingCount;
            public override void OnEnter()
            {
                // On open, the hunter is hidden and the recipe's cookCost is subtracted from
                // CookPoint. For example, a full bar of 30 with cost 5 leaves 25.
                Single.UITutorial.Open<Tutorial_ChallengeServingPanel>(window => 
                {
                    Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Hunter.SetVisible(false);

                    window.RecipeModel = CKSingleton<TutorialModels>.Instance.FruitJellyModel;
                    window.IsComplete = false;
                    Single.User.CookPoint -= window.RecipeModel.RecipeData.cookCost;
                },  null);

                // The completion handler is registered right after Open. It shows the hunter again
                // and fills a first-place ranking under the player's nickname, with a score of
                // half the model's AttackPoint. For example, AttackPoint 125 displays "62.5",
                // while the slider receives the int cast, 62.
                Single.UITutorial.Get<Tutorial_ChallengeServingPanel>().SetComplete(window => 
                    { 
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Hunter.SetVisible(true);
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RankingName.text = Single.User.NickName;
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RankingScore.text = (CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint * 0.5f).ToString();
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().TotalRankingIndex.text = "1";
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().TotalRankingName.text = Single.User.NickName;
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().TotalRankingScore.text = (CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint * 0.5f).ToString();

                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().SetSatisfySlider((int)(CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint * 0.5f));

                        // WaitTime is called with 1 before the serving panel is dismissed and the
                        // save state runs.
                        Single.Coroutine.WaitTime(() =>
                        {
                            window.Dismiss();
                            self.stateMachine.Run(State.SendPacket);
                        }, 1);
                    });
            }
        }

        public class State_SendPacket : Lib.ICoroutineState<Challenge1Chapter>
        {
            public override void OnEnter()
            {
                // The current chapter is sent as the chapter to save. Only a zero result moves on
                // to Challenge_2; any other result returns without a transition.
                Single.Web.RequestTutorialSaveChapter(result => 
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(TutorialChapter.Challenge_2);
                    
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }
}
