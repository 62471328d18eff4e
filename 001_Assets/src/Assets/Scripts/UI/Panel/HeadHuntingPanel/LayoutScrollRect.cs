/// <summary>
/// Implements a vertically recycled list of layout items in which each row, a LayoutContent, shows
/// up to as many items as it has buttons. A row fills its buttons from a list it keeps by
/// reference, records which button raised "selected" or "update", and re-dispatches that event from
/// itself. LayoutScrollRect counts the rows the items need, records a detection y for each, and
/// lays its fixed rows out top to bottom. While scrolling, it moves one row from one end to the
/// other, draining and refilling that row's list from the previous and next queues. Row events are
/// muted during drags.
/// </summary>
public class LayoutContent : BaseContent
{
    public LayoutPanelItemButton[] List_ItemButtons;

    private UnityEngine.RectTransform rectTransform;

    private int m_selectedIndex;
    private System.Collections.Generic.List<LayoutItemInfo> m_itemIDList;
    private System.Collections.Generic.List<ShopInfo> m_PackageItemIDList;

    /// <summary>
    /// Cached on first use, so position and size reads skip GetComponent.
    /// </summary>
    private UnityEngine.RectTransform m_rectTransform
    {
        get
        {
            if (null == rectTransform)
            {
                rectTransform = gameObject.GetComponent<UnityEngine.RectTransform>();
            }

            return rectTransform;
        }
    }


    public override void Awake()
    {
        base.Awake();
        // -1 means no button is selected, in which case GetSelectedItemInfo returns a default
        // info.
        m_selectedIndex = -1;
    }

    public override void Start()
    {
        base.Start();

        // Both "selected" and "update" go to the same handler; the HasEventListener checks stop a
        // handler from being added twice.
        for (int i = 0; i < List_ItemButtons.Length; ++i)
        {
            if (false == List_ItemButtons[i].HasEventListener("selected", onSelectedButtons))
            {
                List_ItemButtons[i].AddEventListener("selected", onSelectedButtons);
            }
            if (false == List_ItemButtons[i].HasEventListener("update", onSelectedButtons))
            {
                List_ItemButtons[i].AddEventListener("update", onSelectedButtons);
            }
        }
    }

    public override void OnDestroy()
    {
        for (int i = 0; i < List_ItemButtons.Length; ++i)
        {
            List_ItemButtons[i].RemoveEventListener("selected", onSelectedButtons);
            List_ItemButtons[i].RemoveEventListener("update", onSelectedButtons);
        }

        base.OnDestroy();
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        for (int i = 0; i < List_ItemButtons.Length; ++i)
        {
            List_ItemButtons[i].SetEnable(_enable);
        }
    }

    /// <summary>
    /// The list is kept by reference, and LayoutScrollRect later empties and refills that same
    /// object when it recycles the row. Buttons past the list's count are hidden, so an empty list
    /// hides all of the row's items.
    /// </summary>
    public void SetItemInfoList(System.Collections.Generic.List<LayoutItemInfo> _itemInfoList)
    {
        m_itemIDList = _itemInfoList;
        
        for (int i = 0; i < List_ItemButtons.Length; ++i)
        {
            bool set = false;
            if (i < _itemInfoList.Count)
            {
                set = true;
                List_ItemButtons[i].SetItemInfo(_itemInfoList[i]);
            }

            List_ItemButtons[i].SetVisible(set);
        }
    }

    public System.Collections.Generic.List<LayoutItemInfo> GetItemInfoList()
    {
        return m_itemIDList;
    }

    public void SetLocalPos(UnityEngine.Vector3 _localPos)
    {
        if (!m_rectTransform.localPosition.Equals(_localPos))
        {
            m_rectTransform.localPosition = _localPos;
        }
    }

    public UnityEngine.Vector3 GetLocalPos()
    {
        return m_rectTransform.localPosition;
    }

    public UnityEngine.Vector2 GetSize()
    {
        return m_rectTransform.sizeDelta;
    }

    public int GetItemCount()
    {
        return List_ItemButtons.Length;
    }

