/*
 * Scrolls a vertical guide list with a small fixed pool of row objects that are recycled as the
 * user scrolls. SetContents records a threshold y for each data index and sizes the scroll content
 * to the summed row heights. initializeContents then stacks the pool rows from the top, fills them
 * with the first entries and leaves the rest in NextContentsList. During a drag, and afterwards
 * while inertia lasts, UpdateContents moves one row from one end of the pool to the other and
 * swaps its data with PrevContentsList or NextContentsList. Row "selected" events are detached
 * during drags and are re-broadcast from this list after the selection flags are updated.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guide data plus the Selected flag that follows an entry as it moves between pool rows and the
/// two off-screen lists.
/// </summary>
public class UIGuideContent : GuideContent
{
    public bool Selected { get; set; }
}

public class GuideListScrollRect : BaseScrollRect
{
    /// <summary>
    /// Entries scrolled off above the pool, in order, with the last being nearest; NextContentsList
    /// holds entries below, with the first being nearest.
    /// </summary>
    private List<UIGuideContent> PrevContentsList = new List<UIGuideContent>();
    private List< UIGuideContent> NextContentsList = new List<UIGuideContent>();
    /// <summary>
    /// Maps each data index to the y threshold that UpdateContents compares against the content
    /// offset.
    /// </summary>
    private Dictionary<int, float> DetectList = new Dictionary<int, float>();

    public GuideListContent[] Contents;


    private bool HasVelocity;
    /// <summary>
    /// Data index of the entry treated as the pool's center; -1 turns recycling off.
    /// </summary>
    private int CurrentCenterIndex;
    private float CurrentContentTotalHeight;

    public override void Awake()
    {
        base.Awake();

        HasVelocity = false;
        CurrentCenterIndex = -1;
        CurrentContentTotalHeight = 0.0f;
    }

    void Update()
    {
        if (HasVelocity)
        {
            // Truncates the vertical velocity to two decimals; once its size is 0.01 or less,
            // inertia counts as over and recycling stops until the next drag ends.
            var velY = Mathf.FloorToInt(m_scrollRect.velocity.y * 100f) * 0.01f;
            if (Mathf.Abs(velY) <= 0.01f)
            {
                HasVelocity = false;
            }
            else
            {
                UpdateContents(false);
            }
        }
    }

    public override void SetEnable(bool enable)
    {
        base.SetEnable(enable);
        for (int i = 0; i < Contents.Length; i++)
        {
            Contents[i].SetEnable(enable);
        }
        m_scrollRect.enabled = enable;
    }

    public override void SetVisible(bool visible)
    {
        base.SetVisible(visible);
        if (m_scrollRect.gameObject.activeInHierarchy != visible)
        {
            m_scrollRect.gameObject.SetActive(visible);
        }
    }

    public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        // Row selections are not received while a drag is in progress; OnEndDrag re-attaches the
        // listeners.
        EnableContentsEvent(false);
        HasVelocity = false;
    }

    public override void OnDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnDrag(_data);
        UpdateContents(false);
    }


    public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnEndDrag(_data);

        EnableContentsEvent(true);
        // Lets Update keep recycling rows while the scroll rect coasts after release.
        HasVelocity = true;
    }

    public void SetContents( List<GuideContent> list)
    {
        DetectList.Clear();
        EnableContentsEvent(false);

        int key = 0;
        int listIndex = 0;
        int listLength = list.Count;
        CurrentContentTotalHeight = 0.0f;
        // Visits each data entry once, cycling through the pool sizes to estimate its height.
        // Example with three entries and pool rows 100 high: keys 0, 1 and 2 get -50, 50 and 150,
        // and the total becomes 300.
        while( 0 < listLength)
        {
            DetectList.Add(key++, CurrentContentTotalHeight - (Contents[listIndex].Size.y * 0.5f));
            CurrentContentTotalHeight += Contents[listIndex].Size.y;

            listLength--;
            listIndex++;
            if (Contents.Length <= listIndex)
            {
                listIndex = 0;
            }
        }

        // The content height equals the estimated total, so the scroll range covers all entries
        // and not just the pool.
        var size = m_scrollRect.content.sizeDelta;
        size.y = CurrentContentTotalHeight;
        m_scrollRect.content.sizeDelta = size;

        initializeContents(list);
        AlignContentPosition();

        if (null == Contents[0])
        {
            return;
        }
        // The listeners attached in initializeContents route this through
        // OnSelectedContentCallback, which marks the first entry and re-broadcasts it.
        Contents[0].DispatchEvent(new BaseEvent("selected", this.Contents[0].gameObject));
    }

    public void AlignContentPosition()
    {
        m_scrollRect.content.position = Vector3.zero;
        m_scrollRect.horizontalNormalizedPosition = 0.0f;
        // A vertical normalized position of 1 is the top of the content in a Unity ScrollRect.
        m_scrollRect.verticalNormalizedPosition = 1.0f;
    }

    void initializeContents(List<GuideContent> list)
    {
        var tempList = new List<UIGuideContent>();
        for (int i = 0; i < list.Count; i++)
        {
            var tempData = new UIGuideContent();
            tempData.Subject = list[i].Subject;
            tempData.Description = list[i].Description;
            // Only the first entry starts selected.
            tempData.Selected = (0 == i) ? true : false;
            tempList.Add(tempData);
        }

        // Recycling starts centered on the middle pool row, e.g. 2 for a pool of five.
        CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);
        for (int i = 0; i < Contents.Length; i++)
        {
            var isActive = false;
            var position = Contents[i].Position;
            if (0 == i)
            {
                isActive = true;
                position.y = Contents[i].Size.y * -0.5f;
            }
            else
            {
                isActive = true;

                var prevSizeY = Contents[i - 1].Size.y;
                var prevPositionY = Contents[i - 1].Position.y;
                // Stacks each row directly below the previous one, with centers half of each
                // height apart; rows 100 high give y = -50, -150, -250.
                var positionY = prevPositionY - ((prevSizeY + Contents[i].Size.y) * 0.5f);

                // A row whose center would fall below the content's bottom is hidden and, unless
                // the center index is 0, recycling is switched off.
                if (positionY < (CurrentContentTotalHeight * -1.0f))
                {
                    isActive = false;

                    if(0 < CurrentCenterIndex)
                    {
                        CurrentCenterIndex = -1;
                    }
                    
                }
                position.y = positionY;
            }

            // Rows also stay hidden once data runs out; each visible row takes the next entry from
            // the front of tempList.
            isActive = isActive && 0 < tempList.Count;
            if(isActive)
            {
                var tempData = tempList[0];
                tempList.Remove(tempData);
                Contents[i].SetContent(tempData);
            }

            Contents[i].Position = position;
            Contents[i].SetVisible(isActive);
            EnableContentsEvent(true);
        }

        PrevContentsList.Clear();
        NextContentsList.Clear();
        // Entries not placed in a row become the below-pool list, and nothing counts as scrolled
        // past yet.
        NextContentsList = tempList;
    }

    void UpdateContents(bool search = false)
    {
        // -1 means no recycling, either after Awake or when all entries fit in the pool.
        if (CurrentCenterIndex.Equals(-1))
            return;

        var activeIndex = CurrentCenterIndex % Contents.Length;
        var sizeY = Contents[activeIndex].Size.y;
        var posY = m_scrollRect.content.anchoredPosition.y;
        // When the content offset leaves the center entry's threshold by more than one row height
        // in either direction, the pool shifts by one row per call.
        var containsY = DetectList[CurrentCenterIndex];
        if (posY < (containsY - sizeY) && 0 < PrevContentsList.Count)
        {
            // Scrolling back up moves the bottom row (prevIndex) above the top row (nextIndex).
            // With five rows and activeIndex 2, prevIndex is 4 and nextIndex 0; with four rows
            // they are 3 and 0.
            int prevIndex = activeIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
            if(0 == (Contents.Length % 2))
            {
                prevIndex--;
            }
            if (Contents.Length <= prevIndex)
            {
                prevIndex -= Contents.Length;
            }

            int nextIndex = activeIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
            if (nextIndex < 0)
            {
                nextIndex += Contents.Length;
            }

            var tempData = Contents[prevIndex].ContentData;
            // The moved row's entry returns to the front of the below list, and the row takes the
            // nearest above entry, keeping both lists in scroll order.
            NextContentsList.Insert(0, tempData);

            tempData = PrevContentsList[PrevContentsList.Count - 1];
            PrevContentsList.Remove(tempData);
            Contents[prevIndex].SetContent(tempData);

            var currentPosition = Contents[prevIndex].Position;
            var posY2 = Contents[nextIndex].Position;
            currentPosition.y = posY2.y + ((Contents[nextIndex].Size.y + Contents[prevIndex].Size.y) * 0.5f);
            Contents[prevIndex].Position = currentPosition;

            CurrentCenterIndex--;
        }
        else if((containsY + sizeY) < posY && 0 < NextContentsList.Count)
        {
            // Scrolling down moves the top row (prevIndex) below the bottom row (nextIndex); with
            // five rows and activeIndex 2 these are 0 and 4.
            int prevIndex = activeIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
            if (prevIndex < 0)
            {
                prevIndex += Contents.Length;
            }

            int nextIndex = activeIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
            if (0 == (Contents.Length % 2))
            {
                nextIndex--;
            }
            if (Contents.Length <= nextIndex)
            {
                nextIndex -= Contents.Length;
            }

            var tempData = Contents[prevIndex].ContentData;
            // The top row's entry is appended as the nearest above entry, and the row takes the
            // first below entry.
            PrevContentsList.Add(tempData);

            tempData = NextContentsList[0];
            NextContentsList.Remove(tempData);
            Contents[prevIndex].SetContent(tempData);

            var currentPosition = Contents[prevIndex].Position;
            var posY2 = Contents[nextIndex].Position;
            currentPosition.y = posY2.y - ((Contents[prevIndex].Size.y + Contents[nextIndex].Size.y) * 0.5f);
            Contents[prevIndex].Position = currentPosition;

            CurrentCenterIndex++;
        }
    }

    private void EnableContentsEvent(bool _enable)
    {
        // Adds or removes the same handler on every pool row.
        for (int i = 0; i < Contents.Length; i++)
        {
            if (_enable == true)
                Contents[i].AddEventListener("selected", this.OnSelectedContentCallback);
            else
                Contents[i].RemoveEventListener("selected", this.OnSelectedContentCallback);
        }
    }

    private void OnSelectedContentCallback(BaseEvent _event)
    {
        // Selection is matched by Subject, so every entry with that Subject, in the rows and in
        // both lists, is marked selected and all others are cleared.
        var component = (_event.GetTarget() as GameObject).GetComponent<GuideListContent>();
        if(null == component)
        {
            return;
        }

        for (int i = 0; i < Contents.Length; i++)
        {
            if(null == Contents[i].ContentData)
            {
                continue;
            }

            Contents[i].ActiveSelectImage(false);

            if (Contents[i].ContentData.Subject.Equals(component.ContentData.Subject))
            {
                Contents[i].ActiveSelectImage(true);
            }
        }

        for (int i = 0; i < PrevContentsList.Count; i++)
        {
            PrevContentsList[i].Selected = false;

            if (PrevContentsList[i].Subject.Equals(component.ContentData.Subject))
            {
                PrevContentsList[i].Selected = true;
            }
        }

        for (int i = 0; i < NextContentsList.Count; i++)
        {
            NextContentsList[i].Selected = false;

            if (NextContentsList[i].Subject.Equals(component.ContentData.Subject))
            {
                NextContentsList[i].Selected = true;
            }
        }

        // Re-broadcasts from the list itself, with the chosen row's GameObject as the target.
        DispatchEvent(new BaseEvent("selected", component.gameObject));
    }
}
