using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 재사용 스크롤뷰 (보이는 줄 만큼의 셀만 만들고, 스크롤하면 셀에 다른 데이터를 끼운다)
//           Initialize(스크롤 위치, 데이터, 셀 생성 콜백, 셀 갱신 콜백)
//           생성 콜백 : Initialize 뒤 셀이 처음 데이터를 받을 때,  갱신 콜백 : 셀이 다른 데이터로 바뀔 때
//           m_CellPrefab : 셀 원본,  m_CellSize : 셀 하나의 간격,  m_LineCount : 한 줄의 셀 수
//==============================================
[RequireComponent(typeof(ScrollRect))]
public class UGUIScrollView : UGUIBase {

    public RectTransform m_CellPrefab;
    public Vector2 m_CellSize = new Vector2 (100f, 100f);
    public int m_LineCount = 1;

    ScrollRect m_scrollRect;

    List<RectTransform> m_cells = new List<RectTransform> ();
    List<int> m_cellIndices = new List<int> ();         // 셀이 보여주는 데이터 번호 (-1 : 없음)
    List<bool> m_cellCreated = new List<bool> ();       // Initialize 뒤 생성 콜백을 받았는지
    List<object> m_datas = new List<object> ();

    Action<RectTransform, object> m_onCreated;
    Action<RectTransform, object> m_onUpdated;

    public ScrollRect ScrollRect {
        get {
            if (m_scrollRect == null) {
                m_scrollRect = GetComponent<ScrollRect> ();
            }
            return m_scrollRect;
        }
    }

    public RectTransform ContentTransform {
        get { return ScrollRect.content; }
    }

    public void Initialize<T> (float scrollRatio, List<T> datas, Action<RectTransform, object> onCreated, Action<RectTransform, object> onUpdated) {
        m_datas.Clear ();
        if (datas != null) {
            for (int i = 0 ; i < datas.Count ; i++) {
                m_datas.Add (datas [i]);
            }
        }
        m_onCreated = onCreated;
        m_onUpdated = onUpdated;

        for (int i = 0 ; i < m_cells.Count ; i++) {
            m_cellIndices [i] = -1;
            m_cellCreated [i] = false;
        }

        ScrollRect.onValueChanged.RemoveListener (OnValueChanged_Scroll);
        ScrollRect.onValueChanged.AddListener (OnValueChanged_Scroll);

        ResizeContent ();
        MoveScrollRatio (scrollRatio);
        Refresh ();
    }

    // 데이터가 보이는 셀 (데이터 순서)
    public List<RectTransform> GetChildren () {
        List<KeyValuePair<int, RectTransform>> shown = new List<KeyValuePair<int, RectTransform>> ();
        for (int i = 0 ; i < m_cells.Count ; i++) {
            if (m_cellIndices [i] >= 0 && m_cells [i].gameObject.activeSelf) {
                shown.Add (new KeyValuePair<int, RectTransform> (m_cellIndices [i], m_cells [i]));
            }
        }
        shown.Sort ((a, b) => a.Key.CompareTo (b.Key));

        List<RectTransform> children = new List<RectTransform> ();
        for (int i = 0 ; i < shown.Count ; i++) {
            children.Add (shown [i].Value);
        }
        return children;
    }

    public float GetScrollRatio () {
        if (ScrollRect.vertical)
            return ScrollRect.verticalNormalizedPosition;
        else
            return ScrollRect.horizontalNormalizedPosition;
    }

    public void MoveScrollRatio (float scrollRatio) {
        if (ScrollRect.vertical)
            ScrollRect.verticalNormalizedPosition = scrollRatio;
        else
            ScrollRect.horizontalNormalizedPosition = scrollRatio;
    }

    // 드래그 스크롤 사용 여부
    public void SetEnable (bool enable) {
        ScrollRect.enabled = enable;
    }

    int lineCount {
        get { return Mathf.Max (1, m_LineCount); }
    }

    int totalLines {
        get { return (m_datas.Count + lineCount - 1) / lineCount; }
    }

    float cellLength {
        get { return Mathf.Max (1f, ScrollRect.vertical ? m_CellSize.y : m_CellSize.x); }
    }

    float viewLength {
        get {
            RectTransform view = ScrollRect.viewport != null ? ScrollRect.viewport : ScrollRect.transform as RectTransform;
            if (view == null) {
                return 0f;
            }
            return ScrollRect.vertical ? view.rect.height : view.rect.width;
        }
    }

    void ResizeContent () {
        RectTransform content = ContentTransform;
        if (content == null) {
            return;
        }

        Vector2 size = content.sizeDelta;
        if (ScrollRect.vertical)
            size.y = totalLines * cellLength;
        else
            size.x = totalLines * cellLength;
        content.sizeDelta = size;
    }

    void OnValueChanged_Scroll (Vector2 position) {
        Refresh ();
    }

    void Refresh () {
        int lines = totalLines;
        float view = viewLength;

        // 보이는 영역을 모르면 모든 줄이 보이는 것으로 본다
        int visibleLines = (view <= 0f) ? lines : Mathf.Min (lines, Mathf.CeilToInt (view / cellLength) + 1);
        float scrollable = Mathf.Max (0f, lines * cellLength - view);
        float offset = ScrollRect.vertical ? (1f - GetScrollRatio ()) * scrollable : GetScrollRatio () * scrollable;
        int firstLine = Mathf.Clamp ((int)(offset / cellLength), 0, Mathf.Max (0, lines - visibleLines));

        int needCells = visibleLines * lineCount;
        while (m_cells.Count < needCells) {
            if (CreateCell () == false) {
                break;
            }
        }

        for (int i = 0 ; i < m_cells.Count ; i++) {
            int index = firstLine * lineCount + i;
            RectTransform cell = m_cells [i];

            if (i >= needCells || index >= m_datas.Count) {
                m_cellIndices [i] = -1;
                cell.gameObject.SetActive (false);
                continue;
            }

            cell.gameObject.SetActive (true);
            SetCellPosition (cell, index);

            if (m_cellIndices [i] == index) {
                continue;
            }
            m_cellIndices [i] = index;

            if (m_cellCreated [i] == false) {
                m_cellCreated [i] = true;
                if (m_onCreated != null) m_onCreated (cell, m_datas [index]);
            } else {
                if (m_onUpdated != null) m_onUpdated (cell, m_datas [index]);
            }
        }
    }

    bool CreateCell () {
        if (m_CellPrefab == null || ContentTransform == null) {
            return false;
        }

        RectTransform cell = Instantiate<RectTransform> (m_CellPrefab);
        cell.SetParent (ContentTransform, false);
        cell.anchorMin = new Vector2 (0f, 1f);
        cell.anchorMax = new Vector2 (0f, 1f);
        cell.gameObject.SetActive (true);

        m_cells.Add (cell);
        m_cellIndices.Add (-1);
        m_cellCreated.Add (false);
        return true;
    }

    // 왼쪽 위부터 (세로 스크롤 : 줄은 아래로, 가로 스크롤 : 줄은 오른쪽으로)
    void SetCellPosition (RectTransform cell, int index) {
        int line = index / lineCount;
        int column = index % lineCount;

        Vector2 position;
        if (ScrollRect.vertical)
            position = new Vector2 ((column + 0.5f) * m_CellSize.x, -(line + 0.5f) * m_CellSize.y);
        else
            position = new Vector2 ((line + 0.5f) * m_CellSize.x, -(column + 0.5f) * m_CellSize.y);
        cell.anchoredPosition = position;
    }
}
