/*
 * Acts as one pressable row of a guide list: it scales down while pressed, reports a "selected"
 * event on release, and shows a title with either a selected or an unselected look. The look and
 * the bound data's Selected flag are always written together through ActiveSelectImage. Because
 * SetContent reapplies data.Selected, a recycled row that later receives the same data redraws
 * with the right look.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuideListContent : BaseUIButton
{
    [Serializable]
    public class UIGuideListContent
    {
        public GameObject NonSelect;
        public GameObject Select;
        public Text TitleText;

        /// <summary>
        /// Keeps exactly one of the two objects active; true shows Select and hides NonSelect.
        /// </summary>
        public void SetSelect(bool select)
        {
            NonSelect.SetActive(!select);
            Select.SetActive(select);
        }
    }

    public UIGuideContent ContentData { get; set; }

    public UIGuideListContent GuideContent;

    private RectTransform m_RectTransform;
    /// <summary>
    /// Looks up the RectTransform on first use and caches it for Position and Size.
    /// </summary>
    private RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
            {
                m_RectTransform = gameObject.GetComponent<RectTransform>();
            }
            return m_RectTransform;
        }
    }

    public Vector3 Position
    {
        get
        {
            return this.RectTransform.localPosition;
        }

        set
        {
            RectTransform.localPosition = value;
        }
    }

    /// <summary>
    /// The layout size (sizeDelta) that the owning scroll list uses to stack rows.
    /// </summary>
    public Vector2 Size
    {
        get
        {
            return this.RectTransform.sizeDelta;
        }
    }

    public override void Awake()
    {
        base.Awake();
    }

    private float TimePressStarted;
    private bool IsPointerDown = false;

    /// <summary>
    /// Ignored while disabled or while a press is already in progress, so a second pointer cannot
    /// restart the tween or replay the sound.
    /// </summary>
    public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (!this.IsEnable())
            return;
        if (this.IsPointerDown)
            return;
        this.TimePressStarted = Time.time;
        this.IsPointerDown = true;
        LeanTween.scale(this.gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
        PlaySound();
    }

    public override void OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
    {
        this.IsPointerDown = false;
        LeanTween.scale(this.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }

    /// <summary>
    /// Dispatches "selected" to whatever listeners are attached (the owning list removes its own
    /// during drags), then scales back to full size.
    /// </summary>
    public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {            
        this.IsPointerDown = false;
        DispatchEvent(new BaseEvent("selected", this.gameObject));
        LeanTween.scale(this.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }

    public void SetContent(UIGuideContent data)
    {
        this.ContentData = data;
        GuideContent.TitleText.text = this.ContentData.Subject;

        ActiveSelectImage(data.Selected);
    }

    /// <summary>
    /// Does nothing before SetContent has bound data; otherwise it also stores the flag on the data
    /// so the state survives when the data moves to another row.
    /// </summary>
    public void ActiveSelectImage(bool active)
    {
        if(null == ContentData)
        {
            return;
        }
        GuideContent.SetSelect(active);
        ContentData.Selected = active;
    }
}
