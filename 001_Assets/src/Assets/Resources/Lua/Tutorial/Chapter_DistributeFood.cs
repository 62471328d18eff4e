/*
 * Runs a scripted tutorial chapter in which a guest walks to a table and sits, a waiter fetches a
 * dish and serves it, and then both walk off. Each nested state does one step and calls Run on the
 * shared stateMachine when its animation or dialogue callback finishes. The states run as Load,
 * EntryDialogue, EntryGuest, WorkWaiter, ExitGuest, then SendPacket. Character moves are chained
 * one grid cell at a time: a path list is walked through an enumerator field, and each
 * MoveCharacter completion callback requests the next cell. A successful save moves the tutorial
 * on to the Extension_Restaurant chapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;
using Cook2.Lib;
using Cook2.Town;
using Cook2Network;
using UniRx;

namespace Cook2.Tutorial 
{
	public class DistributeFoodChapter : ISceneStep
	{
		[Serializable]
		public class StateMachine : CoroutineStateMachine<State> { }
		public StateMachine stateMachine;

		/// <summary>
		/// Character slot indices passed to DisposeCharacter, MoveCharacter,
		/// GetCharacterObjectByIndex and RestoreCharacterByIndex. They are two separate values, so
		/// the guest and the waiter are addressed independently.
		/// </summary>
		public uint GuestIndex = 2;
		public uint WaiterIndex = 3;

		public enum State
		{
			Load,
			EntryDialogue,
			EntryGuest,
			WorkWaiter,
			ExitGuest,
			FinishDialogue,
			SendPacket
		}

		protected override void OnInitialize ()
		{
			stateMachine.Initialize(this);
			stateMachine.Register(State.Load,				new State_LoadUserData());
			stateMachine.Register(State.EntryDialogue,		new State_EntryDialogue());
			stateMachine.Register(State.EntryGuest,			new State_EntryGuest());
			stateMachine.Register(State.WorkWaiter,			new State_WorkWaiter());
			stateMachine.Register(State.ExitGuest,			new State_ExitGuest());
			stateMachine.Register(State.FinishDialogue,		new State_FinishDialogue());			
			stateMachine.Register(State.SendPacket,			new State_SendPacket());
		}

		protected override void OnEnter ()
		{
			stateMachine.Run(State.Load);
		}

		protected override void OnExit ()
		{
			stateMachine.Stop();
		}

		public class State_LoadUserData : ICoroutineState<DistributeFoodChapter>
		{
			public override void OnEnter ()
			{
				// Fixed starting values; Coin starts at 499 and is set to 500 in State_ExitGuest
				// when the served dish is released.
				Single.User.Level = 2;
				Single.User.Ruby = 1;
				Single.User.Coin = 499;

				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

				// Shows the HUD, main menu and quick menu, then closes the main menu.
				Single.UITutorial.SetVisibleHUD(true);
				Single.UITutorial.SetVisibleMainMenu(true);
				Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();

                if (Single.UIGlobal.IsDownCurtain())
                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        // DialogueIndex is reset to 0 on both the curtain path and the direct
                        // path, so EntryDialogue always shows the chapter's first line.
                        self.stateMachine.GetState<State_EntryDialogue>().DialogueIndex = 0;
                        self.stateMachine.Run(State.EntryDialogue);
                    }, string.Empty, true);
                else
                {
                    self.stateMachine.GetState<State_EntryDialogue>().DialogueIndex = 0;
                    self.stateMachine.Run(State.EntryDialogue);
                }

			}
		}

		public class State_Dialogue : ICoroutineState<DistributeFoodChapter>
		{
			/// <summary>
			/// Shows the dialogue line at DialogueIndex and, when the panel finishes, runs
			/// EntryGuest.
			/// </summary>
			public int DialogueIndex { get; set; }
			public State NextState { get; set; }

			public override void OnEnter ()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel> (window =>
				{
					window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
				},
				() =>	
				{
                    self.stateMachine.Run(State.EntryGuest);
                });
			}			
		}

		public class State_EntryDialogue : ICoroutineState<DistributeFoodChapter>
		{
			public int DialogueIndex { get; set; }

			public override void OnEnter ()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel> (window =>
				{
					window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
				},
				() =>	
				{
					self.stateMachine.Run (State.EntryGuest);
				});
			}			
		}

        public class State_EntryGuest : ICoroutineState<DistributeFoodChapter>
        {
            /// <summary>
            /// The guest is spawned at (0, 0) and then walks these cells in order, ending at (3,
            /// 2), where it sits.
            /// </summary>
            List<Grid> Path = new List<Grid>() { new Grid(0, 1), new Grid(1, 1), new Grid(2, 1), new Grid(3, 1), new Grid(3, 2) };
            /// <summary>
            /// Shared between OnEnter and MoveCharacter; it holds the position in Path between the
            /// chained moves.
            /// </summary>
            IEnumerator Enumerator;
            public override void OnEnter()
            {
                Single.TutorialLayer.DisposeCharacter(self.GuestIndex, Single.Tutorial.GUEST_ID, new Grid(0, 0), AnimationType.FR_Walk);
                // The first MoveNext positions the enumerator on (0, 1). Each completed move then
                // advances it by one cell. After the fifth cell, (3, 2), MoveNext returns false
                // and the completion callback runs, so five MoveCharacter calls come before the
                // sit.
                Enumerator = Path.GetEnumerator();
                Enumerator.MoveNext();
                MoveCharacter(self.GuestIndex, (Grid)Enumerator.Current, () =>
                {
                    var character = (CharacterObject)Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.GuestIndex);
                    if (character == null && SelectServerSetting.m_Exception)
                        throw new Exception("[DistributeFoodChapter - State_EntryGuest] CharacterObject Is NULL");
                    // Once the guest reaches its last cell, it turns Front_Left, plays the sit
                    // animation and hands over to the waiter step.
                    character.SetDirection(ObjectDirection.Front_Left);
                    character.SetAnimation(AnimationType.FL_Sit);
                    self.stateMachine.Run(State.WorkWaiter);
                });
            }

            /// <summary>
            /// Recursion happens only inside the move-finished callback, so each cell starts after
            /// the previous step has finished.
            /// </summary>
            void MoveCharacter(uint index, Grid grid, Action Complete)
            {
                Single.TutorialLayer.MoveCharacter(index, grid, () =>
                {
                    if (!Enumerator.MoveNext())
                        Complete();
                    else
                        MoveCharacter(index, (Grid)Enumerator.Current, Complete);
                });
            }
        }

        public class State_WorkWaiter : ICoroutineState<DistributeFoodChapter>
        {
            /// <summary>
            /// The waiter spawns at (0, 0), steps to (0, 1) to pick up the dish, then walks to (4,
            /// 1) beside the guest's table.
            /// </summary>
            List<Grid> PathToFood = new List<Grid>() { new Grid(0, 1) };
            List<Grid> PathToTable = new List<Grid>() { new Grid(1, 1), new Grid(2, 1), new Grid(3, 1), new Grid(4, 1) };
            IEnumerator Enumerator;
            public override void OnEnter()
            {
                Single.TutorialLayer.DisposeCharacter(self.WaiterIndex, Single.Tutorial.WAITER_ID, new Grid(0, 0), AnimationType.FR_Walk);
                // One Enumerator field is reused: first over PathToFood, then reassigned to
                // PathToTable before MoveToTable starts, because MoveToTable reads that field.
                Enumerator = PathToFood.GetEnumerator();
                Enumerator.MoveNext();
                MoveToFood(self.WaiterIndex, (Grid)Enumerator.Current, () =>
                {
                    Single.TutorialLayer.AttachRecipe(self.WaiterIndex, (uint)CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.id);
                    Enumerator = PathToTable.GetEnumerator();
                    Enumerator.MoveNext();
                    MoveToTable(self.WaiterIndex, (Grid)Enumerator.Current, () =>
                    {
                        var character = (CharacterObject)Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.WaiterIndex);
                        if (character == null && SelectServerSetting.m_Exception)
                            throw new Exception("[DistributeFoodChapter - State_EntryGuest] WaiterObject Is NULL");
                        // After reaching (4, 1) the waiter turns Front_Right. After 0.3 s the dish
                        // moves from the waiter's hand to the table at (4, 2), the guest starts
                        // eating, and ExitGuest runs.
                        character.SetDirection(ObjectDirection.Front_Right);
                        Single.Coroutine.WaitTime(() =>
                        {
                            Single.TutorialLayer.DetachRecipe(self.WaiterIndex);
                            Single.TutorialLayer.DisposeRecipe(new Grid(4, 2), (uint)CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.id);
                            var guest = (CharacterObject)Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.GuestIndex);
                            if (guest == null && SelectServerSetting.m_Exception)
                                throw new Exception("[DistributeFoodChapter - State_EntryGuest] GuestObject Is NULL");
                            guest.SetAnimation(AnimationType.FL_Eat);
                            self.stateMachine.Run(State.ExitGuest);
                        }, 0.3f);
                    });
                });
            }

            /// <summary>
            /// Makes a single move and does not read Enumerator; PathToFood holds one cell.
            /// </summary>
            void MoveToFood(uint index, Grid grid, Action Complete)
            {
                Single.TutorialLayer.MoveCharacter(index, grid, () =>
                {
                    Complete();
                });
            }

            void MoveToTable(uint index, Grid grid, Action Complete)
            {
                Single.TutorialLayer.MoveCharacter(index, grid, () =>
                {
                    if (!Enumerator.MoveNext())
                        Complete();
                    else
                        MoveToTable(index, (Grid)Enumerator.Current, Complete);
                });
            }
        }

        public class State_ExitGuest : ICoroutineState<DistributeFoodChapter>
        {
            /// <summary>
            /// ExitPath retraces the guest's entry route from the table back to the spawn cell (0,
            /// 0). WaiterPath is a separate ten-cell walk that ends at (3, 4).
            /// </summary>
            List<Grid> ExitPath = new List<Grid>() { new Grid(3, 2), new Grid(3, 1), new Grid(2, 1), new Grid(1, 1), new Grid(0, 1), new Grid(0, 0) };
            /// <summary>
            /// The guest and waiter move at the same time, so each has its own enumerator; a shared
            /// one would have the two chains advance each other.
            /// </summary>
            IEnumerator ExitPathEnumerator;
            List<Grid> WaiterPath = new List<Grid>() { new Grid(3, 1), new Grid(2, 1), new Grid(1, 1), new Grid(1, 2), new Grid(1, 3), new Grid(1, 4), new Grid(2, 4), new Grid(3, 4), new Grid(4, 4), new Grid(3, 4) };
            IEnumerator WaiterPathEnumerator;

            public override void OnEnter()
            {
                // The guest's exit starts 2 s later. The waiter's walk below starts at once,
                // because WaitTime only schedules its callback. When the guest leaves, the dish at
                // (4, 2) is released and raised, and Coin becomes 500.
                Single.Coroutine.WaitTime(() =>
                {
                    Single.TutorialLayer.ReleaseRecipe(new Grid(4, 2));
                    Single.TutorialLayer.InteriorLayer.ImageUpMove(new Grid(4, 2));
                    Single.User.Coin = 500;
                    ExitPathEnumerator = ExitPath.GetEnumerator();
                    ExitPathEnumerator.MoveNext();
                    MoveGuest(self.GuestIndex, (Grid)ExitPathEnumerator.Current, () =>
                    {
                        var guest = (CharacterObject)Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.GuestIndex);
                        if (guest == null && SelectServerSetting.m_Exception)
                            throw new Exception("[DistributeFoodChapter - State_ExitGuest] CharacterObject Is NULL");
                        // After the guest's last cell, its slot is restored and the save step
                        // runs. SendPacket does not wait for the waiter's walk, whose own
                        // completion restores the waiter's slot.
                        Single.TutorialLayer.InteriorLayer.RestoreCharacterByIndex(self.GuestIndex);
                        self.stateMachine.Run(State.SendPacket);
                    });
                }, 2.0f);

                WaiterPathEnumerator = WaiterPath.GetEnumerator();
                WaiterPathEnumerator.MoveNext();
                MoveWaiter(self.WaiterIndex, (Grid)WaiterPathEnumerator.Current, () =>
                {
                    Single.TutorialLayer.InteriorLayer.RestoreCharacterByIndex(self.WaiterIndex);
                });
            }

            /// <summary>
            /// Same one-cell-per-callback chain as the entry path, driven by ExitPathEnumerator.
            /// </summary>
            void MoveGuest(uint index, Grid grid, Action Complete)
            {
                Single.TutorialLayer.MoveCharacter(index, grid, () =>
                {
                    if (!ExitPathEnumerator.MoveNext())
                        Complete();
                    else
                        MoveGuest(index, (Grid)ExitPathEnumerator.Current, Complete);
                });
            }

            /// <summary>
            /// Same chain for the waiter, driven by WaiterPathEnumerator; it ends after the tenth
            /// cell.
            /// </summary>
            void MoveWaiter(uint index, Grid grid, Action Complete)
            {
                Single.TutorialLayer.MoveCharacter(index, grid, () =>
                {
                    if (!WaiterPathEnumerator.MoveNext())
                        Complete();
                    else
                        MoveWaiter(index, (Grid)WaiterPathEnumerator.Current, Complete);
                });
            }
        }

        public class State_FinishDialogue : ICoroutineState<DistributeFoodChapter>
        {
            public int DialogueIndex { get; set; }
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>(window =>
                {
                    // Shows the dialogue line at DialogueIndex, which is 0 unless set; when the
                    // panel finishes, it runs SendPacket.
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
                },
                () =>
                {
                    self.stateMachine.Run(State.SendPacket);
                });
            }
        }
        
        public class State_SendPacket : ICoroutineState<DistributeFoodChapter>
        {
            public override void OnEnter()
            {
                // Saves the current chapter number. Only a Result of 0 moves on to
                // Extension_Restaurant; a non-zero result returns and leaves the chapter in this
                // state.
                Single.Web.RequestTutorialSaveChapter((Res_SaveTutorial result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(TutorialChapter.Extension_Restaurant);

                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }
}