    public int GetSelectedIndex()
    {
        return m_selectedIndex;
    }

    public LayoutItemInfo GetSelectedItemInfo()
    {
        // Default info with zero ids, returned when nothing is selected or the index lies past the
        // buttons.
        LayoutItemInfo itemInfo = new LayoutItemInfo(0u, 0u, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1);
        if (0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length)
        {
            itemInfo = List_ItemButtons[m_selectedIndex].GetItemInfo();
        }
        return itemInfo;
    }

    private void onSelectedButtons(BaseEvent _event)
    {
        // Finds which button sent the event. A sender that is not one of the buttons leaves the
        // index at -1, and nothing is forwarded.
        var button = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<DispatcherObject>();
        if (null != button)
        {
            m_selectedIndex = -1;
            for (int i = 0; i < List_ItemButtons.Length; ++i)
            {
                if (button == List_ItemButtons[i])
                {
                    m_selectedIndex = i;
                    break;
                }
            }

            if (0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length)
            {
                // Re-dispatched with the row as the target, so the scroll rect can identify the
                // row and ask it for the selected item.
                DispatchEvent(new BaseEvent(_event.GetEventType(), gameObject));
            }
        }
    }
}

public class LayoutScrollRect : BaseScrollRect
{

    public LayoutContent[] List_LayoutContents;

    private bool m_hasVelocity;
    /// <summary>
    /// Position in the full row sequence of the row treated as the centre; -1 turns recycling off.
    /// </summary>
    public int m_currentCenterIndex;
    private float m_currentContentTotalHeight;

    /// <summary>
    /// Last selected item; it holds a zero-id default until a row reports a selection.
    /// </summary>
    private LayoutItemInfo m_selectedItemInfo = new LayoutItemInfo(0u, 0u, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1);

	/// <summary>
	/// Items scrolled off the top, in list order; the end holds the items nearest the visible rows.
	/// </summary>
	private System.Collections.Generic.List<LayoutItemInfo> m_prevItemInfoList = new System.Collections.Generic.List<LayoutItemInfo>();
    /// <summary>
    /// Items still below the visible rows; the front is the next to show.
    /// </summary>
    private System.Collections.Generic.List<LayoutItemInfo> m_nextItemInfoList = new System.Collections.Generic.List<LayoutItemInfo>();
    private System.Collections.Generic.Dictionary<int, float> m_detectList = new System.Collections.Generic.Dictionary<int, float>();

    private LayoutTabCategory m_LayoutTabCategory = LayoutTabCategory.Max;

    public override void Awake()
    {
        base.Awake();

        m_showLoadingWithScrolling = false;
        m_hasVelocity = false;
        m_currentCenterIndex = -1;
        m_currentContentTotalHeight = 0f;
    }

    void Update()
    {

        if (true == m_hasVelocity)
        {
            // Truncates the vertical velocity to hundredths, so a value that floors to 0 ends the
            // per-frame checks.
            float velocity = UnityEngine.Mathf.FloorToInt(m_scrollRect.velocity.y * 100f) * 0.01f;
            if (true == velocity.Equals(0f))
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

        for (int i = 0; i < List_LayoutContents.Length; ++i)
        {
            List_LayoutContents[i].SetEnable(_enable);
        }

        m_scrollRect.enabled = _enable;
    }

	public override void SetVisible(bool _visible)
	{
		base.SetVisible(_visible);

		if (m_scrollRect.gameObject.activeInHierarchy != _visible)
		{
			m_scrollRect.gameObject.SetActive(_visible);
		}
	}

    public override void OnDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnDrag(_data);

        updateContents();
    }

    public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        // Row listeners are removed for the whole drag, so a touch that starts a drag selects
        // nothing; OnEndDrag adds them back.
        enableContentsEvent(false);

