/*
 * Base class for UI buttons. The pointer down, up, exit and enter handlers track whether a press
 * is active and whether it still counts as a click. They turn that into "button down", "selected",
 * "button up", "button exit" and "button enter" events, plus a press sound and scale tweens. A
 * release sends "selected" only if the pointer did not leave during the press, or came back before
 * release.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Button))]
public class BaseUIButton : BaseUIObject, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
{
    /// <summary>
    /// m_isTouchDown marks a press in progress. m_isValid is true while that press would count as a
    /// click; it is cleared on exit and restored on enter.
    /// </summary>
    protected bool m_isTouchDown;
    protected bool m_isValid;
    public bool m_ignoreDelay = false;
	private Button button;
	
	public bool m_isDragging;

	private string m_SoundFileName;

	public Button m_button
	{
		get
		{
			if(null == button)
			{
				button = GetComponent<Button>();
			}
			return button;
		}
	}
		
	public string SoundFileName
	{
		get 
		{ 
			return m_SoundFileName; 
		}
		set
		{
			// Only the bare file name is kept; for example, "Sound/ef_ui_01.wav" becomes
			// "ef_ui_01".
			m_SoundFileName = System.IO.Path.GetFileNameWithoutExtension(value);
		}
	}

	public bool SoundMute{get;set;}
	public override void Awake ()
	{
		base.Awake ();
		
		m_isTouchDown = false;
		
		
		// Syncs the base enabled state with the Button's interactable flag as it stands at Awake.
		SetEnable(m_button.interactable);
		
		InitializeSound();
	}

	public bool GetValid ()
	{
		return m_isValid;
	}
	
	public void SetValid (bool _valid)
	{
		m_isValid = _valid;
	}
	
	public bool GetTouchedDown ()
	{
		return m_isTouchDown;
	}
	
	public virtual void OnPointerDown (UnityEngine.EventSystems.PointerEventData _eventData)
	{
		// With more than one touch, the input is cleared and the press is ignored.
		if(1 < CKSingleton<InputManager>.Instance.touchCount)
		{
			CKSingleton<InputManager>.Instance.clearInput();
			return;
		}

		if (IsEnable () && !m_isTouchDown) {
			m_isTouchDown = true;
			m_isValid = true;
			
			DispatchEvent (new ButtonEvent ("button down", gameObject));
			PlaySound();
			// The press scale tween runs only when the Button has no transition of its own. The
			// release, exit and enter handlers follow the same rule.
			if (m_button.transition == Selectable.Transition.None) {
				LeanTween.scale (gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase (LeanTweenType.easeInBack);
			}
		}
	}
	
	public virtual void OnPointerUp (UnityEngine.EventSystems.PointerEventData _eventData)
	{
		if (!m_isTouchDown) {
			return;
		}
		
		if (m_isTouchDown) {
			m_isTouchDown = false;
		}
		
		if (m_isValid) {
			// The dragging state is stored before the events go out, so "selected" listeners can
			// read it.
			m_isDragging = _eventData.dragging;
			m_isValid = false;
			
			DispatchEvent (new BaseEvent ("selected", gameObject));
			DispatchEvent (new ButtonEvent ("button up", gameObject));
			
			if (m_button.transition == Selectable.Transition.None)
			{
				LeanTween.scale (gameObject, Vector3.one, 0.1f).setEase (LeanTweenType.easeOutBack);
			}
		}
	}
	
	public virtual void OnPointerExit (UnityEngine.EventSystems.PointerEventData _eventData)
	{
		if (m_isTouchDown && m_isValid) {
			m_isValid = false;
			
			DispatchEvent (new ButtonEvent ("button exit", gameObject));
			
			if (m_button.transition == Selectable.Transition.None)
			{
				LeanTween.scale (gameObject, Vector3.one, 0.1f).setEase (LeanTweenType.easeOutBack);
			}
		}
	}
	
	public virtual void OnPointerEnter (UnityEngine.EventSystems.PointerEventData _eventData)
	{
		if (m_isTouchDown && !m_isValid) {
			m_isValid = true;
			if (SelectServerSetting.m_ShowLog)
				Debug.Log (gameObject);
			
			DispatchEvent (new ButtonEvent ("button enter", gameObject));
			
			if (m_button.transition == Selectable.Transition.None)
			{
				LeanTween.scale (gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase (LeanTweenType.easeInBack);
			}
		}
	}
	
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		if(m_button != null)
		{
			m_button.interactable = IsEnable ();
		}
	}
	
	/// <summary>
	/// Reports a hit only while pressed, whatever the touch position.
	/// </summary>
	public override bool IsIntersect (Vector2 _touchPos)
	{
		return m_isTouchDown;
	}

	public void InitializeSound()
	{
		SoundFileName = "ef_ui_01";
		SoundMute = false;
	}

	public void PlaySound()
	{
		// Nothing plays when the name is null or empty, or when the button is muted.
		if (!string.IsNullOrEmpty (SoundFileName) && !SoundMute)
		{
			Single.Audio.PlayFX (SoundFileName, false, string.Empty);
		}
	}

	public void DismissParentPanel()
	{
		// The panel in BasePanel.OriginalParent is dismissed unless it is a BookMarkPanel.
		if (BasePanel.OriginalParent != null
			&& BasePanel.OriginalParent.GetComponent<BasePanel>().GetType() != typeof(BookMarkPanel) )
		{
			BasePanel.OriginalParent.GetComponent<BasePanel>().Dismiss();
		}
	}

    /// <summary>
    /// Clears the press state without dispatching events or tweening the scale back.
    /// </summary>
    public void ResetButtonInfo()
    {
        m_isTouchDown = false;
        m_isValid = false;
    }
}
