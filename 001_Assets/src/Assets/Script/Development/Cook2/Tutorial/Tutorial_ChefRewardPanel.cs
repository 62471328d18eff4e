/*
 * Shows the tutorial chef reward. OnInitialize loads the chef and two effect skeletons, all
 * hidden. OnOpen fades in a dark mask, plays both effects' fl_start and, when Effect_fr finishes,
 * shows the chef's looping joy animation. The effects then go through fl_action to fl_loop. One
 * second after opening, a click on the effect graphic closes the window.
 */
namespace Cook2.Tutorial {


using Cook2.Town;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_ChefRewardPanel : IWindowView
{
	public Image FadeMask;
    public SpineUI Chef;
    public SpineUI Effect;
	public SpineUI Effect_fr;

	protected override void OnInitialize()
	{
		// The chef skeleton uses scale 1, unlike the 0.01 used for the effects.
		Chef.SetSpineObject(Single.Resource.GetSkeleton("Character/Chef/Npc_20020"), 1f);
        Chef.graphic.raycastTarget = false;
        Chef.SetVisible(false);

		Effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/Chef/Ef_character_get"), 0.01f);
        Effect.graphic.raycastTarget = false;
		Effect.SetVisible(false);

		Effect_fr.SetSpineObject(Single.Resource.GetSkeleton("Effect/Chef/Ef_character_get_fr"), 0.01f);
        Effect_fr.graphic.raycastTarget = false;
		Effect_fr.SetVisible(false);

		base.OnInitialize();
	}

	protected override void OnOpen()
	{
		PlayFadeAnimation();

        Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(Effect.graphic, 0.01f, 0.0f, 0.0f));
        // The chef is offset by -210, while both effects stay centred.
        Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(Chef.graphic, 0.01f, 0.0f, -210.0f));
		Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(Effect_fr.graphic, 0.01f, 0.0f, 0.0f));

		Effect.SetVisible(true);
		Effect_fr.SetVisible(true);
        Effect.PlayAnimation("fl_start", null, null, false);

        // Only Effect_fr's completion callbacks drive the chain. Effect is restarted alongside it
        // at each step.
        Effect_fr.PlayAnimation("fl_start", null, () =>
        {
            Chef.SetVisible(true);
            Chef.PlayAnimationLoop("fl_joy", null, null);

            Effect.PlayAnimation("fl_action", null, null, false);
            Effect_fr.PlayAnimation("fl_action", null, () =>
            {
                Effect.PlayAnimation("fl_loop", null, null, false);
                Effect_fr.PlayAnimation("fl_loop", null, null, false);
            }, false);
        }, false);
        
		Single.Audio.PlayFX("ef_ui_06", false, string.Empty);

        // Closing by click becomes possible 1 s after opening; earlier taps on the effect do
        // nothing here.
        Single.Coroutine.WaitTime(() => UGUIEvent_Click.Enable(Effect.graphic, OnClosePanel), 1.0f);

        base.OnOpen();
    }

	protected override void OnClose()
	{
		Chef.SetVisible(false);
        Effect.SetVisible(false);
        
		base.OnClose();
	}

	public void PlayFadeAnimation()
	{
        // Alpha is reset to 0 first, so each open fades linearly to 200/255 over 0.5 s. The result
        // is a dark but partly transparent overlay.
        FadeMask.color = new Color(0f, 0f, 0f, 0f);

		LeanTween.value(gameObject, (Color c) =>
		{
            FadeMask.color = c;

        }, new Color(0f, 0f, 0f, 0f), new Color(0f, 0f, 0f, 200f / 255f), 0.5f)
			.setEase(LeanTweenType.linear);
	}

    private void OnClosePanel()
    {
        // The click handler is disabled before Close, so it cannot run a second time.
        UGUIEvent_Click.Disable(Effect.graphic, OnClosePanel);
        window.Close();
    }
}

} // namespace Cook2.Tutorial
