/*
 * Shows a list of challenges in a horizontal scroll view by reusing a fixed ring of
 * ChallengePanelItemButton slots. SetChallengeItemInfo measures page thresholds into m_detectList,
 * sizes the content and reorders hunter lists. It then calls initializeContents, which fills the
 * slots from the front of the list and keeps the rest in m_nextIDList. During a drag and while
 * inertia lasts, updateContents compares the content position with the threshold of the current
 * center page and moves the slot at one end of the ring to the other end, shifting infos between
 * m_prevIDList and m_nextIDList. Slot listeners are removed during a drag, and onSelectedItem
 * turns clicks on a slot or its child buttons into selection and reward events.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

using Cook2;
using Cook2Network;

public class ChallengeScrollRect : BaseScrollRect
{
	/// <summary>
	/// Challenges that have scrolled off to the left, used as a stack: scrolling forward appends
	/// here and scrolling back pops the last entry.
	/// </summary>
	private List<CUserChallengeInfo> m_prevIDList = new List<CUserChallengeInfo>();
	/// <summary>
	/// Challenges still waiting on the right, taken from index 0; after initializeContents this is
	/// the same list object the caller passed in.
	/// </summary>
	private List<CUserChallengeInfo> m_nextIDList = new List<CUserChallengeInfo>();
	/// <summary>
	/// Fixed pool of slots reused as a ring; half its length, rounded down, gives the distance from
	/// the center slot to the front and rear slots.
	/// </summary>
	public ChallengePanelItemButton[] List_ChallengeContents;
	/// <summary>
	/// Set when a drag ends, so that Update keeps recycling slots while the scroll rect still
	/// coasts.
	/// </summary>
	private bool m_hasVelocity = false;

	/// <summary>
	/// Page index of the slot at the center of the ring; -1 makes updateContents do nothing.
	/// </summary>
	private int m_currentCenterIndex = -1;
	/// <summary>
	/// Holds the summed slot widths while SetChallengeItemInfo measures, then the threshold three
	/// pages from the end, which sizes the content and bounds the initial layout.
	/// </summary>
	private float m_currentContentTotalWidth = 0;

	private ChallengePanelItemButton Button_SelectedChallenge = null;

	private bool bdrag;

	public ScrollRect m_ScrollRect;
	
	public Vector2 OriginDelta;
	public Vector3 OriginPos;

	public RectTransform ScrollViewRectTransform;
	public RectTransform m_ScrollViewRectTransform
	{
		get
		{
			if (null == ScrollViewRectTransform)
			{
				ScrollViewRectTransform = gameObject.GetComponent<RectTransform>();
			}
			return ScrollViewRectTransform;
		}
	}

	public CChallengePanelToggleKind m_ToggleKind = CChallengePanelToggleKind.HUNTER_LIST;

	/// <summary>
	/// Maps a page index to its threshold: the width of all earlier pages minus this page's own
	/// slot width.
	/// </summary>
	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();

	public override void Awake()
	{
		base.Awake();

		m_hasVelocity = false;

		m_currentCenterIndex = -1;
		m_currentContentTotalWidth = 0.0f;


		// Keeps the scroll view's size and position as they were at startup.
		OriginDelta = m_ScrollViewRectTransform.sizeDelta;
		OriginPos = m_ScrollViewRectTransform.localPosition;
	}


	public void SetSelectedButton(ChallengePanelItemButton _selected)
	{
		Button_SelectedChallenge = _selected;
	}

	public CUserChallengeInfo GetSelectedChallengeInfo()
	{
		// With no selection a new empty info is returned instead of null.
		if (Button_SelectedChallenge != null)
			return Button_SelectedChallenge.GetChallengeInfo();
		else
			return new CUserChallengeInfo();
	}
	public ChallengePanelItemButton GetSelectedButton()
	{
		return Button_SelectedChallenge;
	}

	void Update()
	{
		if (m_hasVelocity)
		{
			// Truncates to two decimals so that a slowing scroll counts as stopped; for example
			// 0.0049 gives FloorToInt(0.49) = 0, which ends the tracking.
			float velocityX = Mathf.FloorToInt(m_scrollRect.velocity.x * 100) * 0.01f;

			if (velocityX.Equals(0.0f))
			{
				m_hasVelocity = false;
			}
			else
			{
				updateContents();
			}
		}

	}

	public void SetGameObjectActive(bool _enable)
	{
		for (int i = 0; i < List_ChallengeContents.Length; i++)
		{
			List_ChallengeContents[i].gameObject.SetActive(_enable);
		}
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		for (int i = 0; i < List_ChallengeContents.Length; i++)
		{
			List_ChallengeContents[i].SetEnable(_enable);
		}

		this.m_scrollRect.enabled = _enable;
	}

	public override void OnDrag(PointerEventData _data)
	{
		base.OnDrag(_data);

		bdrag = _data.dragging;

		updateContents();
	}

	public override void OnBeginDrag(PointerEventData _data)
	{
		base.OnBeginDrag(_data);

		// Removes the slot listeners so that releasing a drag over a slot is not taken as a
		// selection.
		enableContentsEvent(false);

		m_hasVelocity = false;
	}

	public override void OnEndDrag(PointerEventData _data)
	{
		base.OnEndDrag(_data);

		bdrag = _data.dragging;

		enableContentsEvent(true);

		// Lets Update keep recycling slots while the inertial scroll continues.
		m_hasVelocity = true;
	}


	public void SetChallengeItemInfo(List<CUserChallengeInfo> _challengeInfoList, CChallengePanelToggleKind _togglekind = CChallengePanelToggleKind.HUNTER_LIST)
	{
		int detectID = 0;
		int contentIndex = 0;
		int challengeCount = 0;

		this.m_detectList = new Dictionary<int, float>();

		enableContentsEvent(false);

		if (_challengeInfoList != null)
		{
			challengeCount = _challengeInfoList.Count;
		}

		this.m_currentContentTotalWidth = 0.0f;
		if (0 < challengeCount)
		{
			// Each pass measures one page: it records the page's threshold, adds the slot width,
			// uses up to the slot's item count and wraps contentIndex around the pool. With slots
			// 300 wide holding one item each and 5 challenges, the thresholds are -300, 0, 300,
			// 600 and 900.
			while (0 < challengeCount)
			{
				this.m_detectList.Add(detectID++, m_currentContentTotalWidth - List_ChallengeContents[contentIndex].GetSize().x);
	
				this.m_currentContentTotalWidth += List_ChallengeContents[contentIndex].GetSize().x;

				int vsibleCount = List_ChallengeContents[contentIndex].GetItemCount();
				if (challengeCount < vsibleCount)
				{
					vsibleCount = challengeCount;
				}
				challengeCount -= vsibleCount;

				contentIndex++;
				if (List_ChallengeContents.Length <= contentIndex)
				{
					contentIndex = 0;
				}
			}
		}

		if (_challengeInfoList != null)
		{
			// With fewer than three pages the width becomes 0; otherwise it becomes the threshold
			// three from the end, which is 300 in the example above.
			if ((m_detectList.Count - 3) < 0)
			{
				m_currentContentTotalWidth = 0;
			}
			else 
			{
				m_currentContentTotalWidth = m_detectList[m_detectList.Count - 3];
			}
		}
		else
		{
			m_currentContentTotalWidth = 0;
		}
		// Resets to the left edge, then moves the content 30 units further left.
		m_scrollRect.horizontalNormalizedPosition = 0f;
		Vector3 _pos = m_scrollRect.content.transform.localPosition;
		_pos.x -= 30f;
		m_scrollRect.content.transform.localPosition = _pos;
		
		
		var _scrollRectSize = m_scrollRect.content.sizeDelta;
		// Content width is that threshold plus three quarters of the first slot, 300 + 225 = 525
		// in the example; 1 to 3 challenges get width 0.
		_scrollRectSize.x = m_currentContentTotalWidth + List_ChallengeContents[0].GetSize().x * 0.75f;

		if (_challengeInfoList != null && _challengeInfoList.Count > 0 && _challengeInfoList.Count <= 3)
		{
			_scrollRectSize.x = 0;
		}

		m_scrollRect.content.sizeDelta = _scrollRectSize;

		


		// Reordering follows the m_ToggleKind field, not the _togglekind argument, and rearranges
		// the caller's list in place.
		if (_challengeInfoList != null && m_ToggleKind == CChallengePanelToggleKind.HUNTER_LIST)
		{
			_challengeInfoList.Sort(new Sorter.SortChallengeListByRank());

			List<CUserChallengeInfo> weekList = new List<CUserChallengeInfo>();
			List<CUserChallengeInfo> hunterList = new List<CUserChallengeInfo>();
			List<CUserChallengeInfo> runningList = new List<CUserChallengeInfo>();
			List<CUserChallengeInfo> untappedList = new List<CUserChallengeInfo>();
			List<CUserChallengeInfo> closedList = new List<CUserChallengeInfo>();
			int userLevel = Single.User.Level;

			// YetRunning Normal challenges count as untapped when the user level lies in
			// EnableStartLevel..EnableEndLevel inclusive, otherwise as closed; other types and
			// states are not put back into the list.
			for (int i = 0; i < _challengeInfoList.Count; i++)
			{
				if (_challengeInfoList[i].Type == ChallengeType.Week)							weekList.Add(_challengeInfoList[i]);
				else if (_challengeInfoList[i].Type == ChallengeType.LevelUp)					hunterList.Add(_challengeInfoList[i]);
				else if (_challengeInfoList[i].Type == ChallengeType.Normal)
				{
					if (_challengeInfoList[i].State == ChallengeState.Running)
					{
						runningList.Add(_challengeInfoList[i]);
					}
					else if (_challengeInfoList[i].State == ChallengeState.YetRunning)
					{
						if (userLevel >= _challengeInfoList[i].EnableStartLevel && userLevel <= _challengeInfoList[i].EnableEndLevel)
						{
							untappedList.Add(_challengeInfoList[i]);
						}
						else
						{
							closedList.Add(_challengeInfoList[i]);
						}
					}
				}
			}

			weekList.Sort(new Sorter.SortBasicChallengeListByID());
			hunterList.Sort(new Sorter.SortBasicChallengeListByID());
			runningList.Sort(new Sorter.SortBasicChallengeListByID());
			untappedList.Sort(new Sorter.SortBasicChallengeListByID());
			closedList.Sort(new Sorter.SortBasicChallengeListByID());

			// Final order is week, level-up, running, untapped, closed, each group sorted by ID.
			_challengeInfoList.Clear();

			for (int i = 0; i < weekList.Count; i++)	_challengeInfoList.Add(weekList[i]);
			for (int i = 0; i < hunterList.Count; i++)	_challengeInfoList.Add(hunterList[i]);
			for (int i = 0; i < runningList.Count; i++) _challengeInfoList.Add(runningList[i]);
			for (int i = 0; i < untappedList.Count; i++) _challengeInfoList.Add(untappedList[i]);
			for (int i = 0; i < closedList.Count; i++) _challengeInfoList.Add(closedList[i]);

		}


		// initializeContents removes the items it displays from this list and keeps the remainder
		// as m_nextIDList.
		initializeContents(_challengeInfoList, _togglekind);

		m_ScrollRect.horizontalNormalizedPosition = 0f;
	}

	private void initializeContents(List<CUserChallengeInfo> _challengeInfoList, CChallengePanelToggleKind _togglekind=CChallengePanelToggleKind.HUNTER_LIST)
	{
		// The center starts at half the pool length rounded down, for example 2 for five slots.
		int halfCenterIndex = Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
		m_currentCenterIndex = halfCenterIndex;


		var list = _challengeInfoList;

		// An empty or null list hides every slot and leaves recycling off.
		if (list == null || (list != null && list.Count == 0))
		{
			for (int i = 0; i < List_ChallengeContents.Length; i++)
			{
				List_ChallengeContents[i].gameObject.SetActive(false);
			}
			
			return;
		}
		else
		{
			for (int i = 0; i < List_ChallengeContents.Length; i++)
			{
				List_ChallengeContents[i].gameObject.SetActive(true);
			}
		}

		for (int i = 0; i < List_ChallengeContents.Length; i++)
		{
			var isShowContent = false;
			var currentLocalPos = List_ChallengeContents[i].GetLocalPos();


			// The first slot sits at 0.6 of its own width; each later slot starts at the previous
			// slot's x plus that slot's width.
			if (i == 0)
			{
				isShowContent = true;

				currentLocalPos.x = List_ChallengeContents[i].GetSize().x * 0.6f;
			}
			else
			{
				isShowContent = true;

				float beforeWidth = List_ChallengeContents[i - 1].GetSize().x;
				Vector3 beforeLocalPos = List_ChallengeContents[i - 1].GetLocalPos();



				float startPosX = beforeLocalPos.x + beforeWidth;
				// A slot that starts left of minus m_currentContentTotalWidth stays hidden, and
				// recycling is turned off by setting the center to -1.
				if (startPosX < m_currentContentTotalWidth * -1)
				{
					isShowContent = false;
					if (0 < m_currentCenterIndex)
					{
						m_currentCenterIndex = -1;
					}
				}
				currentLocalPos.x = startPosX;
			}


			if (isShowContent)
			{
				// Placeholder with UserId -1 for when the list is already used up, so trailing
				// slots still receive an info.
				CUserChallengeInfo info = new CUserChallengeInfo();
				info.UserId = -1;

				int vsibleCount = 1;
				if (list.Count < vsibleCount)
				{
					vsibleCount = list.Count;
				}

				if (0 < vsibleCount)
				{
					// Items are taken from the front, so the slots show the list in its sorted
					// order.
					CUserChallengeInfo _info = list[0];
					list.Remove(_info);

					info = _info;
				}

				List_ChallengeContents[i].SetItemInfoList(info, _togglekind);
			}

			
			List_ChallengeContents[i].SetLocalPos(currentLocalPos);

			List_ChallengeContents[i].SetVisible(isShowContent);


			enableContentsEvent(true);
		}

		// Nothing lies to the left after a reset; the unconsumed rest of the caller's list becomes
		// the right-hand queue.
		m_prevIDList.Clear();

		
		m_nextIDList.Clear();
		m_nextIDList = list;
	}

	/// <summary>
	/// Adds or removes onSelectedItem on each slot and on its five child buttons, all under the
	/// "selected" event.
	/// </summary>
	private void enableContentsEvent(bool _enable)
	{
		for (int i = 0; i < List_ChallengeContents.Length; i++)
		{
			if (_enable)
			{
				List_ChallengeContents[i].AddEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Challenge.AddEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Friend.AddEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Result.AddEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_RewardConfirm.AddEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Receive.AddEventListener("selected", onSelectedItem);
			}
			else
			{
				List_ChallengeContents[i].RemoveEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Challenge.RemoveEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Friend.RemoveEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Result.RemoveEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_RewardConfirm.RemoveEventListener("selected", onSelectedItem);
				List_ChallengeContents[i].Button_Receive.RemoveEventListener("selected", onSelectedItem);
			}
		}
	}

	/// <summary>
	/// Recycles at most one slot per call. The center slot is m_currentCenterIndex modulo the pool
	/// length, and the ends of the ring are center plus or minus half the length, wrapped; with
	/// five slots and center 4, the front is 1 and the rear is 2.
	/// </summary>
	private void updateContents()
	{
		if (!m_currentCenterIndex.Equals(-1))
		{
			// With one page or none, recycling is measured against page 0.
			if (m_detectList.Count <= 1)
			{
				m_currentCenterIndex = 0;
			}

			int centerIndex = m_currentCenterIndex % List_ChallengeContents.Length;

			float centerItemWidth = List_ChallengeContents[centerIndex].GetSize().x;
			float circlePosX = m_scrollRect.content.anchoredPosition.x;
			
			float circleBaseWidth = 0;
			// A center index past the last page falls back to the threshold of the middle page.
			if (m_currentCenterIndex >= m_detectList.Count && m_detectList.Count > 0)
			{
				circleBaseWidth = m_detectList[(int)(m_detectList.Count * 0.5f)];
			}
			else if (m_detectList.Count > 0)
			{
				circleBaseWidth = m_detectList[m_currentCenterIndex];
			}

			// Content has moved right past the center page's threshold and earlier items remain:
			// the front slot's info returns to the head of m_nextIDList, the slot takes the last
			// item of m_prevIDList and moves just left of the rear slot, and the center steps back
			// by one.
			if (centerItemWidth - circleBaseWidth < circlePosX && 0 < m_prevIDList.Count)
			{
				int frontIndex = centerIndex + Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (List_ChallengeContents.Length <= frontIndex)
				{
					frontIndex -= List_ChallengeContents.Length;
				}

				int rearIndex = centerIndex - Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (rearIndex < 0)
				{
					rearIndex += List_ChallengeContents.Length;
				}

				CUserChallengeInfo beforeInfo = List_ChallengeContents[frontIndex].GetChallengeInfo();
				m_nextIDList.Insert(0, beforeInfo);

				int vsibleCount = List_ChallengeContents[frontIndex].GetItemCount();
				if (m_prevIDList.Count < vsibleCount)
				{
					vsibleCount = m_prevIDList.Count;
				}
				{
					CUserChallengeInfo _info = m_prevIDList[m_prevIDList.Count - 1];
					m_prevIDList.Remove(_info);
					beforeInfo = _info;
				}


				List_ChallengeContents[frontIndex].SetItemInfoList(beforeInfo, m_ToggleKind);


				Vector3 frontPos = List_ChallengeContents[frontIndex].GetLocalPos();
				Vector3 rearPos = List_ChallengeContents[rearIndex].GetLocalPos();
				
				frontPos.x = rearPos.x - List_ChallengeContents[rearIndex].GetSize().x;

				List_ChallengeContents[frontIndex].SetLocalPos(frontPos);

				m_currentCenterIndex--;
			}
			else if (centerItemWidth - circleBaseWidth > circlePosX + centerItemWidth && 0 < m_nextIDList.Count)
			{
				int rearIndex = centerIndex - Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (rearIndex < 0)
				{
					rearIndex += List_ChallengeContents.Length;
				}

				int frontIndex = centerIndex + Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
				if (List_ChallengeContents.Length <= frontIndex)
				{
					frontIndex -= List_ChallengeContents.Length;
				}

				CUserChallengeInfo beforeInfo = List_ChallengeContents[rearIndex].GetChallengeInfo();
				m_prevIDList.Add(beforeInfo);

				int vsibleCount = 1;
				if (m_nextIDList.Count < vsibleCount)
				{
					vsibleCount = m_nextIDList.Count;
				}

				{
					CUserChallengeInfo _info = m_nextIDList[0];
					m_nextIDList.Remove(_info);
					beforeInfo = _info;
				}

				List_ChallengeContents[rearIndex].SetItemInfoList(beforeInfo, m_ToggleKind);

				Vector3 rearPos = List_ChallengeContents[rearIndex].GetLocalPos();
				Vector3 frontPos = List_ChallengeContents[frontIndex].GetLocalPos();
				
				rearPos.x = frontPos.x + List_ChallengeContents[rearIndex].GetSize().x;

				List_ChallengeContents[rearIndex].SetLocalPos(rearPos);

				m_currentCenterIndex++;
			}
		}
	}

	private void onSelectedItem(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onselecteditem");
		}

		// Clicks are ignored while this scroll rect is disabled.
		if (IsEnable())
		{
			// The target is a whole slot when it carries ChallengePanelItemButton; otherwise it is
			// one of a slot's child buttons.
			ChallengePanelItemButton _button = (_event.GetTarget() as GameObject).GetComponent<ChallengePanelItemButton>();


			if (_button != null)
			{
				int findIndex = -1;
				for (int i = 0; i < List_ChallengeContents.Length; i++)
				{
					if (List_ChallengeContents[i].Equals(_button))
					{
						// A slot that reports itself mid-drag ends the handler without selecting
						// anything.
						if (List_ChallengeContents[i].m_isDragging == true)
						{
							return;
						}

						Button_SelectedChallenge = _button;
						findIndex = i;
						break;
					}
				}


				if (0 <= findIndex)
				{
					SetSelectedButton(Button_SelectedChallenge);

					if (SelectServerSetting.m_ShowLog)
					{
						Debug.Log("SELECTED");
					}

					// The selected slot's info is passed to ChallengePanel before this scroll
					// rect's listeners hear "selected".
					Single.UIPanel.Get<ChallengePanel>().SetChallengeInfo(Button_SelectedChallenge.GetChallengeInfo());

					DispatchEvent(new BaseEvent("selected", gameObject));
				}
			}
			else
			{
				// 보상 확인 버튼 혹은 보상 수령 버튼
				GameObject gameObject = _event.GetTarget() as GameObject;

				for (int i = 0; i < List_ChallengeContents.Length; i++)
				{
					// Reward confirm only selects the owning slot and raises "challenge reward
					// confirm".
					if (List_ChallengeContents[i].Button_RewardConfirm.gameObject.Equals(gameObject))
					{
						SetSelectedButton(List_ChallengeContents[i]);
						DispatchEvent(new BaseEvent("challenge reward confirm", base.gameObject));
						break;
					}
					else if (List_ChallengeContents[i].Button_Receive.gameObject.Equals(gameObject))
					{
						SetSelectedButton(List_ChallengeContents[i]);

						/// 리스트 강제로 갱신시키기

						CUserChallengeInfo beforeInfo = List_ChallengeContents[i].GetChallengeInfo();
						// Marks the slot's challenge complete in the user data and stores its
						// unique ID and user ID on static ChallengePanel fields before raising
						// "challenge reward".
						beforeInfo.State = ChallengeState.Complete;
						Single.User.SetCompleteChallengeInfo(beforeInfo);

						ChallengePanel._tempChallengeUniqueId = beforeInfo.ChallengeUniqueID;
						ChallengePanel._tempUserId = (uint)beforeInfo.UserId;

						DispatchEvent(new BaseEvent("challenge reward", base.gameObject));
						break;
					}
					else if (List_ChallengeContents[i].Button_Challenge.gameObject.Equals(gameObject)
						|| List_ChallengeContents[i].Button_Result.gameObject.Equals(gameObject)
						|| List_ChallengeContents[i].Button_Friend.gameObject.Equals(gameObject))
					{
						// The child button's parent carries the slot component; a parent that is
						// not in the pool still becomes Button_SelectedChallenge but raises no
						// event.
						ChallengePanelItemButton _button2 = gameObject.transform.parent.GetComponent<ChallengePanelItemButton>();
						Button_SelectedChallenge = _button2;

						int findIndex = -1;
						for (int j = 0; j < List_ChallengeContents.Length; j++)
						{
							if (List_ChallengeContents[j].Equals(_button2))
							{
								findIndex = j;
								break;
							}
						}


						if (0 <= findIndex)
						{
							SetSelectedButton(_button2);

							if (SelectServerSetting.m_ShowLog)
							{
								Debug.Log("SELECTED");
							}

							Single.UIPanel.Get<ChallengePanel>().SetChallengeInfo(Button_SelectedChallenge.GetChallengeInfo());

							DispatchEvent(new BaseEvent("selected", base.gameObject));
						}
					}
				}




			}
		}
	}
}
