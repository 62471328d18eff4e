/*
 * Recycles a fixed set of waiter cards horizontally, so a long list of waiter intros scrolls
 * through only as many cards as Contents holds. SetContents measures the strip width, records a
 * detection x per list position, sizes the scroll content and hands the list to
 * initializeContents, which lays the cards out left to right and keeps the rest in
 * NextContentsList. During a drag, and afterwards until inertia fades, UpdateContents compares the
 * viewport's left edge with the centre card's detection value and moves one card across, trading
 * intros between the previous and next queues. Card "selected" events are filtered here and
 * re-dispatched.
 */
using System.Collections.Generic;


public class HeadHuntingServiceScrollRect : BaseScrollRect
{
	public HeadHuntingServiceContent[] Contents;

    /// <summary>
    /// Intros scrolled off the left, in list order; the last entry is the one nearest the visible
    /// cards.
    /// </summary>
    private List<GameProtocol.NWaiterIntro> PrevContentsList = new List<GameProtocol.NWaiterIntro>();
    /// <summary>
    /// Intros not yet shown on the right; index 0 is the next one to bring in.
    /// </summary>
    private List<GameProtocol.NWaiterIntro> NextContentsList = new List<GameProtocol.NWaiterIntro>();

    private bool HasVelocity;
    /// <summary>
    /// Position in the whole intro sequence of the card treated as the centre; -1 turns recycling
    /// off in UpdateContents.
    /// </summary>
    private int CurrentCenterIndex;
    private float CurrentContentTotalWidth;
    private Dictionary<int, float> DetectList = new Dictionary<int, float>();

    public override void Awake()
    {
        base.Awake();

        HasVelocity = false;
        CurrentCenterIndex = -1;
        CurrentContentTotalWidth = 0f;
    }

