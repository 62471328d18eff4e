/*
 * Shows a long vertical list of TRankingDetailData on a fixed ring of RankingUserListContent rows,
 * which are reused while scrolling. Init copies the data, records a boundary per item in
 * m_detectList and sizes the content. initializeButtons then fills the rows from the top and
 * queues the rest in m_nextUIDList. OnDrag, and Update after a drag, call updateContents. Each
 * call moves at most one row between the top and bottom of the ring and passes items between
 * m_prevUIDList, the rows and m_nextUIDList.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using GameProtocol;

public class RankingUserListScrollRect : BaseScrollRect
{
    /// <summary>
    /// This is the row pool. Item k is shown by row k % length.
    /// </summary>
    public RankingUserListContent[] List_RankingUserListContents = null;

    private bool m_hasVelocity = false;

    /// <summary>
    /// Index of the data item at the centre. A value of -1 turns row reuse off.
    /// </summary>
    private int m_currentCenterIndex = -1;

    private float m_currentButtonTotalHeight = 0.0f;

    /// <summary>
    /// One boundary per data item, keyed by the item's index.
    /// </summary>
    private Dictionary<int, float> m_detectList = new Dictionary<int, float>();

    /// <summary>
    /// Items that scrolled off above, with the one nearest the rows last. m_nextUIDList holds the
    /// items below, with the nearest first.
    /// </summary>
    List<TRankingDetailData> m_prevUIDList = new List<TRankingDetailData>();
    List<TRankingDetailData> m_nextUIDList = new List<TRankingDetailData>();

    public override void Awake()
    {
        base.Awake();

        m_hasVelocity = false;

        m_currentCenterIndex = -1;

        m_currentButtonTotalHeight = 0;
    }

	/// <summary>
	/// Init adds keys with Dictionary.Add, which throws on a key that already exists. Call this
	/// before each repeated Init.
	/// </summary>
	public void AllClear ()
	{
		m_detectList.Clear ();
		m_prevUIDList.Clear ();
		m_nextUIDList.Clear ();
	}

    public void Init(List<TRankingDetailData> _data_list)
    {
        List<TRankingDetailData> temp_data_list = new List<TRankingDetailData>();
        
        for(int i = 0; i < _data_list.Count; ++i)
        {
            TRankingDetailData tempRankingDetailData = new TRankingDetailData();

            // Each copy's UserId is replaced by its list position. Only the copies are used up, so
            // the caller's list stays as it was.
            tempRankingDetailData.UserId = i;
            tempRankingDetailData.Name = _data_list[i].Name;
            tempRankingDetailData.Point = _data_list[i].Point;
            tempRankingDetailData.Rank = _data_list[i].Rank;

            temp_data_list.Add(tempRankingDetailData);
        }


        int key = 0;
        int index = 0;
        int count = temp_data_list.Count;

        // 현재 버튼의 총 높이를 이용하여 스크롤 되는 ContentSize를 계산한다.
        m_currentButtonTotalHeight = 0;

        while (0 < count)
        {
            float tempContentsY = List_RankingUserListContents[index].GetSize().y;

            // The boundary of item k is the height of the items before it minus 1.5 row heights.
            // With 100-high rows this gives -150, -50, 50, 150 and so on.
            float tempButtonListPositionY = (m_currentButtonTotalHeight - (tempContentsY * 1.5f));

            m_detectList.Add(key++, tempButtonListPositionY);

            m_currentButtonTotalHeight += tempContentsY;

            --count;
            ++index;

            if (index >= List_RankingUserListContents.Length)
            {
                index = 0;
            }
        }

        Vector2 sizeDelta = m_scrollRect.content.sizeDelta;
        // The content height sums all items, so the scroll range covers the whole list.
        sizeDelta.y = m_currentButtonTotalHeight;
        m_scrollRect.content.sizeDelta = sizeDelta;

        initializeButtons(temp_data_list);
        // Starts the view at the top of the list.
        m_scrollRect.verticalNormalizedPosition = 1;
        m_scrollRect.content.localPosition = Vector3.zero;
    }

    void initializeButtons(List<TRankingDetailData> _data_list)
    {
        // The centre starts at the middle row. It is -1 when there are fewer items than rows.
        m_currentCenterIndex = Mathf.FloorToInt(List_RankingUserListContents.Length * 0.5f);

        if(_data_list.Count < List_RankingUserListContents.Length)
        {
            m_currentCenterIndex = -1;
        }

        for (int i = 0; i < List_RankingUserListContents.Length; i++)
        {
            bool isVisible = false;

            var position = List_RankingUserListContents[i].GetLocalPos();

            if (0 < _data_list.Count)
            {
                if(i.Equals(0))
                {
                    isVisible = true;
                    position.y = List_RankingUserListContents[i].GetSize().y * -0.5f;
                }
                else
                {
                    isVisible = true;
                    float halfSizeY = List_RankingUserListContents[i - 1].GetSize().y;
                    var positionA = List_RankingUserListContents[i - 1].GetLocalPos();
                    // Each row sits half of both heights below the previous one. With 100-high
                    // rows they land at -50, -150, -250.
                    float tempPosY = (positionA.y - ((halfSizeY +
                        List_RankingUserListContents[i].GetSize().y) * 0.5f));

                    // A row past the bottom of the content stays hidden and takes no item.
                    if (tempPosY < (m_currentButtonTotalHeight * -1))
                    {
                        isVisible = false;

                        if(0 < m_currentCenterIndex)
                        {
                            m_currentCenterIndex = -1;
                        }
                    }
                    position.y = tempPosY;
                }

                if (isVisible)
                {
                    var data = _data_list[0];
                    _data_list.Remove(data);
                    List_RankingUserListContents[i].SetData(data);
                }
            }

            List_RankingUserListContents[i].SetLocalPos(position);
            List_RankingUserListContents[i].SetVisible(isVisible);

            enableButtonsEvent(true);
        }

        m_prevUIDList.Clear();
        m_nextUIDList.Clear();

        // Leftover items are copied into m_nextUIDList in order, and the local copy list is then
        // emptied.
        for (int i = 0; i < _data_list.Count; ++i)
        {
            m_nextUIDList.Add(_data_list[i]);
        }

        _data_list.Clear();
    }

    void Update()
    {
        if (m_hasVelocity)
        {
            // Coasting stops when the value cut to two decimals is within 0.01 of zero. For
            // example, 0.019 becomes 0.01 and stops, but -0.019 becomes -0.02 and goes on.
            float velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100) * 0.01f;

            if (Mathf.Abs(velocity) <= 0.01f)
            {
                m_hasVelocity = false;
            }
            else
            {
                updateContents();
            }
        }
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        for (int i = 0; i < List_RankingUserListContents.Length; ++i)
        {
            List_RankingUserListContents[i].SetEnable(_enable);
        }
        m_scrollRect.enabled = _enable;
    }

    public override void OnDrag(PointerEventData _data)
    {
        base.OnDrag(_data);

        updateContents();
    }

    public override void OnBeginDrag(PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        enableButtonsEvent(false);

        // While the finger drives the content, OnDrag does the updates. Update resumes them only
        // after OnEndDrag.
        m_hasVelocity = false;
    }

    public override void OnEndDrag(PointerEventData _data)
    {
        base.OnEndDrag(_data);

        enableButtonsEvent(true);

        // Lets Update keep moving rows while the released content coasts.
        m_hasVelocity = true;
    }

    void enableButtonsEvent(bool _enable)
    {
    }

    void updateContents()
    {
        if (false == m_currentCenterIndex.Equals(-1))
        {
            // Gives the row that shows the centre item.
            int currentIndex = m_currentCenterIndex % List_RankingUserListContents.Length;
            float half = List_RankingUserListContents[currentIndex].GetSize().y * 0.5f;
            // Compared directly with m_detectList. Going by the forward branch below, larger
            // values mean further down the list.
            float currentPosY = m_scrollRect.content.anchoredPosition.y;

            // Stops when the centre has no boundary entry, for example after AllClear.
            if ( !m_detectList.ContainsKey(m_currentCenterIndex) )
            {
                return;
            }

            // 중앙 정렬시 중앙을 기준으로 왼쪽 경계값을 갖고 있다. (이전 경계)
            float leftDetectPosY = m_detectList[m_currentCenterIndex];
            // Example with 6 rows 100 high and centre 3: the boundary is 150 and half is 50. The
            // list moves back below 100 and forward above 200. After a forward step the centre is
            // 4 with boundary 250.
            if (currentPosY < leftDetectPosY - half &&
                0 < m_prevUIDList.Count)
            {
                // Right
                int replaceIndex = currentIndex + Mathf.FloorToInt(List_RankingUserListContents.Length * 0.5f);
                // With centre row 3 of 6, the bottom end is 3+3-1=5 and the top end is 3-3=0.
                if (List_RankingUserListContents.Length % 2 == 0)
                {
                    replaceIndex--;
                }
                if (List_RankingUserListContents.Length <= replaceIndex)
                {
                    replaceIndex -= List_RankingUserListContents.Length;
                }

                // Left
                int previousIndex = currentIndex - Mathf.FloorToInt(List_RankingUserListContents.Length * 0.5f);
                if (previousIndex < 0)
                {
                    previousIndex += List_RankingUserListContents.Length;
                }

                // The bottom row's item goes back to the front of m_nextUIDList. The row takes the
                // last earlier item and moves above the top row.
                var data = List_RankingUserListContents[replaceIndex].m_TRankingDetailData;
                m_nextUIDList.Insert(0, data);

                data = m_prevUIDList[m_prevUIDList.Count - 1];
                m_prevUIDList.Remove(data);
                List_RankingUserListContents[replaceIndex].SetData(data);
                var position = List_RankingUserListContents[replaceIndex].GetLocalPos();

                var pos = List_RankingUserListContents[previousIndex].GetLocalPos();
                position.y = pos.y + ((List_RankingUserListContents[previousIndex].GetSize().y +
                    List_RankingUserListContents[replaceIndex].GetSize().y) * 0.5f);

                List_RankingUserListContents[replaceIndex].SetLocalPos(position);

                --m_currentCenterIndex;
            }
            // Right Side
            // 전체 스크롤 사이즈들의 중앙을 기주으로 오른쪽 경계값을 갖고 있다.
            else if (currentPosY > leftDetectPosY + half &&
                    0 < m_nextUIDList.Count)
            {
                // Left
                int previousIndex = currentIndex - Mathf.FloorToInt(List_RankingUserListContents.Length * 0.5f);
                // Going forward is the mirror case. The top row's item is added to m_prevUIDList,
                // the row takes the first next item, and it moves below the bottom row.
                if (previousIndex < 0)
                {
                    previousIndex += List_RankingUserListContents.Length;
                }

                // Right
                int replaceIndex = currentIndex + Mathf.FloorToInt(List_RankingUserListContents.Length * 0.5f);
                if (List_RankingUserListContents.Length % 2 == 0)
                {
                    replaceIndex--;
                }
                if (List_RankingUserListContents.Length <= replaceIndex)
                {
                    replaceIndex -= List_RankingUserListContents.Length;
                }


                var data = List_RankingUserListContents[previousIndex].m_TRankingDetailData;
                m_prevUIDList.Add(data);

                data = m_nextUIDList[0];
                m_nextUIDList.Remove(data);
                List_RankingUserListContents[previousIndex].SetData(data);
                var position = List_RankingUserListContents[previousIndex].GetLocalPos();

                var pos = List_RankingUserListContents[replaceIndex].GetLocalPos();
                // Moves down by half of both row heights.
                position.y = pos.y - ((List_RankingUserListContents[previousIndex].GetSize().y +
                    List_RankingUserListContents[replaceIndex].GetSize().y) * 0.5f);

                List_RankingUserListContents[previousIndex].SetLocalPos(position);

                ++m_currentCenterIndex;
            }
        }
    }
}
