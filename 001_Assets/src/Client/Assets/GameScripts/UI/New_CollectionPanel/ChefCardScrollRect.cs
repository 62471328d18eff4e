/*
 * Shows a vertically scrolling list of chef cards by reusing a fixed pool of row containers. Each
 * container holds several chef slots, and the pool is smaller than the list of rows. Init measures
 * the full content height from ProfileChefListPanel.m_ChefInfoList and then calls
 * initializeButtons. That method stacks the pool, fills the visible rows and puts every remaining
 * chef in m_nextUIDList. While the user drags, and while the ScrollRect still has velocity
 * afterwards, updateContents compares the content position with the thresholds in m_detectList.
 * When a threshold is passed, it moves the container at the far end of the pool to the other end
 * and swaps its chefs with m_prevUIDList or m_nextUIDList. Card taps are re-dispatched from this
 * object, and ContentData holds the chef that was picked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using Cook2.Town;

/// <summary>
/// ShowingState??ChefData ListView
/// </summary>
public class ChefCardScrollRect : BaseScrollRect
{
    // ?꾩옱 蹂댁뿬吏????紐⑸줉
    public ChefCardContent[] List_ChefCardContents;
    /// <summary>
    /// Scratch list that initializeButtons fills from ProfileChefListPanel.m_ChefInfoList and then
    /// drains. It is empty again when that method returns.
    /// </summary>
    public List<ChefInfo> Chef_Info_list = new List<ChefInfo>();

    //------------------------------------------------------------- definition : start
	
	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();
	
	/// <summary>
	/// Chefs that are off screen. m_prevUIDList holds rows scrolled past above, with its last
	/// element nearest the visible rows. m_nextUIDList holds rows not yet shown below, with its
	/// first element nearest the visible rows.
	/// </summary>
	private List<ChefInfo> m_prevUIDList = new List<ChefInfo>();
	private List<ChefInfo> m_nextUIDList = new List<ChefInfo>();

	/// <summary>
	/// Set by onSelectedButton to the picked card's data, or to null when the tap came from a
	/// container outside the pool.
	/// </summary>
	private ChefInfo m_ContentData;
	public ChefInfo ContentData
	{
		get { return m_ContentData; }
	}
	
	/// <summary>
	/// Set at the end of a drag or by ForceRefreshScrollPos. While it is true, Update keeps
	/// recycling rows during inertial scrolling.
	/// </summary>
	private bool m_hasVelocity;

	// 理쒖큹 珥덇린???좏깮怨쇰젴?꾨븣, m_currentCenterIndex??-1???鍮꾩젙???몃뜳?ㅻ줈, 寃??李얜뒗 ?묒뾽?쇰줈 ?섏뼱媛??섎㈃ 援먯껜
	private int m_currentCenterIndex;
	private float m_currentButtonTotalHeight;

    /// <summary>
    /// Raised by ForceRefreshScrollPos so that LoadingWinTimedOut knows the net loading window is
    /// still open.
    /// </summary>
    private bool m_showLoadingWithScrolling;

	//------------------------------------------------------------- definition : end

	public override void Awake()
	{
		base.Awake();

		m_hasVelocity = false;
		// -1 turns updateContents into a no-op until initializeButtons picks a center row.
		m_currentCenterIndex = -1;
		m_currentButtonTotalHeight = 0f;
	}
	
	public void Init()
	{
		m_detectList.Clear();
		
		// Listeners are removed before the rebuild; initializeButtons adds them back.
		enableButtonsEvent(false);
		
		// init contents
		
		int i = 0, j = 0;
		// Counts chefs, not rows. Each pass of the loop below takes up to one container's slot
		// count.
		int totalNum = ProfileChefListPanel.m_ChefInfoList.Count;
		
		// 諛곗뿴 idx 怨꾩궛???꾪븳 珥앹떆?쒗겕湲곕? ??length * count * size???섏쐞媛믪쑝濡??먮룄 怨꾩궛 -> scroll ?窺쇰줈 count 媛쒕걫???
		m_currentButtonTotalHeight = 0;
		// Example: 23 chefs and containers with 4 slots each give 6 passes (5 × 4 + 3), so the
		// height is the sum of 6 container heights, cycling through the pool.
		while(0 < totalNum)
		{
			float size = List_ChefCardContents[j].Size.y;
			// Detect value for row i is the height above it minus half its own height. With
			// 200-unit rows, rows 0, 1 and 2 get -100, 100 and 300.
			float addedY = m_currentButtonTotalHeight - (size * 0.5f);
			
			m_detectList.Add(i++, addedY);
			
			m_currentButtonTotalHeight += List_ChefCardContents[j].Size.y;
			
			int count = List_ChefCardContents[j].Contents.Length;
			if(totalNum < count)
				count = totalNum;
			totalNum -= count;
			
			j++;
			if(List_ChefCardContents.Length <= j)
				j = 0;
		}
		// The content is sized to every row, not just the pooled ones, so the scrollbar reflects
		// the whole list.
		var size_m = m_scrollRect.content.sizeDelta;
		size_m.y = m_currentButtonTotalHeight;
		m_scrollRect.content.sizeDelta = size_m;
		
		initializeButtons();

        // Resets the view to the top so that the positions assigned in initializeButtons line up
        // with the viewport.
        m_scrollRect.horizontalNormalizedPosition = 0f;
        m_scrollRect.verticalNormalizedPosition = 1f;

        m_scrollRect.content.localPosition = UnityEngine.Vector3.zero;
    }
	
	private void initializeButtons()
	{
		Chef_Info_list.Clear();
		
		for(int i = 0; i < ProfileChefListPanel.m_ChefInfoList.Count; i++)
		{
			Chef_Info_list.Add(ProfileChefListPanel.m_ChefInfoList[i]);
		}
		
		// The middle container of the pool starts as the center row. With 5 containers this is
		// index 2.
		m_currentCenterIndex = Mathf.FloorToInt(List_ChefCardContents.Length * 0.5f);
		
		bool visible;
		for(int k = 0; k < List_ChefCardContents.Length; k++)
		{
			visible = false;
			Vector3 pos = List_ChefCardContents[k].Position;
			if(k == 0) // ?ㅽ겕濡?泥섎쾲吏??Content ?꾩튂, setsizedelta fix??0,0?쇨퉴 anchor锛?
			{
				visible = true;
				// The first container sits half its height below the content origin.
				pos.y = List_ChefCardContents[k].Size.y * -0.5f;
			}
			else
			{
				visible = true; // ?ш린??諛곗튂 援ы쁽
				float halfSize = List_ChefCardContents[k - 1].Size.y;
				// Each later container is placed below the previous one, at a gap of half the sum
				// of the two heights, so the edges touch.
				float posY = List_ChefCardContents[k - 1].Position.y - (halfSize + List_ChefCardContents[k].Size.y) * 0.5f;
				
				// A container that would fall below the total content height is hidden. Setting
				// the center to -1 stops recycling, because the pool already covers the whole
				// list.
				if(posY < m_currentButtonTotalHeight * -1f) // ?꾩껜 諛섑룷 ?곸뿭 踰쀬뼱?섎쭔???betweenHeight.y??*2)
				{
					visible = false;
					
					if(0 < m_currentCenterIndex)
					{
						m_currentCenterIndex = -1;
					}
				}

				pos.y = posY;
			}
			
			if(visible)
			{
				List<ChefInfo> infoList = new List<ChefInfo>();
				
				// Each visible container takes up to its slot count from the front of the list, so
				// the chefs stay in order.
				int info_num = List_ChefCardContents[k].Contents.Length;
				if(Chef_Info_list.Count < info_num)
					info_num = Chef_Info_list.Count;
				
				if(0 < info_num)
				{
					do
					{
						ChefInfo info = Chef_Info_list[0];
						Chef_Info_list.Remove(info);
						
						infoList.Add(info);
					}
					while(0 < (--info_num));
				}
				
				List_ChefCardContents[k].SetContents(infoList);
			}
			
			List_ChefCardContents[k].Position = pos;
			List_ChefCardContents[k].SetVisible(visible);
			
			enableButtonsEvent(true);
		}
		
		// ?ㅺ퀎??Page?????꾪븳 而⑦뀗痢좊?由ъ뒪??援먯껜 以鍮꾨툕由ъ궗???붾룞??異붽?)
		m_prevUIDList.Clear();
		m_nextUIDList.Clear();
		// Chefs that did not fit in the pool wait in m_nextUIDList for downward scrolling.
		for(int i = 0; i < Chef_Info_list.Count; i++)
		{
			m_nextUIDList.Add(Chef_Info_list[i]);
		}
		Chef_Info_list.Clear();
	}

	public void RefreshUI()
	{
		for ( int k = 0 ; k < List_ChefCardContents.Length ; k++ )
		{
			List_ChefCardContents[k].RefreshUI( );
		}
	}
	
	private void Update()
	{
		// scroll rect 踰섑봽 泥섎━ - ?ㅽ겕濡?以묒씪 ?? 而⑦뀗痢??낅뜲?댄듃
		if(m_hasVelocity)
		{
			// Velocity is floored to hundredths. For example, 0.005 becomes 0 and stops, and
			// -0.005 becomes -0.01, which also stops because of the <= 0.01 test.
			float Velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100f) * 0.01f;
			
			if(Mathf.Abs(Velocity) <= 0.01f)
			{
				m_hasVelocity = false;
			}
			else
				updateContents();
		}
	}
	
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		
		for(int k = 0; k < List_ChefCardContents.Length; k++)
		{
			List_ChefCardContents[k].SetEnable(_enable);
		}
		
		// Disabling the ScrollRect component itself also blocks dragging.
		m_scrollRect.enabled = _enable;
	}
	
	// scroll rect event
	
	public override void OnDrag(PointerEventData _data)
	{		
		base.OnDrag(_data);

		// Rows are recycled on every drag frame. Update handles them after release.
		updateContents();
	}
	
	public override void OnBeginDrag(PointerEventData _data)
	{
		base.OnBeginDrag(_data);

		// Taps are not forwarded while dragging. Clearing the flag stops inertial updates from
		// running at the same time as a new drag.
		enableButtonsEvent(false);
		
		// ?쒓퉴???꾩? ?딆씠 泥섎━?섍린 ?꾪븿
		m_hasVelocity = false;
	}
	
	public override void OnEndDrag(PointerEventData _data)
	{
		base.OnEndDrag(_data);

		enableButtonsEvent(true);

		m_hasVelocity = true;
	}
	
	private void enableButtonsEvent(bool _enable)
	{
		for(int k = 0; k < List_ChefCardContents.Length; k++)
		{
			if(_enable)
			{
				// Both a tap and a long press go to the same handler, which re-dispatches the
				// original event type.
				List_ChefCardContents[k].AddEventListener("selected", onSelectedButton);
				List_ChefCardContents[k].AddEventListener("longpress", onSelectedButton);
			}
			else
			{
				List_ChefCardContents[k].RemoveEventListener("selected", onSelectedButton);
				List_ChefCardContents[k].RemoveEventListener("longpress", onSelectedButton);
			}
		}
	}

	private void updateContents()
	{		
		// -1 means the pool holds every row, so nothing is ever recycled.
		if(m_currentCenterIndex.Equals(-1))
			return;

		// Maps the logical center row to the pool container currently showing it, because rows
		// reuse containers cyclically.
		int containerIdx = m_currentCenterIndex % List_ChefCardContents.Length;
		
		float betweenHeight = List_ChefCardContents[containerIdx].Size.y;
		float currentPos = m_scrollRect.content.anchoredPosition.y;
		float detectPos = m_detectList[m_currentCenterIndex];
		
		// The content has moved down by more than one row height below the center threshold, and
		// earlier rows exist, so one row has to be pulled back in at the top.
		if(currentPos < detectPos - betweenHeight && 0 < m_prevUIDList.Count)
		{
			#region main progress

			// The container half a pool after the center is the bottom one and gets reused. With 5
			// containers and center 2, it is container 4, and the top reference is container 0.
			int thisContentIdx = containerIdx + Mathf.FloorToInt(List_ChefCardContents.Length * 0.5f);
			if(List_ChefCardContents.Length <= thisContentIdx)
				thisContentIdx -= List_ChefCardContents.Length;
			int prevContentIdx = containerIdx - Mathf.FloorToInt(List_ChefCardContents.Length * 0.5f);
			if(prevContentIdx < 0)
				prevContentIdx += List_ChefCardContents.Length;
			
			// move to next

			List<ChefInfo> thiscontents = List_ChefCardContents[thisContentIdx].ChefInfoDataList;
			
			// Its chefs are pushed to the front of m_nextUIDList from last to first, which keeps
			// their order.
			while(0 < thiscontents.Count)
			{
				ChefInfo chefinfo = thiscontents[thiscontents.Count - 1];
				thiscontents.Remove(chefinfo);
				
				m_nextUIDList.Insert(0, chefinfo);
			}
			thiscontents.Clear();
			
			// add data from prev to this

			int info_num = List_ChefCardContents[thisContentIdx].Contents.Length;
			if(m_prevUIDList.Count < info_num)
				info_num = m_prevUIDList.Count;
			
			// Takes from the end of m_prevUIDList (the nearest rows) and inserts at the front, so
			// order is kept. The do-while runs at least once; the branch guard ensures that
			// m_prevUIDList is not empty.
			do
			{
				ChefInfo chefinfo = m_prevUIDList[m_prevUIDList.Count - 1];
				m_prevUIDList.Remove(chefinfo);
				
				thiscontents.Insert(0, chefinfo);
			}
			while(0 < (--info_num));
			
			// Update To Visable container

			List_ChefCardContents[thisContentIdx].SetContents(thiscontents);
			
			Vector3 pos = List_ChefCardContents[thisContentIdx].Position;
			Vector3 refpos = List_ChefCardContents[prevContentIdx].Position;
			// Places the reused container directly above the current top container.
			pos.y = refpos.y + (List_ChefCardContents[prevContentIdx].Size.y + List_ChefCardContents[thisContentIdx].Size.y) * 0.5f;
			List_ChefCardContents[thisContentIdx].Position = pos;
			
			// The logical center moves up one row, so the next threshold is the previous row's
			// detect value.
			m_currentCenterIndex--;

			#endregion
			
		}
		else if(detectPos + betweenHeight < currentPos && 0 < m_nextUIDList.Count) // 而⑦뀗痢좏븘?섏뿉???댁쟾肄섑뀗痢좊줈 ?섏젙
		{
			#region main progress

			// Scrolling down past the threshold: the top container (half a pool before the center)
			// is reused at the bottom. With 5 containers and center 2, container 0 moves below
			// container 4.
			int thisContentIdx = containerIdx - Mathf.FloorToInt(List_ChefCardContents.Length * 0.5f);
			if(thisContentIdx < 0)
				thisContentIdx += List_ChefCardContents.Length;
			int nextContentIdx = containerIdx + Mathf.FloorToInt(List_ChefCardContents.Length * 0.5f);
			if(List_ChefCardContents.Length <= nextContentIdx)
				nextContentIdx -= List_ChefCardContents.Length;

			// move to prev

			List<ChefInfo> thiscontents = List_ChefCardContents[thisContentIdx].ChefInfoDataList;
			
			// Its chefs are appended to m_prevUIDList from first to last, so the last element
			// stays the nearest row.
			while(0 < thiscontents.Count)
			{
				ChefInfo chefinfo = thiscontents[0];
				thiscontents.Remove(chefinfo);
				
				m_prevUIDList.Add(chefinfo);
			}
			thiscontents.Clear();
			
			// add data from next to this

			int info_num = List_ChefCardContents[thisContentIdx].Contents.Length;
			if(m_nextUIDList.Count < info_num)
				info_num = m_nextUIDList.Count;
			
			do
			{
				// Chefs are taken from the front of m_nextUIDList, the rows nearest the visible
				// area.
				ChefInfo chefinfo = m_nextUIDList[0];
				m_nextUIDList.Remove(chefinfo);
				
				thiscontents.Add(chefinfo);
			}
			while(0 < (--info_num));
			
			// Update To Visable container

			List_ChefCardContents[thisContentIdx].SetContents(thiscontents);
			
			Vector3 pos = List_ChefCardContents[thisContentIdx].Position;
			Vector3 refpos = List_ChefCardContents[nextContentIdx].Position;
			// Places the reused container directly below the current bottom container.
			pos.y = refpos.y - (List_ChefCardContents[thisContentIdx].Size.y + List_ChefCardContents[nextContentIdx].Size.y) * 0.5f;
			List_ChefCardContents[thisContentIdx].Position = pos;
			
			m_currentCenterIndex++;

			#endregion
			
		}
	}
	
	private void onSelectedButton(BaseEvent _event)
	{
		// Taps are ignored while this scroll rect is disabled.
		if(IsEnable() == false)
		{
			return;
		}

		// The event target has to be a card container. If it is not one, the tap is dropped.
		ChefCardContent con = (_event.GetTarget() as GameObject).GetComponent<ChefCardContent>();

		if(SelectServerSetting.m_ShowLog) Debug.Log("***  ChefCardScrollRect onSelectedButton - " + con);
		if(con == null)
		{
			return;
		}

		int idx = -1;		
		for(int i = 0; i < List_ChefCardContents.Length; ++i)
		{
			// Only containers from this pool count, which guards against events coming from
			// elsewhere.
			if(List_ChefCardContents[i].Equals(con))
			{
				idx = i;
				break;
			}
		}

		if(0 <= idx) // 由ъ뒪???ㅺ났???대떦?섏? ?딅룄濡?蹂댁젙
		{
            m_ContentData = con.ContentData;

			// Re-dispatched with the same event type, but from this object, so listeners read
			// ContentData here.
			DispatchEvent(new BaseEvent(_event.GetEventType(), this.gameObject));
		}
		else
		{
			m_ContentData = null;
		}
	}

	// ?꾨옒 援ы븿 濡쒕땶 //

	/// <summary>
	/// Move the scroll ratio.
	/// </summary>
	/// <param name="scrollPos">Scroll position.</param>
	public void MoveScrollRatio(float scrollPos)
	{
		if(m_scrollRect.vertical )
		{
			// Jumps the active axis to a normalized position between 0 at the start and 1 at the
			// end.
			m_scrollRect.verticalNormalizedPosition = scrollPos;
		}
		else
		{
			m_scrollRect.horizontalNormalizedPosition = scrollPos;
		}

		ForceRefreshScrollPos();

        // Opens the net loading window. LoadingWinTimedOut closes it again after 4 seconds.
        Single.UIGlobal.OpenNetLoading(null);
    }

	public void ForceRefreshScrollPos()
	{
		// A small upward velocity makes Update run updateContents, so the rows catch up with a
		// jumped position.
		m_scrollRect.velocity = Vector2.up * 10f;

		m_hasVelocity = true;
		
		m_showLoadingWithScrolling = true;

		// LoadingWinTimedOut is invoked after 4 seconds.
		Invoke("LoadingWinTimedOut", 4f);
	}

	// the net loading MoveScrollRatio opened closes when the scroll's settle time runs out
	void LoadingWinTimedOut()
	{
		// Only the first timeout after the flag is set closes the window. Later timeouts find the
		// flag cleared and do nothing.
		if (m_showLoadingWithScrolling)
		{
			m_showLoadingWithScrolling = false;
			Single.UIGlobal.CloseNetLoading(null);
		}
	}
}
