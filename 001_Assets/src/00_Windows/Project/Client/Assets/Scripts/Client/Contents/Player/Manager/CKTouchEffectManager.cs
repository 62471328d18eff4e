/*
 * Shows a click effect wherever the left mouse button goes down. Awake computes a factor that maps
 * screen pixels into a space 720 units high. LateUpdate turns each press into coordinates relative
 * to the screen centre, scales them and hands them to SetTouchEffect. That method stops the
 * previous effect, takes a pooled copy of the prefab, and returns the copy to the pool when it
 * reports complete.
 */
using UnityEngine;
using System;

public class CKTouchEffectManager : CKMonoBehaviour
{
    //==========================================================================================
    // Constant
    //==========================================================================================
    /// <summary> TouchEffect의 원본 객체 </summary>
    public ClickEffect m_pClickEffect;

    /// <summary> 16:9 Aspect Ratio: 720x1280 </summary>
    float InvertResolutionRatio;

    //==========================================================================================
    // Variable
    //==========================================================================================
    /// <summary> Release Effect Object </summary>
    ClickEffect m_Effect = null;

    //==========================================================================================
    // Unity Event
    //==========================================================================================
    public void Awake()
    {
        // This is height over width as a rounded percentage. A 16:9 landscape screen such as
        // 1920x1080 gives 56, which matches the rounded constant below, so the factor is 720/1080
        // ≈ 0.667.
        int iNativeAspectRatio = Mathf.RoundToInt(((float) Screen.height/Screen.width)*100f);
        int iCurrentAspectRatio = Mathf.RoundToInt(56.25f);

        // Iphone 5 Size
        if (iNativeAspectRatio==iCurrentAspectRatio)
            InvertResolutionRatio = 720f/Screen.height;
        else
        {
            // For any other ratio, the code uses the height a 16:9 screen of this width would
            // have: a width of 2400 gives 2400/16*9 = 1350, so the factor is 720/1350 ≈ 0.533.
            float fWidthChangeRatio = Screen.width/16f;
            float fHeightChangeRatio = fWidthChangeRatio*9f;

            InvertResolutionRatio = 720f/fHeightChangeRatio;
        }
    }

    //==========================================================================================
    // Logic Method
    //==========================================================================================
    /// <summary>
    /// Touch한 좌표에 Effect 띄우기
    /// </summary>
    public void SetTouchEffect(Vector3 vTouchPos)
    {

        if (null == m_pClickEffect)
            return;

        // Presses with more than one finger get no effect; a single touch or a mouse click
        // (touchCount 0) passes.
        if (1 < Input.touchCount)
            return;

        // The previous effect only has its animation deactivated here; returning objects to the
        // pool is left to the complete listener below.
        DestroyEffect();
        
        m_Effect = ObjectPool.GetObject<ClickEffect>("Effect_Click", m_pClickEffect.gameObject, transform);
        if (m_Effect != null)
        {
            m_Effect.AddEventListener("complete", (pArgs) =>
            {
                // The listener releases the event's target rather than m_Effect, so the right
                // object returns to the pool even after m_Effect has moved on to a newer effect.
                ObjectPool.Release((pArgs.GetTarget() as ClickEffect).gameObject);
            });
            m_Effect.ActiveEffect(vTouchPos);
        }
    }

    void LateUpdate()
    {
        if(Input.GetMouseButtonDown(0))
        {
            // 원하는 좌표를 Screen.width와 Screen.height를 나눠 화면 밖으로 빠져나간다.
            Vector2 vTouchPos = new Vector2(Input.mousePosition.x - (Screen.width*0.5f), Input.mousePosition.y - (Screen.height*0.5f));

            SetTouchEffect(vTouchPos*InvertResolutionRatio);
        }
    }

    //==========================================================================================
    // Call Method
    //==========================================================================================
    public void DestroyEffect()
    {
        if (m_Effect != null)
            m_Effect.DeactiveAnimation();
    }
}
