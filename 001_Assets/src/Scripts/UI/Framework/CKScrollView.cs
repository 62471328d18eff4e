using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Framework.UI
{
    //==============================================
    // comment : 게임 스크롤뷰 : 데이터 하나에 CKButton 셀 하나
    //           Initialize(데이터, 셀 생성 콜백, 셀 갱신 콜백) : 있는 셀은 갱신, 모자라면 m_CellPrefab 으로 만든다
    //           m_CellSize : 셀 하나의 간격,  scrollBar : 스크롤 막대
    //==============================================
    [RequireComponent(typeof(ScrollRect))]
    public class CKScrollView : MonoBehaviour
    {
        public CKButton m_CellPrefab;
        public Vector2 m_CellSize = new Vector2(100.0f, 100.0f);
        public Scrollbar scrollBar;

        private ScrollRect m_pScrollRect;
        private List<CKButton> m_listCells = new List<CKButton>();

        public ScrollRect ScrollRect
        {
            get
            {
                if (null == m_pScrollRect)
                    m_pScrollRect = GetComponent<ScrollRect>();
                return m_pScrollRect;
            }
        }

        public new RectTransform transform
        {
            get { return base.transform as RectTransform; }
        }

        public RectTransform contentTransform
        {
            get { return ScrollRect.content; }
        }

        public void Initialize<T>(List<T> listData, Action<CKButton, object> onCreated, Action<CKButton, object> onUpdated)
        {
            int nCount = (null != listData) ? listData.Count : 0;
            for (int i = 0; i < nCount; i++)
            {
                if (i < m_listCells.Count)
                {
                    m_listCells[i].gameObject.SetActive(true);
                    if (null != onUpdated)
                        onUpdated(m_listCells[i], listData[i]);
                    continue;
                }

                CKButton pCell = CreateCell(i);
                if (null == pCell)
                    break;

                if (null != onCreated)
                    onCreated(pCell, listData[i]);
            }

            for (int i = nCount; i < m_listCells.Count; i++)
                m_listCells[i].gameObject.SetActive(false);

            ResizeContent(nCount);
        }

        public CKButton GetChild(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_listCells.Count || false == m_listCells[nIndex].gameObject.activeSelf)
                return null;

            return m_listCells[nIndex];
        }

        public List<CKButton> GetChildren()
        {
            return m_listCells.FindAll(v => null != v && v.gameObject.activeSelf);
        }

        public float GetScrollRatio()
        {
            if (ScrollRect.vertical)
                return ScrollRect.verticalNormalizedPosition;
            else
                return ScrollRect.horizontalNormalizedPosition;
        }

        public void SetVisible(bool bVisible)
        {
            if (gameObject.activeSelf != bVisible)
                gameObject.SetActive(bVisible);
        }

        /// <summary>셀들만 보이기/숨기기</summary>
        public void SetVisibleCell(bool bVisible)
        {
            for (int i = 0; i < m_listCells.Count; i++)
            {
                if (null != m_listCells[i])
                    m_listCells[i].gameObject.SetActive(bVisible);
            }
        }

        private CKButton CreateCell(int nIndex)
        {
            if (null == m_CellPrefab || null == contentTransform)
                return null;

            CKButton pCell = Instantiate<CKButton>(m_CellPrefab);
            RectTransform pRect = pCell.transform as RectTransform;
            pCell.transform.SetParent(contentTransform, false);
            pCell.gameObject.SetActive(true);

            if (null != pRect)
            {
                // 위(가로 스크롤 : 왼쪽)부터 차례로
                pRect.anchorMin = new Vector2(0.0f, 1.0f);
                pRect.anchorMax = new Vector2(0.0f, 1.0f);
                if (ScrollRect.vertical)
                    pRect.anchoredPosition = new Vector2(m_CellSize.x * 0.5f, -(nIndex + 0.5f) * m_CellSize.y);
                else
                    pRect.anchoredPosition = new Vector2((nIndex + 0.5f) * m_CellSize.x, -m_CellSize.y * 0.5f);
            }

            m_listCells.Add(pCell);
            return pCell;
        }

        private void ResizeContent(int nCount)
        {
            if (null == contentTransform)
                return;

            Vector2 size = contentTransform.sizeDelta;
            if (ScrollRect.vertical)
                size.y = nCount * m_CellSize.y;
            else
                size.x = nCount * m_CellSize.x;
            contentTransform.sizeDelta = size;
        }
    }
}
