/*
 * Holds the loading screen's slider and text, and exposes the slider's current value.
 */
using UnityEngine.UI;

public class LoadingIndicator : BaseUIObject
{
    public Slider Slider_Loading;
    public Text Text_LoadingContents;

    public override void Awake()
    {
        base.Awake();
    }

    public float GetLoadingSliderValue()
    {
        return Slider_Loading.value;
    }
}
