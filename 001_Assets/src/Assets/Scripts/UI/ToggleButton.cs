/*
 * Wraps a Unity Toggle on the same object to add press events, a click sound and a one-second long
 * press. The pointer handlers share m_isTouchDown and m_isValid. A press starts a frame-polling
 * coroutine, leaving the object invalidates the press and stops that coroutine, and a release
 * dispatches selected unless a mode flag already handled it. bPointDown moves selected to the
 * moment of pressing, and bButtonDown makes each press flip the toggle instead.
 * OnChanged_ToggleValue swaps the on and off images when the value changes, unless bLongPressOnly
 * is set.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// UI.ToggleButton => UGUI Toggle 대체용
[RequireComponent(typeof(Toggle))]
public class ToggleButton : BaseUIObject, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
{
    private Boolean m_isTouchDown = false;
    private Boolean m_isValid = false;
    private Toggle toggle;
    /// <summary>
    /// Fetched lazily and cached; RequireComponent ensures a Toggle exists on this object.
    /// </summary>
    public Toggle m_toggle { get
        {
            if (null == toggle) {
                toggle = gameObject.GetComponent<Toggle>();
            }
            return toggle;
        }
    }

    // Image crossfade graphic
    public RectTransform Background = null;
    public Image Image_Mark = null;

    // 버튼을 누르자마자 동작 시키고 싶을 때.
    public bool bPointDown = false;

    // 누른 상태에서 클릭가능
    public bool bButtonDown = false;
    public bool bLongPressOnly = false;

    private float TimePressStarted;
    private bool IsPointerDown = false;
    private bool LongPressTriggered = false;
    private Coroutine m_longPressCoroutine = null;
    private string m_SoundFileName;

    /// <summary>
    /// The setter keeps only the bare file name, so "Sounds/ef_ui_01.wav" is stored as "ef_ui_01".
    /// </summary>
    public string SoundFileName { 
        get { return m_SoundFileName; } 
        set { m_SoundFileName = System.IO.Path.GetFileNameWithoutExtension(value); } }
    
    public Boolean SoundMute { get; set; }

    public override void Awake()
	{
		base.Awake();
        
        InitializeSound();
        // Called once directly so the images match the toggle's starting state; the argument is
        // ignored because the method reads isOn itself.
        OnChanged_ToggleValue(true);
        // In long-press-only mode no listener is added, so later value changes do not swap the
        // images.
        if (bLongPressOnly == false)
            m_toggle.onValueChanged.AddListener(OnChanged_ToggleValue);
    }

    private void OnChanged_ToggleValue(Boolean value)
    {
        // 토글된 값이 바뀔때 toggle.targetGraphic, graphic 에 있는 이미지를 변경 적용함. 웬만하면 toggle.targetGraphic 에 하도록. 
        if (m_toggle.isOn == true) 
        {
            m_toggle.graphic.SetVisible(true);
            m_toggle.targetGraphic.SetVisible(false);
        }
        else 
        {
            m_toggle.targetGraphic.SetVisible(true);
            m_toggle.graphic.SetVisible(false);
        }
    }

    /// <summary>
    /// Sets bButtonDown, the flag that makes a press flip the toggle, not bPointDown.
    /// </summary>
    public void SetPointDown(bool _enable)
    {
        bButtonDown = _enable;
    }

    public void Select()
    {
        m_toggle.Select();
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        // Keeps the Toggle's interactable state in step with the base enable state.
        m_toggle.interactable = IsEnable();
    }

    public override bool IsIntersect(Vector2 _touchPos)
    {
        // In point-down mode any active touch counts; otherwise the pointer must also still be
        // valid over the button.
        if (true == bPointDown)
        {
            return m_isTouchDown;
        }
        else
        {
            return (m_isTouchDown && m_isValid);
        }
    }

    public void OnPointerDown(PointerEventData _eventData)
    {
        // Ignored while a touch is already active, so each press starts one long-press coroutine
        // and plays one sound.
        if (false == m_isTouchDown)
        {
            m_isTouchDown = true;
            m_isValid = true;
            TimePressStarted = Time.time;
            LongPressTriggered = false;
            m_longPressCoroutine = StartCoroutine(CoroutineUpdate());

            // Point-down mode dispatches selected immediately and clears m_isValid so that the
            // release does not send it again.
            if (true == bPointDown && true == m_isValid)
            {
                m_isValid = false;
                DispatchEvent(new BaseEvent("selected", gameObject));
            }

            // Button-down mode flips the toggle on press, and OnPointerUp then sends no selected
            // for this press.
            if (true == bButtonDown)
            {
                SetToggleOn(!m_toggle.isOn);
                DispatchEvent(new BaseEvent("button down", gameObject));
            }

            PlaySound();
        }
    }

    public void OnPointerUp(PointerEventData _eventData)
    {
        if (true == m_isTouchDown)
        {
            m_isTouchDown = false;
        }

        // selected goes out only in the default mode, and only if the pointer did not leave or
        // came back before release; a long press does not clear m_isValid, so selected can still
        // follow it.
        if (false == bPointDown && m_isValid)
        {
            m_isValid = false;

            if (false == bButtonDown)
            {
                DispatchEvent(new BaseEvent("selected", gameObject));
            }
        }
        // Setting this flag ends CoroutineUpdate's loop on its next frame, so a release before one
        // second never fires longpress.
        LongPressTriggered = true;
        StopCoroutine(CoroutineUpdate());
    }

    public void OnPointerExit(PointerEventData _eventData)
    {
        // Exit invalidates the press but leaves m_isTouchDown set, so OnPointerEnter can
        // revalidate it while the pointer is still held; the stored coroutine is stopped so no
        // long press fires in the meantime.
        if (m_isTouchDown == true && m_isValid)
        {
            m_isValid = false;
        }
        if (null != m_longPressCoroutine)
        {
            StopCoroutine(m_longPressCoroutine);
            m_longPressCoroutine = null;
        }
    }

    public void OnPointerEnter(PointerEventData _eventData)
    {
        if (m_isTouchDown == true && m_isValid == false)
        {
            m_isValid = true;
        }
    }

    public Toggle GetToggle()
    {
        return m_toggle;
    }

    public void SetToggleOn(bool _enable)
    {
        m_toggle.isOn = _enable;
    }

    public Boolean GetPressed()
    {
        return m_isTouchDown;
    }

    /// <summary>
    /// Restores the default click sound and unmutes; Awake calls it, so values set before Awake are
    /// replaced.
    /// </summary>
    public void InitializeSound()
    {
        SoundFileName = "ef_ui_01";
        SoundMute = false;
    }

    public void PlaySound()
    {
        if (string.IsNullOrEmpty(SoundFileName) == false && SoundMute == false)
        {
            Single.Audio.PlayFX(SoundFileName, false, string.Empty);
        }
    }

    /// <summary>
    /// Fires the long-press event and sets LongPressTriggered, which stops the polling loop.
    /// </summary>
    public void OnPointerLongPress()
    {
        LongPressTriggered = true;
        TimePressStarted = 0;
        DispatchEvent(new ButtonEvent("longpress", gameObject));
        StopCoroutine(CoroutineUpdate());
    }

    /// <summary>
    /// Polls once per frame and fires once more than one second of Time.time has passed; for
    /// example, a press at 3.00 fires on the first frame after 4.00.
    /// </summary>
    private IEnumerator CoroutineUpdate()
    {
        while (!LongPressTriggered)
        {
            if (Time.time - TimePressStarted > 1f)
            {
                LongPressTriggered = true;
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("OnPointerLongPress");
                }
                OnPointerLongPress();
            }
            yield return null;
        }
    }
}
