/*
 * Scrolls a vertical list of collection items through a fixed pool of CollectionContent rows.
 * SetContents measures the full height from the list given to it, stacks the pool, fills the
 * visible rows and leaves the remaining items in NextItemInfoList. During a drag, and while
 * inertia lasts afterwards, UpdateContents compares the content position with the thresholds in
 * DetectList. When a threshold is passed, it moves the far container to the other end and
 * exchanges its items with PrevItemInfoList or NextItemInfoList. Row events are forwarded with the
 * row as target, and ContentData holds the item that was picked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using Cook2.Town;

public class CollectionScrollRect : BaseScrollRect
{
    /// <summary>
    /// Set by OnSelectedItem from the row that raised the event.
    /// </summary>
    public CollectionData ContentData;

    /// <summary>
    /// Set when a drag ends. Update clears it once the truncated velocity reaches exactly zero.
    /// </summary>
    bool HasVelocity;

    public CollectionContent[] Contents;

    /// <summary>
    /// Items scrolled off above, with the last element nearest the view, and items not yet shown
    /// below, with the first element nearest the view.
    /// </summary>
    List<CollectionData> PrevItemInfoList = new List<CollectionData>();
    List<CollectionData> NextItemInfoList = new List<CollectionData>();
    /// <summary>
    /// Maps a logical row index to that row's threshold: the height above the row minus half the
    /// row's height.
    /// </summary>
    Dictionary<int, float> DetectList = new Dictionary<int, float>(); // Spacer, Y pos

    /// <summary>
    /// The logical row at the center of the pool. -1 means the pool already covers every row.
    /// </summary>
    int CurrentCenterIndex;
    float CurrentContentTotalHeight;

    public override void Awake()
    {
        base.Awake();

        HasVelocity = false;
        CurrentCenterIndex = -1;
        CurrentContentTotalHeight = 0f;
    }

    void Update()
    {
        if (HasVelocity)
        {
            // Velocity is floored to hundredths and compared with exactly 0. For example, 0.005
            // stops, while -0.005 floors to -0.01 and keeps updating.
            if (float.Equals(Mathf.FloorToInt(m_scrollRect.velocity.y * 100f) * 0.01f, 0f))
            {
                HasVelocity = false;
            }
            else
            {
                UpdateContents();
            }
        }
    }

    public override void SetEnable(bool enable)
    {
        base.SetEnable(enable);

        SetContentsEnable(enable);

        m_scrollRect.enabled = enable;
    }

    void SetContentsEnable(bool enable)
    {
        for (int i = 0; i < Contents.Length; i++)
        {
            Contents[i].SetEnable(enable);
        }
    }

    public override void SetVisible(bool visible)
    {
        base.SetVisible(visible);

        // SetActive is only called when the state actually changes.
        if(m_scrollRect.gameObject.activeInHierarchy != visible)
        {
            m_scrollRect.gameObject.SetActive(visible);
        }
    }

    public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        // Row taps are not forwarded during a drag, and any inertial updates stop.
        EnableContentsEvent(false);
        HasVelocity = false;
    }

    public override void OnDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnDrag(_data);

        UpdateContents();
    }

    public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnEndDrag(_data);

        EnableContentsEvent(true);
        HasVelocity = true;
    }

    void EnableContentsEvent(bool _enable)
    {
        for (int i = 0; i < Contents.Length; i++)
        {
            if (_enable)
            {
                Contents[i].AddEventListener("selected", OnSelectedItem);
                Contents[i].AddEventListener("update", OnSelectedItem);
            }
            else
            {
                Contents[i].RemoveEventListener("selected", OnSelectedItem);
                Contents[i].RemoveEventListener("update", OnSelectedItem);
            }
        }
    }

    public void SetContents(List<CollectionData> list)
    {
        DetectList.Clear();

        EnableContentsEvent(false);

        int i = 0, j = 0;
        // Counts items, not rows. Each pass uses up one container's slot count.
        int totalNum = list.Count;

        CurrentContentTotalHeight = 0f;
        if (0 < totalNum)
        {
            while (0 < totalNum)
            {
                // For 200-unit rows, rows 0, 1 and 2 get the thresholds -100, 100 and 300.
                DetectList.Add(i++, CurrentContentTotalHeight - (Contents[j].Size.y * 0.5f));
                
                CurrentContentTotalHeight += Contents[j].Size.y;

                int count = Contents[j].Contents.Length;
                if (totalNum < count)
                    count = totalNum;
                totalNum -= count;

                j++;
                if (Contents.Length <= j)
                    j = 0;
            }
        }

        // The content height covers every row, so the scrollbar spans the whole list even though
        // only the pool exists.
        var i_size = m_scrollRect.content.sizeDelta;
        i_size.y = CurrentContentTotalHeight;
        m_scrollRect.content.sizeDelta = i_size;

        // Filling must happen after the height is known, because hiding containers depends on it.
        // Alignment comes last.
        initializeContents(list);
        AlignContentPosition();
    }

    void initializeContents(List<CollectionData> list)
    {
        // This is the caller's list object. Items are removed from it as rows are filled, and
        // whatever is left becomes NextItemInfoList.
        List<CollectionData> infolist = list;
        // The middle container starts as the center row. With 5 containers this is index 2.
        CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);
        for (int i = 0; i < Contents.Length; i++)
        {
            bool visible = false;
            Vector3 pos = Contents[i].Position;
            if (i == 0)
            {
                visible = true;
                pos.y = Contents[i].Size.y * -0.5f;
            }
            else
            {
                visible = true;
                float halfSize = Contents[i - 1].Size.y;
                // Each container is stacked below the previous one, at a gap of half the sum of
                // the two heights.
                float posy = Contents[i - 1].Position.y - (halfSize + Contents[i].Size.y) * 0.5f;

                // A container below the total height is hidden, and recycling is turned off. With
                // an empty list the height is 0, so container 1 is hidden and the center becomes
                // -1.
                if (posy < CurrentContentTotalHeight * -1f)
                {
                    visible = false;

                    if (0 < CurrentCenterIndex)
                    {
                        CurrentCenterIndex = -1;
                    }
                }

                pos.y = posy;
            }

            if (visible)
            {
                List<CollectionData> infoList = new List<CollectionData>();

                // Each visible row takes up to its slot count from the front, so the order is
                // kept. An empty list gives every row an empty list.
                int num = Contents[i].Contents.Length;
                if (infolist.Count < num)
                    num = infolist.Count;

                if (0 < num)
                {
                    do
                    {
                        var info = infolist[0];
                        infolist.Remove(info);
                        infoList.Add(info);
                    } while (0 < (--num));
                }
                Contents[i].SetContents(infoList);
            }

            Contents[i].Position = pos;
            Contents[i].SetVisible(visible);

            EnableContentsEvent(true);
        }//LOOP END : Idx

        PrevItemInfoList.Clear();
        NextItemInfoList.Clear();
        // From here on, the caller's list object is the queue of items below the view.
        NextItemInfoList = infolist;
    }

    public void AlignContentPosition()
    {
        // Returns the content to its origin and the view to the top edge on the left.
        m_scrollRect.content.position = Vector3.zero;
        m_scrollRect.horizontalNormalizedPosition = 0f;
        m_scrollRect.verticalNormalizedPosition = 1f;
    }

    private void UpdateContents(bool search = false)
    {
        // No rows need to be recycled when the pool covers the whole list.
        if (CurrentCenterIndex.Equals(-1))
            return;

        // Maps the logical center row to the pool container that is currently showing it.
        int containerIdx = CurrentCenterIndex % Contents.Length;

        float betweenHeight = Contents[containerIdx].Size.y;
        float currentPos = m_scrollRect.content.anchoredPosition.y;
        float detectPos = DetectList[CurrentCenterIndex];

        // The content is more than one row height below the center threshold and earlier rows
        // remain, so a row is pulled back in at the top.
        if (currentPos < detectPos - betweenHeight && 0 < PrevItemInfoList.Count)
        {
            #region main progress

            // The bottom container, half a pool after the center, is reused. With 5 containers and
            // center 2, container 4 moves above container 0.
            int thisContentIdx = containerIdx + Mathf.FloorToInt(Contents.Length * 0.5f);
            if (Contents.Length <= thisContentIdx)
                thisContentIdx -= Contents.Length;
            int prevContentIdx = containerIdx - Mathf.FloorToInt(Contents.Length * 0.5f);
            if (prevContentIdx < 0)
                prevContentIdx += Contents.Length;

            // move to next

            List<CollectionData> thiscontents = Contents[thisContentIdx].CollectionDataList;

            // The bottom row's items return to the front of NextItemInfoList from last to first,
            // which keeps their order.
            while (0 < thiscontents.Count)
            {
                CollectionData collectiondata = thiscontents[thiscontents.Count - 1];
                thiscontents.Remove(collectiondata);

                NextItemInfoList.Insert(0, collectiondata);
            }
            thiscontents.Clear();

            // add data from prev to this

            int num = Contents[thisContentIdx].Contents.Length;
            if (PrevItemInfoList.Count < num)
                num = PrevItemInfoList.Count;

            // The branch guard makes sure PrevItemInfoList is not empty before this do-while takes
            // its nearest items from the end.
            do
            {
                CollectionData collectiondata = PrevItemInfoList[PrevItemInfoList.Count - 1];
                PrevItemInfoList.Remove(collectiondata);

                thiscontents.Insert(0, collectiondata);
            } while (0 < (--num));

            // Update To Visable container

            Contents[thisContentIdx].SetContents(thiscontents);

            Vector3 pos = Contents[thisContentIdx].Position;
            Vector3 refpos = Contents[prevContentIdx].Position;
            // Places the reused row directly above the current top row.
            pos.y = refpos.y + (Contents[prevContentIdx].Size.y + Contents[thisContentIdx].Size.y) * 0.5f;
            Contents[thisContentIdx].Position = pos;

            CurrentCenterIndex--;

            #endregion
        }
        else if (detectPos + betweenHeight < currentPos && 0 < NextItemInfoList.Count)
        {
            #region main progress

            // Scrolling down past the threshold: the top container moves below the bottom one.
            // With 5 containers and center 2, container 0 moves below container 4.
            int thisContentIdx = containerIdx - Mathf.FloorToInt(Contents.Length * 0.5f);
            if (thisContentIdx < 0)
                thisContentIdx += Contents.Length;
            int nextContentIdx = containerIdx + Mathf.FloorToInt(Contents.Length * 0.5f);
            if (Contents.Length <= nextContentIdx)
                nextContentIdx -= Contents.Length;

            // move to prev

            List<CollectionData> thiscontents = Contents[thisContentIdx].CollectionDataList;

            // The top row's items are appended to PrevItemInfoList in order, so its last element
            // stays the nearest row.
            while (0 < thiscontents.Count)
            {
                CollectionData collectiondata = thiscontents[0];
                thiscontents.Remove(collectiondata);

                PrevItemInfoList.Add(collectiondata);
            }
            thiscontents.Clear();

            // add data from next to this

            int num = Contents[thisContentIdx].Contents.Length;
            if (NextItemInfoList.Count < num)
                num = NextItemInfoList.Count;

            do
            {
                // Items are taken from the front of NextItemInfoList, the rows nearest the view.
                CollectionData collectiondata = NextItemInfoList[0];
                NextItemInfoList.Remove(collectiondata);

                thiscontents.Add(collectiondata);
            } while (0 < (--num));

            // Update To Visable container

            Contents[thisContentIdx].SetContents(thiscontents);

            Vector3 pos = Contents[thisContentIdx].Position;
            Vector3 refpos = Contents[nextContentIdx].Position;
            // Places the reused row directly below the current bottom row.
            pos.y = refpos.y - (Contents[thisContentIdx].Size.y + Contents[nextContentIdx].Size.y) * 0.5f;
            Contents[thisContentIdx].Position = pos;

            CurrentCenterIndex++;

            #endregion
        }
    }

    private void OnSelectedItem(BaseEvent _event)
    {
        if (IsEnable() == false)
        {
            return;
        }

        // Only events whose target is a CollectionContent of this pool are handled.
        CollectionContent con = (_event.GetTarget() as GameObject).GetComponent<CollectionContent>();

        if (con != null)
        {
            int idx = -1;
            for (int i = 0; i < Contents.Length; ++i)
            {
                if (Contents[i].Equals(con))
                {
                    idx = i;
                    break;
                }
            }

            if (0 <= idx)
            {
                ContentData = con.ContentData;
                // The event is re-dispatched with the row as its target, and ContentData holds the
                // selected item.
                DispatchEvent(new BaseEvent(_event.GetEventType(), con.gameObject));
           
            }
        }//if(con != null)
    }
}