    void Update()
    {
        if (true == HasVelocity)
        {
            // Truncates the horizontal velocity to hundredths. A velocity of 0.004 floors to 0 and
            // ends the checks, while -0.004 floors to -0.01 and keeps them running.
            float velocity = UnityEngine.Mathf.FloorToInt(m_scrollRect.velocity.x * 100f) * 0.01f;
            if (true == velocity.Equals(0f))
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

    private void SetContentsEnable(bool enable)
    {
        for(int i = 0; i < Contents.Length; ++i)
        {
            Contents[i].SetEnable(enable);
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


    public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        // A new drag takes over from inertia, so the per-frame checks in Update stop until
        // OnEndDrag.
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

        HasVelocity = true;
    }

    private void EnableContentsEvent(bool _enable)
    {
        for (int i = 0; i < Contents.Length; ++i)
        {
            if (true == _enable)
            {
                Contents[i].AddEventListener("selected", OnSelectedWaiterCallback);
            }
            else
            {
                Contents[i].RemoveEventListener("selected", OnSelectedWaiterCallback);
            }
        }
    }

    public void SetContents(List<GameProtocol.NWaiterIntro> list)
    {
        DetectList.Clear();

        // Listeners are removed here and added back in initializeContents.
        EnableContentsEvent(false);

        int detectKey = 0;
        int jndex = 0;
        int remainCount = list.Count;
        CurrentContentTotalWidth = 0f;
        if (0 < remainCount)
        {
            while (0 < remainCount)
            {
                // Entry k is half the card's width minus the widths before it. With three 200-wide
                // cards and five intros, the entries are 100, -100, -300, -500 and -700, and the
                // total width becomes 1000.
                DetectList.Add(detectKey++, (CurrentContentTotalWidth - Contents[jndex].Size.x * 0.5f) * -1f);
                CurrentContentTotalWidth += Contents[jndex].Size.x;

                --remainCount;

                ++jndex;
                // Cards are reused in turn, so item k takes the width of Contents[k %
                // Contents.Length].
                if (Contents.Length <= jndex)
                {
                    jndex = 0;
                }
            }
        }

        var size = m_scrollRect.content.sizeDelta;
        size.x = CurrentContentTotalWidth;
        m_scrollRect.content.sizeDelta = size;

        // initializeContents removes the shown intros from the passed list itself and keeps that
        // same list as NextContentsList, so the caller's list is consumed.
        initializeContents(list);

        AlignContentPosition();
    }

    public void AlignContentPosition()
    {
        m_scrollRect.content.position = UnityEngine.Vector3.zero;
        m_scrollRect.horizontalNormalizedPosition = 0f;
        m_scrollRect.verticalNormalizedPosition = 1f;
    }

    private void initializeContents(System.Collections.Generic.List<GameProtocol.NWaiterIntro> list)
    {
        System.Collections.Generic.List<GameProtocol.NWaiterIntro> itemIDList = list;

        // Starts at the middle card. With three cards and five intros, the cards sit at x 100, 300
        // and 500, two intros stay in NextContentsList and the centre index stays 1.
        CurrentCenterIndex = UnityEngine.Mathf.FloorToInt(Contents.Length * 0.5f);

        for (int i = 0; i < Contents.Length; ++i)
        {
            bool isShowContent = false;
            UnityEngine.Vector3 contentPos = Contents[i].Position;

            if (0 < itemIDList.Count)
            {
                if (true == i.Equals(0))
                {
                    isShowContent = true;

                    var leftSize = Contents[i].Size;
                    contentPos.x = leftSize.x * 0.5f;
                }
                else
                {
                    isShowContent = true;

                    var prevSize = Contents[i - 1].Size;
                    float width = prevSize.x;
                    var prevPos = Contents[i - 1].Position;
                    float newX = prevPos.x + (width + Contents[i].Size.x) * 0.5f;

                    // A card whose centre would go past the strip's total width is hidden, and
                    // recycling is switched off.
                    if (newX > CurrentContentTotalWidth)
                    {
                        isShowContent = false;

                        if (0 < CurrentCenterIndex)
                        {
                            CurrentCenterIndex = -1;
                        }
                    }

                    contentPos.x = newX;
                }

                if (true == isShowContent)
                {
                    var childItemIDList = itemIDList[0];

                    itemIDList.Remove(childItemIDList);

                    Contents[i].SetContent(childItemIDList);
                }
            }
            else
            {
                // Running out of intros also switches recycling off. With five cards and three
                // intros, the fourth card reaches this branch.
                CurrentCenterIndex = -1;
            }

            Contents[i].Position = contentPos;
            Contents[i].SetVisible(isShowContent);

            EnableContentsEvent(true);
        }

        PrevContentsList.Clear();
        NextContentsList.Clear();
        NextContentsList = itemIDList;
    }

    private void UpdateContents(bool search = false)
    {
        if (true == CurrentCenterIndex.Equals(-1)) return;

        int centerContentIndex = CurrentCenterIndex % Contents.Length;
        float halfWidth = Contents[centerContentIndex].Size.x * 0.5f;
        float leftPosX = m_scrollRect.content.anchoredPosition.x + ((m_scrollRect.transform as UnityEngine.RectTransform).sizeDelta.x * -0.5f);

        float contentPosX = DetectList[CurrentCenterIndex];

        // Scrolling back: the rightmost card (centre plus half the count, one less for an even
        // count) returns its intro to the front of NextContentsList, takes the last one from
        // PrevContentsList and moves to the left of the leftmost card.
        if (leftPosX > (contentPosX + halfWidth)
            && 0 < PrevContentsList.Count)
        {
            int newContentIndex = centerContentIndex + UnityEngine.Mathf.FloorToInt(Contents.Length * 0.5f);
            if (0 == Contents.Length % 2)
            {
                --newContentIndex;
            }
            if (Contents.Length <= newContentIndex)
            {
                newContentIndex = newContentIndex - Contents.Length;
            }

            int oldContentIndex = centerContentIndex - UnityEngine.Mathf.FloorToInt(Contents.Length * 0.5f);
            if (oldContentIndex < 0)
            {
                oldContentIndex = oldContentIndex + Contents.Length;
            }

            var childItemIDList = Contents[newContentIndex].ContentData;

            NextContentsList.Insert(0, childItemIDList);

            childItemIDList = PrevContentsList[PrevContentsList.Count - 1];
            PrevContentsList.Remove(childItemIDList);

            Contents[newContentIndex].SetContent(childItemIDList);

            var newPos = Contents[newContentIndex].Position;
            var newBasePos = Contents[oldContentIndex].Position;

            newPos.x = newBasePos.x - (Contents[oldContentIndex].Size.x + Contents[newContentIndex].Size.x) * 0.5f;
            Contents[newContentIndex].Position = newPos;

            --CurrentCenterIndex;
        }
        else if (leftPosX < (contentPosX - halfWidth)
                    && 0 < NextContentsList.Count)
        {
            // Scrolling forward: the leftmost card hands its intro to the end of PrevContentsList,
            // takes NextContentsList[0] and moves to the right of the rightmost card. With three
            // cards and centre 1, card 0 goes after card 2 and the centre becomes 2; the next step
            // moves card 1 after card 0.
            int newContentIndex = centerContentIndex - UnityEngine.Mathf.FloorToInt(Contents.Length * 0.5f);
            if (newContentIndex < 0)
            {
                newContentIndex = newContentIndex + Contents.Length;
            }

            int oldContentIndex = centerContentIndex + UnityEngine.Mathf.FloorToInt(Contents.Length * 0.5f);
            // For four cards and centre 2, this gives 2 + 2 - 1 = 3, the rightmost card.
            if (0 == Contents.Length % 2)
            {
                --oldContentIndex;
            }
            if (Contents.Length <= oldContentIndex)
            {
                oldContentIndex = oldContentIndex - Contents.Length;
            }

            var newItemIDList = Contents[newContentIndex].ContentData;

            PrevContentsList.Add(newItemIDList);

            newItemIDList = NextContentsList[0];
            NextContentsList.Remove(newItemIDList);

            Contents[newContentIndex].SetContent(newItemIDList);

            var newPos = Contents[newContentIndex].Position;
            var newBasePos = Contents[oldContentIndex].Position;

            newPos.x = newBasePos.x + (Contents[newContentIndex].Size.x + Contents[oldContentIndex].Size.x) * 0.5f;
            Contents[newContentIndex].Position = newPos;

            ++CurrentCenterIndex;
        }
    }

    private void OnSelectedWaiterCallback(BaseEvent _event)
    {
        // Selection is ignored while either purchase panel is open or when the card is already
        // bought; otherwise the same event type is re-dispatched with the card as its target.
        if (true == Single.UIPanel.Get<HeadHuntingPurchaseCompletePanel>().window.IsOpened())
        {
            return;
        }

        if (true == Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().IsOpened())
        {
            return;
        }

        var content = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<HeadHuntingServiceContent>();
        if(true == content.IsPurchase)
        {
            return;
        }

        DispatchEvent(new BaseEvent(_event.GetEventType(), content.gameObject));
    }
}
