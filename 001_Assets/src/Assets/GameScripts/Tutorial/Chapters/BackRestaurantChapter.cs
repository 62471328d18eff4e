/*
 * Runs the tutorial step that returns the player to the restaurant as a coroutine state machine:
 * LoadUserData, Dialogue(0), BackRestaurant, Dialogue(1), Complete, SendPacket. Each state ends by
 * calling Run on the shared stateMachine from a curtain, panel or network callback, so progress
 * waits on those events rather than on frames. State_Dialogue is reused for both lines of text,
 * and whoever runs it first sets its DialogueIndex and NextState. After the server accepts the
 * chapter save, a message box is shown, and its OK either caches food data or goes to the login
 * scene.
 */
using UnityEngine;
using System;
using Cook2.Town;
using Cook2Network;
using GameProtocol;
using AppsFlyerSDK;
using System.Collections.Generic;

namespace Cook2.Tutorial
{
    public class BackRestaurantChapter	: ISceneStep
	{
        public enum State
        {
            LoadUserData,
            Dialogue,
            BackRestaurant,
            Complete,
            SendPacket
        }

        [Serializable]
        public class StateMachine : Lib.CoroutineStateMachine<State> { }

        public StateMachine stateMachine;
		public BackRestaurantChapter()
		{
		}
        /// <summary>
        /// Registration must happen before OnEnter, because Run(State.LoadUserData) looks states up
        /// by enum key. Each enum value maps to a single instance, which is why GetState can later
        /// change the shared dialogue state.
        /// </summary>
        protected override void OnInitialize()
        {
            stateMachine.Initialize(this);

            stateMachine.Register(State.LoadUserData, new State_LoadUserData());
            stateMachine.Register(State.Dialogue, new State_Dialogue());
            stateMachine.Register(State.BackRestaurant, new State_BackRestaurant());
            stateMachine.Register(State.Complete, new State_Complete());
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

		public class State_LoadUserData : Lib.ICoroutineState<BackRestaurantChapter>
		{
			/// <summary>
			/// Overwrites the player's stats with fixed tutorial values. With Level 4, both
			/// body-power fields come from level row 4's MaxVital and both cook fields from its
			/// MaxCooking, so the player starts with full bars.
			/// </summary>
			public override void OnEnter ()
			{
                Single.User.Level = 4;
                Single.User.Ruby = 10;
                Single.User.Coin = 300;

                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                // If the curtain is down it is raised first. Both branches then queue the opening
                // dialogue (index 0) and continue to BackRestaurant.
                if (Single.UIGlobal.IsDownCurtain())
                {
                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
                        self.stateMachine.GetState<State_Dialogue>().NextState = State.BackRestaurant;
                        self.stateMachine.Run(State.Dialogue);
                    }, string.Empty);
                }
                else
                {
                    self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
                    self.stateMachine.GetState<State_Dialogue>().NextState = State.BackRestaurant;
                    self.stateMachine.Run(State.Dialogue);
                }
			}
        }

		public class State_Dialogue : Lib.ICoroutineState<BackRestaurantChapter>
		{
			/// <summary>
			/// The caller sets this before Run(State.Dialogue). The text is looked up by the
			/// current tutorial chapter together with this index.
			/// </summary>
			public int DialogueIndex { get; set; }
			public State NextState { get; set; }

			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>(window => 
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData ((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
                }, () => {
					// Fires when the dialogue panel finishes, so NextState must be assigned before
					// entering or the previous value is reused.
					self.stateMachine.Run(NextState);
				});
			}
		}

        public class State_BackRestaurant : Lib.ICoroutineState<BackRestaurantChapter>
        {
            public override void OnEnter()
            {
                // The layout swap happens while the curtain is down. The room menu and layout
                // indicator are hidden, the main and quick menus are shown, and the EntryMyRoom
                // layout is loaded. Only then is the curtain raised for dialogue 1, which leads to
                // Complete.
                Single.UIGlobal.DownCurtainUI(() =>
                {
                    Single.UITutorial.SetVisibleMyRoomMenu(false);
                    Single.UITutorial.SetVisibleLayoutIndicator(false);
                    Single.UITutorial.SetVisibleMainMenu(true);
                    Single.UITutorial.SetVisibleQuickMenu(true);

                    Single.TutorialLayer.Load(TutorialChapter.EntryMyRoom);

                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 1;
                        self.stateMachine.GetState<State_Dialogue>().NextState = State.Complete;
                        self.stateMachine.Run(State.Dialogue);
                    }, string.Empty);
                });
            }
        }

        public class State_Complete : Lib.ICoroutineState<BackRestaurantChapter>
        {
            public override void OnEnter()
            {
                Single.UIGlobal.DownCurtainUI(() =>
                {
                    self.stateMachine.Run(State.SendPacket);
                });
            }
        }

        public class State_SendPacket : Lib.ICoroutineState<BackRestaurantChapter>
        {
            public override void OnEnter()
            {
                // Any non-zero result returns with no transition and no message, so the machine
                // stays in this state.
                Single.Web.RequestTutorialSaveChapter(result =>
                {
                    if (result.Result != 0)
                        return;
                    
                    Dictionary<string, string> eventValue = new Dictionary<string, string>();
                    // The tracking event is sent only after a successful save, with an empty value
                    // dictionary.
                    AppsFlyer.trackRichEvent("af_tutorial_end", eventValue);

                    if (Single.UIGlobal != null)
                    {
                        Single.UIGlobal.DownCurtainUI(() =>
                        {
                            if (Single.UIGlobal.m_pGlobalCanvas != null)
                            {
                                // The HUD is created only when the global canvas exists, and this
                                // happens behind the lowered curtain before the OK box appears.
                                Single.UIGlobal.m_pGlobalCanvas.CreateHUD(Single.UIGlobal.m_pGlobalCanvas.transform);
                            }

                            Single.UIGlobal.SetMessageOfOkBox(Single.Table.GetString(1010150), () =>
                            {
                                // Defines.ChangeTutorialSeq chooses what OK does: true caches food
                                // data through the web layer, false sends the player to the login
                                // scene.
                                if (Defines.ChangeTutorialSeq)
                                {
                                    Single.Web.GetFoodDataToPrefs();
                                }
                                else
                                {
                                    Single.Scene.GoTo(eSceneType.Login);
                                }
                            });
                        }, true);
                    }
                }, 
                23);
            }
        }
	}
}
