/*
 * ToggleGroup subclass that collects the UGUIToggle components on its direct children each time it
 * is enabled. It subscribes to their onOn and onOff events and reports each change as the toggle's
 * index in its list. currentIndex follows the last toggle turned on. Toggles join this group only
 * when allowSwitchOff is false. Otherwise the group just observes them and does not enforce a
 * single selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.Events;


public class UGUIToggleGroup : ToggleGroup {

    [Serializable]
    public class UGUIToggleGroupEvent : UnityEvent<UGUIToggleGroup, int> {
    }

    /// <summary>
    /// Set by OnToggleOn. IndexOf yields -1 if the reporting toggle is no longer in the list.
    /// </summary>
    public int currentIndex = 0;

    public UGUIToggleGroupEvent onToggleOn = new UGUIToggleGroupEvent();
    public UGUIToggleGroupEvent onToggleOff = new UGUIToggleGroupEvent();

    List<UGUIToggle> m_toggles = new List<UGUIToggle>();
    public int count {
        get { return m_toggles.Count; }
    }

    protected override void OnEnable () {
        base.OnEnable ();
        FindToggles ();
    }

    void FindToggles () {
        // The list is rebuilt on every enable from direct children only. Children without the
        // component come back null and are skipped by AddToggle.
        m_toggles.Clear ();
        for (int i = 0 ; i < transform.childCount ; i++) {
            UGUIToggle toggle = transform.GetChild (i).GetComponent<UGUIToggle> ();
            AddToggle (toggle);
        }
    }

    public void AddToggle (UGUIToggle toggle) {
        if (toggle == null) 
            return;

        // Clearing first keeps re-enabling from stacking duplicate handlers, but it also drops any
        // other onOn and onOff listeners on the toggle.
        toggle.onOn.RemoveAllListeners ();
        toggle.onOn.AddListener (OnToggleOn);

        toggle.onOff.RemoveAllListeners ();
        toggle.onOff.AddListener (OnToggleOff);

        RegisterToggle (toggle);

        if (!allowSwitchOff)
            toggle.group = this;

        m_toggles.Add (toggle);
    }

    public void SetToggle (int index, bool isOn) {
        if (index < 0) return;
        if (index >= m_toggles.Count) return;

        GetToggle (index).isOn = isOn;
    }

    public void SetAllToggles (bool isOn) {
        for (int i = 0 ; i < m_toggles.Count ; i++) {
            m_toggles [i].isOn = isOn;
        }
    }

    /// <summary>
    /// An index at or past the end returns null. A negative index reaches the list indexer, which
    /// throws.
    /// </summary>
    public UGUIToggle GetToggle (int index) {
        if (index >= m_toggles.Count)
            return null;

        return m_toggles [index];
    }

    /// <summary>
    /// Returns the group's own list, not a copy.
    /// </summary>
    public List<UGUIToggle> GetToggls () {
        return m_toggles;
    }

    void OnToggleOn (UGUIToggle toggle) {
        currentIndex = m_toggles.IndexOf (toggle);
        onToggleOn.Invoke (this, currentIndex);
    }

    void OnToggleOff (UGUIToggle toggle) {
        int index = m_toggles.IndexOf (toggle);
        onToggleOff.Invoke (this, index);
    }
}
