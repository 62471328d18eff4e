/*
 * Recycles a fixed pool of WaiterCardContent cards to scroll through the waiters in the static
 * ProfileWaiterListPanel.m_WaiterInfoList. Init sizes the content for the whole list and records a
 * detection height per card-sized block. It then fills the cards from a copy of that list and
 * keeps the rest in a next list. Dragging, and coasting after release, call updateContents, which
 * moves the card on one edge to the other edge and swaps its waiters with the previous or next
 * list. Card "selected" and "longpress" events are passed on with this object as target, and
 * ContentData keeps the waiter of the last chosen card.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaiterCardScrollRect : BaseScrollRect
{
	public WaiterCardContent[] List_WaiterCardContents;	// WaiterCard Contents List

	private WaiterInfo m_ContentData;

	private bool m_hasVelocity;

	/// <summary>
	/// Waiters above the top card, in list order; m_nextUIDList holds those below the bottom card.
	/// </summary>
	private List<WaiterInfo> m_prevUIDList = new List<WaiterInfo>();
	private List<WaiterInfo> m_nextUIDList = new List<WaiterInfo>();
	/// <summary>
	/// Working copy of the source list, consumed while filling cards and empty afterwards.
	/// </summary>
	public List<WaiterInfo> Waiter_Info_list = new List<WaiterInfo>();
	

    /// <summary>
    /// Logical block index at the centre, used as the key into m_detectList; -1 stops recycling.
    /// </summary>
    private int m_currentCenterIndex;

	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();

	private float m_currentButtonTotalHeight;

	public WaiterInfo ContentData { get { return m_ContentData; } }

	#region implemented abstract members of ScrollRect

	public override void Awake(){
		base.Awake();
		
		this.m_hasVelocity = false;
		this.m_currentCenterIndex = -1;
		this.m_currentButtonTotalHeight = 0;
	}

	/// <summary>
	/// Example with 2 cards 200 high holding 4 buttons each, and 10 waiters: blocks of 4, 4 and 2
	/// give detect entries 0:-100, 1:100, 2:300 and a content height of 600. The third block reuses
	/// card 0's height as the index wraps.
	/// </summary>
	public void Init( bool is_refresh_ui = true )
    {
		// WaiterCard 전체 높이 구하기 - 스크롤을 이동 시킬때 사용함.
		m_detectList.Clear();
		enableButtonsEvent(false);
		// setting - detectlist
		int detectIndex = 0;
		int contentsIndex = 0;
		int listCount = ProfileWaiterListPanel.m_WaiterInfoList.Count;
		this.m_currentButtonTotalHeight = 0;
		
		while( 0 < listCount )
        {
			float height = List_WaiterCardContents[contentsIndex].Size.y;
			float posY = this.m_currentButtonTotalHeight - height * 0.5f;
			this.m_detectList.Add(detectIndex ++ , posY );
			this.m_currentButtonTotalHeight += List_WaiterCardContents[contentsIndex].Size.y;
			int count = List_WaiterCardContents[contentsIndex].Contents.Length;
			if( listCount < count ) count = listCount;
			listCount -= count;
			
			contentsIndex++;
			if( List_WaiterCardContents.Length <= contentsIndex ) contentsIndex = 0;
		}
		Vector2 contentSize = this.m_scrollRect.content.sizeDelta;
		contentSize.y = this.m_currentButtonTotalHeight;
		this.m_scrollRect.content.sizeDelta = contentSize;
		// Init Waitercontent
		initializeButtons( is_refresh_ui );
		// Resets the scroll to the top-left and moves the content back to the origin after the
		// cards are laid out.
		this.m_scrollRect.horizontalNormalizedPosition = 0.0f;
		this.m_scrollRect.verticalNormalizedPosition = 1f;
		this.m_scrollRect.content.localPosition = Vector3.zero;
	}
	/// <summary>
	/// Stacks the cards top-down: card 0 is centred half its height below the top, and each next
	/// card sits one average height lower so edges touch. A card placed below minus the total
	/// height is hidden, gets no waiters and turns recycling off. Visible cards take up to one
	/// waiter per button from the front of the copy, and whatever is left becomes m_nextUIDList.
	/// </summary>
	private void initializeButtons( bool is_refresh_ui = true )
    {
		// 리스트 받은후 웨이터 UI 셋팅
		Waiter_Info_list.Clear();
        // Copied so the static list keeps all its entries while the copy is used up.
        for(int i=0;i<ProfileWaiterListPanel.m_WaiterInfoList.Count;i++)
			Waiter_Info_list.Add (ProfileWaiterListPanel.m_WaiterInfoList[i]);
		
 		// With 3 cards the centre starts at 1.
 		this.m_currentCenterIndex = Mathf.FloorToInt(List_WaiterCardContents.Length * 0.5f);
		
		for(int i=0; i<List_WaiterCardContents.Length; i++)
        {
			bool visible = false;
			Vector3 pos = List_WaiterCardContents[i].Position;
			if(i == 0)
            {
				visible = true;
				pos.y = List_WaiterCardContents[i].Size.y * -0.5f;
			}
			else
            {
				visible = true;
				float prevHeight = List_WaiterCardContents[i-1].Size.y;
				float prevContentY = List_WaiterCardContents[i-1].Position.y;
				float value = prevContentY - (prevHeight + List_WaiterCardContents[i].Size.y) * 0.5f;
				if(value < (this.m_currentButtonTotalHeight * -1))
                {
					visible = false;
					if( 0 < this.m_currentCenterIndex ) this.m_currentCenterIndex = -1;
				}
				pos.y = value;
			}
			if(visible)
            {
				List<WaiterInfo> currList = new List<WaiterInfo>();
				int count = List_WaiterCardContents[i].Contents.Length;
				if( Waiter_Info_list.Count < count ) count = Waiter_Info_list.Count;
				if( 0 < count )
                {
					for(; 0 < count; count--)
					{
						WaiterInfo uid = Waiter_Info_list[0];
						Waiter_Info_list.Remove(uid);
						currList.Add(uid);
					}
				}
				List_WaiterCardContents[i].SetContents(currList, is_refresh_ui);
			}
            List_WaiterCardContents[i].Position = pos;
            List_WaiterCardContents[i].SetVisible(visible);
            enableButtonsEvent(true);
        }
		this.m_prevUIDList.Clear();
		this.m_nextUIDList.Clear();
		for(int i=0;i<Waiter_Info_list.Count;i++)
			this.m_nextUIDList.Add( Waiter_Info_list[i] );
		
		Waiter_Info_list.Clear();
	}
	
	public void RefreshUI()
	{
		for (int i = 0; i < List_WaiterCardContents.Length; i++) {
			List_WaiterCardContents[i].RefreshUI();
		}
	}

	private void Update(){
		if(this.m_hasVelocity)
        {
			float velocityY = Mathf.FloorToInt(this.m_scrollRect.velocity.y*100f)*0.01f;
			// Velocity is floored to two decimals, and tracking ends at a magnitude of 0.01 or
			// less, so both 0.009 (to 0) and -0.004 (to -0.01) stop it.
			if(Mathf.Abs(velocityY) <= 0.01f){
				this.m_hasVelocity = false;
			}
			else{
				updateContents();
			}
		}
	}
	public override void SetEnable(bool _enable){
		base.SetEnable(_enable);
		for(int i=0; i<List_WaiterCardContents.Length; i++){
			List_WaiterCardContents[i].SetEnable(_enable);
		}
		this.m_scrollRect.enabled = _enable;
	}
	public override void OnDrag(UnityEngine.EventSystems.PointerEventData _data){
		base.OnDrag(_data);
		updateContents();
	}
	public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData _data){
		base.OnBeginDrag(_data);
		// Card listeners are off while a drag is in progress and come back in OnEndDrag along with
		// velocity tracking.
		enableButtonsEvent(false);
		this.m_hasVelocity = false;
	}
	public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData _data){
		base.OnEndDrag(_data);
		enableButtonsEvent(true);
        this.m_hasVelocity = true;
	}
	#endregion

	/// <summary>
	/// Adds or removes onSelectedButton for both "selected" and "longpress" on every card.
	/// </summary>
	private void enableButtonsEvent(bool _enable)
    {
		for(int i=0; i<List_WaiterCardContents.Length; i++){
			if(_enable){
				this.List_WaiterCardContents[i].AddEventListener("selected", onSelectedButton);
				this.List_WaiterCardContents[i].AddEventListener("longpress", onSelectedButton);
			}
			else{
				this.List_WaiterCardContents[i].RemoveEventListener("selected", onSelectedButton);
				this.List_WaiterCardContents[i].RemoveEventListener("longpress", onSelectedButton);
			}
		}
	}

	// 컨텐츠 이벤트 온오프
	// 0:down contentsn num
	// 1:center content num
	// 2:up
	private void updateContents()
    {
		// If the content's anchored y is more than one centre-card height below the centre block's
		// detection height and earlier waiters exist, the bottom card moves above the top one and
		// the centre steps back. If y is more than one height above it and later waiters exist,
		// the top card moves below the bottom one and the centre steps forward. At most one card
		// moves per call.
		if(this.m_currentCenterIndex.Equals(-1))
			return;
		
		// 센터 컨텐츠 구하기
		int centerIndex = m_currentCenterIndex % List_WaiterCardContents.Length;
		Vector2 size = List_WaiterCardContents[centerIndex].Size;
		float currContentHeight = size.y;
		Vector2 posContent = this.m_scrollRect.content.anchoredPosition;
		float currContentPos = posContent.y;

		float detectPosHeight = m_detectList[m_currentCenterIndex];
		if( (currContentPos < (detectPosHeight - currContentHeight)) && 0 < m_prevUIDList.Count)
        {
			// With 3 cards and centre 1, upIndex is 2 (the bottom card) and downIndex is 0 (the
			// top card).
			int upIndex = centerIndex + Mathf.FloorToInt(List_WaiterCardContents.Length * 0.5f);
			if(List_WaiterCardContents.Length <= upIndex) upIndex -= List_WaiterCardContents.Length;
			int downIndex = centerIndex - Mathf.FloorToInt(List_WaiterCardContents.Length * 0.5f);
			if(downIndex < 0) downIndex += List_WaiterCardContents.Length;
			// upIndex prev연결
			List<WaiterInfo> upIDList = List_WaiterCardContents[upIndex].WaiterInfoDataList;
			// Popping from the end and inserting at 0 returns [a,b,c] to the front of
			// m_nextUIDList in the same order.
			while(0 < upIDList.Count)
            {
				WaiterInfo targetID = upIDList[upIDList.Count-1];
				upIDList.Remove(targetID);
				m_nextUIDList.Insert(0, targetID);
			}
			upIDList.Clear();
			int upCount = List_WaiterCardContents[upIndex].Contents.Length;
			if( m_prevUIDList.Count < upCount ) upCount = m_prevUIDList.Count;
			for(; 0 < upCount; upCount--){
				WaiterInfo targetID = m_prevUIDList[m_prevUIDList.Count-1];
				m_prevUIDList.Remove(targetID);
				upIDList.Insert(0, targetID);
			}
			// Uses the default refresh flag, so the card's buttons refresh their UI.
			List_WaiterCardContents[upIndex].SetContents(upIDList);
			
			// up Pos 조정
			Vector3 targetPos = List_WaiterCardContents[upIndex].Position;
			Vector3 prevPos = List_WaiterCardContents[downIndex].Position;
			// Its lower edge meets the top card's upper edge.
			targetPos.y = prevPos.y + (List_WaiterCardContents[downIndex].Size.y + List_WaiterCardContents[upIndex].Size.y) * 0.5f;
			List_WaiterCardContents[upIndex].Position = targetPos;
			m_currentCenterIndex--;
		}
		else if( (detectPosHeight + currContentHeight) < currContentPos && 0 < m_nextUIDList.Count)
        {
			int downIndex = centerIndex - Mathf.FloorToInt(List_WaiterCardContents.Length * 0.5f);
			if(downIndex < 0) downIndex += List_WaiterCardContents.Length;
			int upIndex = centerIndex + Mathf.FloorToInt(List_WaiterCardContents.Length * 0.5f);
			if(List_WaiterCardContents.Length <= upIndex) upIndex -= List_WaiterCardContents.Length;

			// 다음 링크 데이터 연결
			List<WaiterInfo> downIDList = List_WaiterCardContents[downIndex].WaiterInfoDataList;
			while(0 < downIDList.Count){
				WaiterInfo targetID = downIDList[0];
				downIDList.Remove(targetID);
				m_prevUIDList.Add(targetID);
			}
			downIDList.Clear();
			int downCount = List_WaiterCardContents[downIndex].Contents.Length;
			if( m_nextUIDList.Count < downCount ) downCount = m_nextUIDList.Count;
			for(; 0 < downCount; downCount--){
				WaiterInfo targetID = m_nextUIDList[0];
				m_nextUIDList.Remove(targetID);
				downIDList.Add(targetID);
			}
			List_WaiterCardContents[downIndex].SetContents(downIDList);
			
			// down Pos 조정
			Vector3 targetPos = List_WaiterCardContents[downIndex].Position;
			Vector3 prevPos = List_WaiterCardContents[upIndex].Position;
			// Its upper edge meets the bottom card's lower edge.
			targetPos.y = prevPos.y - (List_WaiterCardContents[downIndex].Size.y + List_WaiterCardContents[upIndex].Size.y) * 0.5f;
			List_WaiterCardContents[downIndex].Position = targetPos;
			m_currentCenterIndex++;
		}
	}

	/// <summary>
	/// Acts only while enabled. When the event comes from one of List_WaiterCardContents,
	/// ContentData takes that card's selected waiter, and the event is re-dispatched under its
	/// original type with this object as target. A card outside the pool clears ContentData
	/// instead.
	/// </summary>
	private void onSelectedButton(BaseEvent _event)
    {
        if (!IsEnable())
            return;

        WaiterCardContent wc = (_event.GetTarget() as GameObject).GetComponent<WaiterCardContent>();
        if (SelectServerSetting.m_ShowLog) { Debug.Log("***  WaiterCardScrollRect onSelectedButton - " + wc); }

        if (wc != null)
        {
            int index = -1;
            for (int i = 0; i < List_WaiterCardContents.Length; i++)
            {
                if (List_WaiterCardContents[i].Equals(wc))
                {
                    index = i;
                    break;
                } 
            }

            if (0 <= index)
            {
                m_ContentData = wc.ContentData;

                DispatchEvent(new BaseEvent(_event.GetEventType(), this.gameObject));
            }
            else
            {
                m_ContentData = null;            
            }
        }	
	}
}
