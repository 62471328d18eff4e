/*
 * Shows a long horizontal list of RankingData on a fixed ring of RankingCardButton cards, which
 * are reused as the list scrolls. SetContents records a boundary for every item in DetectList and
 * sizes the scroll content. initializeContents then fills the cards from the front of the list and
 * keeps the remaining items in NextContentsList. During a drag, and afterwards while the content
 * still coasts, UpdateContents compares the content offset with the centre item's boundary. When
 * it is crossed, one card moves from one end of the ring to the other and items pass between
 * PrevContentsList, the cards and NextContentsList.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class RankingScrollRect : BaseScrollRect
{
    /// <summary>
    /// Holds the item of the last card picked through OnSelectedButton. It is set to null when the
    /// event comes from a card that is not in Contents.
    /// </summary>
    private RankingData m_ContentData = null;
    public RankingData ContentData
    {
        get
        {
            return m_ContentData;
        }
    }
    /// <summary>
    /// This is the fixed card pool. Data item k is always shown by card k % Contents.Length, which
    /// is how both SetContents and UpdateContents map items to cards.
    /// </summary>
    public RankingCardButton[] Contents = null;

    // 스크롤 속도 유무
    private bool HasVelocity;

    // 현재 가운데 줄의 인덱스
    private int CurrentCenterIndex;

    // 컨텐츠 사이즈(중앙 정렬 필요)
    private float CurrentContentTotalWidth;

    /// 과거 데이터
    private List<RankingData> PrevContentsList = new List<RankingData>();

    /// 다음 데이터
    private List<RankingData> NextContentsList = new List<RankingData>();

    /// 각 버튼(배열)에 대한 경계값(왼쪽 경계)
    private Dictionary<int, float> DetectList = new Dictionary<int, float>();

    public override void Awake()
    {
        base.Awake();

        HasVelocity = false;
        // A value of -1 keeps UpdateContents idle until initializeContents has placed the cards.
        CurrentCenterIndex = -1;
        CurrentContentTotalWidth = 0.0f;
    }

    void Update()
    {
        if (HasVelocity)
        {
            // Cuts velocity.x to two decimals, so coasting stops only when the result is exactly
            // 0. For example, 0.005 becomes floor(0.5) * 0.01 = 0, but -0.005 becomes -0.01 and
            // tracking goes on.
            float velocity = Mathf.FloorToInt(m_scrollRect.velocity.x * 100) * 0.01f;

            if (velocity.Equals(0))
            {
                HasVelocity = false;
            }
            else
            {
                // Each frame can move at most one card, the same step OnDrag takes for each drag
                // event.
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
        for (int idx = 0; idx < Contents.Length; idx++)
        {
            Contents[idx].SetEnable(enable);
        }
    }

    public override void SetVisible(bool visible)
    {
        base.SetVisible(visible);

        if (m_scrollRect.gameObject.activeInHierarchy != visible)
        {
            m_scrollRect.gameObject.SetActive(visible);
        }
    }

    public override void OnBeginDrag(PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        // 드래그가 시작 되면 컨텐츠의 이벤트 리스너는 등록을 해제 시킨다.
        EnableContentsEvent(false);

        // While the finger drives the content, OnDrag does the updates. Update resumes them only
        // after OnEndDrag sets the flag again.
        HasVelocity = false;
    }
    public override void OnDrag(PointerEventData _data)
    {
        base.OnDrag(_data);

        // Moves at most one card per event. A fast drag that crosses several boundaries catches up
        // over later events and frames.
        UpdateContents();
    }
    public override void OnEndDrag(PointerEventData _data)
    {
        base.OnEndDrag(_data);

        // 드래그가 끝나면 컨텐츠의 이벤트 리스너를 등록 시킨다.
        EnableContentsEvent(true);

        // Lets Update keep moving cards while the released content coasts, until its cut-down
        // velocity reaches 0.
        HasVelocity = true;
    }

    /// <summary>
    /// Adds or removes the "selected" and "longpress" handlers on every card. They are off during a
    /// drag and while SetContents rebuilds the list.
    /// </summary>
    void EnableContentsEvent(bool _enable)
    {
        for (int idx = 0; idx < Contents.Length; idx++)
        {
            if(_enable)
            {
                Contents[idx].AddEventListener("selected", OnSelectedButton);
                Contents[idx].AddEventListener("longpress", OnLongPress);
            }
            else
            {
                Contents[idx].RemoveEventListener("selected", OnSelectedButton);
                Contents[idx].RemoveEventListener("longpress", OnLongPress);
            }
        }
    }

    /// <summary>
    /// 모든 컨텐츠 정보를 갱신 시킨다.
    /// </summary>
    public void RefreshUI()
    {
        for (int idx = 0; idx < Contents.Length; idx++)
        {
            Contents[idx].RefreshUI();
        }
    }

    /// <summary>
    /// The list passed in is used up: initializeContents removes the items it puts on cards, and
    /// the same List object becomes NextContentsList.
    /// </summary>
    public void SetContents(List<RankingData> list)
    {
        DetectList.Clear();

        EnableContentsEvent(false);

        int key = 0;
        int index = 0;
        int count = list.Count;

        CurrentContentTotalWidth = 0;
        if (0 < count)
        {
            // Runs once per data item, cycling the card index. If Contents is null or empty it
            // stops at once, and the content width stays 0.
            while (0 < count)
            {
                if (null != Contents &&
                    0 < Contents.Length)
                {
                    // The boundary for item k is half the width of its card minus the widths of
                    // all items before it. With 100-wide cards this gives 50, -50, -150 and so on.
                    DetectList.Add(key++, ((CurrentContentTotalWidth - Contents[index].Size.x * 0.5f) - 
                        0) * -1);

                    CurrentContentTotalWidth += Contents[index].Size.x;

                    --count;
                    ++index;

                    if (index >= Contents.Length)
                    {
                        index = 0;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        // The content width is the sum over all items, not just the cards shown, so the scroll
        // range covers the whole list.
        Vector2 sizeDelta = m_scrollRect.content.sizeDelta;
        sizeDelta.x = CurrentContentTotalWidth;
        m_scrollRect.content.sizeDelta = sizeDelta;

        initializeContents(list);
        AlignContentPosition();
    }

    /// <summary>
    /// 컨텐츠의 정렬 상태를 초기화 시킨다.
    /// </summary>
    public void AlignContentPosition()
    {
        // Puts the content at the world origin, then scrolls to the left edge (horizontal 0) and
        // the top (vertical 1).
        m_scrollRect.content.position = Vector3.zero;
        m_scrollRect.horizontalNormalizedPosition = 0;
        m_scrollRect.verticalNormalizedPosition = 1;
    }

    // 첫 구동 시키 실행
    void initializeContents(List<RankingData> list)
    {
        // result is the caller's list itself, not a copy, so the Remove calls below shrink it.
        List<RankingData> result = list;

        // The centre starts at the middle card, for example 2 for both 5 and 4 cards. It becomes
        // -1 below when a card gets no data, which turns card reuse off.
        CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);

        if(null != Contents)
        {
            for (int i = 0; i < Contents.Length; i++)
            {
                bool isVisible = false;

                var position = Contents[i].Position;

                if (0 < result.Count)
                {
                    if(i.Equals(0))
                    {
                        isVisible = true;
                        position.x = Contents[i].Size.x * 0.5f;
                    }
                    else
                    {
                        isVisible = true;
                        float x = Contents[i - 1].Size.x;
                        var positionA = Contents[i - 1].Position;

                        // Each card sits half of both widths to the right of the previous one.
                        // With 100-wide cards the first card is at x 50, and the next ones at 150
                        // and 250.
                        float x_pos = positionA.x + ((x + Contents[i].Size.x) * 0.5f);

                        // A card that would start past the end of the content stays hidden and
                        // takes no item.
                        if (CurrentContentTotalWidth < x_pos)
                        {
                            isVisible = false;

                            if(0 < CurrentCenterIndex)
                            {
                                CurrentCenterIndex = -1;
                            }
                        }
                        position.x = x_pos;
                    }

                    if (isVisible)
                    {
                        var data = result[0];
                        result.Remove(data);
                        // Visible cards take items from the front of the list, in order.
                        Contents[i].SetContent(data);
                    }
                }
                else
                {
                    CurrentCenterIndex = -1;
                }

                Contents[i].Position = position;
                Contents[i].SetVisible(isVisible);

                EnableContentsEvent(true);
            }
        }

        PrevContentsList.Clear();
        NextContentsList.Clear();

        // Items left over follow the last card in order. PrevContentsList starts empty because the
        // view opens at the first item.
        NextContentsList = result;
    }

    /// <summary>
    /// 콘테츠 정보를 업데이트 시킨다.
    /// </summary>
    void UpdateContents()
    {
        // -1 means the data did not fill the ring, so there is nothing to reuse.
        if (false == CurrentCenterIndex.Equals(-1))
        {
            // CurrentCenterIndex counts data items. Taking it modulo the card count gives the card
            // that shows the centre item.
            int currentIndex = CurrentCenterIndex % Contents.Length;
            float half = Contents[currentIndex].Size.x * 0.5f;
            // Shifts the content offset by half the viewport width so it can be compared with
            // DetectList values.
            float currentPosX = m_scrollRect.content.anchoredPosition.x +
                (m_scrollRect.transform as RectTransform).sizeDelta.x * -0.5f;

            // 중앙 정렬시 중앙을 기준으로 왼쪽 경계값을 갖고 있다. (이전 경계)
            float leftDetectPosX = DetectList[CurrentCenterIndex];
            // The content has moved back more than half a card past the centre boundary, and
            // earlier items exist. The card at the right end of the ring is moved to the left end.
            if (currentPosX > leftDetectPosX + half &&
                0 < PrevContentsList.Count)
            {
                // Right
                int replaceIndex = currentIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
                // Example: with 5 cards and centre card 2, the right end is 2+2=4 and the left end
                // 0. With 4 cards, the even-count decrement makes the right end 2+2-1=3.
                if (Contents.Length % 2 == 0)
                {
                    replaceIndex--;
                }
                if (Contents.Length <= replaceIndex)
                {
                    replaceIndex -= Contents.Length;
                }

                // Left
                int previousIndex = currentIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (previousIndex < 0)
                {
                    previousIndex += Contents.Length;
                }

                // The moved card's item goes back to the front of NextContentsList, so forward
                // order is kept.
                var data = Contents[replaceIndex].ContentData;
                NextContentsList.Insert(0, data);

                data = PrevContentsList[PrevContentsList.Count - 1];
                PrevContentsList.Remove(data);
                Contents[replaceIndex].SetContent(data);
                var position = Contents[replaceIndex].Position;

                var pos = Contents[previousIndex].Position;
                // The card is placed left of the left-end card, with the centres half of each
                // width apart.
                position.x = pos.x - ((Contents[previousIndex].Size.x + Contents[replaceIndex].Size.x) * 0.5f);

                Contents[replaceIndex].Position = position;

                // The centre moves back one item, and the next call checks that item's boundary.
                --CurrentCenterIndex;
            }
            // Right Side
            // 전체 스크롤 사이즈들의 중앙을 기주으로 오른쪽 경계값을 갖고 있다.
            else if (currentPosX < leftDetectPosX - half &&
                    0 < NextContentsList.Count)
            {
                // Left
                int previousIndex = currentIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (previousIndex < 0)
                {
                    previousIndex += Contents.Length;
                }

                // Right
                int replaceIndex = currentIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Contents.Length % 2 == 0)
                {
                    replaceIndex--;
                }
                if (Contents.Length <= replaceIndex)
                {
                    replaceIndex -= Contents.Length;
                }


                // Going forward is the mirror case. The left-end card's item is added to
                // PrevContentsList, the card takes the first item of NextContentsList and moves
                // right of the right-end card, and the centre moves forward one item.
                var data = Contents[previousIndex].ContentData;
                PrevContentsList.Add(data);

                data = NextContentsList[0];
                NextContentsList.Remove(data);
                Contents[previousIndex].SetContent(data);
                var position = Contents[previousIndex].Position;

                var pos = Contents[replaceIndex].Position;
                position.x = pos.x + ((Contents[previousIndex].Size.x + Contents[replaceIndex].Size.x) * 0.5f);

                Contents[previousIndex].Position = position;

                ++CurrentCenterIndex;
            }
        }
    }

    #region Delegate
    // 속성 중 하나를 선택 시 처리되는 이벤트 처리
    void OnSelectedButton(BaseEvent _event)
    {
        // The event is passed on only for a card of this list, with this object as target.
        // ContentData then holds that card's item.
        var contentButton = (_event.GetTarget() as GameObject).GetComponent<RankingCardButton>();
        if (null == contentButton)
        {
            return;
        }

        int index = -1;
        for (int inx = 0; inx < Contents.Length; ++inx)
        {
            if(Contents[inx].Equals(contentButton))
            {
                index = inx;
                break;
            }
        }

        if (0 <= index)
        {
            m_ContentData = contentButton.ContentData;

            DispatchEvent(new BaseEvent(_event.GetEventType(), base.gameObject));
        }
        else
        {
            m_ContentData = null;
        }
    }

    // 일정 시간 지난 후 해당 버튼 꾹 눌렸는지 체크하는 이벤트 처리
    void OnLongPress(BaseEvent _event)
    {
        // A long press is passed on with the pressed card's object as target and does not change
        // ContentData.
        var contentButton = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (null == contentButton)
        {
            return;
        }

        DispatchEvent(new BaseEvent("longpress", contentButton.gameObject));
    }
    #endregion
}
