/*
 * Toggle subclass whose state flips on pointer click, on pointer down, or not at all from pointer
 * input, depending on the configured event type. It republishes value changes through its own
 * events, each carrying the toggle itself. On each change it fires onToggle and then onOn or
 * onOff. It also shows the selected image and hides the default one, or the reverse.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

public class UGUIToggle : Toggle {

    [Serializable]
    public class Event : UnityEvent<UGUIToggle> { }

    [SerializeField][HideInInspector]
    EventType m_EventType = EventType.Click;

    public Event onToggle = new Event();
    public Event onOn = new Event();
    public Event onOff = new Event();

    public enum EventType {
        Click, Press, None
    }

    public Image defaultImage {
        get { return targetGraphic as Image; }
        set { targetGraphic = value; }
    }
    public Image selectedImage {
        get { return graphic as Image; }
        set { graphic = value; }
    }
    public Sprite backgroundSprite {
        get { return image.sprite; }
        set { image.sprite = value; }
    }
    public Sprite selectedSprite {
        get { return selectedImage.sprite; }
        set { selectedImage.sprite = value; }
    }

    protected override void Awake () {
        // Because the handler subscribes to onValueChanged, state set from code, such as by a
        // group, fires these events too.
        onValueChanged.AddListener (OnChanged_ToggleValue);
    }

    void OnChanged_ToggleValue (bool value) {
        onToggle.Invoke (this);

        // isOn already holds the new state when onValueChanged fires, so it matches the value
        // argument.
        if (isOn) {
            onOn.Invoke (this);
            selectedImage.SetVisible (true);
            defaultImage.SetVisible (false);
        } else {
            onOff.Invoke (this);
            defaultImage.SetVisible (true);
            selectedImage.SetVisible (false);
        }
    }

    /// <summary>
    /// In Press mode the flip happens here on pointer down, and OnPointerClick ignores it, so one
    /// tap toggles only once.
    /// </summary>
    public override void OnPointerDown (PointerEventData eventData) {
        if (m_EventType == EventType.None || !IsActive() || !IsInteractable()) 
            return;

        if (m_EventType != EventType.Press)
            return;

        isOn = !isOn;
    }

    /// <summary>
    /// This replaces the base click handling, so in Press or None mode a click does not change the
    /// state.
    /// </summary>
    public override void OnPointerClick (PointerEventData eventData) {
        if (m_EventType == EventType.None || !IsActive() || !IsInteractable())
            return;

        if (m_EventType != EventType.Click)
            return;

        isOn = !isOn;
    }

    public void SetEventType(EventType t) {
        m_EventType = t;
    }
}
