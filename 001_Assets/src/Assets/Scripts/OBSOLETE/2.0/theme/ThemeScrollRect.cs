/*
 * Shows a long list of theme item IDs with a fixed pool of ThemeContent panels that are recycled
 * while scrolling. SetItemIDList sizes the scroll content for all IDs and records a detection
 * height per block of IDs. It then stacks the panels top-down, hands each its share of IDs and
 * leaves the rest in a next list. While the content is dragged, or coasts after release,
 * updateContents moves the panel on one edge to the other edge and moves IDs between it and the
 * previous or next list. A panel selection is passed on only while GMThemePanel.bVisitOnce is
 * true, and passing it on clears that flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ThemeScrollRect : BaseScrollRect {
	public ThemeContent[] List_ThemeContents;	// List

	/// <summary>
	/// True from drag end until the truncated vertical velocity reaches zero; while true, Update
	/// keeps recycling panels.
	/// </summary>
	private bool m_hasVelocity;
	/// <summary>
	/// IDs scrolled past above the top panel, in list order; m_nextIDList holds those still below
	/// the bottom panel.
	/// </summary>
	private List<uint> m_prevIDList = new List<uint>();
	private List<uint> m_nextIDList = new List<uint>();
	/// <summary>
	/// Logical block index of the centre panel, used as the key into m_detectList; -1 turns
	/// recycling off.
	/// </summary>
	private int m_currentCenterIndex;

	/// <summary>
	/// Maps each block index to the stacked height before that block minus half the block's height,
	/// built by SetItemIDList.
	/// </summary>
	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();
	private uint m_selectedItemID;

	private float m_currentContentTotalHeight;
	#region implemented abstract members of ScrollRect

	public override void Awake(){
		base.Awake();
		
		this.m_hasVelocity = false;
		this.m_currentCenterIndex = -1;
		this.m_selectedItemID = 0;
		this.m_currentContentTotalHeight = 0f;
	}

	/// <summary>
	/// Only activates panels; passing false leaves every panel as it is.
	/// </summary>
	public void SetEnableContents(bool _enable)
	{
		for (int i = 0; i < List_ThemeContents.Length; i++)
		{
			if( _enable )
				this.List_ThemeContents[i].gameObject.SetActive( _enable );
		}
	}

	private void Update(){
		if(m_hasVelocity){
			// Velocity is floored to two decimals, so a small positive speed such as 0.009 becomes
			// 0 and ends tracking, while -0.004 floors to -0.01 and keeps it going.
			float velocityY = Mathf.FloorToInt(this.m_scrollRect.velocity.y*100f)*0.01f;
			if(velocityY.Equals(0)){
				m_hasVelocity = false;
			}
			else{
				updateContents();
			}
		}
	}
	public override void SetEnable(bool _enable){
		base.SetEnable(_enable);
        for (int i = 0; i < List_ThemeContents.Length; i++)
        {
            List_ThemeContents[i].SetEnable(_enable);
        }

        this.m_scrollRect.enabled = _enable;
	}
	public override void OnDrag(UnityEngine.EventSystems.PointerEventData _data){
		base.OnDrag(_data);
		updateContents();
	}
	public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data){
		base.OnBeginDrag(_data);
        if (SelectServerSetting.m_ShowLog) { Debug.Log("onbegin"); }
		
		// Selection listeners stay off while a drag is in progress; OnEndDrag adds them back and
		// starts velocity tracking.
		enableContentsEvent(false);
		this.m_hasVelocity = false;
	}
	public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData _data){
		base.OnEndDrag(_data);
        if (SelectServerSetting.m_ShowLog) { Debug.Log("end"); }
		
		enableContentsEvent(true);
        this.m_hasVelocity = true;
	}
	#endregion

	/// <summary>
	/// Example with 3 panels each 100 high holding 3 IDs, and 7 IDs: blocks of 3, 3 and 1 give
	/// detect entries 0:-50, 1:50, 2:150 and a content height of 300. When there are more blocks
	/// than panels, the panel sizes repeat as contentsIndex wraps.
	/// </summary>
	public void SetItemIDList(List<uint> _itemIDList){
		m_detectList = new Dictionary<int, float>();
		enableContentsEvent(false);
		// setting - detectlist
		int detectIndex = 0;
		int contentsIndex = 0;
		int listCount = 0;
		if(_itemIDList != null){
			listCount = _itemIDList.Count;
		}
		this.m_currentContentTotalHeight = 0f;
		while( 0 < listCount ){
			this.m_detectList.Add(detectIndex ++ , (this.m_currentContentTotalHeight - List_ThemeContents[contentsIndex].GetSize().y * 0.5f));
			this.m_currentContentTotalHeight += List_ThemeContents[contentsIndex].GetSize().y;
			int count = List_ThemeContents[contentsIndex].GetItemCount();
			if( listCount < count ) count = listCount;
            listCount -= count;

			contentsIndex++;
			if( List_ThemeContents.Length <= contentsIndex ) contentsIndex = 0;
		}
		Vector2 contentSize = this.m_scrollRect.content.sizeDelta;
		contentSize.y = this.m_currentContentTotalHeight;
		this.m_scrollRect.content.sizeDelta = contentSize;

		//setting - uidlist
		initializeContents(_itemIDList);
		// Scrolls back to the top after the panels are laid out.
		this.m_scrollRect.verticalNormalizedPosition = 1f;
	}
	public uint GetSelectedItemID(){
		return m_selectedItemID;
	}

	/// <summary>
	/// Stacks the panels top-down: panel 0 is centred half its height below the top, and each next
	/// one sits at the previous y minus the average of the two heights so their edges touch. A
	/// panel whose y would fall below minus the total content height is hidden, gets no IDs and
	/// switches recycling off through m_currentCenterIndex. Visible panels take up to GetItemCount
	/// IDs from the front of the list.
	/// </summary>
	private void initializeContents(List<uint> _itemIDList){
		// With a non-null argument this is the caller's own list, which the loop below empties of
		// every ID it hands out.
		List<uint> itemIDList = _itemIDList ?? new List<uint>();
		// Recycling starts from the middle panel; with 3 panels this is 1.
		this.m_currentCenterIndex = Mathf.FloorToInt(List_ThemeContents.Length * 0.5f);
		for(int i=0; i<List_ThemeContents.Length; i++){
			bool visible = false;
			Vector3 pos = List_ThemeContents[i].GetLocalPos();
			if(i == 0){
				visible = true;
				pos.y = List_ThemeContents[i].GetSize().y * -0.5f;
			}
			else{
				visible = true;
				float prevHeight = List_ThemeContents[i-1].GetSize().y;
				float prevContentY = List_ThemeContents[i-1].GetLocalPos().y;
				float value = prevContentY - (prevHeight + List_ThemeContents[i].GetSize().y) * 0.5f;
				if(value < (this.m_currentContentTotalHeight * -1)){
					visible = false;
					if( 0 < this.m_currentCenterIndex ) this.m_currentCenterIndex = -1;
				}
				pos.y = value;
			}
			if(visible){
				List<uint> currList = new List<uint>();
				int count = List_ThemeContents[i].GetItemCount();
				if( itemIDList.Count < count ) count = itemIDList.Count;
				if( 0 < count ){
					for(; 0 < count; count--){
						uint uid = itemIDList[0];
						itemIDList.Remove(uid);
						currList.Add(uid);
					}
				}
				List_ThemeContents[i].SetItemIDList(currList);
			}
            List_ThemeContents[i].SetLocalPos(pos);
            List_ThemeContents[i].SetVisible(visible);
            enableContentsEvent(true);
        }
		this.m_prevIDList.Clear();
		this.m_nextIDList.Clear();
		// The leftover IDs, in order, are what scrolling down brings in.
		this.m_nextIDList = itemIDList;
	}
	
	/// <summary>
	/// Adds or removes onSelectedItem as the "selected" listener on every panel.
	/// </summary>
	private void enableContentsEvent(bool _enable){
		for(int i=0; i<List_ThemeContents.Length; i++){
			if(_enable){
				this.List_ThemeContents[i].AddEventListener("selected", onSelectedItem);
			}
			else{
				this.List_ThemeContents[i].RemoveEventListener("selected", onSelectedItem);
			}
		}
	}

	// 컨텐츠 이벤트 온오프
	// 0:down contentsn num
	// 1:center content num
	// 2:up
	private void updateContents(){
		// Compares the content's anchored y with the centre block's detection height. If y is more
		// than one centre-panel height below it and m_prevIDList has IDs, the bottom panel moves
		// above the top one and the centre steps back. If y is more than one height above it and
		// m_nextIDList has IDs, the top panel moves below the bottom one and the centre steps
		// forward. At most one panel moves per call.
		if(this.m_currentCenterIndex.Equals(-1))
			return;
		
		// 센터 컨텐츠 구하기
		int centerIndex = m_currentCenterIndex % List_ThemeContents.Length;
		Vector2 size = List_ThemeContents[centerIndex].GetSize();
		float currContentHeight = size.y;
		Vector2 posContent = this.m_scrollRect.content.anchoredPosition;
		float currContentPos = posContent.y;

		float detectPosHeight = m_detectList[m_currentCenterIndex];
		if( (currContentPos < (detectPosHeight - currContentHeight)) && 0 < m_prevIDList.Count){
			// upIndex is half the pool after the centre (the bottom panel), downIndex half before
			// it (the top panel); with 3 panels and centre 1 they are 2 and 0.
			int upIndex = centerIndex + Mathf.FloorToInt(List_ThemeContents.Length * 0.5f);
			if(List_ThemeContents.Length <= upIndex) upIndex -= List_ThemeContents.Length;
			int downIndex = centerIndex - Mathf.FloorToInt(List_ThemeContents.Length * 0.5f);
			if(downIndex < 0) downIndex += List_ThemeContents.Length;
			// upIndex prev연결
			List<uint> upIDList = List_ThemeContents[upIndex].GetItemIDList();
			// Taking from the end and inserting at 0 keeps order: a panel holding [a,b,c] puts
			// [a,b,c] back in front of m_nextIDList.
			while(0 < upIDList.Count){
				uint targetID = upIDList[upIDList.Count-1];
				upIDList.Remove(targetID);
				m_nextIDList.Insert(0, targetID);
			}
			upIDList.Clear();
			int upCount = List_ThemeContents[upIndex].GetItemCount();
			if( m_prevIDList.Count < upCount ) upCount = m_prevIDList.Count;
			// Refills from the tail of m_prevIDList, again inserting at 0 so the IDs stay in
			// order.
			for(; 0 < upCount; upCount--){
				uint targetID = m_prevIDList[m_prevIDList.Count-1];
				m_prevIDList.Remove(targetID);
				upIDList.Insert(0, targetID);
			}
			List_ThemeContents[upIndex].SetItemIDList(upIDList);

			// up Pos 조정
			Vector3 targetPos = List_ThemeContents[upIndex].GetLocalPos();
			Vector3 prevPos = List_ThemeContents[downIndex].GetLocalPos();
			// Placed so its lower edge meets the top panel's upper edge.
			targetPos.y = prevPos.y + (List_ThemeContents[downIndex].GetSize().y + List_ThemeContents[upIndex].GetSize().y) * 0.5f;
			List_ThemeContents[upIndex].SetLocalPos(targetPos);
			m_currentCenterIndex--;
		}
		else if( (detectPosHeight + currContentHeight) < currContentPos && 0 < m_nextIDList.Count){
			int downIndex = centerIndex - Mathf.FloorToInt(List_ThemeContents.Length * 0.5f);
			if(downIndex < 0) downIndex += List_ThemeContents.Length;
			int upIndex = centerIndex + Mathf.FloorToInt(List_ThemeContents.Length * 0.5f);
			if(List_ThemeContents.Length <= upIndex) upIndex -= List_ThemeContents.Length;

			// 다음 링크 데이터 연결
			List<uint> downIDList = List_ThemeContents[downIndex].GetItemIDList();
			while(0 < downIDList.Count){
				uint targetID = downIDList[0];
				downIDList.Remove(targetID);
				m_prevIDList.Add(targetID);
			}
			downIDList.Clear();
			int downCount = List_ThemeContents[downIndex].GetItemCount();
			if( m_nextIDList.Count < downCount ) downCount = m_nextIDList.Count;
			for(; 0 < downCount; downCount--){
				uint targetID = m_nextIDList[0];
				m_nextIDList.Remove(targetID);
				downIDList.Add(targetID);
			}
			List_ThemeContents[downIndex].SetItemIDList(downIDList);

			// down Pos 조정
			Vector3 targetPos = List_ThemeContents[downIndex].GetLocalPos();
			Vector3 prevPos = List_ThemeContents[upIndex].GetLocalPos();
			// Placed so its upper edge meets the bottom panel's lower edge.
			targetPos.y = prevPos.y - (List_ThemeContents[downIndex].GetSize().y + List_ThemeContents[upIndex].GetSize().y) * 0.5f;
			List_ThemeContents[downIndex].SetLocalPos(targetPos);
			m_currentCenterIndex++;
		}
	}
	/// <summary>
	/// Acts only while enabled, when the target is one of List_ThemeContents and
	/// GMThemePanel.bVisitOnce is set. It records the panel's selected ID, sets
	/// Cook2.Constants.FRIEND_GM_ROOM_ID from that theme's GM user ID, calls CheckGMThemeVisit and
	/// re-dispatches the event under its original type. It then clears bVisitOnce, so further picks
	/// are ignored while the flag stays false.
	/// </summary>
	private void onSelectedItem(BaseEvent _event){
        if (SelectServerSetting.m_ShowLog) { Debug.Log("scrollrect select"); }
        if (!IsEnable()) return;

		ThemeContent target = (_event.GetTarget() as GameObject).GetComponent<ThemeContent>();
		if(target != null){
			int index = -1;
			for(int i=0; i<List_ThemeContents.Length; i++){
				if(List_ThemeContents[i].Equals(target)){
					index = i;
                    break;
				}
			}

            if (0 <= index && GMThemePanel.bVisitOnce)
            {
                m_selectedItemID = target.GetSelectedItemID();
                if (SelectServerSetting.m_ShowLog) { Debug.Log(m_selectedItemID); }

                ThemeInfo dr = Single.Table.GetThemeInfo(m_selectedItemID);
                if (SelectServerSetting.m_ShowLog) { Debug.Log("Theme userid = " + dr.GMUserID); }
                Cook2.Constants.FRIEND_GM_ROOM_ID = (ulong)dr.GMUserID;
                
                Single.UIRestaurant.CheckGMThemeVisit(dr.GMUserID);


                DispatchEvent(new BaseEvent(_event.GetEventType(), target.gameObject));
                GMThemePanel.bVisitOnce = false;
                
            }
		}
	}
}
