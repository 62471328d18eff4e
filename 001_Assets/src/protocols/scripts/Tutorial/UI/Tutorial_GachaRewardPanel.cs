/*
 * Plays the tutorial gacha reward sequence with four Spine graphics, then reveals a recipe card.
 * OnInitialize loads the skeletons hidden and prepares the card, and OnOpen starts the NPC and
 * stove tracks on the next frame. Each Complete handler removes itself and advances its state
 * field. The NPC goes start, eggshot_1, process, then hides. The stove goes start, eggshot_1
 * (starting the egg), process (starting the shine and the reward), action, then a loop. OnComplete
 * is raised once, after the card opens.
 */
using System;

using UnityEngine;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class Tutorial_GachaRewardPanel : Town.IWindowView
	{
		[Serializable]
		public class UIReward
		{
			public UnityEngine.UI.Image Title;
			public UnityEngine.UI.Button OneMore;
			public UnityEngine.UI.Button Confirm;

			/// <summary>
			/// Created at runtime by Initialize rather than assigned in the inspector, and reused
			/// on later Initialize calls.
			/// </summary>
			[HideInInspector]
			public CardAnimation Card;
			public Transform CardParent;
			
			public void Initialize()
			{
				UGUIExpansion.SetVisible(Title, false);
				UGUIExtension.SetVisible(OneMore, false);
				UGUIExtension.SetVisible(Confirm, false);

				if (Card == null)
				{
					Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
					Card.SetParent(CardParent, false);

					Card.transform.localPosition = Vector2.zero;
					Card.transform.localScale = Vector2.one;
				}

				// A reused card is reset and hidden, then loaded with the fruit jelly recipe card
				// data and a quantity argument of 1.
				Card.Reset();
				Card.gameObject.SetActive(false);

				Card.SetCardInfo(CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeCardData, CGachaItemKind.RECIPE, 1);
			}

			public void Open()
			{
				UGUIExpansion.SetVisible(Title, true);
				Card.gameObject.SetActive(true);
				// OneMore stays hidden, so Confirm is the only button shown with the card.
				UGUIExtension.SetVisible(Confirm, true);
				Card.OpenCard();

				Single.Audio.PlayFX("ef_ui_18_1");
			}
		}
		
		public SpineUI Stove;
		public SpineUI NPC;
		public SpineUI Egg;
		public SpineUI Effect;

		public UIReward Reward;

		/// <summary>
		/// Called once when the sequence ends, then cleared, so a later run needs a new handler.
		/// </summary>
		public Action<Tutorial_GachaRewardPanel> OnComplete;

		/// <summary>
		/// Enum member names double as Spine animation names through ToString, so each state must
		/// match an animation in its skeleton. The NPC and egg states start at their enum defaults,
		/// while stove and shine start at their first steps.
		/// </summary>
		public GachaPanel.NPCAnimationState m_NPCAnimationState;
		public GachaPanel.StoveAnimationState m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_start;
		public GachaPanel.EggAnimationState m_EggAnimationState;
		public GachaPanel.ShineAnimationState m_ShineAnimationState = global::GachaPanel.ShineAnimationState.fl_action_gacha_0;

		#region Overrides

		protected override void OnInitialize()
		{
			Stove.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_gacha_stove"), 0.01f);
			Stove.SetVisible(false);

			NPC.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_gacha_npc_00"), 0.01f);
			NPC.SetVisible(false);

			Egg.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_gacha_egg"), 0.01f);
			// The egg skin is chosen before PlayAnimation initializes the graphic, so the gold
			// skin applies.
			Egg.graphic.initialSkinName = GachaPanel.GachaEggType.gold.ToString();
			Egg.SetVisible(false);

			Effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_common_shine"), 0.01f);
			Effect.SetVisible(false);

			Reward.Initialize();
			base.OnInitialize();
		}

		protected override void OnOpen()
		{
			base.OnOpen();
			Single.Coroutine.NextFrame(() => { PlayAnimation(); });
			
		}

		protected override void OnClose()
		{
			base.OnClose();
		}

		#endregion

		#region InnerMethods

		public void PlayAnimation()
		{
			// The stove skin is set before the overload calls Initialize(true), which rebuilds the
			// graphic with it.
			Stove.graphic.initialSkinName = GachaPanel.StoveKind.normal.ToString();
			PlayAnimation(m_NPCAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.NPC);
			PlayAnimation(m_StoveAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.STOVE);
		}

		/// <summary>
		/// Each call reinitializes the chosen graphic, shows it, sets track 0 and subscribes that
		/// graphic's completion handler, so every animation step ends in its type's handler.
		/// </summary>
		public void PlayAnimation(string animationName, GachaPanel.SPINE_UI_TYPE _type, bool _loop = false, bool _bomake = false)
		{
			switch (_type)
			{
				case GachaPanel.SPINE_UI_TYPE.NPC:	// Npc
					NPC.graphic.Initialize(true);
					NPC.SetVisible(true);
					NPC.graphic.AnimationState.SetAnimation(0, animationName, _loop);
					NPC.graphic.AnimationState.Complete += CompleteAnimation_Npc;
					break;
				case GachaPanel.SPINE_UI_TYPE.STOVE:	// Stove
					Stove.graphic.Initialize(true);
					Stove.SetVisible(true);
					// The start sound plays only for the stove's first step, not when later steps
					// reuse this case.
					if (m_StoveAnimationState == global::GachaPanel.StoveAnimationState.fl_start)
					{
						Single.Audio.PlayFX("ef_ui_12_1");
					}
					Stove.graphic.AnimationState.SetAnimation(0, animationName, _loop);
					Stove.graphic.AnimationState.Complete += CompleteAnimation_Stove;
					break;
				case GachaPanel.SPINE_UI_TYPE.EGG:	// Egg
					Egg.graphic.Initialize(true);
					Egg.SetVisible(true);
					Single.Audio.PlayFX("ef_ui_12_3");
					Egg.graphic.AnimationState.SetAnimation(0, animationName, _loop);
					Egg.graphic.AnimationState.Complete += CompleteAnimation_Egg;
					break;
				case GachaPanel.SPINE_UI_TYPE.SHINE:	// Shine
					Effect.graphic.Initialize(true);
					Effect.SetVisible(true);
					Effect.graphic.AnimationState.SetAnimation(0, animationName, _loop);
					Effect.graphic.AnimationState.Complete += CompleteAnimation_Shine;
					break;

			}
		}

		#region Callback

		private void CompleteAnimation_Npc(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			// Every handler unsubscribes itself before replaying, so a handler added in
			// PlayAnimation handles exactly one completion instead of stacking.
			state.Complete -= CompleteAnimation_Npc;
			switch (m_NPCAnimationState)
			{
				case GachaPanel.NPCAnimationState.fl_start:
					m_NPCAnimationState = GachaPanel.NPCAnimationState.fl_eggshot_1;
					PlayAnimation(m_NPCAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.NPC);
					break;
				case GachaPanel.NPCAnimationState.fl_eggshot_1:
					m_NPCAnimationState = GachaPanel.NPCAnimationState.fl_process;
					PlayAnimation(m_NPCAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.NPC);
					break;
				// After the process step, the NPC is hidden and its chain stops.
				case GachaPanel.NPCAnimationState.fl_process:
					NPC.graphic.gameObject.SetActive(false);
					break;
			}
		}

		private void CompleteAnimation_Stove(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			state.Complete -= CompleteAnimation_Stove;

			switch (m_StoveAnimationState)
			{
				// When the stove's start step ends, the egg animation starts alongside the stove's
				// eggshot step.
				case GachaPanel.StoveAnimationState.fl_start:
					m_StoveAnimationState = GachaPanel.StoveAnimationState.fl_eggshot_1;
					PlayAnimation(m_StoveAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.STOVE);
					m_EggAnimationState = GachaPanel.EggAnimationState.fl_normal;
					PlayAnimation(m_EggAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.EGG);
					Single.Audio.PlayFX("ef_ui_12_4");
					break;

				case GachaPanel.StoveAnimationState.fl_eggshot_1:
					m_StoveAnimationState = GachaPanel.StoveAnimationState.fl_process;
					PlayAnimation(m_StoveAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.STOVE);
					break;

				// Example: if process completes at time t, the reward opens at t+0.6 s and
				// OnComplete runs at t+1.6 s, while the stove and shine move on to their loops.
				case GachaPanel.StoveAnimationState.fl_process:
					m_StoveAnimationState = GachaPanel.StoveAnimationState.fl_action;
					PlayAnimation(m_StoveAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.STOVE);

					m_ShineAnimationState = GachaPanel.ShineAnimationState.fl_action_gacha_0;
					PlayAnimation(m_ShineAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.SHINE);

					Single.Coroutine.WaitTime(() =>
					{
						Reward.Open();
						Single.Coroutine.WaitTime(() =>
						{
							if (OnComplete != null)
							{
								OnComplete(this);
								OnComplete = null;
							}
						}, 1.0f);
					}, 0.6f);
					
					break;

				// The loop plays looping; its completion matches no case here, so the chain ends.
				case GachaPanel.StoveAnimationState.fl_action:
					m_StoveAnimationState = GachaPanel.StoveAnimationState.fl_loop;
					PlayAnimation(m_StoveAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.STOVE, true);
					break;
			}
		}

		private void CompleteAnimation_Egg(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			// The egg chain stops after one animation; only a sound follows.
			state.Complete -= CompleteAnimation_Egg;

			// Sound
			Single.Audio.PlayFX("ef_ui_12_2");
		}

		private void CompleteAnimation_Shine(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			state.Complete -= CompleteAnimation_Shine;

			switch (m_ShineAnimationState)
			{
				// The shine's one-shot action gives way to its looping version, and later
				// completions match no case.
				case GachaPanel.ShineAnimationState.fl_action_gacha_0:
					m_ShineAnimationState = GachaPanel.ShineAnimationState.fl_loop_gacha_0;
					PlayAnimation(m_ShineAnimationState.ToString(), GachaPanel.SPINE_UI_TYPE.SHINE, true);
					break;
			}
		}


		#endregion

		#endregion
	}
}
