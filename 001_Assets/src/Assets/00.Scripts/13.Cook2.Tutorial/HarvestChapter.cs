/*
 * Runs a scripted farm harvest tutorial as a chain of coroutine states, each of which ends by
 * calling stateMachine.Run on the next one. OnInitialize registers one instance per State value,
 * and OnEnter starts the chain at LoadFarm one frame later. The flow is: load the farm and fixed
 * user values, show three dialogues, have the player pick the first plot three times, plant, skip
 * the cooldown with a ruby, harvest, collect the reward and press back. State_Dialogue and
 * State_SelectPlantation are reused, so whoever runs them first sets their DialogueIndex or
 * NextState. The last state saves the chapter to the server and moves on to the next tutorial
 * chapter.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UniRx;
using UniRx.Triggers;
using Cook2.Town;
using Cook2.Lib;
using Cook2.Tutorial;
using GameProtocol;

namespace Cook2.Tutorial
{
	/// <summary>
	/// Scene step for this tutorial chapter; all of its behavior lives in the nested state classes
	/// below.
	/// </summary>
	public class HarvestChapter : ISceneStep
	{
		/// <summary>
		/// The declaration order does not drive the flow; each state names its successor explicitly
		/// through stateMachine.Run.
		/// </summary>
		public enum State
		{
			LoadFarm,
			LoadUserData,
			Dialogue,
			SelectPlantation,
			OpenWorkPanel,
			Plantation,
			OpenCoolTimeUI,
			HarvestDialogue,
			OpenHarvestUI,
			OpenRewardPanel,
			ExitDialogue,
			Exit,
			SendPacket
		}

		/// <summary>
		/// Non-generic subclass of the generic machine, so the field can be marked [Serializable]
		/// and shown in the Unity inspector.
		/// </summary>
		[Serializable]
		public class StateMachine : CoroutineStateMachine<State> {}
		public StateMachine stateMachine;

		public SpineController FarmBg;
		/// <summary>
		/// LoadFarm and SelectPlantation index this array directly, so it must hold at least four
		/// plot controllers.
		/// </summary>
		public SpineController[] Plantation;
		public Tutorial_PlantationObject PlantationObject;
		/// <summary>
		/// Handle to the twinkle effect. OpenCoolTimeUI sets it, and OpenHarvestUI destroys it once
		/// every crop is harvested.
		/// </summary>
		[HideInInspector]
		public GameObject m_twinkleEffect;

		protected override void OnInitialize()
		{
			// Initialize is called before the states are registered, and every state must be
			// registered before Run can reach it.
			stateMachine.Initialize(this);
			stateMachine.Register(State.LoadFarm, new State_LoadFarm());
			stateMachine.Register(State.LoadUserData, new State_LoadUserData());
			stateMachine.Register(State.Dialogue, new State_Dialogue());
			stateMachine.Register(State.SelectPlantation, new State_SelectPlantation());
			stateMachine.Register(State.OpenWorkPanel, new State_OpenWorkPanel());
			stateMachine.Register(State.Plantation, new State_Plantation());
			stateMachine.Register(State.OpenCoolTimeUI, new State_OpenCoolTimeUI());
			stateMachine.Register(State.HarvestDialogue, new State_HarvestDialogue());
			stateMachine.Register(State.OpenHarvestUI, new State_OpenHarvestUI());
			stateMachine.Register(State.OpenRewardPanel, new State_OpenRewardPanel());
			stateMachine.Register(State.ExitDialogue, new State_ExitDialogue());
			stateMachine.Register(State.Exit, new State_Exit());
			stateMachine.Register(State.SendPacket, new State_SendPacket());
			PlantationObject.InitializePlantation();
		}

		protected override void OnEnter()
		{
			// The first state is started one frame after entering instead of inside OnEnter
			// itself.
			Single.Coroutine.NextFrame(() =>
			{
				stateMachine.Run(State.LoadFarm);
			});
		}
		
		protected override void OnExit()
		{
			stateMachine.Stop();
		}

		public class State_LoadFarm : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				// Sets a fixed camera position; the hard-coded cursor positions and click bounds
				// used later assume this view.
				Camera.main.transform.SetPosition(new Vector3(0f, 0f, -300f));

				self.FarmBg.SetSpineData(Single.Resource.GetSkeleton("Town/Farm/Town_farm_bg"));
				self.FarmBg.PlayAnimation("fl_loop", true);
				// Plot 0 is shown as cultivated and is the only one the tutorial lets the player
				// click. Plots 1 and 2 use the normal skeleton, and plot 3 uses the event
				// skeleton, all left uncultivated.
				self.Plantation[0].SetSpineData(Single.Resource.GetSkeleton("Town/Farm/Town_plant_normal_common"));
				self.Plantation[0].PlayAnimation("fl_cultivate");
				self.Plantation[1].SetSpineData(Single.Resource.GetSkeleton("Town/Farm/Town_plant_normal_common"));
				self.Plantation[1].PlayAnimation("fl_uncultivated");
				self.Plantation[2].SetSpineData(Single.Resource.GetSkeleton("Town/Farm/Town_plant_normal_common"));
				self.Plantation[2].PlayAnimation("fl_uncultivated");
				self.Plantation[3].SetSpineData(Single.Resource.GetSkeleton("Town/Farm/Town_plant_event_common"));
				self.Plantation[3].PlayAnimation("fl_uncultivated");
				
				// Moves on at once, with no wait for the spine data to load.
				self.stateMachine.Run(State.LoadUserData);
			}
		}

		public class State_LoadUserData : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				// Replaces the user's values with fixed tutorial ones. Vital and cooking points
				// are filled to the maximums in the level table row for level 4. The single ruby
				// is spent later in OpenCoolTimeUI.
				Single.User.Level = 4;
				Single.User.Ruby = 1;
				Single.User.Coin = 400;
				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

				// If the curtain is down, the first dialogue waits until the curtain has gone up.
				// Both branches configure the shared states in the same way.
				if (Single.UIGlobal.IsDownCurtain())
				{
					Single.UIGlobal.UpCurtainUI(() =>
					{
						// First dialogue (index 0), then a plot click that leads to the work
						// panel.
						self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
						self.stateMachine.GetState<State_Dialogue>().NextState = State.SelectPlantation;
						self.stateMachine.GetState<State_SelectPlantation>().NextState = State.OpenWorkPanel;
						self.stateMachine.Run(State.Dialogue);
					});
				}
				else
				{
					self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
					self.stateMachine.GetState<State_Dialogue>().NextState = State.SelectPlantation;
					self.stateMachine.GetState<State_SelectPlantation>().NextState = State.OpenWorkPanel;
					self.stateMachine.Run(State.Dialogue);
				}				
			}
		}

		public class State_Dialogue : ICoroutineState<HarvestChapter>
		{
			/// <summary>
			/// Set by the caller before each Run. The registered instance is reused, so these
			/// values stay until they are overwritten.
			/// </summary>
			public int DialogueIndex { get; set; }
			public State NextState { get; set; }

			public override void OnEnter()
			{
				// The first callback fills the panel with the line for the current chapter at
				// DialogueIndex. The second runs NextState when the panel closes.
				Single.UITutorial.Open<Tutorial_DialoguePanel>(
					window => window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex)),
					() => self.stateMachine.Run(NextState)
				);
			}
		}

		public class State_SelectPlantation : ICoroutineState<HarvestChapter>
		{
			public State NextState { get; set; }

			public override void OnEnter()
			{
				Single.UITutorial.Cursor.Play(new Vector2(-80f, 35f));

				// The click area is a 2 by 2 square centered on plot 0's local position. For
				// example, a plot at (3, 5) gives x from 2 to 4 and y from 4 to 6, and the mouse
				// position is converted to a world point before the test.
				var bound = new Rect(self.Plantation[0].transform.localPosition.x - 1f, self.Plantation[0].transform.localPosition.y - 1f, 2f, 2f);
				// First() takes only one matching click, and TakeUntilDestroy ends the
				// subscription if self is destroyed, so each pass through this state advances
				// once.
				self.Plantation[0].UpdateAsObservable()
					.Select(_ => Camera.main.ScreenToWorldPoint(Input.mousePosition))
					.Where(v => Input.GetMouseButtonDown(0) == true && bound.Contains(v) == true)
					.First()
					.TakeUntilDestroy(self)
					.Subscribe(_ =>
					{
						Single.Audio.PlayFX("ef_ui_01");
						Single.UITutorial.Cursor.Stop();
						self.stateMachine.Run(NextState);
					});
			}
		}

		public class State_OpenWorkPanel : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				// The listener is registered before Open, so it is already in place when the
				// opening animation ends. It then enables the work button for one click, which
				// closes the window.
				Single.UITutorial.Get<Tutorial_PlantationWorkPanel>().window.onOpeneEnded.AddListener((window) =>
				{
					Single.UITutorial.Cursor.Play(new Vector2(220f, -200f));
					Single.UITutorial.Get<Tutorial_PlantationWorkPanel>().buttonWork.interactable = true;
					Single.UITutorial.Get<Tutorial_PlantationWorkPanel>().buttonWork.onClick.AsObservable()
						.First()
						.TakeUntilDestroy(self)
						.Subscribe(_ =>
						{
							Single.Audio.PlayFX("ef_ui_01");
							Single.UITutorial.Cursor.Stop();
							Single.UITutorial.Get<Tutorial_PlantationWorkPanel>().buttonWork.interactable = false;
							window.Close();
						});
				});

				// When the work panel closes, the second dialogue (index 1) plays and then leads
				// to planting.
				Single.UITutorial.Open<Tutorial_PlantationWorkPanel>(null, () =>
				{
					self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 1;
					self.stateMachine.GetState<State_Dialogue>().NextState = State.Plantation;
					self.stateMachine.Run(State.Dialogue);
				});
			}
		}

		public class State_Plantation : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				self.PlantationObject.chefView.SetVisible(true);
				// Shows the chef with a farm AI controller on the plantation grid and starts it
				// looking for a crop.
				self.PlantationObject.chefView.SetController<ChefController_FarmAI>(new ChefController_FarmAI(self.PlantationObject.farmGrid)).FindCrop();
				self.PlantationObject.DoCrops(crop =>
				{
					crop.SetVisible(true);
					crop.SetPlantingState();
				});

				Single.Audio.PlayFX("ef_ui_17");
				Single.Audio.PlayFX("ef_ui_20", false, Constants.TownShefSoundIndex.ToString());
				Single.TownEffect.Play(self.PlantationObject.transform, "PlantationEffect_StartNormal", 1.5f);
				// Waits 1.5 s, the same length as the start effect, then sends the player back to
				// plot 0. This time the click opens the cooldown UI.
				Single.Coroutine.WaitTime(() =>
				{

					self.stateMachine.GetState<State_SelectPlantation>().NextState = State.OpenCoolTimeUI;
					self.stateMachine.Run(State.SelectPlantation);
				},1.5f);
			}
		}

		public class State_OpenCoolTimeUI : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.PlantationCooltimeUI.SetVisible(true);
				Single.UITutorial.PlantationCooltimeUI.transform.localPosition = new Vector2(-80f, 130f);
				Single.UITutorial.Cursor.Play(new Vector2(15f, 145f));
				// The ruby button is only enabled for the single click handled below.
				Single.UITutorial.PlantationCooltimeUI.rubyButton.interactable = true;

				Single.UITutorial.PlantationCooltimeUI.rubyButton.onClick.AsObservable()
						.First()
						.TakeUntilDestroy(self)
						.Subscribe(_ =>
						{
							Single.Audio.PlayFX("ef_ui_01");
							Single.UITutorial.Cursor.Stop();
							Single.UITutorial.PlantationCooltimeUI.rubyButton.interactable = false;
							Single.UITutorial.PlantationCooltimeUI.SetVisible(false);
							// Uses up the one ruby given in LoadUserData to finish the crops
							// instantly.
							Single.User.Ruby = 0;
							self.PlantationObject.DoCrops((crop) =>
							{
								crop.SetVisible(true);
								crop.SetCompleteState();
							});

							Single.Audio.PlayFX("ef_ui_16", false, Constants.DragSoundIndex.ToString());
							Single.TownEffect.Play(self.PlantationObject.transform, "PlantationEffect_Complete", 1.8f);
							// The handle is kept so the looping twinkle can be removed after the
							// harvest.
							self.m_twinkleEffect = Single.TownEffect.Play(self.PlantationObject.transform, "PlantationEffect_Twinkle");
							self.PlantationObject.chefView.SetState(ChefView_Object.State.joy);
							self.stateMachine.Run(State.HarvestDialogue);
						});
			}
		}

		public class State_HarvestDialogue : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>(
					window => window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 2)),
					() => {
						self.stateMachine.GetState<State_SelectPlantation>().NextState = State.OpenHarvestUI;
						self.stateMachine.Run(State.SelectPlantation);
					}
				);
			}
		}

		public class State_OpenHarvestUI : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				self.PlantationObject.ShowToolUI(true);
				self.PlantationObject.toolUI.SetPlantation(self.PlantationObject);
				// Each "Harvested" message triggers a recount of all the crops.
				self.PlantationObject.messenger.AddListener("Harvested", OnCompleteHarvest);
			}

			private void OnCompleteHarvest(Message m)
			{
				// Counts the crops in the Harvest state. With four crops and three harvested,
				// nothing happens; the fourth message advances the state. An empty crop list
				// advances on the first message.
				int accCnt = 0;
				for (int i = 0; i < self.PlantationObject.cropList.Count; i++)
				{
					if (self.PlantationObject.cropList[i].state == PlantationView_CropObject.State.Harvest)
					{
						accCnt += 1;
					}
				}

				if (accCnt >= self.PlantationObject.cropList.Count)
				{
					// Removing the listener first keeps later "Harvested" messages from running
					// the reward state again.
					self.PlantationObject.messenger.RemoveListener("Harvested", OnCompleteHarvest);
					self.PlantationObject.chefView.SetVisible(false);
					self.PlantationObject.toolUI.SetVisible(false);
					// The effect may not exist, so it is checked before it is destroyed.
					if (self.m_twinkleEffect != null)
					{
						self.m_twinkleEffect.transform.DestroyGameObject();
					}

					self.stateMachine.Run(State.OpenRewardPanel);
				}
			}
		}

		public class State_OpenRewardPanel : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				// As with the work panel, the close button becomes clickable only after the
				// opening animation ends, and one click closes the window.
				Single.UITutorial.Get<Tutorial_PlantationRewardPanel>().window.onOpeneEnded.AddListener((window) =>
				{
					Single.UITutorial.Cursor.Play(new Vector2(0f, -250f));
					window.closeButton.interactable = true;
					window.closeButton.onClick.AsObservable()
							.First()
							.TakeUntilDestroy(self)
							.Subscribe(_ =>
							{
								Single.Audio.PlayFX("ef_ui_01");
								Single.UITutorial.Cursor.Stop();
								window.closeButton.interactable = false;
								window.Close();
							});
				});

				// Builds the reward list shown in the panel: a single material entry with a
				// quantity of 1.
				var materialList = new System.Collections.Generic.List<MaterialModel>()
				{
					new MaterialModel(10070u, 1)
				};

				Single.UITutorial.Open<Tutorial_PlantationRewardPanel>(window =>
				{
					window.SetController<Tutorial_PlantationRewardController>(new Tutorial_PlantationRewardController(materialList));
				}, () => {
					// Closing the reward panel leads to the final dialogue.
					self.stateMachine.Run(State.ExitDialogue);
				});
			}
		}

		public class State_ExitDialogue : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				Single.UITutorial.Open<Tutorial_DialoguePanel>(
					window => window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 3)),
					() => self.stateMachine.Run(State.Exit)
				);
			}
		}

		public class State_Exit : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				// The back button is shown and enabled only for this step, and then hidden again
				// after one click.
				Single.UITutorial.BackButton.SetVisible(true);
				Single.UITutorial.Cursor.Play(new Vector2(-582f, 220f));
				Single.UITutorial.BackButton.interactable = true;
				Single.UITutorial.BackButton.onClick.AsObservable()
						.First()
						.TakeUntilDestroy(self)
						.Subscribe(__ =>
						{
							Single.Audio.PlayFX("ef_ui_01");
							Single.UITutorial.Cursor.Stop();
							Single.UITutorial.BackButton.interactable = false;
							Single.UITutorial.BackButton.SetVisible(false);
							self.stateMachine.Run(State.SendPacket);
						});
			}
		}

		public class State_SendPacket : ICoroutineState<HarvestChapter>
		{
			public override void OnEnter()
			{
				// Saves the current chapter on the server. If the result is anything other than
				// success, the callback returns and the tutorial stays at this step.
				Single.Web.RequestTutorialSaveChapter((result) =>
				{
					if (result.Result != (int)GameErrorCode.ERROR_SUCCESS)
					{
						return;
					}

					// The next chapter starts only after a successful save.
					Single.Tutorial.GoTo(Cook2Network.TutorialChapter.GoAcademy);
				}, (int)Single.User.m_eCurrentTutorialChapter);
			}
		}
	}
}
