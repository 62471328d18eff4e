/*
 * Shows a long list of quest IDs in a vertical ScrollRect using only the QuestContent slots in
 * List_Contents, which are recycled as the user scrolls. SetIDList sizes the scroll content for
 * every ID and records a detection height per row in m_detectList. It then hands the first IDs to
 * the slots; IDs not yet shown wait in m_nextIDList, and IDs scrolled past move to m_prevIDList.
 * Dragging, and then Update while inertia lasts, call updateContents, which moves one slot per
 * call from one end of the window to the other. SetQuestKind and SetDailyTime should be called
 * before SetIDList, because their values go to every slot that receives an ID.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class QuestScrollRect : BaseScrollRect
{
	public QuestContent[] List_Contents;

	private bool m_hasVelocity;
	/// <summary>
	/// Row index in the full ID list of the row at the middle of the window, not a slot index; -1
	/// turns recycling off.
	/// </summary>
	private int m_currentCenterIndex;

	private uint m_selectedID;

	/// <summary>
	/// Sum of the heights of all rows in the list, which is also the scroll content's height.
	/// </summary>
	private float m_currentButtonTotalHeight;

	/// <summary>
	/// IDs above the window, with the most recently scrolled past at the end; m_nextIDList holds
	/// the IDs below it, with the next to show at the front.
	/// </summary>
	private List<uint> m_prevIDList = new List<uint>();
	private List<uint> m_nextIDList = new List<uint>();

	/// <summary>
	/// Maps each row index to the content position that updateContents compares with the scroll
	/// offset to decide when to shift a slot.
	/// </summary>
	Dictionary<int, float> m_detectList = new Dictionary<int, float>();

	public bool bDrag;

	public UnityEngine.UI.ScrollRect m_ScrollRect;

	/// <summary>
	/// 依頼クエストの種別
	/// </summary>
	private Cook2Network.QuestKind m_QuestKind;

	/// <summary>
	/// デイリークエストのターゲット日時
	/// </summary>
	private System.DateTime m_DailyTime;

	public override void Awake()
	{
		base.Awake();
		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_selectedID = 0;
		m_currentButtonTotalHeight = 0.0f;
	}

	/// <summary>
	/// Builds six slots from a template: the loop leaves the viewport content's last child in slot
	/// 0, and five copies of it are instantiated under the same parent.
	/// </summary>
	private void SetContents()
	{
		GameObject viewport = transform.GetComponent<QuestScrollRect>().m_scrollRect.viewport.GetChild(0).gameObject;

		int numOfQuestContent = 6;
		List_Contents = new QuestContent[numOfQuestContent];

		foreach (Transform child in viewport.transform)
		{
			List_Contents[0] = child.GetComponent<QuestContent>();
		}
		
		for (int i = 1; i < numOfQuestContent; i++)
		{
			GameObject addContent = Single.Resource.Instantiate<GameObject>(List_Contents[0].gameObject);
			addContent.transform.parent = viewport.transform;

			List_Contents[i] = addContent.GetComponent<QuestContent>();
		}
	}
	
	void Update()
	{
		if(m_hasVelocity == true)
		{
			// Velocity is floored to steps of 0.01, so 0.009 becomes 0 and stops polling, while
			// -0.004 floors to -0.01 and keeps it running.
			float velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f;
			if(velocity.Equals(0.0f) == true)
			{
				m_hasVelocity = false;
			}else{
				updateContents();
			}
		}
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable (_enable);
		for (int i = 0; i < List_Contents.Length; i++)
		{
			List_Contents[i].SetEnable(_enable);
		}
		m_scrollRect.enabled = _enable;
	}

	public override void OnDrag( PointerEventData _data ){
		base.OnDrag(_data);
		bDrag = true;
		updateContents();
	}

	public override void OnBeginDrag( PointerEventData _data ){
		base.OnBeginDrag(_data);
		// Slot selection listeners are removed for the length of the drag, so dragging over a slot
		// does not select its quest.
		enableButtonsEvent(false);
		m_hasVelocity = false;
	}

	public override void OnEndDrag( PointerEventData _data ){
		base.OnEndDrag(_data);
		bDrag = false;
		enableButtonsEvent(true);
		m_hasVelocity = true;
	}

	/// <summary>
	/// List_Contents must already be filled. The list passed in is consumed by initializeButtons
	/// and then kept as m_nextIDList.
	/// </summary>
	public void SetIDList(List<uint> _IDList)
	{
		m_detectList.Clear();
		m_detectList = new Dictionary<int, float>();
		enableButtonsEvent(false);

		int key = 0;
		int index = 0;
		int total = _IDList.Count;
		m_currentButtonTotalHeight = 0.0f;
		while(0 < total)
		{
			// Detection height of row k is the height of the rows above it minus 1.5 row heights;
			// for rows 100 high the keys get -150, -50, 50 and so on.
			float height = m_currentButtonTotalHeight - List_Contents[index].GetSize().y * 0.5f * 3.0f;
			m_detectList.Add(key++, height);
			m_currentButtonTotalHeight += List_Contents[index].GetSize().y;
			--total;
			++index;
			// Row heights cycle through the slots' sizes in the same order in which the slots are
			// reused.
			if(List_Contents.Length <= index)
			{
				index = 0;
			}
		}

		Vector2 size = m_scrollRect.content.sizeDelta;
		// The content is as tall as all rows, so the scroll range covers the whole list even
		// though only the slots exist.
		size.y = m_currentButtonTotalHeight;
		m_scrollRect.content.sizeDelta = size;
		
		initializeButtons(_IDList);
		m_scrollRect.verticalNormalizedPosition = 1.0f;
	}

	public uint GetSelectedID()
	{
		return m_selectedID;
	}

	private void initializeButtons(List<uint> _IDList)
	{
		List<uint> data_list = _IDList;

		// With 6 slots the centre starts at row 3. If there are fewer IDs than slots, every row
		// fits, so recycling is turned off with -1.
		m_currentCenterIndex = Mathf.FloorToInt(List_Contents.Length * 0.5f);
		if(data_list.Count < List_Contents.Length)
		{
			m_currentCenterIndex = -1;
		}

		for(int i = 0; i < List_Contents.Length; ++i)
		{
			bool isValid = false;
			Vector3 pos = List_Contents[i].GetLocalPos();
			if(0 < data_list.Count)
			{
				if(i.Equals(0))
				{
					isValid = true;
					// Slot 0 sits with its top at the content's top edge; each later slot is
					// placed directly below the one before.
					pos.y = List_Contents[i].GetSize().y * -0.5f;
				}else{
					isValid = true;
					float height = List_Contents[i-1].GetLocalPos().y
							- (List_Contents[i-1].GetSize().y
							+ List_Contents[i].GetSize().y) * 0.5f;
					// A slot that would lie below the bottom of the content has no row to show, so
					// it is hidden and recycling is turned off.
					if(height < m_currentButtonTotalHeight * -1.0f)
					{
						isValid = false;
						if (0 < m_currentCenterIndex)
						{
							m_currentCenterIndex = -1;
						}
					}
					pos.y = height;
				}
			}

			if(isValid == true)
			{
				// IDs are taken off the front of the caller's own list, so after the loop that
				// list holds only the IDs not yet shown.
				uint uid = data_list[0];
				data_list.Remove(uid);
				List_Contents[i].SetBtn(uid, m_QuestKind, m_DailyTime);
			}
			List_Contents[i].SetLocalPos(pos);
			List_Contents[i].SetVisible(isValid);
			if(isValid == true)
			{
				List_Contents[i].ProcessQuestTimer();
			}
			enableButtonsEvent(true);
		}

		m_prevIDList.Clear();
		m_nextIDList.Clear();
		m_nextIDList = data_list;
	}

	private void enableButtonsEvent(bool _enable)
	{
		for(int i = 0; i < List_Contents.Length; ++i)
		{
			if(_enable == true)
			{
				List_Contents[i].AddEventListener("selected", onSelectedButton);
			}else{
				List_Contents[i].RemoveEventListener("selected", onSelectedButton);
			}
		}
	}

	private void updateContents()
	{
		// Runs only while recycling is on. At most one slot moves per call, so a fast scroll
		// catches up over several frames or drag events.
		if(m_currentCenterIndex.Equals(-1) == false)
		{
			int centerIndex = m_currentCenterIndex % List_Contents.Length;

			float centerHeight = List_Contents[centerIndex].GetSize().y * 0.5f;
			float contentsTop = m_scrollRect.content.anchoredPosition.y;
			float centerTop = m_detectList[m_currentCenterIndex];
			// The content has moved back above the centre row by more than half its height, so the
			// bottom slot is moved to the top and given the last ID scrolled past.
			if(contentsTop < centerTop - centerHeight && 0 < m_prevIDList.Count)
			{
				// For 6 slots and centre slot 3, the window runs from start 0 to end 3 + 3 - 1 =
				// 5; both ends wrap round the slot array.
				int endIndex = centerIndex + Mathf.FloorToInt(List_Contents.Length * 0.5f);
				if(List_Contents.Length % 2 == 0)
				{
					--endIndex;
				}
				if(List_Contents.Length <= endIndex)
				{
					endIndex -= List_Contents.Length;
				}
				int startIndex = centerIndex - Mathf.FloorToInt(List_Contents.Length * 0.5f);
				if(startIndex < 0)
				{
					startIndex += List_Contents.Length;
				}

				uint prevId = List_Contents[endIndex].GetQuestID();
				// The bottom slot's old ID goes back to the front of the queue below, which keeps
				// that queue in list order.
				m_nextIDList.Insert(0, prevId);
				uint nextId = m_prevIDList[m_prevIDList.Count - 1];
				m_prevIDList.Remove(nextId);
				List_Contents[endIndex].SetBtn(nextId, m_QuestKind, m_DailyTime);
				
				Vector3 pos = List_Contents[endIndex].GetLocalPos();
				Vector3 startPos = List_Contents[startIndex].GetLocalPos();
				// The moved slot is placed directly above the top slot, with the centres half of
				// each height apart.
				pos.y = startPos.y
						+ (List_Contents[startIndex].GetSize().y
						+ List_Contents[endIndex].GetSize().y) * 0.5f;
				List_Contents[endIndex].SetLocalPos(pos);
				List_Contents[endIndex].ProcessQuestTimer();
				
				--m_currentCenterIndex;
				return;
			}

			// The content has moved past the centre row by more than half its height. The top
			// slot's ID joins m_prevIDList, and the slot takes the next ID and goes below the
			// bottom slot.
			if(centerTop + centerHeight < contentsTop && 0 < m_nextIDList.Count)
			{
				int startIndex = centerIndex - Mathf.FloorToInt(List_Contents.Length * 0.5f);
				if(startIndex < 0)
				{
					startIndex += List_Contents.Length;
				}
				int endIndex = centerIndex + Mathf.FloorToInt(List_Contents.Length * 0.5f);
				if(List_Contents.Length % 2 == 0)
				{
					--endIndex;
				}
				if(List_Contents.Length <= endIndex)
				{
					endIndex -= List_Contents.Length;
				}

				uint prevId = List_Contents[startIndex].GetQuestID();
				m_prevIDList.Add(prevId);
				uint nextId = m_nextIDList[0];
				m_nextIDList.Remove(nextId);
				List_Contents[startIndex].SetBtn(nextId, m_QuestKind, m_DailyTime);

				Vector3 pos = List_Contents[startIndex].GetLocalPos();
				Vector3 endPos = List_Contents[endIndex].GetLocalPos();
				pos.y = endPos.y
						- (List_Contents[startIndex].GetSize().y
						+ List_Contents[endIndex].GetSize().y) * 0.5f;
				List_Contents[startIndex].SetLocalPos(pos);
				List_Contents[startIndex].ProcessQuestTimer();
				
				++m_currentCenterIndex;
			}
		}
	}

	private void onSelectedButton(BaseEvent _event)
	{
		if (IsEnable() == true)
		{
			QuestContent[] contents = List_Contents;
			// Only a tap on one of this list's own slots sets m_selectedID; the event is then
			// passed on with the same type and the slot's object as target.
			QuestContent target = (_event.GetTarget() as GameObject).GetComponent<QuestContent>();
			if(target != null)
			{
				int foundIndex = -1;
				for(int i = 0; i < contents.Length; ++i)
				{
					if(contents[i].Equals(target))
					{
						if(SelectServerSetting.m_ShowLog)
						{
							Debug.Log(foundIndex);
						}
						foundIndex = i;
						break;
					}
				}
				if(0 <= foundIndex)
				{
					m_selectedID = target.GetQuestID();
					DispatchEvent(new BaseEvent(_event.GetEventType(), target.gameObject));
				}
			}
		}
	}

	public void SetQuestKind(Cook2Network.QuestKind questKind)
	{
		m_QuestKind = questKind;
	}
	
	public Cook2Network.QuestKind GetQuestKind()
	{
		return m_QuestKind;
	}
	
	public void SetDailyTime(System.DateTime dailyTime)
	{
		m_DailyTime = dailyTime;
	}
	
	public System.DateTime GetDailyTime()
	{
		return m_DailyTime;
	}
}
