/*
 * Holds the references for a plantation harvest window: its images, its tool animation and its
 * target plantation, with the window and tool RectTransforms fetched once and cached.
 */
using UnityEngine;
using Cook2.Framework.UI;
using UnityEngine.UI;

public class PlantationView_HarvestWindow : Cook2.Town.IWindowView
{
    public Image _background;
    public Image _frame;
    public Image _tool;
    public ToolAnimation _toolAnimation;

    private RectTransform _transform;
    private RectTransform _toolTransform;

    public Cook2.Town.PlantationView_Object Target { get; set; }
    public RectTransform Transform { get { return _transform ?? (_transform = GetComponent<RectTransform>()); } }
    public RectTransform ToolTransform { get { return _toolTransform ?? (_toolTransform = _tool.GetComponent<RectTransform>()); } }

}
