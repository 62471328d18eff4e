/*
 * Runs the town-side synthesis tutorial chapter as a chain of coroutine states: fixed player data,
 * a dialogue, choosing the mixer, a mixer synthesis and its reward. OnEnter opens the academy main
 * panel and sets the HUD to town before starting at LoadUserData, and SelectMixer relies on that
 * panel's Mixer graphic. Most states advance when the panel they opened closes, through the
 * completion callback given to Open; the reward state advances from the controller's OnComplete
 * instead. The final state saves the chapter on the server and moves to Quest1 only on a zero
 * result code.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.MVC;
using Cook2.Town;
using UniRx;


namespace Cook2.Tutorial
{
	public class TownSynthesisChapter : ISceneStep
	{
		public enum State
		{
			LoadUserData,
			Dialogue,

			SelectMixer,
			OpenMixerPanel,
			OpenSynthesisPanel,
			OpenRewardPanel,

			SendPacket,
		}

		[System.Serializable]
		public class StateMachine : CoroutineStateMachine<State> { }

		public StateMachine stateMachine;

		protected override void OnInitialize()
		{
			this.stateMachine.Initialize( this );
			this.stateMachine.Register( State.LoadUserData, new State_LoadUserData() );
			this.stateMachine.Register( State.Dialogue, new State_Dialogue() );
			this.stateMachine.Register( State.SelectMixer, new State_SelectMixer() );
			this.stateMachine.Register( State.OpenMixerPanel, new State_OpenMixerPanel() );
			this.stateMachine.Register( State.OpenSynthesisPanel, new State_OpenSynthesisPanel() );
			this.stateMachine.Register( State.OpenRewardPanel, new State_OpenRewardPanel() );
			this.stateMachine.Register( State.SendPacket, new State_SendPacket() );
		}

		protected override void OnEnter()
		{
			// Must come before the state machine runs, because SelectMixer reads the Mixer graphic
			// from this panel.
			Single.UITutorial.Open<Tutorial_AcademyMainPanel>();
			Single.UITutorial.HUD.m_State = HUDView.State.Town;
			this.stateMachine.Run( State.LoadUserData );
		}

		protected override void OnExit()
		{
			this.stateMachine.Stop();
		}

		public class State_LoadUserData : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				// Same reset as the restaurant chapter, but at level 4 with 0 rubies; both point
				// pools start full for level 4.
				Single.User.Level = 4;
				Single.User.Ruby = 0;
				Single.User.Coin = 400;

				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;

				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;

				// If the curtain is down, the dialogue waits until it has been raised; otherwise
				// it starts at once.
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

		public class State_Dialogue : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>( (window) => {
					window.SetMessage( Single.Table.GetTutorialDialogueData( (int)Single.User.m_eCurrentTutorialChapter, 0 ) );
				}, () => self.stateMachine.Run( State.SelectMixer ));
			}
		}

		public class State_SelectMixer : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Cursor.Play( new Vector2( 440.0f, 100.0f ) );
				// The mixer graphic gets a click handler, and OnClickMixer removes it before
				// moving on.
				UGUIEvent_Click.Enable( Single.UITutorial.Get<Tutorial_AcademyMainPanel>().Mixer.graphic, OnClickMixer );
			}

			public void OnClickMixer()
			{
				UGUIEvent_Click.Disable( Single.UITutorial.Get<Tutorial_AcademyMainPanel>().Mixer.graphic, OnClickMixer );
				Single.UITutorial.Cursor.Stop();

				this.self.stateMachine.Run( State.OpenMixerPanel );
			}
		}

		public class State_OpenMixerPanel : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Get<Tutorial_AcademyMixerPanel>().window.onOpeneEnded.AddListener( (window) =>
				{
					Single.UITutorial.Cursor.Play( new Vector2( -495.0f, 40.0f ), false );

					// OnComplete is assigned only after the mixer panel has finished opening; it
					// closes the panel, and the completion callback below then runs
					// OpenSynthesisPanel.
					Single.UITutorial.Get<Tutorial_AcademyMixerPanel>().OnComplete = () =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Cursor.Stop();

						Single.UITutorial.Get<Tutorial_AcademyMixerPanel>().window.Close();
					};
				});

				Single.UITutorial.Open<Tutorial_AcademyMixerPanel>( null, () =>
				{
					this.self.stateMachine.Run( State.OpenSynthesisPanel );
				} );
			}
		}

		public class State_OpenSynthesisPanel : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Get<Tutorial_AcademyMixerSynthesisPanel>().window.onOpeneEnded.AddListener( (window) =>
				{
					Single.UITutorial.Cursor.Play( new Vector2( 470.0f, -260.0f ), false );
					Single.UITutorial.Get<Tutorial_AcademyMixerSynthesisPanel>().ConfirmButton.interactable = true;
					// A single click on confirm closes the synthesis panel, and its completion
					// callback runs OpenRewardPanel.
					Single.UITutorial.Get<Tutorial_AcademyMixerSynthesisPanel>().ConfirmButton.onClick.AsObservable().First().TakeUntilDestroy( this.self ).Subscribe( _ =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Cursor.Stop();
						Single.UITutorial.Get<Tutorial_AcademyMixerSynthesisPanel>().ConfirmButton.interactable = false;
						window.Close();
					});
				});

				Single.UITutorial.Open<Tutorial_AcademyMixerSynthesisPanel>( null, () =>
				{
					this.self.stateMachine.Run( State.OpenRewardPanel );
				} );
			}
		}

		public class State_OpenRewardPanel : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_AcademyMixerRewardPanel>( ( window ) =>
				{
					/// ミキサー
					var model = Single.Table.GetEventRecipeSynthesisData( (uint)1 );
					// The reward recipe comes from synthesis data entry 1, and its level and
					// flavor labels are set to fixed text.
					var info = new CUserRecipeInfo( model.EventUnit.Name );
					var recipecard = RecipeView_CommonCard.Create( info );

					recipecard.levelLabel.text = "1";
					recipecard.flavorLabel.text = "10";

					var models = new System.Collections.Generic.List<IView>();

					// Builds one material card, with count 1, for each of the two listed
					// materials.
					foreach( var item in new System.Collections.Generic.List<MaterialModel>
				{
					new MaterialModel((uint)10070,1),
					new MaterialModel((uint)30760,1)
				} )
					{
						var v10 = MaterialView_CommonCard.Create( item );
						models.Add( v10 );
					}

					// This state advances only through the controller's OnComplete, because the
					// completion callback given to Open is null.
					window.SetController( new Tutorial_AcademyMixerRewardController( recipecard, models, info.GetName(), OnComplete ) );
				}, null );
			}


			private void OnComplete()
			{
				// Under a lowered curtain, closes both academy panels, loads Quest1 into the
				// tutorial layer, and only then runs SendPacket.
				Single.UIGlobal.DownCurtainUI( () => {
					Single.UITutorial.Get<Tutorial_AcademyMixerRewardPanel>().window.Close();
					Single.UITutorial.Get<Tutorial_AcademyMainPanel>().window.Close();
					Single.TutorialLayer.Load( Cook2Network.TutorialChapter.Quest1 );
					self.stateMachine.Run( State.SendPacket );

				}, true);
			}
		}

		public class State_SendPacket : ICoroutineState<TownSynthesisChapter>
		{
			public override void OnEnter()
			{
				// Saves the current chapter number; a nonzero result returns without moving on,
				// and a zero result goes to Quest1.
				Single.Web.RequestTutorialSaveChapter( (result) =>
				{
					if( result.Result != 0 )
					{
						return;
					}
					Single.Tutorial.GoTo( Cook2Network.TutorialChapter.Quest1 );
				}, (int)Single.User.m_eCurrentTutorialChapter );
			}
		}
	}
}
