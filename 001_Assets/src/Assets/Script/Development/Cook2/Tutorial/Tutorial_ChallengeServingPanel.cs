/*
 * Plays the tutorial serving sequence. A hunter eats, a halo and a food icon animate, and a score
 * number flies off. OnOpen picks the challenge from the tutorial chapter, loads the hunter, and
 * starts three animations. Those are the hunter, the heart, and a timed food-effect chain. A small
 * state machine in CompleteAnimation_Hunter advances fl_eat to fl_action to fl_loop, depending on
 * IsComplete. It then calls OnAction and End, which fires the OnComplete callback. RecipeModel
 * must be set before opening. IsComplete, SetAction and SetComplete must be set before the
 * hunter's eat animation finishes.
 */
namespace Cook2.Tutorial {


using Cook2.Town;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_ChallengeServingPanel : IWindowView
{
    public SpineUI Hunter;
    public SpineUI Heart;
    public SpineUI FoodEffect;
    public Image Food;
    public ImageNumber ImageNumber;

    /// <summary>
    /// Drives CompleteAnimation_Hunter. Its enum name is also passed as the Spine animation name,
    /// so the members have to match animation names in the hunter skeleton.
    /// </summary>
    [HideInInspector]
    public ChallengeHunterPanel.HUNTER_STATE m_HunterState = ChallengeHunterPanel.HUNTER_STATE.fl_eat;
    /// <summary>
    /// Read when fl_eat finishes. True continues to fl_action and then OnAction; false ends right
    /// after eating.
    /// </summary>
    [HideInInspector]
    public bool IsComplete = false;

    /// <summary>
    /// Must be assigned before OnOpen. OnOpen reads its icon file, and the serve-point step reads
    /// AttackPoint.
    /// </summary>
    [HideInInspector]
    public TutorialRecipeModel RecipeModel = null;

    /// <summary>
    /// OnComplete is one-shot: End calls it and then clears it. OnAction is kept.
    /// </summary>
    private Action<Tutorial_ChallengeServingPanel> OnComplete = null;
    private Action OnAction = null;

    protected override void OnInitialize()
    {
        // The heart and halo skeletons are loaded once here. OnOpen only hides and replays them.
        Heart.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_challenge_heart"), 0.01f);
        Heart.graphic.raycastTarget = false;
        Heart.SetVisible(false);

        FoodEffect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_common_halo"), 0.01f);
        FoodEffect.graphic.raycastTarget = false;
        FoodEffect.SetVisible(false);

        base.OnInitialize();
    }

    protected override void OnOpen()
    {
        uint challengeId = 0;
        // Uses challenge 2 in the Challenge_3 chapter and challenge 1 otherwise, rather than a
        // configurable ID.
        if (Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_3)
            challengeId = 2;
        else
            challengeId = 1;

        var basicChallengeInfo = Single.Table.GetBasicChallengeInfo(challengeId);
        // Errors are logged only when SelectServerSetting.m_Exception is set.
        if (basicChallengeInfo == null && SelectServerSetting.m_Exception) Debug.LogError(new Exception("[Tutorial_ChallengeServingPanel - OnOpen]BasicChallengeInfo Is Null"));

        var hunterInfo = Single.Table.GetHunterInfo(basicChallengeInfo.HunterID);
        if (hunterInfo == null && SelectServerSetting.m_Exception) Debug.LogError(new Exception("[Tutorial_ChallengeServingPanel - OnOpen]hunterInfo Is Null"));

        Heart.SetVisible(false);
        FoodEffect.SetVisible(false);
        Food.SetVisible(false);
        ImageNumber.gameObject.SetActive(false);

        Food.sprite = Single.Resource.GetSprite(RecipeModel.RecipeData.iconFile);

        StartCoroutine(CKUtil.AdjustPosAnimation(this.Hunter.GetSkeletonGraphic(), 0.01f, 0.0f, 0.0f));
        Hunter.SetSpineObject(Single.Resource.GetSkeleton(hunterInfo.ResourcePathOfStart), 0.01f);
        // A 0.1 s mix blends the switch from fl_eat to fl_action.
        Hunter.SetMixAnimation("fl_eat", "fl_action", 0.1f);
        Hunter.graphic.raycastTarget = false;
        Hunter.SetVisible(true);

        // Resets the state each open, so the first completion takes the fl_eat branch.
        m_HunterState = ChallengeHunterPanel.HUNTER_STATE.fl_eat;
        PlayAnimation_Hunter(((ChallengeHunterPanel.HUNTER_STATE)m_HunterState).ToString());
        PlayAnimation_Heart("fl_action");
        PlayAnimation_FoodEffect("fl_start_challenge");

        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public void SetComplete(Action<Tutorial_ChallengeServingPanel> onComplete)
    {
        this.OnComplete = onComplete;
    }

    public void SetAction(Action onAction)
    {
        this.OnAction = onAction;
    }

    /// <summary>
    /// Passes the panel itself to the callback, then hides the hunter and the score number.
    /// Clearing OnComplete stops a second End call from firing it again.
    /// </summary>
    private void End()
    {
        if (OnComplete != null) OnComplete(this);

        Hunter.SetVisible(false);
        ImageNumber.gameObject.SetActive(false);

        this.OnComplete = null;
    }

    // Animation - Hunter
	public void PlayAnimation_Hunter(string animationName, bool loop = false)
	{
        // Reinitializing and clearing tracks restarts the hunter from a clean state. The Complete
        // handler is added on every call and removes itself when it runs, so one handler fires per
        // play.
        Hunter.GraphicInitialize();
        Hunter.graphic.AnimationState.ClearTracks();
        if(loop == false)
            Hunter.PlayAnimation(animationName, null, null, false);
        else
            Hunter.PlayAnimationLoop(animationName, null, null);

		Hunter.graphic.AnimationState.Complete += new Spine.AnimationState.CompleteDelegate(CompleteAnimation_Hunter);
	}

    private void CompleteAnimation_Hunter(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // Unsubscribing with a new delegate instance works because C# delegates with the same
        // target and method compare equal.
        state.Complete -= new Spine.AnimationState.CompleteDelegate(CompleteAnimation_Hunter);
		
        // Transitions: if IsComplete, fl_eat plays fl_action; otherwise it calls End. fl_action
        // plays fl_loop, runs OnAction and calls End. fl_loop has no case, so its completion only
        // unsubscribes.
        switch (m_HunterState)
        {
            case ChallengeHunterPanel.HUNTER_STATE.fl_action:
                {
                    m_HunterState = ChallengeHunterPanel.HUNTER_STATE.fl_loop;
                    PlayAnimation_Hunter(((ChallengeHunterPanel.HUNTER_STATE)m_HunterState).ToString());

                    // OnAction runs before End, so it comes before OnComplete.
                    if (OnAction != null)
                        OnAction();
                    End();
                }
                break;

            case ChallengeHunterPanel.HUNTER_STATE.fl_eat:
                {
                    if (IsComplete)
                    {
                        Single.Audio.PlayFX("ef_ui_07_3", false, string.Empty);
                        m_HunterState = ChallengeHunterPanel.HUNTER_STATE.fl_action;
                        PlayAnimation_Hunter(((ChallengeHunterPanel.HUNTER_STATE)m_HunterState).ToString());
                    }
                    else
                    {
                        End();
                    }
                }
                break;
        }
    }
    
    // Animation - Heart
    public void PlayAnimation_Heart(string animationName, bool loop = false)
    {
        // Heart is reinitialized and cleared, then set directly on track 0 with no completion
        // handler.
        Heart.gameObject.SetActive(true);
        Heart.graphic.Initialize(true);
        Heart.graphic.AnimationState.ClearTracks();
        Heart.graphic.AnimationState.SetAnimation(0, animationName, loop);
    }
    
    // Animation - FoodEffect
    public void PlayAnimation_FoodEffect(string animationName, bool loop = false)
	{
		// The nested WaitTime delays add up. At 0.3 s the sound plays and the halo starts. At 1.3
		// s the food appears at (0, 50) with scale 1.5. At 1.9 s it moves toward (-318, 50) over
		// 0.8 s, grows to 2 in 0.4 s and then shrinks to 0 in 0.4 s. About 0.5 s after the shrink
		// ends, roughly 3.2 s in, the score number appears.
		Single.Coroutine.WaitTime(() =>
		{
            Single.Audio.PlayFX("ef_ui_07_2", false, string.Empty);
            FoodEffect.SetVisible(true);

			FoodEffect.GraphicInitialize();
            FoodEffect.graphic.AnimationState.ClearTracks();
            if(loop == false)
				FoodEffect.PlayAnimation(animationName, null, null, false);
            else
				FoodEffect.PlayAnimationLoop(animationName, null, null);

            FoodEffect.graphic.AnimationState.Complete += new Spine.AnimationState.CompleteDelegate(CompleteAnimation_Food);

            var adjust_Food_Y = 50f;

            // Food (Move Ani)
			Single.Coroutine.WaitTime(() =>
			{
				Food.transform.localPosition = new Vector3(0, adjust_Food_Y, 0);
                // A z scale of 0 keeps the flat UI image unchanged on screen.
                Food.transform.localScale = new Vector3(1.5f, 1.5f, 0f);
                Food.SetVisible(true);

                // Food (Ani)
				Single.Coroutine.WaitTime(() =>
				{
					LeanTween.moveLocal(Food.gameObject, new Vector3(-318f, 50f, 0), 0.8f).setEase(LeanTweenType.easeOutQuad);

					LeanTween.scale(Food.gameObject, new Vector3(2f, 2f, 0f), 0.4f).setOnComplete(() =>
					{
						LeanTween.scale(Food.gameObject, Vector3.zero, 0.4f).setOnComplete(() =>
						{
                            Food.SetVisible(false);

							// Serve Point (Ani)
							Single.Coroutine.WaitTime(() =>
							{
                                var value = 0;
                                // The full AttackPoint is shown in Challenge_3 and half otherwise,
                                // using integer division (75 becomes 37).
                                if (Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_3)
                                    value = RecipeModel.AttackPoint;
                                else
                                    value = RecipeModel.AttackPoint / 2;

                                ImageNumber.SetNumber(value.ToString(), 0f, 50f, 2f);
                                ImageNumber.transform.localPosition = new Vector3(-350f, 200f, 0f);

                                // Each digit child is dimmed to 30% alpha during the pop-up and
                                // restored to full alpha when it ends. Every child needs an Image
                                // component.
                                foreach (Transform t in ImageNumber.transform)
                                {
                                    var color = t.GetComponent<Image>().color;
                                    t.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 0.3f);
                                }

                                ImageNumber.transform.localScale = new Vector3(1, 1, 1);
                                ImageNumber.gameObject.SetActive(true);

                                FoodEffect.gameObject.SetActive(false);

                                // The pop-up scales the number to 1.5 and lifts it from y 200 to
                                // 280 over 0.2 s.
                                LeanTween.scale(ImageNumber.gameObject, new Vector3(1.5f, 1.5f, 0), 0.2f);
                                LeanTween.moveLocal(ImageNumber.gameObject, new Vector3(-350, 280, 0), 0.2f).setEase(LeanTweenType.easeOutBack)
                                    .setOnComplete(() =>
                                    {
                                        foreach (Transform t in ImageNumber.transform)
                                        {
                                            var color = t.GetComponent<Image>().color;
                                            t.GetComponent<Image>().color = new Color(color.r, color.g, color.b, 1f);
                                        }

                                        // Move 
                                        LeanTween.scale(ImageNumber.gameObject, new Vector3(0, 0, 0), 0.3f);
                                        // The number then shrinks to zero while moving to (-526,
                                        // -51) over 0.3 s, the sum of the two vectors.
                                        LeanTween.moveLocal(ImageNumber.gameObject, 
                                            new Vector3(-491f, -101f, 0f) + new Vector3(-35f, 50f, 0f), 0.3f)
                                            .setEase(LeanTweenType.easeInQuart);
                                    });
                            }, 0.5f);
						});
						LeanTween.scale(Food.gameObject, Vector3.zero, 0.4f).setEase(LeanTweenType.easeInQuart);
					});
					LeanTween.scale(Food.gameObject, new Vector3(2f, 2f, 0f), 0.4f).setEase(LeanTweenType.easeOutQuad);
				}, 0.6f);
			}, 1f);
		}, 0.3f);
    }

    private void CompleteAnimation_Food(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // Unsubscribes itself, then hides the halo once its Spine animation ends.
        state.Complete -= new Spine.AnimationState.CompleteDelegate(CompleteAnimation_Food);
        FoodEffect.SetVisible(false);
    }
}

} // namespace Cook2.Tutorial
