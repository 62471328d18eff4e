/*
 * Plays the gacha draw presentation by chaining Spine animations for a normal or rare NPC, the
 * stove, the eggs and a shine effect, then shows the drawn result cards. PlayAnimation shows one
 * skeleton from m_dicSpineUI, starts a named animation on track 0 and subscribes a completion
 * handler for that type. Each handler removes itself, advances its state field and calls
 * PlayAnimation again, because the state enum names are used directly as animation names. The
 * static m_ClickType picks the single-draw or ten-draw path. In ten draws, the RepeatCount of the
 * first EGG, SHINE and STOVE entries act as shared counters between the coroutines and the
 * handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using GameProtocol;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public partial class GachaPanel : BasePanel
{
	/// <summary>
	/// Re-initialises and shows the skeleton for _type, then sets animationName on track 0 with
	/// _loop as the loop flag and subscribes that type's completion handler. Each call adds one
	/// subscription, and each handler removes one when it fires. _bomake is read only in the SHINE
	/// case, where it picks CompleteAnimation_Shine_Omake instead of CompleteAnimation_Shine. The
	/// EGG case also advances the ten-draw egg counter and starts TenEggAnimation.
	/// </summary>
	public void PlayAnimation(string animationName, global::GachaPanel.SPINE_UI_TYPE _type, bool _loop = false, bool _bomake = false)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.LogWarning("<color=yellow>Enter Play Gacha Animation</color>");
			Debug.LogWarning("<color=yellow>type = </color>" + _type);
		}
		switch (_type)
		{
		case global::GachaPanel.SPINE_UI_TYPE.NPC:
		{
			// Initialize(true) rebuilds the skeleton so the new animation starts from a fresh
			// pose. Hiding the rare NPC keeps only one NPC variant visible.
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic.Initialize(true);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic.gameObject.SetActive(false);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic.gameObject.SetActive(true);
			// The position adjustment coroutine runs only for the opening fl_start animation, not
			// for the later NPC states.
			if (this.m_NPCAnimationState == global::GachaPanel.NPCAnimationState.fl_start)
			{
				base.StartCoroutine(CKUtil.AdjustPosAnimation(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic, 0.01f, 0f, 0f));
			}
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning("Animation Name = " + animationName);
			}
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
			// CompleteAnimation_Npc reads m_NPCAnimationState, which the caller has already set to
			// the state that matches animationName.
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic.AnimationState.Complete += this.CompleteAnimation_Npc;
			break;
		}
		case global::GachaPanel.SPINE_UI_TYPE.NPC_RARE:
		{
			// This mirrors the NPC case for the rare variant. Here the object is activated before
			// Initialize, while the NPC case initialises first.
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic.gameObject.SetActive(false);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic.gameObject.SetActive(true);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic.Initialize(true);
			if (this.m_NPCAnimationState == global::GachaPanel.NPCAnimationState.fl_start)
			{
				base.StartCoroutine(CKUtil.AdjustPosAnimation(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic, 0.01f, 0f, 0f));
			}
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning("Animation Name = " + animationName);
			}
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic.AnimationState.Complete += this.CompleteAnimation_Npc_Rare;
			break;
		}
		case global::GachaPanel.SPINE_UI_TYPE.STOVE:
		{
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic.Initialize(true);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic.gameObject.SetActive(true);
			// The stove start plays its sound and a 0.01 adjustment. fl_action uses a larger 0.05
			// value, and the other stove states use no adjustment.
			if (this.m_StoveAnimationState == global::GachaPanel.StoveAnimationState.fl_start)
			{
				Single.Audio.PlayFX("ef_ui_12_1", false, string.Empty);
				base.StartCoroutine(CKUtil.AdjustPosAnimation(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic, 0.01f, 0f, 0f));
			}
			if (this.m_StoveAnimationState == global::GachaPanel.StoveAnimationState.fl_action)
			{
				base.StartCoroutine(CKUtil.AdjustPosAnimation(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic, 0.05f, 0f, 0f));
			}
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning("Animation Name = " + animationName);
			}
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].m_graphic.AnimationState.Complete += this.CompleteAnimation_Stove;
			break;
		}
		case global::GachaPanel.SPINE_UI_TYPE.EGG:
		{
			// The RepeatCount of the first EGG entry serves as the egg counter. It also selects
			// which egg graphic plays, so for ten draws the EGG list must hold at least ten
			// entries, indices 0 to 9.
			int repeatCount = this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount;
			// A single draw plays the egg at the current counter and leaves the counter unchanged.
			if (global::GachaPanel.m_ClickType == global::GachaPanel.ClickType.ONE)
			{
				Single.Audio.PlayFX("ef_ui_12_3", false, string.Empty);
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.Initialize(true);
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.gameObject.SetActive(true);
				if (SelectServerSetting.m_ShowLog)
				{
					Debug.LogWarning("Animation Name = " + animationName);
				}
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.AnimationState.Complete += this.CompleteAnimation_Egg;
			}
			else if (repeatCount <= 9)
			{
				// Ten-draw path: counter values 0 to 9 reach here. The sound plays here only for
				// the first egg, because TenEggAnimation plays it for every later egg.
				// Incrementing the counter before starting TenEggAnimation makes that coroutine
				// reveal the next egg instead of this one.
				if (this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount == 0)
				{
					Single.Audio.PlayFX("ef_ui_12_3", false, this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount.ToString());
				}
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.Initialize(true);
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.gameObject.SetActive(true);
				if (SelectServerSetting.m_ShowLog)
				{
					Debug.LogWarning("Animation Name = " + animationName);
				}
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][repeatCount].m_graphic.AnimationState.Complete += this.CompleteAnimation_Egg;
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount++;
				base.StartCoroutine(this.TenEggAnimation());
			}
			break;
		}
		case global::GachaPanel.SPINE_UI_TYPE.SHINE:
		{
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].m_graphic.Initialize(true);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].m_graphic.gameObject.SetActive(true);
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning("Animation Name = " + animationName);
			}
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
			// _bomake only decides which handler runs when the shine animation ends. Both handlers
			// move fl_action_gacha_0 on to the looping fl_loop_gacha_0.
			if (_bomake)
			{
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].m_graphic.AnimationState.Complete += this.CompleteAnimation_Shine_Omake;
			}
			else
			{
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].m_graphic.AnimationState.Complete += this.CompleteAnimation_Shine;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Reveals one egg per run and then starts a fresh copy of itself. Trace: PlayAnimation shows
	/// egg 0 and sets the counter to 1. This run reads 1, waits 0.18s, shows egg 1 and sets the
	/// counter to 2, and so on. The runs that read 9 and 10 wait 0.28s. The run that reads 10
	/// resets the state and stops the chain, so ten eggs appear in total.
	/// </summary>
	private IEnumerator TenEggAnimation()
	{
		// The counter is read once before the wait, so eggIndex picks the graphic even if the
		// counter changes during the wait.
		int eggIndex = this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount;
		if (eggIndex > 8)
		{
			yield return new WaitForSeconds(0.28f);
		}
		else
		{
			yield return new WaitForSeconds(0.18f);
		}
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log(eggIndex);
		}
		if (eggIndex > 9)
		{
			// Clearing RandomNum and setting bFirstRandom means the next draw rolls the rare egg
			// kind again. Resetting the counter to 0 lets the next ten-draw start at egg 0.
			this.RandomNum = 0;
			this.bFirstRandom = true;
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount = 0;
		}
		else
		{
			Single.Audio.PlayFX("ef_ui_12_3", false, this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount.ToString());
			// The egg kind comes from the current counter: 0 plays fl_normal, and any other value
			// plays fl_rare.
			int eggnormal = this.CheckEggKindFromEggType(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount);
			if (eggnormal == 0)
			{
				this.m_EggAnimationState = global::GachaPanel.EggAnimationState.fl_normal;
			}
			else
			{
				this.m_EggAnimationState = global::GachaPanel.EggAnimationState.fl_rare;
			}
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][eggIndex].m_graphic.Initialize(true);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][eggIndex].m_graphic.gameObject.SetActive(true);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][eggIndex].m_graphic.AnimationState.SetAnimation(0, this.m_EggAnimationState.ToString(), false);
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][eggIndex].m_graphic.AnimationState.Complete += this.CompleteAnimation_Egg;
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount++;
			// The chain continues through a new coroutine, not a loop. Each instance ends after it
			// starts its successor.
			base.StartCoroutine(this.TenEggAnimation());
		}
		yield break;
	}

	/// <summary>
	/// Advances the NPC chain: fl_start, then fl_eggshot_1 or fl_eggshot_10 depending on the click
	/// type, then fl_process, after which the NPC is hidden. Completion at fl_loop does nothing.
	/// </summary>
	private void CompleteAnimation_Npc(global::Spine.AnimationState state, int trackIndex, int loopCount)
	{
		// The handler unsubscribes first, so it runs once for each PlayAnimation subscription even
		// when the animation loops.
		state.Complete -= this.CompleteAnimation_Npc;
		switch (this.m_NPCAnimationState)
		{
		case global::GachaPanel.NPCAnimationState.fl_start:
			if (global::GachaPanel.m_ClickType == global::GachaPanel.ClickType.ONE)
			{
				this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_eggshot_1;
			}
			else
			{
				this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_eggshot_10;
			}
			this.PlayAnimation(this.m_NPCAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.NPC, false, false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_eggshot_1:
			this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_process;
			this.PlayAnimation(this.m_NPCAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.NPC, false, false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_eggshot_10:
			this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_process;
			this.PlayAnimation(this.m_NPCAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.NPC, false, false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_process:
			// The chain ends here; nothing new is queued after fl_process.
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC][0].m_graphic.gameObject.SetActive(false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_loop:
			break;
		}
	}

	/// <summary>
	/// Same state chain as CompleteAnimation_Npc, but it replays on NPC_RARE so the rare skeleton
	/// stays visible. It shares m_NPCAnimationState with the normal NPC, so only one of the two
	/// chains should be running at a time.
	/// </summary>
	private void CompleteAnimation_Npc_Rare(global::Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= this.CompleteAnimation_Npc_Rare;
		switch (this.m_NPCAnimationState)
		{
		case global::GachaPanel.NPCAnimationState.fl_start:
			if (global::GachaPanel.m_ClickType == global::GachaPanel.ClickType.ONE)
			{
				this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_eggshot_1;
			}
			else
			{
				this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_eggshot_10;
			}
			this.PlayAnimation(this.m_NPCAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.NPC_RARE, false, false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_eggshot_1:
			this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_process;
			this.PlayAnimation(this.m_NPCAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.NPC_RARE, false, false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_eggshot_10:
			this.m_NPCAnimationState = global::GachaPanel.NPCAnimationState.fl_process;
			this.PlayAnimation(this.m_NPCAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.NPC_RARE, false, false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_process:
			this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.NPC_RARE][0].m_graphic.gameObject.SetActive(false);
			break;
		case global::GachaPanel.NPCAnimationState.fl_loop:
			break;
		}
	}

	/// <summary>
	/// Advances the stove chain through fl_start, fl_eggshot_1 or fl_eggshot_10, fl_process,
	/// fl_action and fl_loop. Along the way it starts the eggs, the shine and the result display.
	/// </summary>
	private void CompleteAnimation_Stove(global::Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= this.CompleteAnimation_Stove;
		switch (this.m_StoveAnimationState)
		{
		case global::GachaPanel.StoveAnimationState.fl_start:
		{
			// Single draw: RandomNum and bFirstRandom are reset before the check, so a rare index
			// 0 triggers a fresh roll inside CheckEggKindFromEggType.
			if (global::GachaPanel.m_ClickType == global::GachaPanel.ClickType.ONE)
			{
				this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_eggshot_1;
				this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, false, false);
				Single.Audio.PlayFX("ef_ui_12_4", false, string.Empty);
				this.RandomNum = 0;
				this.bFirstRandom = true;
				int eggnormal = this.CheckEggKindFromEggType(0);
				if (eggnormal == 0)
				{
					this.m_EggAnimationState = global::GachaPanel.EggAnimationState.fl_normal;
					this.PlayAnimation(this.m_EggAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.EGG, false, false);
				}
				else
				{
					this.m_EggAnimationState = global::GachaPanel.EggAnimationState.fl_rare;
					this.PlayAnimation(this.m_EggAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.EGG, false, false);
				}
			}
			else
			{
				// bInitOnceSkip is cleared after the skip button is shown and SkipTen is attached.
				// While the flag stays false, later ten-draws do not attach the listener again.
				if (this.bInitOnceSkip)
				{
					this.Button_Skip.gameObject.SetActive(true);
					this.Button_Skip.AddEventListener("selected", new EventListener(this.SkipTen));
					this.bInitOnceSkip = false;
				}
				this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_eggshot_10;
				this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, false, false);
				Single.Audio.PlayFX("ef_ui_12_5", false, string.Empty);
				// The egg counter is normally 0 here, after TenEggAnimation's reset, so this picks
				// the kind of the first egg. PlayAnimation for EGG then starts the TenEggAnimation
				// chain for the rest.
				int eggnormal2 = this.CheckEggKindFromEggType(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.EGG][0].RepeatCount);
				if (eggnormal2 == 0)
				{
					this.m_EggAnimationState = global::GachaPanel.EggAnimationState.fl_normal;
				}
				else
				{
					this.m_EggAnimationState = global::GachaPanel.EggAnimationState.fl_rare;
				}
				this.PlayAnimation(this.m_EggAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.EGG, false, false);
			}
			break;
		}
		case global::GachaPanel.StoveAnimationState.fl_eggshot_1:
			this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_process;
			this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, false, false);
			break;
		case global::GachaPanel.StoveAnimationState.fl_eggshot_10:
			this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_process;
			this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, false, false);
			break;
		case global::GachaPanel.StoveAnimationState.fl_process:
			// When fl_process ends, the stove moves to fl_action and the shine starts
			// fl_action_gacha_0 with _bomake false, so CompleteAnimation_Shine handles the shine's
			// end.
			this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_action;
			this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, false, false);
			this.m_ShineAnimationState = global::GachaPanel.ShineAnimationState.fl_action_gacha_0;
			this.PlayAnimation(this.m_ShineAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.SHINE, false, false);
			switch (global::GachaPanel.m_ClickType)
			{
			case global::GachaPanel.ClickType.ONE:
				// Single draw: the gacha button's image and input are disabled before OpenGachaOne
				// shows the result after 0.6s.
				this.Button_AnimationGacha.GetComponent<Image>().enabled = false;
				this.Button_AnimationGacha.enabled = false;
				base.StartCoroutine(this.OpenGachaOne(false));
				break;
			case global::GachaPanel.ClickType.TEN:
				// Ten draw: the ten results are set first. The shine counter is then passed as the
				// reveal index of the card to show, and OpenGachaOne_Ten advances it after each
				// card it shows.
				this.bStartAnimation = false;
				this.SetSpineUIPos(true);
				this.SetResultGachaOpenTen(this.resultData_Ten);
				base.StartCoroutine(this.OpenGachaOne_Ten(this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].RepeatCount, false));
				break;
			}
			break;
		case global::GachaPanel.StoveAnimationState.fl_action:
			// Every branch enters the looping fl_loop. In ten draws, the stove counter
			// (incremented once per card shown in OpenGachaOne_Ten) is set back to 0 once it
			// reaches 10.
			if (global::GachaPanel.m_ClickType == global::GachaPanel.ClickType.ONE)
			{
				this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_loop;
				this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, true, false);
			}
			else if (this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].RepeatCount >= 10)
			{
				this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].RepeatCount = 0;
				this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_loop;
				this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, true, false);
			}
			else
			{
				this.m_StoveAnimationState = global::GachaPanel.StoveAnimationState.fl_loop;
				this.PlayAnimation(this.m_StoveAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.STOVE, true, false);
			}
			break;
		case global::GachaPanel.StoveAnimationState.fl_loop:
			break;
		}
	}

	/// <summary>
	/// Shows the single-draw result. With _skip it waits one frame and uses BringIn(null);
	/// otherwise it waits 0.6s for the stove and shine animations and uses Show().
	/// SetSpineUIPos(true) and the result data are always applied before the panel appears.
	/// </summary>
	private IEnumerator OpenGachaOne(bool _skip = false)
	{
		if (_skip)
		{
			yield return null;
			this.SetSpineUIPos(true);
			Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
			this.SetResultGachaOpenOne(this.resultData_One);
			this.Panel_GachaGetOne.BringIn(null);
		}
		else
		{
			yield return new WaitForSeconds(0.6f);
			this.SetSpineUIPos(true);
			Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
			this.SetResultGachaOpenOne(this.resultData_One);
			this.Panel_GachaGetOne.Show();
		}
		yield break;
	}

	/// <summary>
	/// Hides the skip button at once, then waits 0.5s before bringing in the ten-result panel with
	/// its sound.
	/// </summary>
	private IEnumerator OpenGachaTen()
	{
		this.Button_Skip.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
		this.Panel_GachaGetTen.BringIn(null);
		yield break;
	}

	/// <summary>
	/// Shows one of the ten results as a single card. _originIndex is clamped to the last slot of
	/// CardRandomIndexList and then looked up by value. AdjustIndex becomes the position holding
	/// it, or 0 if no entry matches. Example: with a list starting {3, 0, 1} and _originIndex 0,
	/// AdjustIndex is 1, so m_GetItemList[1] is shown.
	/// </summary>
	private IEnumerator OpenGachaOne_Ten(int _originIndex, bool _skip = false)
	{
		int AdjustIndex = 0;
		// Any exception in the lookup is swallowed, and AdjustIndex keeps the value it had so far.
		try
		{
			if (this.CardRandomIndexList != null && this.CardRandomIndexList.Length > 0)
			{
				if (_originIndex >= this.CardRandomIndexList.Length)
				{
					_originIndex = this.CardRandomIndexList.Length - 1;
				}
				for (int i = 0; i < this.CardRandomIndexList.Length; i++)
				{
					// The loop does not break, so if a value appears more than once the last
					// matching position wins.
					if (this.CardRandomIndexList[i] == _originIndex)
					{
						AdjustIndex = i;
					}
				}
			}
		}
		catch
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("Gacha index wrong = " + AdjustIndex);
			}
		}
		// The card panel is reset before the wait, so old card content is cleared before the new
		// card is set.
		this.Panel_GachaGetOne_Ten.ResetPleasureCapturePanel();
		if (_skip)
		{
			yield return null;
			Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
		}
		else
		{
			// bSkipBackTen is true only during the 0.6s wait. The skip path waits a single frame
			// instead.
			this.bSkipBackTen = true;
			yield return new WaitForSeconds(0.6f);
			Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
			this.bSkipBackTen = false;
		}
		// A pending static bSkipTenBtn is consumed here. When it was set, no card is shown and the
		// shine and stove counters do not advance.
		if (global::GachaPanel.bSkipTenBtn)
		{
			global::GachaPanel.bSkipTenBtn = false;
		}
		else
		{
			try
			{
				if (this.Panel_GachaGetTen.m_GetItemList != null && this.Panel_GachaGetTen.m_GetItemList.Count > 0)
				{
					// If the mapped index is past the item list, it is clamped to the last item
					// rather than skipped.
					if (AdjustIndex >= this.Panel_GachaGetTen.m_GetItemList.Count)
					{
						AdjustIndex = this.Panel_GachaGetTen.m_GetItemList.Count - 1;
						if (SelectServerSetting.m_ShowLog)
						{
							Debug.Log("Gacha Chance Group is wrong!!!!!");
						}
					}
					CGachaGetItem _item = this.Panel_GachaGetTen.m_GetItemList[AdjustIndex];
					// The item-kind checks do not exclude each other, so each one that matches
					// calls SetCard in this order. bOnlyEXP stays true only when none match, and
					// then an EXP card is shown with Exp cast to int.
					bool bOnlyEXP = true;
					if (_item.objectInfo != null && _item.objectInfo.ID > 0u)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						global::ObjectInfo info = Single.Table.GetObjectInfo(_item.objectInfo.ID);
						// The object's table entry decides the frame: a PossessionLimit of 1 or
						// more uses Sprite_ETC_Gold, otherwise Sprite_ETC.
						if (info.PossessionLimit >= 1)
						{
							this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.COBJECT, this.Sprite_ETC_Gold, "GachaPanel", 0);
						}
						else
						{
							this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.COBJECT, this.Sprite_ETC, "GachaPanel", 0);
						}
					}
					// Recipes are the only kind that pass IsAllRecipe(true) and use Sprite_Silver.
					if (_item.recipeInfo.RecipeId > 0u)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(true);
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.RECIPE, this.Sprite_Silver, "GachaPanel", 0);
					}
					if (_item.shopItemInfo != null && _item.shopItemInfo.ID > 0u)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						// The last SetCard argument is the shown amount: shopitemCount here, then
						// 1 for characters, then material count, tool count, PecoriPoint and Exp.
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.SHOPITEM, this.Sprite_ETC, "GachaPanel", _item.shopitemCount);
					}
					if (_item.characterInfo != null && _item.characterInfo.CharacterID > 0u)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.CHARACTER, this.Sprite_ETC, "GachaPanel", 1);
					}
					if (_item.materialData.id > 0u)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.MATERIAL, this.Sprite_ETC, "GachaPanel", _item.materialCount);
					}
					if (_item.toolData.id > 0u)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.TOOL, this.Sprite_ETC, "GachaPanel", _item.toolCount);
					}
					if (_item.PecoriPoint > 0)
					{
						bOnlyEXP = false;
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.PECORI, this.Sprite_ETC, "GachaPanel", _item.PecoriPoint);
					}
					if (bOnlyEXP)
					{
						this.Panel_GachaGetOne_Ten.IsAllRecipe(false);
						this.Panel_GachaGetOne_Ten.SetCard(_item, CGachaItemKind.EXP, this.Sprite_ETC, "GachaPanel", (int)_item.Exp);
					}
					this.Panel_GachaGetOne_Ten.Show();
					// After a card is shown, both counters advance so the next call shows the next
					// reveal index. The stove counter reaching 10 is what CompleteAnimation_Stove
					// checks.
					this.bSkipTen = true;
					if (this.m_dicSpineUI.ContainsKey(global::GachaPanel.SPINE_UI_TYPE.SHINE))
					{
						this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.SHINE][0].RepeatCount++;
					}
					if (this.m_dicSpineUI.ContainsKey(global::GachaPanel.SPINE_UI_TYPE.STOVE))
					{
						this.m_dicSpineUI[global::GachaPanel.SPINE_UI_TYPE.STOVE][0].RepeatCount++;
					}
				}
				else if (SelectServerSetting.m_ShowLog)
				{
					// The empty or null list is only logged; no card is shown and the counters
					// stay unchanged.
					if (this.Panel_GachaGetTen.m_GetItemList == null)
					{
						Debug.LogWarning("Panel_GachaGetTen.m_GetItemList is null");
					}
					else
					{
						Debug.LogWarning("Panel_GachaGetTen.m_GetItemList count is 0");
					}
				}
			}
			catch
			{
				// Failures while building the card are swallowed, leaving the counters unchanged
				// if the failure came before they were incremented.
				if (SelectServerSetting.m_ShowLog)
				{
					Debug.Log("Gacha index wrong = " + AdjustIndex);
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Moves the shine from fl_action_gacha_0 to the looping fl_loop_gacha_0. Because the handler
	/// removes itself and subscribes again only through PlayAnimation, the loop's first completion
	/// logs and later loops call nothing.
	/// </summary>
	private void CompleteAnimation_Shine_Omake(global::Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= this.CompleteAnimation_Shine_Omake;
		switch (this.m_ShineAnimationState)
		{
		case global::GachaPanel.ShineAnimationState.fl_action_gacha_0:
			this.m_ShineAnimationState = global::GachaPanel.ShineAnimationState.fl_loop_gacha_0;
			this.PlayAnimation(this.m_ShineAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.SHINE, true, false);
			break;
		case global::GachaPanel.ShineAnimationState.fl_loop_gacha_0:
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("fl_loop_gacha_0");
			}
			break;
		}
	}

	/// <summary>
	/// Same transition as CompleteAnimation_Shine_Omake. Both click-type branches do the same
	/// thing, so the click type has no effect here.
	/// </summary>
	private void CompleteAnimation_Shine(global::Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= this.CompleteAnimation_Shine;
		if (this.m_ShineAnimationState == global::GachaPanel.ShineAnimationState.fl_action_gacha_0)
		{
			if (global::GachaPanel.m_ClickType == global::GachaPanel.ClickType.ONE)
			{
				this.m_ShineAnimationState = global::GachaPanel.ShineAnimationState.fl_loop_gacha_0;
				this.PlayAnimation(this.m_ShineAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.SHINE, true, false);
			}
			else
			{
				this.m_ShineAnimationState = global::GachaPanel.ShineAnimationState.fl_loop_gacha_0;
				this.PlayAnimation(this.m_ShineAnimationState.ToString(), global::GachaPanel.SPINE_UI_TYPE.SHINE, true, false);
			}
		}
		else if (this.m_ShineAnimationState == global::GachaPanel.ShineAnimationState.fl_loop_gacha_0)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("fl_loop_gacha_0");
			}
		}
	}

	/// <summary>
	/// Returns 0 (normal) when index is past RareFiveRecipeReceiveList or its entry is false.
	/// Otherwise it returns RandomNum. Random.Range(0, 2) yields 0 or 1 and is rolled only while
	/// bFirstRandom is set. Silver then forces 0, black forces 1, and gold keeps the roll. Example:
	/// gold with entries 2 and 5 true: index 2 rolls, say, 1, and index 5 reuses 1.
	/// </summary>
	private int CheckEggKindFromEggType(int index)
	{
		if (index >= this.RareFiveRecipeReceiveList.Length)
		{
			return 0;
		}
		if (this.RareFiveRecipeReceiveList[index])
		{
			// The roll happens once per draw, so every rare egg in one draw shares it until the
			// stove start or TenEggAnimation's reset sets bFirstRandom again.
			if (this.bFirstRandom)
			{
				this.RandomNum = UnityEngine.Random.Range(0, 2);
				this.bFirstRandom = false;
			}
			if (this.m_GachaEggType == global::GachaPanel.GachaEggType.silver)
			{
				this.RandomNum = 0;
			}
			else if (this.m_GachaEggType != global::GachaPanel.GachaEggType.gold)
			{
				if (this.m_GachaEggType == global::GachaPanel.GachaEggType.black)
				{
					this.RandomNum = 1;
				}
			}
			return this.RandomNum;
		}
		return 0;
	}

	/// <summary>
	/// Returns 0 when bLimitQtyReceived is false. When it is true, silver, gold and black each
	/// force 0, and any other egg type returns the roll of 0 or 1.
	/// </summary>
	private int CheckStoveKindFromEggType()
	{
		int randomNum = UnityEngine.Random.Range(0, 2);
		if (this.bLimitQtyReceived)
		{
			if (this.m_GachaEggType == global::GachaPanel.GachaEggType.silver)
			{
				randomNum = 0;
			}
			else if (this.m_GachaEggType == global::GachaPanel.GachaEggType.gold)
			{
				randomNum = 0;
			}
			else if (this.m_GachaEggType == global::GachaPanel.GachaEggType.black)
			{
				randomNum = 0;
			}
			return randomNum;
		}
		return 0;
	}

	/// <summary>
	/// Returns the roll of 0 or 1 when any RareFiveRecipeReceiveList entry is true or
	/// bLimitQtyReceived is set, and 0 otherwise. The scan stops at the first true entry.
	/// </summary>
	private int CheckShefKindFromEggType()
	{
		int randomNum = UnityEngine.Random.Range(0, 2);
		bool isLimitRare = false;
		for (int i = 0; i < this.RareFiveRecipeReceiveList.Length; i++)
		{
			if (this.RareFiveRecipeReceiveList[i])
			{
				isLimitRare = true;
				break;
			}
		}
		if (!isLimitRare && !this.bLimitQtyReceived)
		{
			randomNum = 0;
		}
		return randomNum;
	}
}
