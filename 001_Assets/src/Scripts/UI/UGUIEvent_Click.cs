using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

//==============================================
// comment : UI 요소 클릭 이벤트
//           Enable(대상, 콜백) : 대상에 컴포넌트를 붙이고 콜백 등록, Disable : 콜백 해제
//==============================================
public class UGUIEvent_Click : MonoBehaviour, IPointerClickHandler {

    List<Action> m_actions = new List<Action> ();

    // 길게 누르기가 처리된 뒤의 클릭은 무시한다 (UGUIEvent_DeepPress)
    public bool skipNextClick { get; set; }

    public static UGUIEvent_Click Enable (Component target, Action action) {
        if (target == null) {
            return null;
        }

        UGUIEvent_Click e = target.GetComponent<UGUIEvent_Click> ();
        if (e == null) {
            e = target.gameObject.AddComponent<UGUIEvent_Click> ();
        }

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

        UGUIEvent_Click e = target.GetComponent<UGUIEvent_Click> ();
        if (e == null) {
            return;
        }

        e.m_actions.Remove (action);
        if (e.m_actions.Count <= 0) {
            e.enabled = false;
        }
    }

    public void OnPointerClick (PointerEventData eventData) {
        if (enabled == false) {
            return;
        }

        if (skipNextClick) {
            skipNextClick = false;
            return;
        }

        Action[] actions = m_actions.ToArray ();
        for (int i = 0 ; i < actions.Length ; i++) {
            actions [i] ();
        }
    }
}
