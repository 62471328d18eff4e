/*
 * Wraps one badge Image with a looping bounce made of two LeanTween moves. After a 0.5 s delay the
 * image rises to OriginLocalPosition + 10 in 0.3 s, then bounces down to OriginLocalPosition - 10
 * in 0.55 s. Each move's completion starts the other, so the loop runs until StopAnimation cancels
 * the tweens, which hiding the image also does.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UINewIcon
{
    public Image Icon;
    public float OriginLocalPosition;

    public void SetVisible(bool visible)
    {
        UGUIExtension.SetVisible(Icon, visible);
        if (visible == false)
        {
            StopAnimation();
        }
    }

    public void PlayAnimation()
    {
        OnStartJumpAnimation();
    }
    
    private void OnStartJumpAnimation()
    {
        LeanTween.moveLocalY(Icon.gameObject, OriginLocalPosition + 10f, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartLandingAnimation);
    }

    private void OnStartLandingAnimation()
    {
        LeanTween.moveLocalY(Icon.gameObject, OriginLocalPosition - 10f, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartJumpAnimation);
    }

    public void StopAnimation()
    {
        LeanTween.cancel(Icon.gameObject);
    }

    public bool IsAnimation()
    {
        return LeanTween.isTweening(Icon.gameObject); 
    }
}
