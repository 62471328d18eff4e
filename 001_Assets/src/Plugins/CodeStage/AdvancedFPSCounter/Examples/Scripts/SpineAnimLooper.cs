/*
 * Switches a SkeletonGraphic to a looping animation after one of a listed set of lead-in
 * animations completes. The Complete handler is added in OnEnable, or retried each Update until
 * the animation state exists, and removed in OnDisable.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;

public class SpineAnimLooper : MonoBehaviour
{
	public SkeletonGraphic SkelGraphic;
	public List<string> InAnimations;
	public string LoopName;

	private bool addedCallback = false;

	void Start()
	{
		// If there are no animations to watch, no graphic or no loop name, the component turns
		// itself off.
		if (InAnimations.Count <= 0 || SkelGraphic == null || string.IsNullOrEmpty(LoopName))
		{
			enabled = false;
		}
	}

	void OnEnable()
	{
		if (SkelGraphic != null && SkelGraphic.AnimationState != null)
		{
			SkelGraphic.AnimationState.Complete += CheckNextAnim;
			addedCallback = true;
		}
	}

	void OnDisable()
	{
		if (SkelGraphic != null && SkelGraphic.AnimationState != null)
		{
			SkelGraphic.AnimationState.Complete -= CheckNextAnim;
		}
	}

	void Update()
	{
		if (addedCallback == true) return;

		if (SkelGraphic != null && SkelGraphic.AnimationState != null)
		{
			SkelGraphic.AnimationState.Complete += CheckNextAnim;
			addedCallback = true;
		}
	}

	public void CheckNextAnim(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		for (int i = 0; i < InAnimations.Count; ++i)
		{
			// Matching uses the animation state's string form; a match restarts track 0 with
			// LoopName set to loop.
			if (string.Compare(state.ToString(), InAnimations[i]) == 0 && SkelGraphic != null)
			{
				SkelGraphic.AnimationState.SetAnimation(0, LoopName, true);
			}
		}
	}
}
