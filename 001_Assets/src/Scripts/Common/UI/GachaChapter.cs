/*
 * Runs the gacha tutorial chapter as a chain of states, where each state starts the next one from
 * a callback. After seeding fixed user values, it fetches the player's name from the server and
 * shows a dialogue with that name inserted. It then leads the player through the gacha button, the
 * egg, the confirm button and the reward panel. Dismissing the reward panel closes the gacha
 * panel, and that panel's close callback runs SendPacket, which saves the chapter, logs an
 * AppsFlyer event and moves the tutorial to Learn_Cook.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using Cook2;
using Cook2.Lib;
using Cook2.Town;
using Cook2Network;
using UniRx;

namespace Cook2.Tutorial
{
	public class GachaChapter : ISceneStep
	{
		/// <summary>
		/// The handlers run these values in declaration order, but SendPacket is reached from the
		/// gacha panel's close callback rather than directly from Reward.
		/// </summary>
		public enum State
		{
			Load,
			GetPlayerName,
			Dialogue,
			OpenPanel,
			ClickEgg,
			Confirm,
			Reward,
			SendPacket,
		}
		[Serializable] public class StateMachine : CoroutineStateMachine<State> {}
		public StateMachine stateMachine;

		protected override void OnInitialize()
		{
			stateMachine.Initialize( this );
			stateMachine.Register( State.Load, new State_LoadUserData() );
			stateMachine.Register( State.GetPlayerName, new State_GetPlayerName() );
			stateMachine.Register( State.Dialogue, new State_Dialogue() );
			stateMachine.Register( State.OpenPanel, new State_OpenPanel() );
			stateMachine.Register( State.ClickEgg, new State_ClickEgg() );
			stateMachine.Register( State.Confirm, new State_Confirm() );
			stateMachine.Register( State.Reward, new State_Reward() );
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
		public class State_LoadUserData : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{
				// Fixed starting values for this chapter are level 1, two rubies and 499 coins;
				// vital and cooking points are filled to the level-1 maxima from the level table.
				Single.User.Level = 1;
				Single.User.Ruby = 2;
				Single.User.Coin = 499;

				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxVital;
				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxCooking;

				Single.UITutorial.SetVisibleHUD( true );
				Single.UITutorial.SetVisibleMainMenu( true );
				Single.UITutorial.SetVisibleQuickMenu( true );

				Single.UITutorial.MainMenu.CloseMenu( null );

				// Raises a leftover curtain first; GetPlayerName starts only once the curtain is
				// up.
				if ( Single.UIGlobal.IsDownCurtain() )
				{
					Single.UIGlobal.UpCurtainUI( () => { self.stateMachine.Run( State.GetPlayerName ); }, string.Empty, true );
				}
				else
				{
					self.stateMachine.Run( State.GetPlayerName );
				}
			}
		}

		public class State_GetPlayerName : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{
				self.StartCoroutine( CheckGetPlayerName() );
			}

			IEnumerator CheckGetPlayerName()
			{
				// Polls one frame at a time until no server requests are outstanding, so the name
				// request is not issued while another request is in flight; the check below then
				// requires the count to be exactly zero.
				while ( Single.Web.GetServerSendCount() > 0 )
				{
					yield return null;
				}
				if ( Single.Web.GetServerSendCount() == 0 )
				{
					// The listener is added before the request, so it is in place when the shared
					// completion event fires; the handler reads the GetPlayerName result slot.
					Single.Web.AddEventListener( "common web complete", OnCompleteGetPlayerName );
					Single.Web.RequestGetPlayerName( Single.Web.GetProtocolSeq() );
				}
			}
			private void OnCompleteGetPlayerName( BaseEvent _event )
			{
				string jsonStr = Single.Web.GetStringResultData( PROTODEF.GetPlayerName );
				GameProtocol.Res_GetPlayerName result = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetPlayerName>( jsonStr );
				// The listener is removed before the result is checked, so it handles at most one
				// completion. On a null result, a non-zero result or an empty response, the
				// handler returns and the chapter does not advance.
				Single.Web.RemoveEventListener( "common web complete", OnCompleteGetPlayerName );
				if ( result == null ) return;
				if ( result.Result != 0 || string.IsNullOrEmpty( jsonStr ) == true ) return;

				// The nickname has to be stored before Dialogue runs, because that state inserts
				// it into the first dialogue line.
				Single.User.NickName = result.Name;
				self.stateMachine.Run( State.Dialogue );
			}
		}

		public class State_Dialogue : ICoroutineState<GachaChapter>
		{
			/// <summary>
			/// None of these states assigns it, so it stays at its default of 0 and dialogue entry
			/// 0 is used.
			/// </summary>
			public int DialogueIndex{ get; set; }
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>
				(
					window =>
					{
						var dialogueInfoList = Single.Table.GetTutorialDialogueData( (int)Single.User.m_eCurrentTutorialChapter, DialogueIndex );
						// Replaces the parameter placeholder in the first line with the nickname;
						// indexing [0] requires the list to hold at least one entry.
						dialogueInfoList[ 0 ].Dialogue = StringUtility.ReplaceByParameter( dialogueInfoList[ 0 ].Dialogue, Single.User.NickName );
						window.SetMessage( dialogueInfoList );
					},
					() => { self.stateMachine.Run( State.OpenPanel ); }
				);
			}
		}

		public class State_OpenPanel : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{  //******** 뽑기
				// Points the cursor at the quick menu's gacha button and waits for one click.
				Single.UITutorial.Cursor.Play( new Vector2(  100.0f, -280.0f ), false );
				Single.UITutorial.QuickMenu.GachaButton.interactable = true;
				Single.UITutorial.QuickMenu.GachaButton.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
				(
					_ =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.QuickMenu.GachaButton.interactable = false;

						// This listener is added before Open, so it fires when the gacha panel
						// finishes opening; it moves the cursor to the egg and starts ClickEgg.
						// Open's close callback, not this listener, runs SendPacket after
						// State_Reward closes the panel.
						Single.UITutorial.Get<Tutorial_GachaPanel>().window.onOpeneEnded.AddListener
						(
							( UGUIWindow window ) =>
							{
								Single.UITutorial.Cursor.Play( new Vector2( -520.0f, 90.0f ), false );
								self.stateMachine.Run( State.ClickEgg );
							}
						);

						Single.UITutorial.Open<Tutorial_GachaPanel>
						(
							null,
							() => { self.stateMachine.Run( State.SendPacket ); }
						);
					}
				);
			}
		}

		public class State_ClickEgg : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{
				// The egg can be clicked once; the click only relocks it and moves on, and the
				// cursor stays at the egg position set when the panel opened.
				Single.UITutorial.Get<Tutorial_GachaPanel>().Egg.interactable = true;
				Single.UITutorial.Get<Tutorial_GachaPanel>().Egg.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
				(
					_ =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Get<Tutorial_GachaPanel>().Egg.interactable = false;
						self.stateMachine.Run( State.Confirm );
					}
				);
			}
		}

		public class State_Confirm : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{
				// Confirm follows the same single-click pattern and stops the cursor before Reward
				// starts.
				Single.UITutorial.Cursor.Play( new Vector2( 175.0f, -255.0f ), false );
				Single.UITutorial.Get<Tutorial_GachaPanel>().Confirm.interactable = true;
				Single.UITutorial.Get<Tutorial_GachaPanel>().Confirm.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
				(
					_ =>
					{
						Single.Audio.PlayFX( "ef_ui_01" );
						Single.UITutorial.Cursor.Stop();
						Single.UITutorial.Get<Tutorial_GachaPanel>().Confirm.interactable = false;
						self.stateMachine.Run( State.Reward );
					}
				);
			}
		}

		public class State_Reward : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{
				// OnComplete is assigned before the reward panel opens so the panel can call it;
				// it unlocks the reward's Confirm button for one click, which dismisses the
				// window.
				Single.UITutorial.Get<Tutorial_GachaRewardPanel>().OnComplete = ( window) =>
				{
					Single.UITutorial.Cursor.Play( new Vector2( 300.0f, -225.0f ), false );
					window.Reward.Confirm.interactable = true;
					window.Reward.Confirm.onClick.AsObservable().First().TakeUntilDestroy( self ).Subscribe
					(
						_ =>
						{
							Single.Audio.PlayFX( "ef_ui_01" );
							Single.UITutorial.Cursor.Stop();
							window.Reward.Confirm.interactable = false;

							window.Dismiss();
						}
					);
				};

				// When the reward panel closes, its callback closes the gacha panel, which in turn
				// runs SendPacket through the close callback set in State_OpenPanel.
				Single.UITutorial.Open<Tutorial_GachaRewardPanel>
				(
					null,
					() =>
					{
						Single.UITutorial.Get<Tutorial_GachaPanel>().window.Close();
					}
				);
			}
		}

		public class State_SendPacket : ICoroutineState<GachaChapter>
		{
			public override void OnEnter()
			{
				// A non-zero result returns early and skips both the AppsFlyer event and the move
				// to Learn_Cook.
				Single.Web.RequestTutorialSaveChapter
				(
					(result) =>
					{
						if ( result.Result != 0 )
						{
							return;
						}
						// Appsflyer
						Dictionary<string, string> args = new Dictionary<string, string>();
						// Sends the tutorial event with an empty argument dictionary.
						AppsFlyer.trackRichEvent( "af_tutorial_gacha", args );

						Single.Tutorial.GoTo( TutorialChapter.Learn_Cook );
					},
					(int)Single.User.m_eCurrentTutorialChapter
				);
			}
		}
	}
}
