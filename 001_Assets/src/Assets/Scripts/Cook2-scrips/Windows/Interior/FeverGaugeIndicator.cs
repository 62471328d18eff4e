/*
 * Shows a fever gauge on a slider. Writes through the normalized property are clamped to 0..1, so
 * 1.4 shows as full, and each time the indicator is made visible the gauge resets to empty.
 */
using Cook2;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GameProtocol;

public class FeverGaugeIndicator : BaseUIObject
{
    public Slider Slider_FeverGauge;
    public SpineUI Spine_Effect;

    public override void SetVisible(bool _visible)
    {
        base.SetVisible(_visible);
        if (_visible)
        {
            FeverValueByNormalize = 0f;
        }
    }
  
    public float FeverValueByNormalize
    {
        get
        {
            return Slider_FeverGauge.value;
        }
        set
        {
            //1 넘지 않도록
            Slider_FeverGauge.value = Mathf.Clamp(value, 0, 1);
        }
    }
}
