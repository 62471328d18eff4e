using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

//==============================================
// comment : UI 요소 길게 누르기 이벤트
//           Enable(대상, 누르는 시간(초), 콜백, 클릭 막기) : 누른 채 시간이 지나면 콜백
//           클릭 막기 : 길게 누른 뒤 손을 뗄 때 같은 대상의 클릭(UGUIEvent_Click)은 무시
//==============================================
public class UGUIEvent_DeepPress : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler {

    List<Action> m_actions = new List<Action> ();

    float m_pressTime = 0.5f;
    bool m_blockClick;

    bool m_isPressed;
    bool m_isFired;
    float m_elapsed;

    public static UGUIEvent_DeepPress Enable (Component target, float pressTime, Action action, bool blockClick) {
        if (target == null) {
            return null;
        }

        UGUIEvent_DeepPress e = target.GetComponent<UGUIEvent_DeepPress> ();
        if (e == null) {
            e = target.gameObject.AddComponent<UGUIEvent_DeepPress> ();
        }

        e.m_pressTime = pressTime;
        e.m_blockClick = blockClick;
        if (action != null && e.m_actions.Contains (action) == false) {
            e.m_actions.Add (action);
        }
        e.enabled = true;
        return e;
    }

    public static void Disable (Component target, Action action) {
        if (target == null) {
            return;
        }

        UGUIEvent_DeepPress e = target.GetComponent<UGUIEvent_DeepPress> ();
        if (e == null) {
            return;
        }

        e.m_actions.Remove (action);
        if (e.m_actions.Count <= 0) {
            e.m_isPressed = false;
            e.enabled = false;
        }
    }

    public void OnPointerDown (PointerEventData eventData) {
        if (enabled == false) {
            return;
        }

        m_isPressed = true;
        m_isFired = false;
        m_elapsed = 0f;
    }

    public void OnPointerUp (PointerEventData eventData) {
        m_isPressed = false;
    }

    public void OnPointerExit (PointerEventData eventData) {
        m_isPressed = false;
    }

    void Update () {
        if (m_isPressed == false || m_isFired) {
            return;
        }

        m_elapsed += Time.deltaTime;
        if (m_elapsed < m_pressTime) {
            return;
        }

        m_isFired = true;
        if (m_blockClick) {
            UGUIEvent_Click click = GetComponent<UGUIEvent_Click> ();
            if (click != null) {
                click.skipNextClick = true;
            }
        }

        Action[] actions = m_actions.ToArray ();
        for (int i = 0 ; i < actions.Length ; i++) {
            actions [i] ();
        }
    }
}
