/*
 * Shows a vertically scrolling ranking list with a fixed pool of ChallengeRankingButton objects.
 * Each button shows one supporter entry, and buttons are reused as the content moves.
 * SetItemRankingList sizes the content and records a scroll threshold for each entry;
 * initializeContents then stacks the buttons from the top, fills them in order and queues the
 * leftover entries as "next". During a drag, and afterwards while the released view still has
 * velocity, updateContents moves the pool's top or bottom button to the other end and swaps its
 * entry with the "prev" or "next" queue. Button "selected" events are detached during drags and
 * re-raised from this object once handled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GameProtocol;

public class ChallengeRankingScrollRect : BaseScrollRect
{
    /*
	 * @brief Public 멤버 변수
	*/
	public ChallengeRankingButton[] List_RankingButton;
	/// <summary>
	/// Slot in List_RankingButton of the last matched button, or -1. This is a pool slot and not
	/// the entry's position in the full list, because recycling reassigns entries to slots.
	/// </summary>
	public int selectedContentIndex;

    /*
	 * @brief Private 멤버 변수
	*/
	private bool m_hasVelocity;
	/// <summary>
	/// Entry of the last handled selection. Before any selection it is a freshly created
	/// NChallengeSupporter.
	/// </summary>
	private NChallengeSupporter m_selectedItemInfo = new NChallengeSupporter();
	/// <summary>
	/// Index of the entry shown by the pool's middle button; it is also a key into m_detectList.
	/// Its button slot is this value modulo the pool length, and -1 turns recycling off.
	/// </summary>
	private int m_currentCenterIndex;
	private float m_currentContentTotalHeight;
	
	/// <summary>
	/// Entries scrolled off above the pool, nearest last. Together with m_nextItemInfoList (entries
	/// still below, nearest first) and the buttons, they hold the whole list.
	/// </summary>
	private List<NChallengeSupporter> m_prevItemInfoList = new List<NChallengeSupporter>();
	private List<NChallengeSupporter> m_nextItemInfoList = new List<NChallengeSupporter>();

	/// <summary>
	/// Maps each entry index to the total height above the entry minus half its own height.
	/// updateContents compares the content's y offset with this value plus or minus a button
	/// height.
	/// </summary>
	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();

    #region VARIABLES

    /*
	 * @brief SerializeField 레퍼런스 변수
	*/
    public ScrollRect m_ScrollRect;

    #endregion

    /*
	 * @brief virtual 함수
	*/
	public override void Awake()
	{
		base.Awake();

		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_currentContentTotalHeight = 0.0f;
	}

    /*
	 * @brief 일반 함수
	*/
	private void Update()
	{
		if(m_hasVelocity)
		{
			// Floors the y velocity to two decimals. For example, 0.004 becomes 0 and stops the
			// updates, while -0.004 floors to -0.01 and keeps them running.
			float velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f;
			if(velocity.Equals(0.0f))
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

		// Enabling or disabling also reaches every pooled button and the ScrollRect itself.
		for(int i = 0; i < List_RankingButton.Length; ++i)
		{
			List_RankingButton[i].SetEnable(_enable);
		}

		m_scrollRect.enabled = _enable;
	}

	public override void OnDrag(PointerEventData _data)
	{
		base.OnDrag(_data);
		// Recycling runs on every drag event, so buttons move along with the finger and not only
		// after release.
		updateContents();
	}

	public override void OnBeginDrag(PointerEventData _data)
	{
		base.OnBeginDrag(_data);
		
		// With the handler detached, a press that turns into a drag is not handled as a selection
		// until OnEndDrag attaches it again.
		enableContentsEvent(false);

		m_hasVelocity = false;
	}

	public override void OnEndDrag(PointerEventData _data)
	{
		base.OnEndDrag(_data);

		enableContentsEvent(true);
		
		// Lets Update keep recycling while the ScrollRect coasts after release.
		m_hasVelocity = true;
	}
	
	public void SetItemRankingList(List<NChallengeSupporter> _itemInfoList)
	{
        // Works on a copy, so the placeholder entries added below never reach the caller's list.
        List<NChallengeSupporter> itemInfoList = new List<NChallengeSupporter>();

        if (_itemInfoList != null)
        {
            for (int arrayIndex = 0; arrayIndex < _itemInfoList.Count; ++arrayIndex)
            {
                itemInfoList.Add(_itemInfoList[arrayIndex]);
            }
        }

        for (int i = 0; i < List_RankingButton.Length; ++i)
        {
            List_RankingButton[i].SetVisible(false);
        }

        if (itemInfoList == null)
        {
            for (int i = 0; i < List_RankingButton.Length; ++i)
            {
                List_RankingButton[i].SetVisible(false);
            }

            return;
        }
        
        if (itemInfoList != null && itemInfoList.Count == 0)
        {
            // An empty list is replaced by seven placeholder entries with ids and ranks 1 to 7 and
            // empty names.
            for (int scrollListIndex = 0; scrollListIndex < 7; ++scrollListIndex)
            {
                NChallengeSupporter data = new NChallengeSupporter();
                data.supporterUserId = scrollListIndex + 1;
                data.ranking = scrollListIndex + 1;
                data.supporterName = string.Empty;

                itemInfoList.Add(data);
            }
        }
        
        m_detectList.Clear();
        m_currentContentTotalHeight = 0.0f;
        // Each entry's height comes from the button that first shows it (i modulo pool length).
        // With buttons 100 high, entries 0, 1 and 2 get thresholds -50, 50 and 150, and the
        // content grows by 100 per entry.
        for (int i = 0; i < itemInfoList.Count; ++i)
        {
            float height = List_RankingButton[i % List_RankingButton.Length].GetSize().y;
            m_detectList.Add(i, m_currentContentTotalHeight - height * 0.5f);
            m_currentContentTotalHeight += height;
        }

        // The content is made as tall as all entries together, so the scroll range covers the full
        // list even though only the pool's buttons exist.
        Vector2 size = m_scrollRect.content.sizeDelta;
        size.y = m_currentContentTotalHeight;
        m_scrollRect.content.sizeDelta = size;

        // Removing the listeners here pairs with initializeContents adding them back at its end.
        enableContentsEvent(false);
        initializeContents(itemInfoList);

        // In ScrollRect, a normalized position of 1 is the top, which matches the top-down layout.
        m_scrollRect.verticalNormalizedPosition = 1.0f;
	}

    public NChallengeSupporter GetSelectedItemInfo()
    {
        return m_selectedItemInfo;
    }

	#region PRIVATE_METHOD

	private void initializeContents(List<NChallengeSupporter> _itemInfoList)
	{
		List<NChallengeSupporter> itemInfoList = new List<NChallengeSupporter>();
		for(int i = 0; i < _itemInfoList.Count; ++i)
		{
			itemInfoList.Add(_itemInfoList[i]);
		}

		// The center starts at the middle slot: floor of half the pool, so 3 for seven buttons.
		m_currentCenterIndex = Mathf.FloorToInt(List_RankingButton.Length * 0.5f);

		for(int i = 0; i < List_RankingButton.Length; ++i)
		{
			bool visible = false;
			Vector3 localPos = List_RankingButton[i].GetLocalPos();

			if (i == 0)
			{
				visible = true;
				// Button 0's center sits half its height below the content top. Each later button
				// sits below the previous one by half of both heights, so 100-high buttons land at
				// -50, -150 and -250.
				localPos.y = List_RankingButton[i].GetSize().y * -0.5f;
			}
			else
			{
				visible = true;
				localPos.y = List_RankingButton[i - 1].GetLocalPos().y - (List_RankingButton[i - 1].GetSize().y + List_RankingButton[i].GetSize().y) * 0.5f;

				// If the entries run out before the last button while the center is still
				// positive, recycling is turned off because every entry already has a button.
				if (0 < m_currentCenterIndex && 0 == itemInfoList.Count)
				{
					m_currentCenterIndex = -1;
				}
			}

			List_RankingButton[i].SetLocalPos(localPos);

			// Buttons past the last entry stay hidden, as SetItemRankingList left them.
			if(visible && 0 < itemInfoList.Count)
			{
				NChallengeSupporter itemInfo = new NChallengeSupporter();
				int pickCount = 1;

                if (itemInfoList.Count < pickCount)
				{
                    pickCount = itemInfoList.Count;
				}

                NChallengeSupporter item = itemInfoList[0];
				itemInfoList.Remove(item);
				itemInfo = item;
				List_RankingButton[i].SetItemInfoList(itemInfo);

				List_RankingButton[i].SetVisible(true);
			}
		}

		enableContentsEvent(true);

		// Nothing is above the top after a rebuild; whatever the pool could not show becomes the
		// next queue.
		m_prevItemInfoList.Clear();
		m_nextItemInfoList.Clear();
		m_nextItemInfoList = itemInfoList;
	}

	private void enableContentsEvent(bool _enable)
	{	
		if(List_RankingButton != null)
		{
			for(int i=0; i<List_RankingButton.Length; ++i)
			{	
				if(_enable)
				{
					List_RankingButton[i].AddEventListener("selected", onSelectedItem);
				}
				else
				{
					List_RankingButton[i].RemoveEventListener("selected", onSelectedItem);
				}		
			}	
		}
	}

	private void updateContents()
	{
		// A center of -1 means recycling is off, so scrolling only moves the already placed
		// buttons.
		if (!m_currentCenterIndex.Equals(-1))
		{
			int index = m_currentCenterIndex % List_RankingButton.Length;
			float height = List_RankingButton[index].GetSize().y;
			Vector2 anchordPos = m_scrollRect.content.anchoredPosition;
			float y = anchordPos.y;
			float detect = m_detectList[m_currentCenterIndex];
			
			// Scrolling back toward the top: once y is more than a button height below the
			// center's threshold and entries wait above, the bottom slot (center + half, wrapped)
			// pushes its entry to the front of next. It then takes the last entry of prev, is
			// moved just above the top slot (center − half, wrapped), and the center moves up by
			// one.
			if (y < detect - height && 0 < m_prevItemInfoList.Count)
			{
				int nextCenterIndex = index + Mathf.FloorToInt(List_RankingButton.Length * 0.5f);
				if (List_RankingButton.Length <= nextCenterIndex)
				{
					nextCenterIndex -= List_RankingButton.Length;
				}

				int replaceIndex = index - Mathf.FloorToInt(List_RankingButton.Length * 0.5f);
				if (replaceIndex < 0)
				{
					replaceIndex += List_RankingButton.Length;
				}
				
				NChallengeSupporter itemInfo = List_RankingButton[nextCenterIndex].GetItemInfo();
				m_nextItemInfoList.Insert(0, itemInfo);

				int pickCount = 1;
				if (m_prevItemInfoList.Count < pickCount)
				{
					pickCount = m_prevItemInfoList.Count;
				}
				
				NChallengeSupporter item = m_prevItemInfoList[m_prevItemInfoList.Count - 1];
				m_prevItemInfoList.Remove(item);

				itemInfo = item;
				List_RankingButton[nextCenterIndex].SetItemInfoList(itemInfo);

				Vector3 localPos = List_RankingButton[nextCenterIndex].GetLocalPos();
				Vector3 localRepPos = List_RankingButton[replaceIndex].GetLocalPos();
				localPos.y = localRepPos.y + (List_RankingButton[replaceIndex].GetSize().y + List_RankingButton[nextCenterIndex].GetSize().y) * 0.5f;
				List_RankingButton[nextCenterIndex].SetLocalPos(localPos);
				
				m_currentCenterIndex--;
			}
			else if (detect + height < y && 0 < m_nextItemInfoList.Count)
			{
				int replaceIndex = index - Mathf.FloorToInt(List_RankingButton.Length * 0.5f);
				if (replaceIndex < 0)
				{
					replaceIndex += List_RankingButton.Length;
				}

				int nextCenterIndex = index + Mathf.FloorToInt(List_RankingButton.Length * 0.5f);
				if (List_RankingButton.Length <= nextCenterIndex)
				{
					nextCenterIndex -= List_RankingButton.Length;
				}
				
				NChallengeSupporter item = List_RankingButton[replaceIndex].GetItemInfo();
				m_prevItemInfoList.Add(item);

				int pickCount = 1;
				if (m_nextItemInfoList.Count < pickCount)
				{
					pickCount = m_nextItemInfoList.Count;
				}

                NChallengeSupporter del = m_nextItemInfoList[0];
				m_nextItemInfoList.Remove(del);

				item = del;

				List_RankingButton[replaceIndex].SetItemInfoList(item);

				Vector3 localPos = List_RankingButton[replaceIndex].GetLocalPos();
				Vector3 localRepPos = List_RankingButton[nextCenterIndex].GetLocalPos();
				localPos.y = localRepPos.y - (List_RankingButton[replaceIndex].GetSize().y + List_RankingButton[nextCenterIndex].GetSize().y) * 0.5f;
				List_RankingButton[replaceIndex].SetLocalPos(localPos);

				m_currentCenterIndex++;
			}
		}
	}

	private void onSelectedItem(BaseEvent _event)
	{
		if(SelectServerSetting.m_ShowLog)
			Debug.Log("event");

        if (IsEnable())
		{
			// The sender is matched by reference against the pool. A button outside the pool
			// leaves selectedContentIndex at -1, and nothing is dispatched.
			ChallengeRankingButton button = (_event.GetTarget() as GameObject).GetComponent<ChallengeRankingButton>();
			if (button != null)
			{
				selectedContentIndex = -1;
				for (int i = 0; i < List_RankingButton.Length; ++i)
				{
					if (List_RankingButton[i].Equals(button))
					{
						selectedContentIndex = i;
						break;
					}
				}

				if (0 <= selectedContentIndex)
				{
					m_selectedItemInfo = button.GetItemInfo();
					// Listeners on this object then read the entry through GetSelectedItemInfo.
					DispatchEvent(new BaseEvent("selected", gameObject));
				}
			}
		}
	}

	#endregion
}
