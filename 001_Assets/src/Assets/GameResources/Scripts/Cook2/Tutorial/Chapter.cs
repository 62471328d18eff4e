/*
 * Runs the quest part of the tutorial as chapter steps, each driven by its own coroutine state
 * machine. Each chapter registers one state object per enum value on initialize, starts at
 * LoadUserData on enter, and stops the machine on exit. States never advance by themselves: each
 * one hands the next self.stateMachine.Run call to a UI callback such as curtain lifted, dialogue
 * finished, button clicked, window open animation ended or a timed wait. The three numbered
 * chapters share global state through Single: user stats, the tutorial UI and the one
 * Tutorial_QuestPanel instance, whose listeners and visible content carry over from one chapter to
 * the next. Each numbered chapter ends by saving the current tutorial chapter to the server and,
 * on a zero result, going to the next chapter: Quest1 to Quest2, Quest2 to Quest3, Quest3 to
 * ExpandMyRoom.
 */
using System;
using UnityEngine;
using Cook2.Lib;
using Cook2.Town;
using UniRx;
using System.Linq;
using Cook2Network;

namespace Cook2.Tutorial
{
	/// <summary>
	/// First quest chapter, run as LoadUserData, Dialogue, OpenMenu, OpenQuestPanel, SendPacket,
	/// each step moving on only from a callback.
	/// </summary>
	public class Quest1Chapter : ISceneStep
	{
		// 상태
		public enum State
		{
			/// <summary>
			/// States are listed in the order the chapter runs them; the actual next state is
			/// always picked by an explicit Run call inside a callback.
			/// </summary>
			LoadUserData,
			Dialogue,
            OpenMenu,
            OpenQuestPanel,
            SendPacket
		}
        
        /// <summary>
        /// Concrete non-generic subclass of the generic machine, so the public field below has a
        /// plain serializable type.
        /// </summary>
        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }
        /// <summary>
        /// States reach this machine through self, so every transition in the nested classes goes
        /// through this one field.
        /// </summary>
        public StateMachine stateMachine;

