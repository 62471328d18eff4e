/*
 * Drives a scripted tutorial chapter in which the player opens the layout editor, places two
 * pieces of furniture, leaves the editor, and then saves progress. A coroutine state machine holds
 * one instance for each State value, all registered once in OnInitialize. Each state's OnEnter
 * sets up one button click or one window-close callback, and that callback runs the next state.
 * State_OpenLayoutPanel and State_DisposeLayout are each entered twice. Before each Run, the
 * caller passes the next state its parameters through SetValue, and each of the two uses its own
 * ExitState flag to tell the first pass from the second. The chapter moves on only when the server
 * reply to the save request reports success.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;
using Cook2.Town;
using Cook2.Lib;
using GameProtocol;

namespace Cook2.Tutorial
{
    public class LayoutDisposeChapter : ISceneStep
    {
        /// <summary>
        /// A closed, non-generic subclass marked Serializable, so that Unity's serializer can
        /// handle the public stateMachine field below.
        /// </summary>
        [Serializable]
        public class StateMachine : CoroutineStateMachine<LayoutDisposeChapter.State> { }

        /// <summary>
        /// The states run in this order, except that OpenLayoutPanel and DisposeLayout alternate
        /// twice before ExitLayout.
        /// </summary>
        public enum State
        {
            Load,
            Dialogue,
            OpenMenu,
            OpenLayoutIndicator,
            OpenLayoutPanel,
            DisposeLayout,
            ExitLayout,
            SendPacket
        }

        public StateMachine stateMachine;

        #region ISceneStep

        /// <summary>
        /// Each state is registered as a single instance, so its private fields keep their values
        /// when the same state is entered again during this chapter.
        /// </summary>
        protected override void OnInitialize()
        {
            this.stateMachine.Initialize(this);
            this.stateMachine.Register(State.Load, new State_LoadUserData());
            this.stateMachine.Register(State.Dialogue, new State_Dialogue());
            this.stateMachine.Register(State.OpenMenu, new State_OpenMenu());
            this.stateMachine.Register(State.OpenLayoutIndicator, new State_OpenLayoutIndicator());
            this.stateMachine.Register(State.OpenLayoutPanel, new State_OpenLayoutPanel());
            this.stateMachine.Register(State.DisposeLayout, new State_DisposeLayout());
            this.stateMachine.Register(State.ExitLayout, new State_ExitLayout());
            this.stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        /// <summary>
        /// The HUD starts in restaurant mode; State_OpenLayoutIndicator later switches it to layout
        /// mode.
        /// </summary>
        protected override void OnEnter()
        {
            Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
            this.stateMachine.Run(State.Load);
        }

        protected override void OnExit()
        {
            this.stateMachine.Stop();
        }

        #endregion

        /// <summary>
        /// Gives the player fixed level-2 values and reads the level table to set body and cook
        /// points, so each current value starts equal to its cap.
        /// </summary>
        public class State_LoadUserData : ICoroutineState<LayoutDisposeChapter>
        {
            public override void OnEnter()
            {
                Single.User.Level = 2;
                Single.User.Ruby = 1;
                Single.User.Coin = 400;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                // The HUD and both menus are shown, but the main menu is closed so that the
                // tutorial decides when it opens.
                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();

                // If the curtain is down, the dialogue waits for the curtain-up callback;
                // otherwise it starts at once.
                if (Single.UIGlobal.IsDownCurtain())
                    Single.UIGlobal.UpCurtainUI(() => { this.self.stateMachine.Run(State.Dialogue); });
                else
                    this.self.stateMachine.Run(State.Dialogue);
            }
        }

        public class State_Dialogue : ICoroutineState<LayoutDisposeChapter>
        {
            public override void OnEnter()
            {
                // Shows dialogue entry 0 for the current chapter; the second callback to Open
                // advances to OpenMenu.
                Single.UITutorial.Open<Tutorial_DialoguePanel>((window) =>
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
                }, () =>
                {
                    this.self.stateMachine.Run(State.OpenMenu);
                });
            }
        }

        public class State_OpenMenu : ICoroutineState<LayoutDisposeChapter>
        {
            public override void OnEnter()
            {
                // The cursor points at the menu button. Each click subscription uses First() so it
                // fires once, and TakeUntilDestroy so it ends with the step's object.
                Single.UITutorial.Cursor.Play(new Vector2(580.0f, -280.0f), true);
                Single.UITutorial.MainMenu.MenuButton.interactable = true;
                Single.UITutorial.MainMenu.MenuButton.onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe((_) =>
                {
                    Single.Audio.PlayFX("ef_ui_01");
                    // Disabling the button inside its own handler stops further clicks on it
                    // during the rest of the step.
                    Single.UITutorial.MainMenu.MenuButton.interactable = false;
                    Single.UITutorial.Cursor.Stop();

                    // The layout button is enabled and watched only after the menu has finished
                    // opening. The next state runs only after the menu has finished closing.
                    Single.UITutorial.MainMenu.OpenMenu(() =>
                    {
                        Single.UITutorial.Cursor.Play(new Vector2(245.0f, 230.0f));
                        Single.UITutorial.MainMenu.LayoutButton.interactable = true;
                        Single.UITutorial.MainMenu.LayoutButton.onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe((__) =>
                        {
                            Single.Audio.PlayFX("ef_ui_01");
                            Single.UITutorial.MainMenu.LayoutButton.interactable = false;
                            Single.UITutorial.Cursor.Stop();

                            Single.UITutorial.MainMenu.CloseMenu(() =>
                            {
                                this.self.stateMachine.Run(State.OpenLayoutIndicator);
                            });
                        });
                    });
                });
            }
        }

        public class State_OpenLayoutIndicator : ICoroutineState<LayoutDisposeChapter>
        {
            public override void OnEnter()
            {
                // Switches to layout mode: the main and quick menus are hidden, and the layout
                // indicator and ground effect are shown.
                Single.UITutorial.HUD.m_State = HUDView.State.Layout;
                Single.UITutorial.SetVisibleMainMenu(false);
                Single.UITutorial.SetVisibleQuickMenu(false);
                Single.UITutorial.SetVisibleLayoutIndicator(true);
                Single.TutorialLayer.ShowLayoutGroundEffect(true, 6, 6);
                // The panel button is armed only after a 0.3 delay.
                Single.Coroutine.WaitTime(() =>
                {
                    Single.UITutorial.Cursor.Play(new Vector2(-550.0f, -285.0f));
                    Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = true;
                    Single.UITutorial.LayoutIndicator.LayoutPanelButton.onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe((_) =>
                    {
                        Single.Audio.PlayFX("ef_ui_01");
                        Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = false;
                        Single.UITutorial.Cursor.Stop();

                        // The menu is opened here, and State_OpenLayoutPanel closes it again on
                        // entry, so the layout panel opens only after that close finishes.
                        Single.UITutorial.MainMenu.OpenMenu(() =>
                        {
                            // First pass: the cursor goes to content 0, with the table amount at 1
                            // and the chair amount at 1.
                            this.self.stateMachine.GetState<State_OpenLayoutPanel>().SetValue(new Vector2(-465.0f, -65.0f), 0, 1, 1);
                            this.self.stateMachine.Run(State.OpenLayoutPanel);
                        });
                    });
                }, 0.3f);
            }
        }

        /// <summary>
        /// Opens the layout panel with a single content entry clickable. The caller sets its fields
        /// through SetValue before each Run.
        /// </summary>
        public class State_OpenLayoutPanel : ICoroutineState<LayoutDisposeChapter>
        {
            private Vector2 CursorPosition = Vector2.zero;
            private int SelectContentIndex = 0;
            private int TableCount = 0;
            private int ChairCount = 0;

            /// <summary>
            /// False on the first entry, so the close callback sets up the first placement. The
            /// callback flips the flag each time, so the second close sets up the second placement
            /// and leaves the flag false again.
            /// </summary>
            private bool ExitState = false;

            public override void OnEnter()
            {
                Single.UITutorial.MainMenu.CloseMenu(() =>
                {
                    Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
                    Single.UITutorial.LayoutIndicator.SetActive(false);

                    // Listeners are cleared first because this state is entered twice; otherwise
                    // the first pass's listener would stack up and arm a duplicate click
                    // subscription on the second open.
                    Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.RemoveAllListeners();
                    Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.AddListener((window) =>
                    {
                        // The buy toggle is made inert and disabled, so only the highlighted
                        // content entry can be used.
                        Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.SetEventType(UGUIToggle.EventType.None);

                        Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.interactable = false;
                        Single.UITutorial.Cursor.Play(this.CursorPosition);
                        // SelectContentIndex is read when opening ends, so it reflects the most
                        // recent SetValue call.
                        Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[this.SelectContentIndex].GetComponent<Button>().interactable = true;
                        Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[this.SelectContentIndex].GetComponent<Button>().onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe((_) =>
                        {
                            Single.Audio.PlayFX("ef_ui_01");
                            Single.UITutorial.Cursor.Stop();
                            Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[this.SelectContentIndex].GetComponent<Button>().interactable = false;
                            // Closing the window leads to the second callback passed to Open
                            // below, which chooses the placement.
                            window.Close();
                        });
                    });

                    Single.UITutorial.Open<Tutorial_LayoutPanel>((window) =>
                    {
                        window.OpenLayout();
                        // Example: the first pass shows table 1 and chair 1. The second pass,
                        // after the table is placed, shows table 0 and chair 1.
                        window.Contents[0].SetLayoutContentAmount(this.TableCount, 3);
                        window.Contents[1].SetLayoutContentAmount(this.ChairCount, 3);
                    }, () =>
                    {
                        if (this.ExitState == false)
                        {
                            this.self.stateMachine.GetState<State_DisposeLayout>().SetValue(79000780, new Grid(4, 4), new Grid(1, 4), new Vector2(0.0f, -200.0f), new Vector2(0.0f, 25.0f));
                            this.self.stateMachine.Run(State.DisposeLayout);
                            this.ExitState = true;
                        }
                        else
                        {
                            this.self.stateMachine.GetState<State_DisposeLayout>().SetValue(89001060, new Grid(3, 4), new Grid(5, 2), new Vector2(100.0f, -180.0f), new Vector2(100.0f, 40.0f));
                            this.self.stateMachine.Run(State.DisposeLayout);
                            this.ExitState = false;
                        }
                            
                        // Layout mode and the indicator are restored after DisposeLayout has been
                        // started, undoing the restaurant mode set while the panel was open.
                        Single.UITutorial.HUD.m_State = HUDView.State.Layout;
                        Single.UITutorial.LayoutIndicator.SetActive(true);
                    });
                });
            }

            public void SetValue(Vector2 cursorPosition, int selectContentIndex, int tableCount, int chairCount)
            {
                this.CursorPosition = cursorPosition;
                this.SelectContentIndex = selectContentIndex;
                this.TableCount = tableCount;
                this.ChairCount = chairCount;
            }
        }

        /// <summary>
        /// Places the chosen object on the tutorial layer facing front-left, highlights it with a
        /// grid guide and the dispose menu, and waits for the placement button.
        /// </summary>
        public class State_DisposeLayout : ICoroutineState<LayoutDisposeChapter>
        {
            /// <summary>
            /// Set to true by the first placement click; from then on, the next click leads to
            /// ExitLayout instead of a second panel.
            /// </summary>
            private bool ExitState = false;
            private uint ObjectId = 0;
            private Grid DisposeGrid;
            private Grid ClickGrid;
            private Vector2 MenuPosition = Vector2.zero;
            private Vector2 CursorPosition = Vector2.zero;

            public override void OnEnter()
            {
                Single.TutorialLayer.DisposeObject(ObjectId, DisposeGrid, ObjectDirection.Front_Left);
                // The placed object is looked up again by its grid cell, so it can be highlighted
                // now and unhighlighted in the click handler.
                SpineObject obj = Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(DisposeGrid) as SpineObject;

                if (obj == null && SelectServerSetting.m_Exception)
                    throw new Exception("[LayoutDisposeChapter - State_DisposeLayout] SpineObject Is Null");

                obj.EnableSelectedMode(true);
                Single.TutorialLayer.DisposeGridGuide(DisposeGrid, true);

                // The dispose menu appears at MenuPosition, and the bottom indicator is hidden
                // while the menu is up.
                Single.UITutorial.SetVisibleObjectDisposeMenu(true, MenuPosition);
                Single.UITutorial.SetVisibleLayoutBottomIndicator(false);
                Single.UITutorial.Cursor.Play(CursorPosition);

                Single.UITutorial.ObjectDisposeMenu._placementButton.GetComponent<Button>().interactable = true;
                Single.UITutorial.ObjectDisposeMenu._placementButton.onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe(_ =>
                {
                    Single.UITutorial.ObjectDisposeMenu._placementButton.GetComponent<Button>().interactable = false;
                    Single.Audio.PlayFX("ef_ui_01");
                    Single.UITutorial.Cursor.Stop();

                    // The click handler undoes the setup from entry: grid guide, dispose menu and
                    // selected mode, then shows the bottom indicator again.
                    Single.TutorialLayer.DisposeGridGuide(DisposeGrid, false);
                    Single.UITutorial.SetVisibleObjectDisposeMenu(false, Vector2.zero);
                    obj.EnableSelectedMode(false);
                    Single.UITutorial.SetVisibleLayoutBottomIndicator(true);

                    if (this.ExitState == true)
                    {
                        this.self.stateMachine.Run(State.ExitLayout);
                    }
                    else
                    {
                        this.ExitState = true;

                        // Second-pass setup: the cursor goes to content 1, with the table amount
                        // at 0 and the chair amount at 1, so the panel reflects the table just
                        // placed.
                        this.self.stateMachine.GetState<State_OpenLayoutPanel>().SetValue(new Vector2(-155.0f, -65.0f), 1, 0, 1);
                        this.self.stateMachine.Run(State.OpenLayoutPanel);
                    }
                });
            }

            /// <summary>
            /// Must be called before each Run(State.DisposeLayout), because OnEnter reads these
            /// fields directly.
            /// </summary>
            public void SetValue(uint objectId, Grid disposeGrid, Grid clickGrid, Vector2 menuPosition, Vector2 cursorPosition)
            {
                this.ObjectId = objectId;
                this.DisposeGrid = disposeGrid;
                this.ClickGrid = clickGrid;
                this.MenuPosition = menuPosition;
                this.CursorPosition = cursorPosition;
            }
        }

        public class State_ExitLayout : ICoroutineState<LayoutDisposeChapter>
        {
            public override void OnEnter()
            {
                // Points at the indicator's back button. Clicking it hides the indicator and turns
                // off the ground effect before SendPacket runs.
                Single.UITutorial.Cursor.Play(new Vector2(-590.0f, 230.0f));
                Single.UITutorial.LayoutIndicator.BackButton.interactable = true;
                Single.UITutorial.LayoutIndicator.BackButton.onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe(__ =>
                {
                    Single.Audio.PlayFX("ef_ui_01");
                    Single.UITutorial.Cursor.Stop();

                    Single.UITutorial.LayoutIndicator.BackButton.interactable = false;
                    Single.UITutorial.SetVisibleLayoutIndicator(false);
                    Single.TutorialLayer.ShowLayoutGroundEffect(false, 0, 0);

                    this.self.stateMachine.Run(State.SendPacket);
                });
            }
        }

        public class State_SendPacket : ICoroutineState<LayoutDisposeChapter>
        {
            public override void OnEnter()
            {
                // Saves the current chapter number on the server. On a nonzero result the callback
                // returns and no further state runs; on zero, the tutorial goes to Challenge_1.
                Single.Web.RequestTutorialSaveChapter((result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(Cook2Network.TutorialChapter.Challenge_1);
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }
}
