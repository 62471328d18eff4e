/*
 * Shows reward rows in a vertical scroll view with a fixed pool of ChallengeRewardAllContent rows,
 * each holding up to GetItemCount rewards, and reuses the rows as the content moves.
 * SetChallengeItemInfo works out how many rows the rewards need, records a threshold for each row
 * and sizes the content. initializeContents then stacks the pool, fills rows from the front of the
 * list and keeps the rest as the "next" queue. While dragging, and while the released view still
 * moves, updateContents moves the top or bottom row to the other end, returning its rewards to one
 * queue and refilling it from the other.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GameProtocol;

public class ChallengeRewardAllScrollRect : BaseScrollRect
{
    /*
	 * @brief SerializeField 레퍼런스 변수
	*/
    public ChallengeRewardAllContent[] List_ChallengeContents;
    
	/*
	 * @brief private 멤버 변수
	*/
    private const float X_ADD_POS = 0.5f;
	
	/// <summary>
	/// Set when a drag ends, and cleared when a drag starts or when Update sees the velocity round
	/// to zero.
	/// </summary>
	private bool m_hasVelocity;
	
	/// <summary>
	/// Index of the row shown by the pool's middle content, in the full row sequence; it is also a
	/// key into m_detectList. Its slot is this value modulo the pool length, and -1 disables
	/// recycling.
	/// </summary>
	private int m_currentCenterIndex;
	private float m_currentContentTotalHeight;
	
	/// <summary>
	/// Rewards of rows scrolled off above, and of rows still below, both kept in list order. The
	/// next queue starts with the next reward to show.
	/// </summary>
	private List<NClearCountReward> m_prevIDList = new List<NClearCountReward>();
    private List<NClearCountReward> m_nextIDList = new List<NClearCountReward>();

	/// <summary>
	/// For each row: the total height above it minus half its own height.
	/// </summary>
	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();

    /*
	 * @brief public 멤버 변수
	*/
    private ChallengeRewardConfirmItemButton Button_SelectedChallenge;
    /// <summary>
    /// Size and position of the view's RectTransform, captured in Awake.
    /// </summary>
    public Vector2 OriginDelta;
    public Vector3 OriginPos;

    /*
	 * @brief public 멤버 변수
	*/
    #region VARIABLES

    public RectTransform ScrollViewRectTransform;

    public RectTransform m_ScrollViewRectTransform
    {
        get
        {
            // Falls back to this object's own RectTransform when none is assigned, and caches it
            // in the field.
            if (null == ScrollViewRectTransform)
            {
                ScrollViewRectTransform = gameObject.GetComponent<RectTransform>();
            }

            return ScrollViewRectTransform;
        }
    }

    #endregion

    /*
	 * @brief interface 함수
	*/
	public override void Awake()
	{
		base.Awake();
		
		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_currentContentTotalHeight = 0.0f;

        OriginDelta = m_ScrollViewRectTransform.sizeDelta;
        OriginPos = m_ScrollViewRectTransform.localPosition;
	}

    public void SetSelectedButton(ChallengeRewardConfirmItemButton _selected)
    {
        Button_SelectedChallenge = _selected;
    }

    public ChallengeRewardConfirmItemButton GetSelectedButton()
    {
        return Button_SelectedChallenge;
    }	

	#region PRIVATE_METHOD

	private void Update()
	{
		if(m_hasVelocity)
		{
			// Floors to two decimals: 0.004 becomes 0 and stops the updates, while -0.004 becomes
			// -0.01 and keeps them going.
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

	public override void OnDrag(UnityEngine.EventSystems.PointerEventData _data)
	{
		base.OnDrag(_data);
		updateContents();
	}

	public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data)
	{
		base.OnBeginDrag(_data);
		
		// While detached, a press that becomes a drag raises no selection.
		enableContentsEvent(false);

		m_hasVelocity = false;
	}

	public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData _data)
	{
		base.OnEndDrag(_data);
		
		enableContentsEvent(true);
		
		m_hasVelocity = true;
	}

	#endregion

	#region PUBLIC_METHOD

	public void SetChallengeItemInfo(List<NClearCountReward> _rewardgroupinfo)
	{
		m_detectList = new Dictionary<int, float>();

		enableContentsEvent(false);
		
		int arrayIndex = 0;
		int contentIndex = 0;

		int infoCount = 0;
		if (_rewardgroupinfo != null)
		{
			infoCount = _rewardgroupinfo.Count;
		}

		m_currentContentTotalHeight = 0.0f;

		if (0 < infoCount)
		{
			// Counts rows by consuming each pool row's capacity in turn, cycling through the pool.
			// For example, 10 rewards in rows of 4 give three rows taking 4, 4 and 2; with
			// 100-high rows the thresholds are -50, 50 and 150 and the content height is 300.
			while (0 < infoCount)
			{
				m_detectList.Add(arrayIndex++, m_currentContentTotalHeight - List_ChallengeContents[contentIndex].GetSize().y * 0.5f);
				m_currentContentTotalHeight += List_ChallengeContents[contentIndex].GetSize().y;

				int pickCount = List_ChallengeContents[contentIndex].GetItemCount();
				if (infoCount < pickCount)
				{
					pickCount = infoCount;
				}

				infoCount -= pickCount;
				contentIndex++;
				if (List_ChallengeContents.Length <= contentIndex)
				{
					contentIndex = 0;
				}
			}
		}

		Vector2 size = m_scrollRect.content.sizeDelta;
		size.y = m_currentContentTotalHeight;
		m_scrollRect.content.sizeDelta = size;
		
		initializeContents(_rewardgroupinfo);
		
		m_scrollRect.verticalNormalizedPosition = 1.0f;
	}
	
	private void initializeContents(List<NClearCountReward> _challengeInfoList)
	{
        // No copy is made: rewards are removed from the caller's list as rows fill, and that same
        // list becomes m_nextIDList.
        List<NClearCountReward> itemIDList = _challengeInfoList;

		m_currentCenterIndex = Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);

        // With a null or empty list, all rows are deactivated, recycling is disabled, and the
        // method returns while the listeners removed by SetChallengeItemInfo stay removed.
        if (itemIDList == null || (itemIDList != null && itemIDList.Count == 0))
		{
			for(int i = 0; i < List_ChallengeContents.Length; ++i)
			{
				List_ChallengeContents[i].gameObject.SetActive(false);
			}

			m_currentCenterIndex = -1;
			return;
		}
		else
		{
			for (int i = 0; i < List_ChallengeContents.Length; ++i)
			{
				List_ChallengeContents[i].gameObject.SetActive(true);
			}
		}

		for(int i = 0; i < List_ChallengeContents.Length; ++i)
		{
			bool visible = false;
			Vector3 localPos = List_ChallengeContents[i].GetLocalPos();

			if (i == 0)
			{
				visible = true;

				Vector2 _size = List_ChallengeContents[i].GetSize();
				localPos.y = _size.y * -0.5f;
			}
			else
			{
                visible = true;

                Vector2 replacementSize = List_ChallengeContents[i - 1].GetSize();
				float replacementOffset = replacementSize.y;
				Vector3 replacementLocalPos = List_ChallengeContents[i - 1].GetLocalPos();
				float y = replacementLocalPos.y - (replacementOffset + List_ChallengeContents[i].GetSize().y) * 0.5f;
				// A row whose center would fall below the content's bottom is hidden and recycling
				// stops. With a 300-high content, rows of 100 sit at -50, -150 and -250, and a
				// fourth row at -350 is hidden.
				if (y < m_currentContentTotalHeight * -1.0f)
				{
                    visible = false;

					if(0 < m_currentCenterIndex)
					{
						m_currentCenterIndex = -1;
					}
				}
				
				localPos.y = y;
			}

			if(visible)
			{
                List<NClearCountReward> itemInfoList = new List<NClearCountReward>();
				
				// Each visible row takes up to its capacity from the front of the list; a row
				// reached after the list is empty gets an empty list.
				int pickCount = List_ChallengeContents[i].GetItemCount();
                if (itemIDList.Count < pickCount)
				{
					pickCount = itemIDList.Count;
				}
				
				if(0 < pickCount)
				{
					while(0 < pickCount)
					{
						NClearCountReward remove = itemIDList[0];
						itemIDList.Remove(remove);
                        itemInfoList.Add(remove);
						--pickCount;
					}
				}

                List_ChallengeContents[i].SetItemInfoList(itemInfoList);
			}
			
			// The position is applied to hidden rows as well.
			List_ChallengeContents[i].SetLocalPos(localPos);
			List_ChallengeContents[i].SetVisible(visible);
			
			enableContentsEvent(true);
		}
		
		// Nothing is above after a rebuild; the drained caller list now holds exactly the rewards
		// not yet shown.
		m_prevIDList.Clear();
		m_nextIDList.Clear();
		m_nextIDList = itemIDList;
	}

	private void enableContentsEvent(bool _enable)
	{
		for(int i=0; i<List_ChallengeContents.Length; ++i)
		{				
			if(_enable)
			{
				List_ChallengeContents[i].AddEventListener("selected", onSelectedItem);
			}
			else
			{
				List_ChallengeContents[i].RemoveEventListener("selected", onSelectedItem);
			}		
		}	
	}

	private void updateContents()
	{
		if (!m_currentCenterIndex.Equals(-1))
		{
			int index = m_currentCenterIndex % List_ChallengeContents.Length;
			float height = List_ChallengeContents[index].GetSize().y;
			Vector2 anchordPos = m_scrollRect.content.anchoredPosition;
			float y = anchordPos.y;
			float detect = m_detectList[m_currentCenterIndex];
			
			// Scrolling back up: the bottom slot (center + half, wrapped) returns its rewards to
			// the front of next, keeping their order by taking from the end and inserting at 0. It
			// refills from the end of prev the same way and is placed just above the top slot.
			if (y < detect - height && 0 < m_prevIDList.Count)
			{
				int nextCenterIndex = index + Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (List_ChallengeContents.Length <= nextCenterIndex)
				{
					nextCenterIndex -= List_ChallengeContents.Length;
				}

				int replaceIndex = index - Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (replaceIndex < 0)
				{
					replaceIndex += List_ChallengeContents.Length;
				}
				
                // This is the row's own list object. It is emptied and refilled in place, then
                // passed back to the row.
                List<NClearCountReward> itemInfoList = List_ChallengeContents[nextCenterIndex].GetItemInfoList();
				
				while(0 < itemInfoList.Count)
				{
                    NClearCountReward deletedInfo = itemInfoList[itemInfoList.Count - 1];
					itemInfoList.Remove(deletedInfo);
					m_nextIDList.Insert(0, deletedInfo);
				}
				
				itemInfoList.Clear();
				
				int pickCount = List_ChallengeContents[nextCenterIndex].GetItemCount();
				if (m_prevIDList.Count < pickCount)
				{
					pickCount = m_prevIDList.Count;
				}

				while(0 < pickCount)
				{
                    NClearCountReward popInfo = m_prevIDList[m_prevIDList.Count - 1];
					m_prevIDList.Remove(popInfo);

					itemInfoList.Insert(0, popInfo);
					--pickCount;
				}

				List_ChallengeContents[nextCenterIndex].SetItemInfoList(itemInfoList);

				Vector3 localPos = List_ChallengeContents[nextCenterIndex].GetLocalPos();
				Vector3 localRepPos = List_ChallengeContents[replaceIndex].GetLocalPos();
				localPos.y = localRepPos.y + (List_ChallengeContents[replaceIndex].GetSize().y + List_ChallengeContents[nextCenterIndex].GetSize().y) * 0.5f;
				List_ChallengeContents[nextCenterIndex].SetLocalPos(localPos);
				
				m_currentCenterIndex--;
			}
			else if (detect + height < y && 0 < m_nextIDList.Count)
			{
				int replaceIndex = index - Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (replaceIndex < 0)
				{
					replaceIndex += List_ChallengeContents.Length;
				}
				
				int nextCenterIndex = index + Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (List_ChallengeContents.Length <= nextCenterIndex)
				{
					nextCenterIndex -= List_ChallengeContents.Length;
				}
				
                List<NClearCountReward> itemInfoList = List_ChallengeContents[replaceIndex].GetItemInfoList();
				
				while(0 < itemInfoList.Count)
				{
                    NClearCountReward deletedInfo = itemInfoList[0];
					itemInfoList.Remove(deletedInfo);
					m_prevIDList.Add(deletedInfo);
				}
				
				itemInfoList.Clear();
				
				int pickCount = List_ChallengeContents[replaceIndex].GetItemCount();
				if (m_nextIDList.Count < pickCount)
				{
					pickCount = m_nextIDList.Count;
				}
					
				while(0 < pickCount)
				{
                    NClearCountReward popInfo = m_nextIDList[0];
					m_nextIDList.Remove(popInfo);
					itemInfoList.Add(popInfo);
					--pickCount;
				}
					
				List_ChallengeContents[replaceIndex].SetItemInfoList(itemInfoList);

				Vector3 localPos = List_ChallengeContents[replaceIndex].GetLocalPos();
				Vector3 localRepPos = List_ChallengeContents[nextCenterIndex].GetLocalPos();
				localPos.y = localRepPos.y - (List_ChallengeContents[replaceIndex].GetSize().y + List_ChallengeContents[nextCenterIndex].GetSize().y) * 0.5f;
				List_ChallengeContents[replaceIndex].SetLocalPos(localPos);

				m_currentCenterIndex++;
			}
		}
	}

	private void onSelectedItem(BaseEvent _event)
	{
        if (IsEnable())
		{
			ChallengeRewardConfirmItemButton button = (_event.GetTarget() as GameObject).GetComponent<ChallengeRewardConfirmItemButton>();
			if (button != null)
			{
                // Stored before the row check, so it changes even when no row contains the button
                // and nothing is dispatched.
                Button_SelectedChallenge = button;

				int selectedIndex = -1;
				for (int i = 0; i < List_ChallengeContents.Length; ++i)
				{
					// The row is found by ancestry: the first pool row whose transform contains
					// the button.
					if (button.transform.IsChildOf(List_ChallengeContents[i].transform))
					{
						selectedIndex = i;
						break;
					}
				}

				if (0 <= selectedIndex)
				{
                    SetSelectedButton(button);
					DispatchEvent(new BaseEvent("selected", gameObject));
				}
			}
		}
	}

	#endregion
}
