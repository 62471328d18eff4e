/*
 * Runs a scripted tutorial chapter that shows the player how to combine recipes at the academy. It
 * is a chain of coroutine states: OnInitialize registers them and OnEnter starts the chain at
 * Load. In most states the tutorial cursor points at one control and only that control is made
 * interactable. On the control's first click a sound plays, the control is disabled again, the
 * cursor stops, and the state either runs the next state or closes a panel whose completion
 * callback runs it. The states share panels fetched through Single.UITutorial.Get, so later states
 * reuse the academy and toast panels that earlier states opened.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.MVC;
using Cook2.Town;
using UniRx;

namespace Cook2.Tutorial
{
	public class RestaurantSynthesisChapter : ISceneStep
	{
		/// <summary>
		/// Names each step of the chapter; every state picks its successor explicitly, and the
		/// successors follow this declaration order from Load to SendPacket.
		/// </summary>
		public enum State
		{
			Load,
			Dialogue,
			OpenAcademy,
			OpenMainToastSynthesis,
			OpenRecipePanel,
			OpenSubToastSynthesis,
			OnpenSubRecipePanel,
			OpenSynthesisRewardPanel,
			Exit,
			SendPacket
		}

		[System.Serializable]
		public class StateMachine : CoroutineStateMachine<State> { }

		/// <summary>
		/// Initialized with this chapter before any state is registered or run; the states reach
		/// back to the chapter through self.
		/// </summary>
		public StateMachine stateMachine;

		/// <summary>
		/// Creates one fresh state object for each enum value, so all ten states are registered
		/// before OnEnter runs Load.
		/// </summary>
		protected override void OnInitialize()
		{
			this.stateMachine.Initialize( this );
			this.stateMachine.Register( State.Load, new State_LoadUserData() );
			this.stateMachine.Register( State.Dialogue, new State_Dialogue() );
			this.stateMachine.Register( State.OpenAcademy, new State_OpenAcademy() );
			this.stateMachine.Register( State.OpenMainToastSynthesis, new State_OpenMainToastSynthesis() );
			this.stateMachine.Register( State.OpenRecipePanel, new State_OpenRecipePanel() );
			this.stateMachine.Register( State.OpenSubToastSynthesis, new State_OpenSubToastSynthesis() );
			this.stateMachine.Register( State.OnpenSubRecipePanel, new State_OpenSubRecipePaenl() );
			this.stateMachine.Register( State.OpenSynthesisRewardPanel, new State_OpenSynthesisRewardPanel() );
			this.stateMachine.Register( State.Exit, new State_Exit() );
			this.stateMachine.Register( State.SendPacket, new State_SendPacket() );
		}

		protected override void OnEnter()
		{
			this.stateMachine.Run( State.Load );
		}

		protected override void OnExit()
		{
			this.stateMachine.Stop();
		}

		public class State_LoadUserData : ICoroutineState<RestaurantSynthesisChapter>
		{
			/// <summary>
			/// Resets the player to fixed tutorial values: level 3, 1 ruby and 400 coins, with both
			/// point pools filled to the maximums the level table gives for level 3.
			/// </summary>
			public override void OnEnter()
			{
				Single.User.Level = 3;
				Single.User.Ruby = 1;
				Single.User.Coin = 400;

				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;

				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;

				// Shows the HUD and both menus, then closes the main menu.
				Single.UITutorial.SetVisibleHUD( true );
				Single.UITutorial.SetVisibleMainMenu( true );
				Single.UITutorial.SetVisibleQuickMenu( true );
				Single.UITutorial.MainMenu.CloseMenu( null );

				
				// If the curtain is down, the dialogue starts only after the curtain has been
				// raised; otherwise it starts at once.
				if( Single.UIGlobal.IsDownCurtain() == true )
				{
					Single.UIGlobal.UpCurtainUI( () => this.self.stateMachine.Run( State.Dialogue ) );
				}
				else
				{
					this.self.stateMachine.Run( State.Dialogue );
				}
			}
		}

		public class State_Dialogue : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>( (window) => {
					// Shows dialogue entry 0 of the current tutorial chapter; the second callback
					// runs OpenAcademy once the panel is done.
					window.SetMessage( Single.Table.GetTutorialDialogueData( (int)Single.User.m_eCurrentTutorialChapter, 0 ) );
				}, () => self.stateMachine.Run( State.OpenAcademy ));
			}
		}

		public class State_OpenAcademy : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Cursor.Play( new Vector2( -400.0f, -280.0f ) );

				///アカデミーボタン
				Single.UITutorial.QuickMenu.AcademyButton.interactable = true;
				// First() handles a single click, and TakeUntilDestroy ends the subscription if
				// the chapter is destroyed before that click, so the handler runs at most once.
				Single.UITutorial.QuickMenu.AcademyButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( (_) =>
				{
					Single.Audio.PlayFX( "ef_ui_01" );
					Single.UITutorial.QuickMenu.AcademyButton.interactable = false;
					Single.UITutorial.Cursor.Stop();

					// The listener is attached before the panel is opened below, so it is already
					// in place when the opening finishes.
					Single.UITutorial.Get<Tutorial_AcademyMainPanel>().window.onOpeneEnded.AddListener( (window) =>
					{
						// Removes its own listeners, so later openings of the academy main panel
						// do not repeat this setup.
						Single.UITutorial.Get<Tutorial_AcademyMainPanel>().window.onOpeneEnded.RemoveAllListeners();
						Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
						Single.UITutorial.Cursor.Play( new Vector2( -250.0f, -20.0f ) );

						// The toast graphic gets its click handler through UGUIEvent_Click;
						// OnClickToast removes the same handler again.
						UGUIEvent_Click.Enable( Single.UITutorial.Get<Tutorial_AcademyMainPanel>().Toast.graphic, OnClickToast );
					});

					Single.UITutorial.Open<Tutorial_AcademyMainPanel>();
				});



			}

			public void OnClickToast()
			{
				// Disables the same handler that was enabled, so the toast stops reacting before
				// the next state starts.
				UGUIEvent_Click.Disable( Single.UITutorial.Get<Tutorial_AcademyMainPanel>().Toast.graphic, OnClickToast );
				Single.UITutorial.Cursor.Stop();

				this.self.stateMachine.Run( State.OpenMainToastSynthesis );
			}
		}

		public class State_OpenMainToastSynthesis : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				// Waits for the toast panel to finish opening before pointing at and enabling the
				// main slot button.
				Single.UITutorial.Get<Tutorial_AcademyToastPanel>().window.onOpeneEnded.AddListener( (window) =>
				{
					Single.UITutorial.Cursor.Play( new Vector2( -370.0f, -100.0f ), false );

					///メインスロットボタン
					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().mainSlotButton.interactable = true;
					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().mainSlotButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( (_) =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Get<Tutorial_AcademyToastPanel>().mainSlotButton.interactable = false;
						Single.UITutorial.Cursor.Stop();

						this.self.stateMachine.Run( State.OpenRecipePanel );
					});
				});

				Single.UITutorial.Open<Tutorial_AcademyToastPanel>();
			}
		}

		public class State_OpenRecipePanel : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				// window is the recipe panel passed in by onOpeneEnded; closing it on the card
				// click triggers the completion callback given to Open below.
				Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.AddListener( (window) =>
				{
					Single.UITutorial.Cursor.Play( new Vector2( -440.0f, -130.0f ), false );

					///レシピカード
					Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = true;
					Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( (_) =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = false;
						Single.UITutorial.Cursor.Stop();

						window.Close();
					});
				});



				Single.UITutorial.Open<Tutorial_RecipePanel>( ( window ) =>
				{
					// The card offered for the main slot is the tutorial FruitJellyModel, and the
					// sort icons are hidden.
					window.Card.InitializeSynthesis( CKSingleton<TutorialModels>.Instance.FruitJellyModel );
					window.SetSortIconUI( false );
				}, () =>
				{
					// After the recipe panel closes, the same model is written into the toast
					// panel's main slot, then the chapter moves on.
					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().SetMainRecipeCard( CKSingleton<TutorialModels>.Instance.FruitJellyModel );

					this.self.stateMachine.Run( State.OpenSubToastSynthesis );
				} );
			}
		}

		public class State_OpenSubToastSynthesis : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				// The toast panel is still open from OpenMainToastSynthesis, so this state enables
				// the sub slot button directly without waiting for an open event.
				Single.UITutorial.Cursor.Play( new Vector2( 370.0f, -100.0f ), false );

				///サブスロットボタン
				Single.UITutorial.Get<Tutorial_AcademyToastPanel>().subSlotButton.interactable = true;
				Single.UITutorial.Get<Tutorial_AcademyToastPanel>().subSlotButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( (_) =>
				{
					Single.Audio.PlayFX( "ef_ui_01" );
					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().subSlotButton.interactable = false;
					Single.UITutorial.Cursor.Stop();

					this.self.stateMachine.Run( State.OnpenSubRecipePanel );
				});
			}
		}

		public class State_OpenSubRecipePaenl : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				// Fetched once, this panel is reused in all three nested click handlers below.
				var panel = Single.UITutorial.Get<Tutorial_SubRecipePanel>();

				panel.window.onOpeneEnded.AddListener( ( window ) =>
				{
					Single.UITutorial.Cursor.Play( new Vector2( -375.0f, 140.0f ) );

					///すべて見る
					panel.showAllButton.interactable = true;
					// Three clicks are chained: show all, then the recipe card, then confirm; each
					// button becomes interactable only after the previous one was pressed.
					panel.showAllButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( _ =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Cursor.Stop();
						panel.showAllButton.interactable = false;
						panel.PressShowAllButton( true );

						panel.noSelectObject.SetActive( false );
						panel.Card.go.SetActive( true );
						Single.UITutorial.Cursor.Play( new Vector2( -440.0f, -130.0f ) );

						///レシピカード
						panel.Card.button.interactable = true;
						panel.Card.button.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( __ =>
						{
							Single.Audio.PlayFX( "ef_ui_01" );
							Single.UITutorial.Cursor.Stop();
							panel.Card.button.interactable = false;
							panel.PressCard();

							// The selection count goes from 0, set when the panel opened, to 1,
							// both out of 30.
							panel.SetSelectCountLabel( 1, 30 );
							Single.UITutorial.Cursor.Play( new Vector2( -540.0f, 140.0f ) );

							///合成するボタン
							Single.UITutorial.Get<Tutorial_SubRecipePanel>().confirmButton.interactable = true;
							Single.UITutorial.Get<Tutorial_SubRecipePanel>().confirmButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( ___ =>
							{
								Single.UITutorial.Get<Tutorial_SubRecipePanel>().confirmButton.interactable = false;
								Single.Audio.PlayFX( "ef_ui_01" );
								Single.UITutorial.Cursor.Stop();

								// Closing the sub recipe panel runs its completion callback, which
								// fills the sub slot and advances the chapter.
								window.Close();
							});
						});
					});
				});


				Single.UITutorial.Open<Tutorial_SubRecipePanel>( ( window ) => {
					window.SetSelectCountLabel( 0, 30 );
					// The card shows the powder recipe, the same id later used to build the sub
					// slot card.
					window.Card.InitializeSynthesis( Single.Tutorial.POWDER_RECIPE_ID, 1, -1, 0 );
				}, () =>
				{
					// Builds the sub slot card from the same powder recipe id that the panel
					// showed.
					var info = new CUserRecipeInfo( Single.Tutorial.POWDER_RECIPE_ID );

					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().SetSubRecipeCard( info );

					this.self.stateMachine.Run( State.OpenSynthesisRewardPanel );
				} );
			}
		}

		public class State_OpenSynthesisRewardPanel : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Cursor.Play( new Vector2( 0.0f, -260.0f ) );

				Single.UITutorial.Get<Tutorial_AcademyToastPanel>().okButton.interactable = true;
				Single.UITutorial.Get<Tutorial_AcademyToastPanel>().okButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( (_ ) =>
				{
					Single.Audio.PlayFX( "ef_ui_01" );
					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().okButton.interactable = false;
					Single.UITutorial.Cursor.Stop();

					// The toast panel closes first and the effect panel opens half a second later;
					// when the effect panel is done, Exit runs.
					Single.UITutorial.Get<Tutorial_AcademyToastPanel>().window.Close();
					Single.Coroutine.WaitTime( () =>
					{
					Single.UITutorial.Open<Tutorial_AcademyToastEffectPanel>( null, () => self.stateMachine.Run( State.Exit ));
					}, 0.5f );
				});
			}
		}

		public class State_Exit : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				// Points at the close button of the academy main panel that was opened in
				// OpenAcademy.
				Single.UITutorial.Cursor.Play( new Vector2( -587.0f, 230.0f ) );

				Single.UITutorial.Get<Tutorial_AcademyMainPanel>().CloseButton.interactable = true;
				Single.UITutorial.Get<Tutorial_AcademyMainPanel>().CloseButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( (_ ) =>
				{
					Single.Audio.PlayFX( "ef_ui_01" );
					Single.UITutorial.Get<Tutorial_AcademyMainPanel>().CloseButton.interactable = false;
					Single.UITutorial.Cursor.Stop();

					Single.UITutorial.Get<Tutorial_AcademyMainPanel>().window.Close();

					this.self.stateMachine.Run(State.SendPacket);
				});
			}
		}

		/// <summary>
		/// チュートリアル進行
		/// </summary>
		public class State_SendPacket : ICoroutineState<RestaurantSynthesisChapter>
		{
			public override void OnEnter()
			{
				// Saves the current chapter number; any nonzero result code returns and leaves the
				// player in this chapter, and only a zero result moves on to Challenge_3.
				Single.Web.RequestTutorialSaveChapter( (result) =>
				{
					if( result.Result != 0 )
					{
						return;
					}
					Single.Tutorial.GoTo( Cook2Network.TutorialChapter.Challenge_3 );
				}, (int)Single.User.m_eCurrentTutorialChapter );
			}
		}
	}
}
