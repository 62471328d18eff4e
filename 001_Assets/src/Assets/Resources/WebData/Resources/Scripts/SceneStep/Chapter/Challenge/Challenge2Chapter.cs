/*
 * Runs a fixed tutorial chapter as a chain of coroutine states, where each state sets up UI or
 * user values and then calls stateMachine.Run for the next state from a callback such as a curtain
 * lift, a panel finishing, a button click or a timer. User stats are written straight onto
 * Single.User, so the chapter starts from set values whatever came before it. The flow goes from
 * loading, through the hunter panel, dialogue, recovery, serving, the recipe and serving panels,
 * the recipe reward and a level-up, and ends with a save request. A zero result from that request
 * moves the tutorial on to Synthesis_1.
 */
using System;
using UniRx;
using Cook2.Lib;
using Cook2.Town;
using Cook2Network;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
	/// <summary>
	/// Scene step that owns the state machine and hands itself to each state as self.
	/// </summary>
	public class Challenge2Chapter : ISceneStep
	{
		[Serializable]
		public class StateMachine : CoroutineStateMachine<State> { }

		/// <summary>
		/// Serializable subclass of the generic machine, so the field can hold a concrete type.
		/// </summary>
		public StateMachine stateMachine;


		#region SceneStep
		/// <summary>
		/// Every enum value gets one state object here. Run is only called from OnEnter and from
		/// the states themselves, so all registration is done before the first transition.
		/// </summary>
		protected override void  OnInitialize()
		{
			// Binds this step as the machine's owner before any state is registered.
			stateMachine.Initialize(this);

			stateMachine.Register(State.Load,                       new State_LoadUserData());
			stateMachine.Register(State.OpenChallengeHunterPanel,   new State_OpenChallengeHunterPanel());
			stateMachine.Register(State.Dialogue,                   new State_Dialogue());
			stateMachine.Register(State.Recovery,                   new State_Recovery());
			stateMachine.Register(State.Serving,                    new State_Serving());
			stateMachine.Register(State.OpenRecipePanel,            new State_OpenRecipePanel());
			stateMachine.Register(State.OpenChallengeServingPanel,  new State_OpenChallengeServingPanel());
			stateMachine.Register(State.RecipeReward,               new State_RecipeReward());
			stateMachine.Register(State.LevelUp,                    new State_LevelUp());
			stateMachine.Register(State.SendPacket,                 new State_SendPacket());
		}

		/// <summary>
		/// Each entry restarts the chapter from Load, which resets the user values again.
		/// </summary>
		protected override void OnEnter() { stateMachine.Run(State.Load); }

		/// <summary>
		/// Stops the machine when the step exits.
		/// </summary>
		protected override void OnExit() { stateMachine.Stop(); }
		#endregion


		#region State
		/// <summary>
		/// Declaration order matches the play order, but transitions come only from explicit Run
		/// calls, never from enum order.
		/// </summary>
		public enum State
		{
			Load,
			OpenChallengeHunterPanel,
			Dialogue,
			Recovery,
			Serving,
			OpenRecipePanel,
			OpenChallengeServingPanel,
			RecipeReward,
			LevelUp,
			SendPacket,
		}

		public class State_LoadUserData : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				// Fixed values are set so the chapter plays the same for every user.
				Single.User.Level       = 2;
				Single.User.Ruby        = 1;
				Single.User.Coin        = 400;
				Single.User.MaxBodyPowerPoint   = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.BodyPowerPoint      = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.MaxCookPoint        = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
				// Cook points start three below the maximum so the Recovery step has something to
				// refill. For example, a MaxCooking of 10 starts CookPoint at 7.
				Single.User.CookPoint           = Single.User.MaxCookPoint - 3;

				Single.UITutorial.SetVisibleHUD(true);
				Single.UITutorial.SetVisibleMainMenu(true);
				Single.UITutorial.SetVisibleQuickMenu(true);
				Single.UITutorial.MainMenu.CloseMenu(null);

				// If the curtain is down, the music is stopped and the next state waits until the
				// curtain has lifted. The challenge BGM starts only in that branch. Otherwise the
				// flow goes on at once with the current music.
				if( Single.UIGlobal.IsDownCurtain() )
				{
					Single.Audio.StopBGM();

					Single.UIGlobal.UpCurtainUI(()=>
					{
						Single.Audio.PlayBGM("bgm_challenge_01", true);
						self.stateMachine.Run(Challenge2Chapter.State.OpenChallengeHunterPanel);
					},
					string.Empty, true);
				}
				else
				{
					self.stateMachine.Run(Challenge2Chapter.State.OpenChallengeHunterPanel);
				}
			}
		}

		public class State_OpenChallengeHunterPanel : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				// An already open panel won't raise its open-ended event again, so the listener
				// path is skipped and Dialogue starts directly.
				if(Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.IsOpened())
				{
					self.stateMachine.Run (State.Dialogue);
				}
				else
				{
					// Old listeners are cleared first so repeated entries don't stack handlers
					// that would each run Dialogue.
					Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.onOpeneEnded.RemoveAllListeners ();
					Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.onOpeneEnded.AddListener((window)=>
					{
						self.stateMachine.Run (Challenge2Chapter.State.Dialogue);
					});

					Single.UITutorial.Open<Tutorial_ChallengeHunterPanel>((window)=>
					{
						// Script id 1 picks the challenge row. Both table lookups throw if the row
						// is missing, which stops the chapter.
						window.XMLScriptId = 1;

						BasicChallengeInfo      basicChallengeInfo      = Single.Table.GetBasicChallengeInfo(window.XMLScriptId);
						if(basicChallengeInfo == null)  throw new Exception("[Tutorial_ChallengePanel - OnOpen]BasicChallengeInfo Is Null");
						
						HunterInfo              hunterInfo              = Single.Table.GetHunterInfo(basicChallengeInfo.HunterID);
						if(hunterInfo == null) throw new Exception("[Tutorial_ChallengePanel - OnOpen]hunterInfo Is Null");
						
						window.MaxSatisfy.text          = basicChallengeInfo.HungryPoint.ToString();
						// The current satisfaction, the slider value and both ranking scores all
						// show half of HungryPoint. For example, 100 shows as 50 out of 100.
						window.CurrentSatisfy.text      = (basicChallengeInfo.HungryPoint / 2).ToString();
						window.SatisfySlider.minValue   = 0.0f;
						window.SatisfySlider.maxValue   = basicChallengeInfo.HungryPoint;
						window.SatisfySlider.value      = basicChallengeInfo.HungryPoint / 2;
						// The user is shown as the only ranked entry, in first place.
						window.RankingIndex.text        = "1";
						window.RankingName.text         = Single.User.NickName;
						window.RankingScore.text        = (basicChallengeInfo.HungryPoint / 2).ToString();
						window.TotalRankingIndex.text   = "1";
						window.TotalRankingName.text    = Single.User.NickName;
						window.TotalRankingScore.text   = (basicChallengeInfo.HungryPoint / 2).ToString();
					});
				}
			}
		}

		public class State_Dialogue : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>((window)=>
				{
					// The message comes from the dialogue table at index 0 of the current tutorial
					// chapter.
					window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
				},
				()=>
				{
					// Both timers start together, so the recovery count shows 1 at 0.2 s and
					// Recovery begins at 0.5 s, 0.3 s later.
					Single.Coroutine.WaitTime(()=>
					{
						Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RecoveryCount.text = 1.ToString();
					}, 0.2f);

					Single.Coroutine.WaitTime(()=>
					{
						self.stateMachine.Run(Challenge2Chapter.State.Recovery);
					},
					0.5f);
				});
			}
		}
		
		public class State_Recovery : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Cursor.Play(new Vector2(-430.0f, -280.0f));
				Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RecoveryButton.interactable = true;
				// First() handles one click only, and TakeUntilDestroy ties the subscription to
				// self.
				Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RecoveryButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe((_)=>
				{
					Single.Audio.PlayFX("ef_ui_01");

					Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RecoveryButton.interactable = false;
					Single.UITutorial.Cursor.Stop();
					
					
					// The recovery count drops to 0 and CookPoint refills to the level maximum,
					// which undoes the minus three from Load.
					Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RecoveryCount.text = 0.ToString();
					Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
					
					// The one-second wait delays the serve prompt after the refill.
					Single.Coroutine.WaitTime(()=>
					{
						self.stateMachine.Run(Challenge2Chapter.State.Serving);
					}, 
					1.0f);
				});
			}
		}
		
		public class State_Serving : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Cursor.Play(new Vector2(-145.0f, -280.0f));
				Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = true;
				// A single click moves on to the recipe panel; the button is disabled again so it
				// can't be pressed twice.
				Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe((_)=>
				{
					Single.Audio.PlayFX("ef_ui_01");

					Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = false;
					Single.UITutorial.Cursor.Stop();
					
					self.stateMachine.Run(Challenge2Chapter.State.OpenRecipePanel);
				});
			}
		}
		
		public class State_OpenRecipePanel : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				// The listener is attached before Open so it catches the open-ended event. The
				// card click closes the window, and the Open completion callback then starts the
				// serving panel.
				Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.RemoveAllListeners();
				Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.AddListener( ( window )=>
				{
					Single.UITutorial.Cursor.Play(new Vector2(-430.0f, -130.0f));
					Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = true;
					Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe((_)=>
					{
						Single.Audio.PlayFX("ef_ui_01");
						Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = false;
						Single.UITutorial.Cursor.Stop();
						window.Close();
					});
				});
				Single.UITutorial.Open<Tutorial_RecipePanel>((window)=>
				{
					// The card is filled from the shared fruit jelly model, which the serving
					// panel and the score display also use.
					window.Card.InitializeChallenge(CKSingleton<TutorialModels>.Instance.FruitJellyModel);
					window.SetSortIconUI(true);
				},
                ()=>
				{
					self.stateMachine.Run (Challenge2Chapter.State.OpenChallengeServingPanel);
				});
			}
		}
		
		public class State_OpenChallengeServingPanel : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_ChallengeServingPanel>((window)=>
				{
					// The hunter is hidden while the serving panel shows. The recipe's cookCost is
					// taken from CookPoint, which Recovery had just refilled.
					Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Hunter.SetVisible (false);
					
					window.RecipeModel = CKSingleton<TutorialModels>.Instance.FruitJellyModel;
					window.IsComplete = true;
					
					Single.User.CookPoint -= window.RecipeModel.RecipeData.cookCost;
				});
				
				// Hides the serve and recovery buttons on the hunter panel when the serving panel
				// runs its action.
				Single.UITutorial.Get<Tutorial_ChallengeServingPanel>().SetAction(()=>
				{
					Tutorial_ChallengeHunterPanel panel = Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>();
					panel.ServeButton.SetVisible (false);
					panel.RecoveryButton.SetVisible (false);
				});
				
				// On completion the hunter comes back and every score shows the model's
				// AttackPoint, which also drives the satisfaction slider.
				Single.UITutorial.Get<Tutorial_ChallengeServingPanel>().SetComplete((window)=>
				{
					Tutorial_ChallengeHunterPanel panel = Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>();

					panel.Hunter.SetVisible(true);

					panel.RankingName.text          = Single.User.NickName;
					panel.RankingScore.text         = CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint.ToString();
					panel.TotalRankingIndex.text    = "1";
					panel.TotalRankingName.text     = Single.User.NickName;
					panel.TotalRankingScore.text    = CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint.ToString();

					panel.SetSatisfySlider(CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint);
                    panel.RewardCount.SetVisible(true);

					// After one second the serving panel is dismissed, the balloon appears, and
					// the reward step begins.
					Single.Coroutine.WaitTime(()=>
					{
						window.Dismiss();

                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Balloon.SetActive(true);
                        self.stateMachine.Run(Challenge2Chapter.State.RecipeReward);
					},
					1.0f);
				});
			}
		}
		
		public class State_RecipeReward : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
                // The music changes from the challenge track to the floor track.
                Single.Audio.StopBGM();
                Single.Audio.PlayBGM("bgm_floor_01", true);

                // The serve button is swapped for the reward button in the same area, and the
                // cursor moves to point at it.
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.SetVisible(false);
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.SetVisible(true);

                Single.UITutorial.Cursor.Play(new Vector2(-150.0f, -280.0f));
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.interactable = true;
                // One click closes the hunter panel and opens the reward panel for the powder
                // recipe. The LevelUp state runs when the reward panel finishes.
                Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe((_) =>
                    {
                        Single.Audio.PlayFX("ef_ui_01");
                        Single.UITutorial.Cursor.Stop();

                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.interactable = false;

                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Balloon.SetActive(false);
                        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.Close();

                        Single.UITutorial.Open<Tutorial_RecipeRewardPanel>((window)=>
                        {
                            window.InitializeRecipeCard(Single.Tutorial.POWDER_RECIPE_ID);
                            window.InitializeRecipeDescription(Single.Tutorial.POWDER_RECIPE_ID);
                        },
                        ()=>
                        {
                            self.stateMachine.Run (Challenge2Chapter.State.LevelUp);
                        });
                    });
			}
		}
		
		public class State_LevelUp : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				// The level is raised to 3, and body and cook points are set to full from that
				// level's table row.
				Single.User.Level               = 3;
				Single.User.MaxBodyPowerPoint   = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.BodyPowerPoint      = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.MaxCookPoint        = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
				Single.User.CookPoint           = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

				// After a 0.3 s pause the level-up panel opens with no setup callback. Its
				// completion callback sends the save request.
				Single.Coroutine.WaitTime(()=>
				{
					Single.UITutorial.Open<Tutorial_RestaurantLevelupPanel>(null,
					()=>
					{
						self.stateMachine.Run(Challenge2Chapter.State.SendPacket);
					});
				}, 
				0.3f);
			}
		}
		
		public class State_SendPacket : ICoroutineState<Challenge2Chapter>
		{
			public override void OnEnter()
			{
				// The current chapter is sent as an int. A nonzero result returns without moving
				// on, so the flow stops here with no retry in this step.
				Single.Web.RequestTutorialSaveChapter((result)=>
				{
					if(result.Result != 0) return;
				
					Single.Tutorial.GoTo(TutorialChapter.Synthesis_1);
				},
				((int)Single.User.m_eCurrentTutorialChapter));
			}
		}
		#endregion
	}
}