        protected override void OnInitialize()
		{
            // Binds the machine to this chapter before any state is registered; every enum value
            // is then given its own state instance.
            stateMachine.Initialize(this);

            stateMachine.Register(State.LoadUserData, new State_LoadUserData());
			stateMachine.Register(State.Dialogue, new State_Dialogue());
            stateMachine.Register(State.OpenMenu, new State_OpenMenu());
            stateMachine.Register(State.OpenQuestPanel, new State_OpenQuestPanel());
            stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

		protected override void OnEnter()
		{
            // Entry always starts from LoadUserData, so re-entering the chapter replays it from
            // the beginning.
            stateMachine.Run(State.LoadUserData);
		}
		
		protected override void OnExit()
		{
            // Stopping the machine does not cancel button subscriptions already made; those are
            // bounded separately by First() and TakeUntilDestroy(self).
            stateMachine.Stop();
		}

		// 상태
		public class State_LoadUserData : ICoroutineState<Quest1Chapter>
		{
			public override void OnEnter()
			{
                // Overwrites the user with fixed tutorial values: level 4, 0 ruby, 400 coin. Max
                // and current body and cook points both come from the level table row for level 4,
                // so both start full.
                Single.User.Level = 4;
                Single.User.Ruby = 0;
                Single.User.Coin = 400;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                // Shows HUD, main menu and quick menu, then closes the main menu's open state.
                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();


                // 숨겨둔 UI를 보여줍니다.
                if (Single.UIGlobal.IsDownCurtain())
                {
                    // The move to Dialogue is passed as the curtain-up callback, so the dialogue
                    // only starts once the curtain has finished rising; with no curtain down it
                    // starts at once.
                    Single.UIGlobal.UpCurtainUI(() => self.stateMachine.Run(State.Dialogue), string.Empty);
                }
                else
                {
                    self.stateMachine.Run(State.Dialogue);   
                }
            }
        }

        public class State_Dialogue : ICoroutineState<Quest1Chapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>((window) =>
				{
					// Uses dialogue index 0 of the entry keyed by the current tutorial chapter
					// cast to int.
					window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));

                }, () =>
				{                    
                    // Only this second callback advances the chapter; the first one just fills in
                    // the message.
                    self.stateMachine.Run(State.OpenMenu);
                });
            }
		}

        public class State_OpenMenu : ICoroutineState<Quest1Chapter>
		{
			public override void OnEnter()
			{
                // Points the cursor at the quick menu's quest button position (-55, -275) and
                // unlocks that button.
                Single.UITutorial.Cursor.Play(new Vector2(-55.0f, -275.0f), true);
                Single.UITutorial.QuickMenu.QuestButton.interactable = true;
                // First() reacts to a single click only, and TakeUntilDestroy drops the
                // subscription if the chapter object is destroyed before the click.
                Single.UITutorial.QuickMenu.QuestButton
                    .onClick
                    .AsObservable()
                    .First()
                    .TakeUntilDestroy(self)
                    .Subscribe(_ =>
                    {                        
                        Cook2.Single.Audio.PlayFX("ef_ui_01", false, "");
                        Single.UITutorial.Cursor.Stop();
                        // Locks the button again so later clicks cannot re-run OpenQuestPanel.
                        Single.UITutorial.QuickMenu.QuestButton.interactable = false;
                        self.stateMachine.Run(State.OpenQuestPanel);
                    });
			}
		}

        public class State_OpenQuestPanel : ICoroutineState<Quest1Chapter>
		{
			public override void OnEnter()
            {
                // Clears every listener on the shared quest panel's open-ended event first, so a
                // listener left by another step or chapter cannot fire a stale transition.
                Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.RemoveAllListeners();
                Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.AddListener((UGUIWindow window) =>
                {
                    // Once the open animation ends, waits 0.7 s before saving the chapter.
                    Single.Coroutine.WaitTime(() => self.stateMachine.Run(State.SendPacket), 0.7f);
                });
                Single.UITutorial.Open<Tutorial_QuestPanel>((Tutorial_QuestPanel window) =>
                {
                    // Shows Quest1 content with the request alarm visible and the complete image
                    // hidden.
                    window.SetPanel(Cook2Network.TutorialChapter.Quest1);
                    window.VisibleRequestAlarm();
                    window.SetCompleteImage(false);
                });
            }
		}

        public class State_SendPacket : ICoroutineState<Quest1Chapter>
		{
			public override void OnEnter()
			{
                // Saves the current chapter number. A nonzero result returns without any
                // transition, leaving the chapter in SendPacket; 0 moves the tutorial to Quest2.
                Single.Web.RequestTutorialSaveChapter((GameProtocol.Res_SaveTutorial result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(Cook2Network.TutorialChapter.Quest2);
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
		}
    }

    /// <summary>
    /// Second quest chapter, run as LoadUserData, OpenQuestPanel, Dialogue, Reward, SendPacket,
    /// reusing the quest panel if it is still open.
    /// </summary>
    public class Quest2Chapter : ISceneStep
    {
        // 상태
        public enum State
        {
            LoadUserData,
            OpenQuestPanel,
            Dialogue,
            Reward,
            SendPacket
        }

        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }
        public StateMachine stateMachine;

        protected override void OnInitialize()
        {
            stateMachine.Initialize(this);

            stateMachine.Register(State.LoadUserData, new State_LoadUserData());
            stateMachine.Register(State.OpenQuestPanel, new State_OpenQuestPanel());
            stateMachine.Register(State.Dialogue, new State_Dialogue());
            stateMachine.Register(State.Reward, new State_Reward());
            stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        protected override void OnEnter()
        {
            stateMachine.Run(State.LoadUserData);
        }

        protected override void OnExit()
        {
            stateMachine.Stop();
        }

        // 상태
        public class State_LoadUserData : ICoroutineState<Quest2Chapter>
        {
            public override void OnEnter()
            {
                // Same fixed level 4, 0 ruby, 400 coin setup as Quest1, with body and cook points
                // filled to the level 4 maxima.
                Single.User.Level = 4;
                Single.User.Ruby = 0;
                Single.User.Coin = 400;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();


                // 숨겨둔 UI를 보여줍니다.
                if (Single.UIGlobal.IsDownCurtain())
                {
                    // After the curtain, this chapter goes to the quest panel first, not to the
                    // dialogue.
                    Single.UIGlobal.UpCurtainUI(() => self.stateMachine.Run(State.OpenQuestPanel), string.Empty);
                }
                else
                {
                    self.stateMachine.Run(State.OpenQuestPanel);
                }
                
            }
        }

        public class State_OpenQuestPanel : ICoroutineState<Quest2Chapter>
        {
            public override void OnEnter()
            {
                // 퀘스트 창이 열려있지 않은경우 연다
                if (Single.UITutorial.Get<Tutorial_QuestPanel>().window.IsOpened() == false)
                {
                    // Clears listeners left on the shared panel, for example Quest1's, before
                    // adding this chapter's own.
                    Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.RemoveAllListeners();
                    Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.AddListener((UGUIWindow window) =>
                    {
                        // The listener removes all listeners as it fires, so a later open of the
                        // panel cannot run Dialogue a second time.
                        Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.RemoveAllListeners();
                        self.stateMachine.Run(State.Dialogue);
                    });
                    Single.UITutorial.Open<Tutorial_QuestPanel>((Tutorial_QuestPanel window) =>
                    {
                        // The panel is set up only on this path; when it is already open, its
                        // current content is kept unchanged.
                        window.SetPanel(Cook2Network.TutorialChapter.Quest2);
                        window.VisibleRequestAlarm();
                        window.SetCompleteImage(false);
                    });
                }
                else
                {
                    // An already-open panel skips the open animation wait and goes straight to the
                    // dialogue.
                    self.stateMachine.Run(State.Dialogue);
                }
            }
        }

        public class State_Dialogue : ICoroutineState<Quest2Chapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>((window) =>
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));

                }, () =>
                 {
                     self.stateMachine.Run(State.Reward);
                 });
            }
        }

        public class State_Reward : ICoroutineState<Quest2Chapter>
        {
            public override void OnEnter()
            {
                // Points the cursor at the quest content's confirm button, (460, -20).
                Single.UITutorial.Cursor.Play(new Vector2(460.0f, -20.0f), false);
                Single.UITutorial.Get<Tutorial_QuestPanel>().QuestContent.ConfirmButton.interactable = true;
                // Waits for exactly one confirm click, dropped if the chapter object is destroyed
                // first.
                Single.UITutorial.Get<Tutorial_QuestPanel>().QuestContent.ConfirmButton
                    .onClick
                    .AsObservable()
                    .First()
                    .TakeUntilDestroy(self)
                    .Subscribe(_ =>
                    {
                        Cook2.Single.Audio.PlayFX("ef_ui_01", false, "");
                        Single.UITutorial.Get<Tutorial_QuestPanel>().QuestContent.ConfirmButton.interactable = false;
                        Single.UITutorial.Cursor.Stop();
                        // Hides the quest content and shows the trophy alarm, the panel state that
                        // Quest3 sets up again on its own.
                        Single.UITutorial.Get<Tutorial_QuestPanel>().QuestContent.obj.SetActive(false);
                        Single.UITutorial.Get<Tutorial_QuestPanel>().VisibleTrophyAlarm();

                        // Opens the recipe reward panel for item 1010000, passing 10 to both the
                        // card and the description setup.
                        Single.UITutorial.Open<Tutorial_RecipeRewardPanel>((Tutorial_RecipeRewardPanel window) =>
                        {
                            window.BackgroundAnimationName = "fl_action_4";
                            window.InitializeItemCard(1010000, 10);
                            window.InitializeItemDescription(1010000, 10);
                        }, () =>
                        {
                            // When the reward panel's second callback runs, the quest panel is
                            // closed and SendPacket follows after 0.5 s.
                            Single.UITutorial.Get<Tutorial_QuestPanel>().window.Close();
                            Single.Coroutine.WaitTime(() => self.stateMachine.Run(State.SendPacket), 0.5f);
                        });
                    });
            }
        }

        public class State_SendPacket : ICoroutineState<Quest2Chapter>
        {
            public override void OnEnter()
            {
                // Same save step as Quest1; only a zero result moves on, here to Quest3.
                Single.Web.RequestTutorialSaveChapter((GameProtocol.Res_SaveTutorial result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(Cook2Network.TutorialChapter.Quest3);
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }

    /// <summary>
    /// Third quest chapter, run as LoadUserData, Dialogue, OpenMenu, OpenQuestPanel, ChangeTab,
    /// OnpenRewardPanel, Reward, with SendPacket started from the quest reward panel's second
    /// callback.
    /// </summary>
    public class Quest3Chapter : ISceneStep
    {
        // 상태
        public enum State
        {
            LoadUserData,
            Dialogue,
            OpenMenu,
            OpenQuestPanel,
            ChangeTab,
            /// <summary>
            /// Registered below with State_OpenRewardPanel; the enum name is used as it stands in
            /// every Run call.
            /// </summary>
            OnpenRewardPanel,
            Reward,
            SendPacket
        }

        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }
        public StateMachine stateMachine;

        protected override void OnInitialize()
        {
            stateMachine.Initialize(this);

            stateMachine.Register(State.LoadUserData, new State_LoadUserData());
            stateMachine.Register(State.Dialogue, new State_Dialogue());
            stateMachine.Register(State.OpenMenu, new State_OpenMenu());
            stateMachine.Register(State.OpenQuestPanel, new State_OpenQuestPanel());
            stateMachine.Register(State.ChangeTab, new State_ChangeTab());
            stateMachine.Register(State.OnpenRewardPanel, new State_OpenRewardPanel());
            stateMachine.Register(State.Reward, new State_Reward());
            stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        protected override void OnEnter()
        {
            stateMachine.Run(State.LoadUserData);
        }

        protected override void OnExit()
        {
            stateMachine.Stop();
        }

        // 상태
        public class State_LoadUserData : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                Single.User.Level = 4;
                // Same as the earlier chapters except ruby, which starts at 10 here instead of 0.
                Single.User.Ruby = 10;
                Single.User.Coin = 400;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();


                // 숨겨둔 UI를 보여줍니다.
                if (Single.UIGlobal.IsDownCurtain())
                {
                    Single.UIGlobal.UpCurtainUI(() => self.stateMachine.Run(State.Dialogue), string.Empty);
                }
                else
                {
                    self.stateMachine.Run(State.Dialogue);
                }
            }
        }

        public class State_Dialogue : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>((window) =>
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));

                }, () =>
                {
                    self.stateMachine.Run(State.OpenMenu);
                });
            }
        }

        public class State_OpenMenu : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                // Same quest button prompt as Quest1, at (-55, -275), one click only.
                Single.UITutorial.Cursor.Play(new Vector2(-55.0f, -275.0f), true);
                Single.UITutorial.QuickMenu.QuestButton.interactable = true;
                Single.UITutorial.QuickMenu.QuestButton
                    .onClick
                    .AsObservable()
                    .First()
                    .TakeUntilDestroy(self)
                    .Subscribe(_ =>
                    {
                        Cook2.Single.Audio.PlayFX("ef_ui_01", false, "");
                        Single.UITutorial.Cursor.Stop();
                        Single.UITutorial.QuickMenu.QuestButton.interactable = false;
                        self.stateMachine.Run(State.OpenQuestPanel);
                    });
            }
        }

        public class State_OpenQuestPanel : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                // Clears listeners on the shared panel so only this step's ChangeTab transition
                // runs when its open animation ends.
                Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.RemoveAllListeners();
                Single.UITutorial.Get<Tutorial_QuestPanel>().window.onOpeneEnded.AddListener((UGUIWindow window) =>
                {
                    self.stateMachine.Run(State.ChangeTab);
                });
                Single.UITutorial.Open<Tutorial_QuestPanel>((Tutorial_QuestPanel window) =>
                {
                    // Rebuilds the look Quest2 left: Quest2 content, trophy alarm shown, quest
                    // content hidden. ChangeTab then switches the panel to Quest3.
                    window.SetPanel(Cook2Network.TutorialChapter.Quest2);
                    window.VisibleTrophyAlarm();
                    Single.UITutorial.Get<Tutorial_QuestPanel>().QuestContent.obj.SetActive(false);
                });
            }
        }

        public class State_ChangeTab : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                // Points the cursor at the trophy tab toggle, (370, 220).
                Single.UITutorial.Cursor.Play(new Vector2(370.0f, 220.0f), false);

                // The toggle gets event type Press and is unlocked only while this step waits;
                // both are reset once it fires.
                Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyToggle.SetEventType(UGUIToggle.EventType.Press);
                Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyToggle.interactable = true;
                // First() takes the first value change of the toggle, whatever the new value is.
                Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyToggle.onValueChanged
                    .AsObservable()
                    .First()
                    .TakeUntilDestroy(self)
                    .Subscribe(_ =>
                    {
                        Single.UITutorial.Cursor.Stop();
                        Cook2.Single.Audio.PlayFX("ef_ui_01", false, "");
                        Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyToggle.SetEventType(UGUIToggle.EventType.None);
                        Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyToggle.interactable = false;
                        // Switches the panel to Quest3 content only after the trophy tab has been
                        // pressed.
                        Single.UITutorial.Get<Tutorial_QuestPanel>().SetPanel(Cook2Network.TutorialChapter.Quest3);
                        self.stateMachine.Run(State.OnpenRewardPanel);
                    });
            }
        }

        public class State_OpenRewardPanel : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Cursor.Play(new Vector2(0.0f, -130.0f), false);
                // Targets the trophy entry at index 1, so TrophyContent must hold at least two
                // entries.
                Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyContent[1].RewardButton.interactable = true;
                Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyContent[1].RewardButton
                    .onClick
                    .AsObservable()
                    .First()
                    .TakeUntilDestroy(self)
                    .Subscribe(_ =>
                    {
                        Cook2.Single.Audio.PlayFX("ef_ui_01", false, "");
                        Single.UITutorial.Get<Tutorial_QuestPanel>().TrophyContent[1].RewardButton.interactable = false;
                        Single.UITutorial.Cursor.Stop();

                        // The listener is added before Open so it is in place when the reward
                        // window's open animation ends; only then is the reward box button
                        // unlocked and pointed at (-260, 200).
                        Single.UITutorial.Get<Tutorial_QuestRewardPanel>().window.onOpeneEnded.AddListener((UGUIWindow w) =>
                        {
                            Single.UITutorial.Cursor.Play(new Vector2(-260.0f, 200.0f), false);
                            Single.UITutorial.Get<Tutorial_QuestRewardPanel>().RewardBoxButton.interactable = true;
                            Single.UITutorial.Get<Tutorial_QuestRewardPanel>().RewardBoxButton
                                .onClick
                                .AsObservable()
                                .First()
                                .TakeUntilDestroy(self)
                                .Subscribe(__ =>
                                {
                                    Cook2.Single.Audio.PlayFX("ef_ui_01", false, "");
                                    Single.UITutorial.Get<Tutorial_QuestRewardPanel>().RewardBoxButton.interactable = false;
                                    // Swaps the reward box display before moving to the Reward
                                    // state.
                                    Single.UITutorial.Get<Tutorial_QuestRewardPanel>().ChangeRewardBox();
                                    Single.UITutorial.Cursor.Stop();

                                    self.stateMachine.Run(State.Reward);
                                });
                        });
                        
                        // No setup callback is passed. SendPacket is reached from this second
                        // callback, not from Reward, which ends by closing this window after a 0.5
                        // s wait.
                        Single.UITutorial.Open<Tutorial_QuestRewardPanel>(null, () =>
                        {
                            Single.UITutorial.Get<Tutorial_QuestPanel>().window.Close();
                            self.stateMachine.Run(State.SendPacket);
                        });
                    });
            }
        }

        public class State_Reward : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_RecipeRewardPanel>((Tutorial_RecipeRewardPanel window) =>
                {
                    // Shows object 179090500 in both the card and the description, with the
                    // fl_action_0 background.
                    window.BackgroundAnimationName = "fl_action_0";
                    window.InitializeObjectCard(179090500);
                    window.InitializeObjectDescription(179090500);
                }, () =>
                {
                    // Waits 0.5 s after the recipe reward panel's second callback before closing
                    // the quest reward window.
                    Single.Coroutine.WaitTime(() =>
                    {
                        Single.UITutorial.Get<Tutorial_QuestRewardPanel>().window.Close();
                    }, 0.5f);
                });
            }
        }

        public class State_SendPacket : ICoroutineState<Quest3Chapter>
        {
            public override void OnEnter()
            {
                // Same save step; a zero result goes on to ExpandMyRoom, leaving the quest
                // chapters.
                Single.Web.RequestTutorialSaveChapter((GameProtocol.Res_SaveTutorial result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(Cook2Network.TutorialChapter.ExpandMyRoom);
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }

    /// <summary>
    /// Declares two states and starts at LoadUserData on enter, but its OnInitialize registers no
    /// states.
    /// </summary>
    public class QuestChapter : ISceneStep
    {
        // 상태
        public enum State
        {
            LoadUserData,
            Dialogue,
        }

        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }
        public StateMachine stateMachine;

        protected override void OnInitialize()
        {
        }

        protected override void OnEnter()
        {
            stateMachine.Run(State.LoadUserData);
        }

        protected override void OnExit()
        {
            stateMachine.Stop();
        }
    }
}
