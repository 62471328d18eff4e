/*
 * Plays the chef level-up presentation on the view's state machine and then hands out rewards.
 * Initialization blocks the capture panel's close check, shows a float icon, loads the chef's
 * spine, registers five states and starts Start, then fills the description from the model's
 * level. Animation completion moves Start to Action to Loop. Background clicks skip ahead: Start
 * to SkipLoop, Action to Loop, and Loop or SkipLoop to End. End chains the reward popups, tears
 * down the capture panel and dismisses the view, while OnRelease undoes the float icon and the
 * click listener.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2.Lib;
using Cook2;

using Cook2.MVC;
using Cook2.CommonReward;

namespace Cook2.Town
{
	public class ChefController_LevelUpEffect
		: Cook2.MVC.IController<ChefModel, ChefView_LevelUpEffect>
	{
		/// <summary>
		/// Level at which the max-level text and the max-level reward are used. State_End keeps its
		/// own copy, so change both.
		/// </summary>
		const uint MAX_SHEF_LEVEL = (uint)15;

		/// <summary>
		/// String table IDs read through Single.Table.GetString.
		/// </summary>
		const uint LEVEL_UP = 4070027;  //요리사{0}의 레벨이 {1}로가 되었습니다.
		const uint LEVEL_UP_MAX = 4070028;
		const uint SKILL_ADD_FOUND = 4070029;

		/// <summary>
		/// Passed on to State_End, which uses them to decide which reward popups to open.
		/// </summary>
		bool IsRewardByChefLevelUp = false;
		bool IsRewardByHarvest = false;

		//- 생성자
		public ChefController_LevelUpEffect(bool isRewardByChefLevelUp, bool isRewardByHarvest)
		{
			IsRewardByChefLevelUp = isRewardByChefLevelUp;
			IsRewardByHarvest = isRewardByHarvest;
		}

		protected override void OnInitialize()
		{
			PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
			// Set back to true at the end of State_End.
			pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.ChefLevelUp, false);

			// Undone by Single.Orca.RollBack in OnRelease.
			Single.Orca.ShowFloatIcon("ChefView_LevelUpEffect");

			// 1. 요리사 일러스트 설정
			view.chefSpine.SetSpineObject(model.GetSpineData(), 1.0f);
			view.chefSpine.SetRaycastTarget(false);

			// 2. 초기화 상태 Enter
			view.m_StateMachine.Initialize(view);
			view.m_StateMachine.Register(ChefView_LevelUpEffect.State.Start, new State_Start());
			view.m_StateMachine.Register(ChefView_LevelUpEffect.State.Action, new State_Action());
			view.m_StateMachine.Register(ChefView_LevelUpEffect.State.Loop, new State_Loop());
			view.m_StateMachine.Register(ChefView_LevelUpEffect.State.SkipLoop, new State_SkipLoop());
			view.m_StateMachine.Register(ChefView_LevelUpEffect.State.End, new State_End(IsRewardByChefLevelUp, IsRewardByHarvest));

			view.m_StateMachine.Run(ChefView_LevelUpEffect.State.Start);

			view.window.background.onClick.AddListener(OnClick);

			if (model != null)
			{
				// 레벨업 내용 갱신
				Single.Audio.PlayFX("ef_ui_41", false, string.Empty);

				// At level 15 or more the max-level text is used. At level 14, LEVEL_UP is filled
				// with the chef's name and "14".
				float characterMaxLevel = model.GetLevel();
				float maxLevel = MAX_SHEF_LEVEL;		//-- 요리사 최대 레벨

				if (characterMaxLevel >= maxLevel)
				{
					var parameters = new Dictionary<string, string>();
					parameters.Add("characterid", model.GetCharacterID().ToString());
					AppsFlyer.trackRichEvent("af_chef_maxlevel", parameters);

					string talen0Name = model.GetTalent0Name();
					string talen1Name = model.GetTalent1Name();

					// A second talent name of "???" gives only the max-level line. Any other name
					// appends a line from SKILL_ADD_FOUND with the chef and talent names.
					if (talen1Name == "???")
					{
						view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(LEVEL_UP_MAX), model.GetName());
					}
					else
					{
						view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(LEVEL_UP_MAX), model.GetName());
						view.descriptionText.text += "\n";
						view.descriptionText.text += StringUtility.ReplaceByParameter(Single.Table.GetString(SKILL_ADD_FOUND), model.GetName(), talen1Name);
					}
				}
				else
				{
					string talen0Name = model.GetTalent0Name();
					string talen1Name = model.GetTalent1Name();

					// 요리사 XX의 레벨이 XX로 상승했습니다.(+스킬,+특기 는 없음)
					view.descriptionText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(LEVEL_UP), model.GetName(), model.GetLevel().ToString());
				}

			}
		}

		protected override void OnRelease()
		{
			Single.Orca.RollBack();
			view.window.background.onClick.RemoveListener(OnClick);
			view.m_StateMachine.Release();
		}

		void OnClick(UGUIButton button)
		{
			// States not listed here, such as End, ignore the click.
			switch (view.m_StateMachine.current)
			{
				// 스킵
				case ChefView_LevelUpEffect.State.Start:
					view.m_StateMachine.Run(ChefView_LevelUpEffect.State.SkipLoop);
					break;
				case ChefView_LevelUpEffect.State.Action:
					view.m_StateMachine.Run(ChefView_LevelUpEffect.State.Loop);
					break;
				case ChefView_LevelUpEffect.State.Loop:
					{
						view.m_StateMachine.Run(ChefView_LevelUpEffect.State.End);
					}
					break;
				case ChefView_LevelUpEffect.State.SkipLoop:
					{
						view.m_StateMachine.Run(ChefView_LevelUpEffect.State.End);
					}
					break;
			}
		}

		#region State_Start
		public class State_Start : Cook2.Lib.ICoroutineState<ChefView_LevelUpEffect>
		{
			public override void OnEnter()
			{
				self.FadeInBackground();
				self.chefSpine.PlayAnimation("fl_idle", null, null, false);
				self.levelUpSpine.SetVisible(true);
				// Only this back spine's completion callback advances to Action. The front spine
				// plays the same clip with no callback.
				self.levelUpSpine.PlayAnimation("fl_start", null,
				() =>
				{
					self.m_StateMachine.Run(ChefView_LevelUpEffect.State.Action);
				}, false);

				self.levelUpFrontSpine.SetVisible(true);
				self.levelUpFrontSpine.PlayAnimation("fl_start", null, null, false);
			}
		}
		#endregion

		#region State_Action
		public class State_Action : Cook2.Lib.ICoroutineState<ChefView_LevelUpEffect>
		{
			public override void OnEnter()
			{
				if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
				{
					// Opens the capture popup unless capture is disabled. Both its "confirm" and
					// "update" events go to the view's handler, and State_End removes them.
					Single.UIPanel.OpenPopup<PleasureCapturePanel>(window =>
					{
						window.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.LevelUp_Chef;
						window.AddEventListener("confirm", self.onEventPleasureCapture);
						window.AddEventListener("update", self.onEventPleasureCapture);
					});
				}

				Single.TownSound.PlaySFX_LevelUp();
				self.chefSpine.PlayAnimationLoop("fl_joy");
				self.levelUpSpine.SetVisible(true);
				// Finishing the action clip moves on to Loop. The loop states pass true as the
				// last argument instead.
				self.levelUpSpine.PlayAnimation("fl_action", null, () =>
				{
					self.m_StateMachine.Run(ChefView_LevelUpEffect.State.Loop);
				}, false);

				self.levelUpFrontSpine.SetVisible(true);
				self.levelUpFrontSpine.PlayAnimation("fl_action", null, null, false);
				self.AnimationDesc();
			}
		}
		#endregion

		#region State_Loop
		public class State_Loop : Cook2.Lib.ICoroutineState<ChefView_LevelUpEffect>
		{
			public override void OnEnter()
			{
				// Cancels tweens on the description and forces its resting state, scale 1 at (0,
				// -270), so a click during its animation still leaves it in place.
				LeanTween.cancel(self.description);
				self.description.SetActive(true);
				self.description.transform.localScale = Vector3.one;
				self.description.transform.localPosition = (Vector2)(new Vector2(0.0f, -270.0f));

				self.levelUpSpine.SetVisible(true);
				self.levelUpSpine.PlayAnimation("fl_loop", null, null,true);

				self.levelUpFrontSpine.SetVisible(true);
				self.levelUpFrontSpine.PlayAnimation("fl_loop", null,null,true);
			}
		}
		#endregion

		#region State_SkipLoop
		public class State_SkipLoop : Cook2.Lib.ICoroutineState<ChefView_LevelUpEffect>
		{
			public override void OnEnter()
			{
				// Skipping from Start never enters Action, so this state repeats Action's popup,
				// sound and joy pose along with Loop's description layout.
				if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
				{
					Single.UIPanel.OpenPopup<PleasureCapturePanel>(window =>
					{
						window.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.LevelUp_Chef;
						window.AddEventListener("confirm", self.onEventPleasureCapture);
						window.AddEventListener("update", self.onEventPleasureCapture);
					});
				}

				LeanTween.cancel(self.description);
				self.description.SetActive(true);
				self.description.transform.localScale = Vector3.one;
				self.description.transform.localPosition = (Vector2)(new Vector2(0.0f, -270.0f));

				Single.TownSound.PlaySFX_LevelUp();
				self.chefSpine.PlayAnimationLoop("fl_joy");
				self.levelUpSpine.SetVisible(true);
				self.levelUpSpine.PlayAnimation("fl_loop", null, null, true);

				self.levelUpFrontSpine.SetVisible(true);
				self.levelUpFrontSpine.PlayAnimation("fl_loop", null, null, true);
			}
		}
		#endregion

		#region State_End
		public class State_End : Cook2.Lib.ICoroutineState<ChefView_LevelUpEffect>
		{
			/// <summary>
			/// Same value as the controller's constant. The level check below uses it to pick
			/// between the two reward models.
			/// </summary>
			const uint MAX_SHEF_LEVEL = (uint)15;

			bool IsRewardByChefLevelUp = false;
			bool IsRewardByHarvest = false;

			//- 생성자
			public State_End(bool isRewardByChefLevelUp, bool isRewardByHarvest)
			{
				IsRewardByChefLevelUp = isRewardByChefLevelUp;
				IsRewardByHarvest = isRewardByHarvest;
			}

			public override void OnEnter()
			{
				Single.UITown.m_pExitButtons.SetVisible(true);
				
				if (IsRewardByChefLevelUp)
				{
					// The level-up reward comes first. Its close callback opens the harvest reward
					// when that flag is set, and the last popup to close returns the plantation
					// step to its Plantation state. With neither flag set, no popup opens and that
					// state is not run here.
					CommonRewardModel rewardModel;
					//------ [Note] : 최대 레벨 보상으로서, Table에서 수동으로 값을 추가해줘야 한다
					if (((ChefModel)self.model).GetLevel() >= MAX_SHEF_LEVEL)
					{
						rewardModel = new CommonRewardModel(4070031);
					}
					else
					{
						rewardModel = new CommonRewardModel(4070030);
					}

					Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window =>
					{
						// The plantation step switches to its extra-reward scene, then each reward
						// window is released and re-initialized with its model and an Extra reward
						// controller.
						Single.TownStep.GetCurrent<TownStep_Plantation>().ExtraRewardScene();

						window.Release();
						window.Initialize(rewardModel, new Cook2.CommonReward.RewardController_Extra());
					},
					() =>
					{
						if (IsRewardByHarvest)
						{
							CommonRewardModel model = new CommonRewardModel(11010057);

							Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window =>
							{
								Single.TownStep.GetCurrent<TownStep_Plantation>().ExtraRewardScene();

								window.Release();
								window.Initialize(model, new Cook2.CommonReward.RewardController_Extra());
							},
							() =>
							{
								Single.TownStep.GetCurrent<TownStep_Plantation>().stateMachine.Run(TownStep_Plantation.State.Plantation);
							});
						}
						else
						{
							Single.TownStep.GetCurrent<TownStep_Plantation>().stateMachine.Run(TownStep_Plantation.State.Plantation);
						}
					});
				}
				else if(IsRewardByHarvest && !IsRewardByChefLevelUp)
				{
					// Reached only for a harvest reward on its own: one popup, then back to
					// Plantation.
					CommonRewardModel model = new CommonRewardModel(11010057);

					Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window =>
					{
						Single.TownStep.GetCurrent<TownStep_Plantation>().ExtraRewardScene();

						window.Release();
						window.Initialize(model, new Cook2.CommonReward.RewardController_Extra());
					},
					() =>
					{
						Single.TownStep.GetCurrent<TownStep_Plantation>().stateMachine.Run(TownStep_Plantation.State.Plantation);
					});
				}

				PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
				// Removes the listeners added in State_Action or State_SkipLoop, dismisses the
				// panel and restores the close check blocked in OnInitialize, all before the view
				// itself is dismissed.
				pleasurePanel.RemoveEventListener("confirm", self.onEventPleasureCapture);
				pleasurePanel.RemoveEventListener("update", self.onEventPleasureCapture);
				pleasurePanel.Dismiss();
				pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.ChefLevelUp, true);
				self.Dismiss();
			}
		}
		#endregion
	}
}
