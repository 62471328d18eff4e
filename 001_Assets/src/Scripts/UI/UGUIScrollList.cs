using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 스크롤 목록 (content 아래 자식을 줄 맞춰 놓는 ScrollRect)
//           AddChild : 자식 추가,  ResizeContent : 자식 수에 맞춰 content 크기,  Reposition : 자식 위치 정렬
//           m_CellSize : 자식 하나의 간격,  m_LineCount : 한 줄의 자식 수
//==============================================
public class UGUIScrollList : ScrollRect {

    public Vector2 m_CellSize = new Vector2 (100f, 100f);
    public int m_LineCount = 1;

    int lineCount {
        get { return Mathf.Max (1, m_LineCount); }
    }

    public void AddChild (Transform child) {
        if (child == null || content == null) {
            return;
        }

        child.SetParent (content, false);
        child.localScale = Vector3.one;
        child.gameObject.SetActive (true);
    }

    public List<Transform> GetChildList () {
        List<Transform> children = new List<Transform> ();
        if (content == null) {
            return children;
        }

        for (int i = 0 ; i < content.childCount ; i++) {
            children.Add (content.GetChild (i));
        }
        return children;
    }

    public List<T> GetChildList<T> () where T : Component {
        List<T> children = new List<T> ();
        List<Transform> list = GetChildList ();
        for (int i = 0 ; i < list.Count ; i++) {
            T component = list [i].GetComponent<T> ();
            if (component != null) {
                children.Add (component);
            }
        }
        return children;
    }

    public void DoChildren<T> (Action<T> action) where T : Component {
        List<T> children = GetChildList<T> ();
        for (int i = 0 ; i < children.Count ; i++) {
            action (children [i]);
        }
    }

    public void DestroyChildren () {
        List<Transform> children = GetChildList ();
        for (int i = 0 ; i < children.Count ; i++) {
            children [i].SetParent (null);
            Destroy (children [i].gameObject);
        }
    }

    // 보이는 자식 수에 맞춘 content 크기
    public void ResizeContent () {
        if (content == null) {
            return;
        }

        int count = 0;
        List<Transform> children = GetChildList ();
        for (int i = 0 ; i < children.Count ; i++) {
            if (children [i].gameObject.activeSelf) {
                count++;
            }
        }

        int lines = (count + lineCount - 1) / lineCount;
        Vector2 size = content.sizeDelta;
        if (vertical)
            size.y = lines * m_CellSize.y;
        else
            size.x = lines * m_CellSize.x;
        content.sizeDelta = size;
    }

    // 필터 버튼 목록 : 보이는 자식들 각자의 크기를 더한 content 크기
    public void ResizeFilteringContent () {
        if (content == null) {
            return;
        }

        float length = 0f;
        List<Transform> children = GetChildList ();
        for (int i = 0 ; i < children.Count ; i++) {
            RectTransform child = children [i] as RectTransform;
            if (child == null || child.gameObject.activeSelf == false) {
                continue;
            }
            length += vertical ? child.rect.height : child.rect.width;
        }

        Vector2 size = content.sizeDelta;
        if (vertical)
            size.y = length;
        else
            size.x = length;
        content.sizeDelta = size;
    }

    // 필터 버튼 목록 : 보이는 자식을 각자의 크기만큼 띄워 차례로 (세로 : 위에서 아래로, 가로 : 왼쪽에서 오른쪽으로)
    public void RepositionFilteringContent () {
        float offset = 0f;
        List<Transform> children = GetChildList ();
        for (int i = 0 ; i < children.Count ; i++) {
            RectTransform child = children [i] as RectTransform;
            if (child == null || child.gameObject.activeSelf == false) {
                continue;
            }

            Rect rect = child.rect;
            child.anchorMin = new Vector2 (0f, 1f);
            child.anchorMax = new Vector2 (0f, 1f);
            if (vertical) {
                child.anchoredPosition = new Vector2 (rect.width * 0.5f, -(offset + rect.height * 0.5f));
                offset += rect.height;
            } else {
                child.anchoredPosition = new Vector2 (offset + rect.width * 0.5f, -rect.height * 0.5f);
                offset += rect.width;
            }
        }
    }

    public float GetScrollPosY () {
        return verticalNormalizedPosition;
    }

    public void SetScrollPosY (float posY) {
        verticalNormalizedPosition = posY;
    }

    // 보이는 자식을 왼쪽 위부터 (세로 스크롤 : 줄은 아래로, 가로 스크롤 : 줄은 오른쪽으로)
    public void Reposition () {
        List<Transform> children = GetChildList ();
        int index = 0;
        for (int i = 0 ; i < children.Count ; i++) {
            RectTransform child = children [i] as RectTransform;
            if (child == null || child.gameObject.activeSelf == false) {
                continue;
            }

            int line = index / lineCount;
            int column = index % lineCount;
            child.anchorMin = new Vector2 (0f, 1f);
            child.anchorMax = new Vector2 (0f, 1f);
            if (vertical)
                child.anchoredPosition = new Vector2 ((column + 0.5f) * m_CellSize.x, -(line + 0.5f) * m_CellSize.y);
            else
                child.anchoredPosition = new Vector2 ((line + 0.5f) * m_CellSize.x, -(column + 0.5f) * m_CellSize.y);
            index++;
        }
    }
}