        m_hasVelocity = false;
    }

    public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData _data)
    {
        base.OnEndDrag(_data);
        
        enableContentsEvent(true);

        m_hasVelocity = true;
    }

    public void SetItemIDList(System.Collections.Generic.List<LayoutItemInfo> _itemInfoList)
    {
        {
            LayoutPanel layoutPanel = Single.UIPanel.Get<LayoutPanel>();
            m_LayoutTabCategory = layoutPanel.GetLayoutTabCategory();
        }


        m_detectList = new System.Collections.Generic.Dictionary<int, float>();

        enableContentsEvent(false);

        int detectKey = 0;
        int jndex = 0;
        int remainCount = _itemInfoList.Count;
        m_currentContentTotalHeight = 0f;
        if (0 < remainCount)
        {
            while (0 < remainCount)
            {
                // Each pass is one row: key k gets the row heights so far minus half this row's
                // height, and the row consumes up to its button count of items. With 100-high rows
                // of four buttons and ten items, the rows take 4, 4 and 2 items, giving keys -50,
                // 50 and 150 and a total height of 300.
                m_detectList.Add(detectKey++, m_currentContentTotalHeight - List_LayoutContents[jndex].GetSize().y * 0.5f);
                m_currentContentTotalHeight += List_LayoutContents[jndex].GetSize().y;

                int iCount = List_LayoutContents[jndex].GetItemCount();
                if (remainCount < iCount)
                {
                    iCount = remainCount;
                }
                remainCount -= iCount;

                ++jndex;
                if (List_LayoutContents.Length <= jndex)
                {
                    jndex = 0;
                }
            }
        }

        var size = m_scrollRect.content.sizeDelta;
        size.y = m_currentContentTotalHeight;
        m_scrollRect.content.sizeDelta = size;

        // initializeContents removes the shown items from this list itself, so the caller's list
        // is consumed.
        initializeContents(_itemInfoList);

        m_scrollRect.verticalNormalizedPosition = 1f;
    }

    public void InitPosScrollView()
    {
        m_scrollRect.verticalNormalizedPosition = 1f;
    }

    public LayoutItemInfo GetSelectedItemInfo()
    {
        return m_selectedItemInfo;
    }

    private void initializeContents(System.Collections.Generic.List<LayoutItemInfo> _itemInfoList)
    {
        System.Collections.Generic.List<LayoutItemInfo> itemInfoList = _itemInfoList;

        // With three 100-high rows and twenty items, the rows sit at y -50, -150 and -250 holding
        // twelve items, eight stay in m_nextItemInfoList and the centre index stays 1.
        m_currentCenterIndex = UnityEngine.Mathf.FloorToInt(List_LayoutContents.Length * 0.5f);

        for (int i = 0; i < List_LayoutContents.Length; ++i)
        {
            bool isShowContent = false;
            UnityEngine.Vector3 contentPos = List_LayoutContents[i].GetLocalPos();

            if (0 == i)
            {
                isShowContent = true;

                var size = List_LayoutContents[i].GetSize();
                contentPos.y = size.y * -0.5f;
            }
            else
            {
                isShowContent = true;

                var size = List_LayoutContents[i - 1].GetSize();
                float height = size.y;
                var pos = List_LayoutContents[i - 1].GetLocalPos();
                float newY = pos.y - (height + List_LayoutContents[i].GetSize().y) * 0.5f;

                // A row placed below the content's total height is hidden and recycling is
                // switched off. In the ten-item example, a fourth row would sit at -350, below
                // -300.
                if (newY < m_currentContentTotalHeight * -1f)
                {
                    isShowContent = false;

                    if (0 < m_currentCenterIndex)
                    {
                        m_currentCenterIndex = -1;
                    }
                }

                contentPos.y = newY;
            }

            // A visible row takes up to its button count from the front of the list. Once the
            // items run out it still shows, but its empty list hides its buttons.
            if (true == isShowContent)
            {
                var childItemInfoList = new System.Collections.Generic.List<LayoutItemInfo>();

                int iCount = List_LayoutContents[i].GetItemCount();

                if (itemInfoList.Count < iCount)
                {
                    iCount = itemInfoList.Count;
                }
                if (0 < iCount)
                {
                    while (0 < iCount)
                    {
                        LayoutItemInfo itemInfo = itemInfoList[0];
						itemInfoList.Remove(itemInfo);
						childItemInfoList.Add(itemInfo);
                        --iCount;
                    }
                }
                List_LayoutContents[i].SetItemInfoList(childItemInfoList);
            }

            List_LayoutContents[i].SetLocalPos(contentPos);
            List_LayoutContents[i].SetVisible(isShowContent);

            enableContentsEvent(true);
        }

        m_prevItemInfoList.Clear();
        m_nextItemInfoList.Clear();
        // The leftover list object itself becomes the queue of items below.
        m_nextItemInfoList = itemInfoList;
    }

    private void enableContentsEvent(bool _enable)
    {
        for (int i = 0; i < List_LayoutContents.Length; ++i)
        {
            if (true == _enable)
            {

                // The HasEventListener checks let this run repeatedly, as initializeContents and
                // the drag handlers do, without stacking handlers.
                if (false == List_LayoutContents[i].HasEventListener("selected", onSelectedItem))
                {
                    List_LayoutContents[i].AddEventListener("selected", onSelectedItem);
                }
                if (false == List_LayoutContents[i].HasEventListener("update", onSelectedItem))
                {
                    List_LayoutContents[i].AddEventListener("update", onSelectedItem);
                }
            }
            else
            {
                if (true == List_LayoutContents[i].HasEventListener("selected", onSelectedItem))
                {
                    List_LayoutContents[i].RemoveEventListener("selected", onSelectedItem);
                }
                if (true == List_LayoutContents[i].HasEventListener("update", onSelectedItem))
                {
                    List_LayoutContents[i].RemoveEventListener("update", onSelectedItem);
                }
            }
        }
    }

    public void updateContents()
    {
        // A centre index of -1 means recycling is off, so no row moves.
        if (true == m_currentCenterIndex.Equals(-1)) return;

        int centerContentIndex = m_currentCenterIndex % List_LayoutContents.Length;
        var size = List_LayoutContents[centerContentIndex].GetSize();
        // halfHeight holds the centre row's full height, so a shift happens only once the anchored
        // y is a full row height past the detection value.
        float halfHeight = size.y;
        var contentpos = m_scrollRect.content.anchoredPosition;
        float topPosY = contentpos.y;

        // A centre index with no detection entry falls back to 0.
        float contentPosY = (m_detectList.ContainsKey(m_currentCenterIndex) == false) ? 0 : m_detectList[m_currentCenterIndex];

        // Scrolling back up: the bottom row (centre plus half the row count, wrapped) returns its
        // items to the front of m_nextItemInfoList, refills from the end of m_prevItemInfoList and
        // moves above the top row. With three 100-high rows at centre 2, row 0 moves above row 1,
        // to -150 + 100 = -50.
        if (topPosY < (contentPosY - halfHeight)
            && 0 < m_prevItemInfoList.Count)
        {
            int newContentIndex = centerContentIndex + UnityEngine.Mathf.FloorToInt(List_LayoutContents.Length * 0.5f);
            if (List_LayoutContents.Length <= newContentIndex)
            {
                newContentIndex = newContentIndex - List_LayoutContents.Length;
            }

            int oldContentIndex = centerContentIndex - UnityEngine.Mathf.FloorToInt(List_LayoutContents.Length * 0.5f);
            if (oldContentIndex < 0)
            {
                oldContentIndex = oldContentIndex + List_LayoutContents.Length;
            }

            var childItemInfoList = List_LayoutContents[newContentIndex].GetItemInfoList();
            // Popping from the end and inserting at index 0 keeps the items in their original
            // order at the front of the queue.
            while (0 < childItemInfoList.Count)
            {
                var itemID = childItemInfoList[childItemInfoList.Count - 1];
                childItemInfoList.Remove(itemID);
                m_nextItemInfoList.Insert(0, itemID);
            }
            childItemInfoList.Clear();

            int iCount = List_LayoutContents[newContentIndex].GetItemCount();
            if (m_prevItemInfoList.Count < iCount)
            {
                iCount = m_prevItemInfoList.Count;
            }
            while (0 < iCount)
            {
                int lastChildItemIDIndex = m_prevItemInfoList.Count - 1;
                LayoutItemInfo itemInfo = m_prevItemInfoList[lastChildItemIDIndex];
                m_prevItemInfoList.Remove(itemInfo);
                childItemInfoList.Insert(0, itemInfo);
                --iCount;
            }
            List_LayoutContents[newContentIndex].SetItemInfoList(childItemInfoList);

            var newPos = List_LayoutContents[newContentIndex].GetLocalPos();
            var childPos = List_LayoutContents[oldContentIndex].GetLocalPos();

            newPos.y = childPos.y + (List_LayoutContents[oldContentIndex].GetSize().y + List_LayoutContents[newContentIndex].GetSize().y) * 0.5f;
            List_LayoutContents[newContentIndex].SetLocalPos(newPos);

            --m_currentCenterIndex;
        }
        else if ((contentPosY + halfHeight) < topPosY
                    && 0 < m_nextItemInfoList.Count)
        {
            // Scrolling down: the top row (centre minus half the row count, wrapped) sends its
            // items to the end of m_prevItemInfoList, takes up to its button count from the front
            // of m_nextItemInfoList and moves below the bottom row. With three 100-high rows,
            // centre 1 and detection 50, this fires once the anchored y passes 150: row 0 moves to
            // -250 - 100 = -350 and the centre becomes 2.
            int newContentIndex = centerContentIndex - UnityEngine.Mathf.FloorToInt(List_LayoutContents.Length * 0.5f);
            if (newContentIndex < 0)
            {
                newContentIndex = newContentIndex + List_LayoutContents.Length;
            }
            int oldContentIndex = centerContentIndex + UnityEngine.Mathf.FloorToInt(List_LayoutContents.Length * 0.5f);
            if (List_LayoutContents.Length <= oldContentIndex)
            {
                oldContentIndex = oldContentIndex - List_LayoutContents.Length;
            }

            // This is the row's own list object; it is emptied here, refilled below and then
            // handed back.
            var childItemInfoList = List_LayoutContents[newContentIndex].GetItemInfoList();
            while (0 < childItemInfoList.Count)
            {
                var itemID = childItemInfoList[0];
                childItemInfoList.Remove(itemID);
                m_prevItemInfoList.Add(itemID);
            }

            childItemInfoList.Clear();

            int iCount = List_LayoutContents[newContentIndex].GetItemCount();
            if (m_nextItemInfoList.Count < iCount)
            {
                iCount = m_nextItemInfoList.Count;
            }
            while (0 < iCount)
            {
                LayoutItemInfo itemInfo = m_nextItemInfoList[0];
                m_nextItemInfoList.Remove(itemInfo);
                childItemInfoList.Add(itemInfo);

                --iCount;
            }
            List_LayoutContents[newContentIndex].SetItemInfoList(childItemInfoList);

            var newPos = List_LayoutContents[newContentIndex].GetLocalPos();
            var childPos = List_LayoutContents[oldContentIndex].GetLocalPos();

            newPos.y = childPos.y - (List_LayoutContents[newContentIndex].GetSize().y + List_LayoutContents[oldContentIndex].GetSize().y) * 0.5f;
            List_LayoutContents[newContentIndex].SetLocalPos(newPos);

            ++m_currentCenterIndex;
        }
    }

    private void onSelectedItem(BaseEvent _event)
    {
		// Selections are ignored while the scroll rect is disabled.
		if (IsEnable() == true)
		{
			var content = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<LayoutContent>();
			if (content != null)
			{
				int index = -1;
				for (int i = 0; i < List_LayoutContents.Length; i++)
				{
					if (List_LayoutContents[i].Equals(content))
					{
						index = i;
						break;
					}
				}

				// Only a row that belongs to this scroll rect updates m_selectedItemInfo before
				// the event is forwarded with that row as the target.
				if (0 <= index)
				{
					m_selectedItemInfo = content.GetSelectedItemInfo();
					DispatchEvent(new BaseEvent(_event.GetEventType(), content.gameObject));
				}
			}
		}
    }
}
