/*
 * Runs a tutorial chapter as a chain of states, where each state starts the next one from a UI
 * callback. OnInitialize has to register every State value before OnEnter runs Load, which seeds
 * fixed user stats. The player is then walked through a dialogue, the main menu, the layout
 * indicator and the layout panel's buy view, where clicking the first item sets coins to 400. A
 * curtain transition reloads the tutorial layer, and the back button leads to SendPacket, which
 * saves the chapter and moves the tutorial to Layout_Dispose. Each step unlocks only the control
 * it waits for and relocks it after a single click.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2;
using Cook2.Lib;
using Cook2.Town;
using Cook2Network;
using UniRx;

namespace Cook2.Tutorial
{
	public class ExtensionRestaurantChapter : ISceneStep
	{
		/// <summary>
		/// The states run in declaration order: each handler's last callback calls Run with the
		/// next value.
		/// </summary>
		public enum State
		{
			Load,
			Dialogue,
			OpenMenu,
			OpenLayoutIndicator,
			OpenLayoutPanel,
			ExtensionRestaurant,

			SendPacket,
		}
		/// <summary>
		/// A non-generic subclass lets Unity serialize the field below, because Unity does not
		/// serialize generic class types directly.
		/// </summary>
		[Serializable] public class StateMachine : CoroutineStateMachine<State> {}
		public StateMachine stateMachine;

		/// <summary>
		/// Every State value gets its handler here; the handlers reach the next step only through
		/// Run, so a value left unregistered would stall the chain.
		/// </summary>
		protected override void OnInitialize()
		{
			stateMachine.Initialize( this );
			stateMachine.Register( State.Load, new State_LoadUserData() );
			stateMachine.Register( State.Dialogue, new State_Dialogue() );
			stateMachine.Register( State.OpenMenu, new State_OpenMenu() );
			stateMachine.Register( State.OpenLayoutIndicator, new State_OpenLayoutIndicator() );
			stateMachine.Register( State.OpenLayoutPanel, new State_OpenLayoutPanel() );
			stateMachine.Register( State.ExtensionRestaurant, new State_ExtensionRestaurant() );
			stateMachine.Register( State.SendPacket, new State_SendPacket() );
		}

		protected override void OnEnter()
		{
			stateMachine.Run( State.Load );
		}

		protected override void OnExit()
		{
			stateMachine.Stop();
		}

		// State Machine state
		public class State_LoadUserData : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{
				// Overwrites the account with fixed values: level 2, one ruby and 500 coins. Later
				// steps rely on these, for example the purchase in State_OpenLayoutPanel, which
				// takes coins from 500 to 400.
				Single.User.Level = 2;
				Single.User.Ruby = 1;
				Single.User.Coin = 500;

				// Both the max and current vital and cooking points come from the level-2 row of
				// the level table, so both bars start full.
				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;
				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;

				Single.UITutorial.SetVisibleHUD( true );
				Single.UITutorial.SetVisibleMainMenu( true );
				Single.UITutorial.SetVisibleQuickMenu( true );

				// Closes the main menu with no completion callback, so the OpenMenu step starts
				// from a closed menu.
				Single.UITutorial.MainMenu.CloseMenu( null );

				// If a curtain is still down from an earlier step, it is raised first and Dialogue
				// starts only when that finishes; otherwise Dialogue starts at once.
				if ( Single.UIGlobal.IsDownCurtain() )
				{
					Single.UIGlobal.UpCurtainUI( () => { self.stateMachine.Run( State.Dialogue ); }, string.Empty, true );
				}
				else
				{
					self.stateMachine.Run( State.Dialogue );
				}
			}
		}

		public class State_Dialogue : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{
				// The first callback fills the panel with entry 0 of the current chapter's
				// dialogue; the second is the panel's completion callback and advances to
				// OpenMenu.
				Single.UITutorial.Open<Tutorial_DialoguePanel>( window =>
				{
					window.SetMessage( Single.Table.GetTutorialDialogueData( (int)Single.User.m_eCurrentTutorialChapter, 0 ) );
				} , () => { self.stateMachine.Run( State.OpenMenu ); } );
			}
		}

		public class State_OpenMenu : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{
				// Points the cursor at the menu button and waits for exactly one click: First()
				// ends the stream after one click, and TakeUntilDestroy(self) drops it if the
				// chapter object is destroyed first.
				Single.UITutorial.Cursor.Play( new Vector2(  580.0f, -280.0f ), true );
				Single.UITutorial.MainMenu.MenuButton.interactable = true;
				Single.UITutorial.MainMenu.MenuButton.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
				(
					_ =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						// Relocks the button and stops the cursor before the menu animation
						// starts, so a second tap cannot start this step again.
						Single.UITutorial.MainMenu.MenuButton.interactable = false;
						Single.UITutorial.Cursor.Stop();

						Single.UITutorial.MainMenu.OpenMenu
						(
							() =>
							{
								// Runs after the menu has opened and repeats the one-click pattern
								// on the layout button; the menu is closed before
								// OpenLayoutIndicator starts.
								Single.UITutorial.Cursor.Play( new Vector2(  245.0f, 230.0f ), false );
								Single.UITutorial.MainMenu.LayoutButton.interactable = true;
								Single.UITutorial.MainMenu.LayoutButton.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
								(
									__ =>
									{
										Single.Audio.PlayFX( "ef_ui_01" );
										Single.UITutorial.MainMenu.LayoutButton.interactable = false;
										Single.UITutorial.Cursor.Stop();

										Single.UITutorial.MainMenu.CloseMenu( () => { self.stateMachine.Run( State.OpenLayoutIndicator ); } );
									}
								);
							}
						);
					}
				);
			}
		}

		public class State_OpenLayoutIndicator : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{ //******** 지시 표시
				// Switches the HUD to layout mode and swaps the main and quick menus for the
				// layout indicator; the ground effect is shown with the arguments 5, 5.
				Single.UITutorial.HUD.m_State = HUDView.State.Layout;

				Single.UITutorial.SetVisibleMainMenu( false );
				Single.UITutorial.SetVisibleQuickMenu( false );
				Single.UITutorial.SetVisibleLayoutIndicator( true );

				Single.TutorialLayer.ShowLayoutGroundEffect( true, 5, 5 );

				// The layout panel button is unlocked only after the 0.3 delay passed to WaitTime,
				// and then it waits for one click.
				Single.Coroutine.WaitTime
				(
					() =>
					{
						Single.UITutorial.Cursor.Play( new Vector2( -550.0f, -280.0f ) );
						Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = true;
						Single.UITutorial.LayoutIndicator.LayoutPanelButton.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
						(
							_ =>
							{
								Single.Audio.PlayFX( "ef_ui_01" );
								Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = false;
								Single.UITutorial.Cursor.Stop();

								// Opens the main menu, hides the indicator once the menu is open
								// and hands over to OpenLayoutPanel, which starts by closing that
								// menu again.
								Single.UITutorial.MainMenu.OpenMenu( () => {
									Single.UITutorial.LayoutIndicator.SetActive( false );
									self.stateMachine.Run( State.OpenLayoutPanel );
								} );
							}
						);
					},
					0.3f
				);
			}
		}

		public class State_OpenLayoutPanel : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{ //******** 상점
				// Everything below runs only after the menu has finished closing.
				Single.UITutorial.MainMenu.CloseMenu( () => {
				{ //******** 열기
						// The HUD shows restaurant mode while the layout panel is open, and the
						// panel's close callback below sets it back to Layout.
						Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;

						// This listener is registered before Open is called, so it is already in
						// place when the panel finishes opening; it points at the buy toggle and
						// waits for one change.
						Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.AddListener
						(
							( UGUIWindow window ) =>
							{
								Single.UITutorial.Cursor.Play( new Vector2( -325.0f, 180.0f ) );

								// The toggle reacts to clicks only while this step waits for it,
								// and it is set back to EventType.None afterwards.
								Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.SetEventType( UGUIToggle.EventType.Click );
								Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.interactable = true;
								Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.onValueChanged.AsObservable().First().TakeUntilDestroy( self ).Subscribe
								(
									_ =>
									{
										Single.Audio.PlayFX( "ef_ui_01" );
										Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.SetEventType( UGUIToggle.EventType.None );
										Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.interactable = false;
										// Switches the panel to its buy view and moves the cursor
										// to the first content item, which is the only item made
										// clickable.
										Single.UITutorial.Get<Tutorial_LayoutPanel>().OpenBuy();
										Single.UITutorial.Cursor.Play( new Vector2( -465.0f, -65.0f ) );

										Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<Button>().interactable = true;
										Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<Button>().onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
										(
											__ =>
											{
												Single.Audio.PlayFX( "ef_ui_01" );
												// The click sets coins directly to 400, which is 100
												// below the 500 seeded in State_LoadUserData.
												// window.Close() then closes the layout panel, and
												// the close callback passed to Open below continues
												// the chapter.
												Single.User.Coin = 400;
												Single.UITutorial.Cursor.Stop();
												Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<Button>().interactable = false;
												window.Close();
											}
										);
									}
								);
							}
						);

						// Before the panel appears, the setup callback opens the layout view and
						// calls SetLayoutContentAmount with 1 and 3 on the first two content
						// entries.
						Single.UITutorial.Open<Tutorial_LayoutPanel>(
							window =>
							{
								window.OpenLayout();
								window.Contents[0].SetLayoutContentAmount( 1/*안보임*/, 3 );
								window.Contents[1].SetLayoutContentAmount( 1/*안보임*/, 3 );
							},
							() =>
							{
								// The close callback restores layout HUD mode and the indicator,
								// then runs ExtensionRestaurant.
								Single.UITutorial.HUD.m_State = HUDView.State.Layout;
								Single.UITutorial.LayoutIndicator.SetActive( true );
							self.stateMachine.Run( State.ExtensionRestaurant ); }
						);
					} //******** 열기
				} ); //******** 상점
			}
		}

		public class State_ExtensionRestaurant : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{
				// While the curtain is down, the tutorial layer is reloaded for Layout_Dispose and
				// the ground effect is redrawn with 6, 6 in place of the earlier 5, 5, so the
				// player never sees the swap.
				Single.UIGlobal.DownCurtainUI
				(
					() =>
					{
						Single.TutorialLayer.Load( TutorialChapter.Layout_Dispose );
						Single.TutorialLayer.ShowLayoutGroundEffect( true, 6, 6 );

						Single.UITutorial.HUD.m_State = HUDView.State.Layout;

						Single.UIGlobal.UpCurtainUI
						(
							() =>
							{
								// Once the curtain is up, only the indicator's back button is
								// unlocked; its click clears the cursor, the indicator and the
								// ground effect before SendPacket runs.
								Single.UITutorial.Cursor.Play( new Vector2( -590.0f, 230.0f ), false );
								Single.UITutorial.LayoutIndicator.BackButton.interactable = true;
								Single.UITutorial.LayoutIndicator.BackButton.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
								(
									__ =>
									{
										Single.Audio.PlayFX( "ef_ui_01" );
										Single.UITutorial.Cursor.Stop();
										Single.UITutorial.LayoutIndicator.BackButton.interactable = false;
										Single.UITutorial.SetVisibleLayoutIndicator( false );
										Single.TutorialLayer.ShowLayoutGroundEffect( false, 0, 0 );
										self.stateMachine.Run( State.SendPacket );
									}
								);
							},
							string.Empty,
							true
						);
					}
					, true
				);
			}
		}

		public class State_SendPacket : ICoroutineState<ExtensionRestaurantChapter>
		{
			public override void OnEnter()
			{
				// Saves the current chapter number on the server. On a non-zero result the
				// callback returns before GoTo, so the chapter stays in this state.
				Single.Web.RequestTutorialSaveChapter
				(
					(result) =>
					{
						if ( result.Result != 0 )
						{
							return;
						}
						Single.Tutorial.GoTo( TutorialChapter.Layout_Dispose );
					},
					(int)Single.User.m_eCurrentTutorialChapter
				);
			}
		}
	}
}
