/*
 * Holds the UI references for a plantation cooldown window and the plantation it targets, caching
 * its RectTransform on first access.
 */
using UnityEngine;
using Cook2.Framework.UI;
using UnityEngine.UI;

public class PlantationView_CoolTimeWindow : Cook2.Town.IWindowView
{
    public Text _title;
    public Text _time;
    public CKButton _immediatelyButton;

    private RectTransform _transform;

    public Cook2.Town.PlantationView_Object Target { get; set; }
    public RectTransform Transform { get { return _transform ?? (_transform = GetComponent<RectTransform>()); } }
}
