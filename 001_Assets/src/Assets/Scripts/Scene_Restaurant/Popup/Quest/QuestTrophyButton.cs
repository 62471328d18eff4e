/*
 * A trophy button that shrinks while pressed and dispatches "selected" on release only when the
 * pointer is still over it and the button is enabled. Leaving while held marks the press invalid
 * and restores full scale. Coming back marks it valid again, also at full scale.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class QuestTrophyButton : BaseUIButton
{
    // constants
    private float SCALE_PUSH = 0.95f;

    /// <summary>
    /// A release is accepted only while m_stationaryTime is below this limit.
    /// </summary>
    private float TIME_LIMIT_STATIONARY = 0.5f; // 누르고 있는 시간 한계

    // member data
    private float m_stationaryTime;
    public RectTransform m_rectTransform;

    public override void Awake()
    {
        base.Awake();
    }
    public override void Start()
    {
        base.Start();
    }

    public override void OnPointerDown(PointerEventData _eventData)
    {
        if (m_isTouchDown == false)
        {
            m_isTouchDown = true;
        }

        if (m_isValid == false)
        {
            m_isValid = true;
        }

        Vector3 pushScale = m_rectTransform.localScale;

        // Uses an exact float compare; the scale is rewritten only when it is not already the push
        // value.
        if(pushScale.x.Equals(SCALE_PUSH) == false)
        {
            m_rectTransform.localScale = new Vector3(SCALE_PUSH, SCALE_PUSH, 1f);
        }
        m_stationaryTime = 0;

        PlaySound();
    }

    public override void OnPointerEnter(PointerEventData _eventData)
    {
        if (m_isTouchDown == true)
        {
            if (m_isValid == false)
            {
                m_isValid = true;

                m_rectTransform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    public override void OnPointerExit(PointerEventData _eventData)
    {
        if (m_isTouchDown == true)
        {
            if (m_isValid == true)
            {
                m_isValid = false;

                m_rectTransform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Scale returns to 1 on every release, whether or not a selection was sent. A release after
    /// leaving finds the press invalid and sends nothing.
    /// </summary>
    public override void OnPointerUp(PointerEventData _eventData)
    {
        if (m_isTouchDown == true)
        {
            m_isTouchDown = false;
        }

        if (m_isValid == true)
        {
            m_isValid = false;

            if (IsEnable() == true)
            {
                if (m_stationaryTime < TIME_LIMIT_STATIONARY)
                {
                    DispatchEvent(new BaseEvent("selected", gameObject));
                }
            }

            m_stationaryTime = 0;
        }
        m_rectTransform.localScale = new Vector3(1f, 1f, 1f);
    }
}
