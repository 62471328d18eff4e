/*
 * Recycles a small pool of package rows to show a long package list in a vertical ScrollRect.
 * SetPackageItemInfo sizes the content for every data row the items need and records a trigger
 * offset per data row in m_detectList. initializeContents then stacks the pool from the top, fills
 * it and leaves the unplaced items in m_nextIDList. During a drag, and after release until the
 * scroll velocity dies out, updateContents compares the scroll offset with the centre row's
 * trigger. It moves the pool row that has left the view to the opposite end, passing items between
 * m_prevIDList, that row and m_nextIDList. Row selections are relayed as this object's own
 * selected event.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class ShopPackageItemScrollRect : BaseScrollRect
{
	public ShopPackageItemContent[] List_ChallengeContents;

	/// <summary>
	/// Items above the pool, in display order, ready to be handed back when scrolling up.
	/// </summary>
	private List<PackageGroupInfo> m_prevIDList 							= new List<PackageGroupInfo>();
	/// <summary>
	/// Items below the pool, in display order; initializeContents sets it to the leftover items.
	/// </summary>
	private List<PackageGroupInfo> m_nextIDList 							= new List<PackageGroupInfo>();
	/// <summary>
	/// Maps a data-row index to the offset that updateContents compares with
	/// content.anchoredPosition.y.
	/// </summary>
	private Dictionary<int , float> m_detectList 							= new Dictionary<int , float>();

	private const float X_ADD_POS 											= 0.5f;
	/// <summary>
	/// Set on drag end so that Update keeps recycling while the ScrollRect coasts.
	/// </summary>
	private bool m_hasVelocity 												= false;

	// 중앙 인덱스
	private int m_currentCenterIndex 										= -1;

	// 컨텐츠 총 사이징
	private float m_currentContentTotalHeight 								= 0f;

	// 선택한 버튼
	private ShopPackageItemButton Button_SelectedChallenge;

	/// <summary>
	/// Viewport size and position captured in Awake.
	/// </summary>
	public Vector2 OriginDelta;
	public Vector3 OriginPos;

	public RectTransform ScrollViewRectTransform;
	public RectTransform m_ScrollViewRectTransform
	{
		get
		{
			// Falls back to this object's own RectTransform when none is assigned.
			if( null == ScrollViewRectTransform )
			{
				ScrollViewRectTransform = gameObject.GetComponent<RectTransform>();
			}
			return ScrollViewRectTransform;
		}
	}

	public override void Awake()
	{
		base.Awake();

		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_currentContentTotalHeight = 0f;

		OriginDelta = m_ScrollViewRectTransform.sizeDelta;
		OriginPos = m_ScrollViewRectTransform.localPosition;
	}

	public void SetSelectedButton( ShopPackageItemButton _selected )
	{
		Button_SelectedChallenge = _selected;
	}
	
	public ShopPackageItemButton GetSelectedButton()
	{
		return Button_SelectedChallenge;
	}

	void Update()
	{
		if( m_hasVelocity )
		{
			// The velocity is truncated to two decimals; e.g. 0.009 floors to 0 and ends the
			// coasting updates.
			float endLastVelocity = Mathf.FloorToInt( m_scrollRect.velocity.y * 100 ) * 0.01f;
			if( endLastVelocity.Equals( 0 ) ) m_hasVelocity = false;
			else updateContents();
		}
	}

	public override void OnDrag( PointerEventData _data )
	{
		base.OnDrag( _data );
		updateContents();
	}
	
	public override void OnBeginDrag( PointerEventData _data )
	{
		base.OnBeginDrag( _data );
		
		// Row selection listeners are removed during a drag and added back on drag end, so a drag
		// does not count as a pick.
		enableContentsEvent( false );
		m_hasVelocity = false;
	}
	
	public override void OnEndDrag( PointerEventData _data )
	{
		base.OnEndDrag( _data );
		
		enableContentsEvent( true );
		m_hasVelocity = true;
	}

	public void SetPackageItemInfo( List<PackageGroupInfo> _rewardgroupinfo )
	{
		// 좌표 초기화
		m_detectList = new Dictionary<int , float>();

		// Listeners are dropped before the pool is refilled; initializeContents adds them again.
		enableContentsEvent( false );

		// 인덱스 용으로 쓰인다.
		int index = 0;

		// 컨텐츠
		int side = 0;

		int totalCouponCount = _rewardgroupinfo.Count;

		// 높이 초기화
		m_currentContentTotalHeight = 0f;
		if( 0 < totalCouponCount )
		{
			// Cycles through the pool row heights and capacities, one data row per pass, until
			// every item is counted; e.g. rows 100 high holding 3 items each, with 7 items, give
			// three rows, triggers {0:-50, 1:50, 2:150} and a total height of 300.
			while( 0 < totalCouponCount )
			{
				// 검출용 좌표
				m_detectList.Add( index ++ , m_currentContentTotalHeight - (List_ChallengeContents[side].GetSize().y * 0.5f)  );

				// 높이
				m_currentContentTotalHeight += List_ChallengeContents[side].GetSize().y;

				// 컨텐츠에 넣을 수 있는 footerItemCount
				int contentsCouponCount = List_ChallengeContents[ side ].GetItemCount();

				// 컨텐츠에 넣을 수 있는 수가 전체 보유자산에서 넘는다면
				if( totalCouponCount < contentsCouponCount )
				{
					// The last data row takes only what is left.
					contentsCouponCount = totalCouponCount;
				}

				// 차감
				totalCouponCount -= contentsCouponCount;
				
				// 다음
				side ++;
				// Data row n uses the size of pool slot n modulo the pool length, which is the
				// slot where updateContents places it.
				if( List_ChallengeContents.Length <= side ) side = 0;
			}
		}

		Vector2 contents_total = m_scrollRect.content.sizeDelta;
		contents_total.y = m_currentContentTotalHeight;
		m_scrollRect.content.sizeDelta = contents_total;

		initializeContents( _rewardgroupinfo );
		// Scrolls to the top, where the pool was laid out.
		m_scrollRect.verticalNormalizedPosition = 1f;
	}

	private void initializeContents( List<PackageGroupInfo> _challengeInfoList )
	{
		List<PackageGroupInfo> remainChallengeInfoList = new List<PackageGroupInfo>();
		for(int i=0; i<_challengeInfoList.Count; i++)
		{
			PackageGroupInfo remain = new PackageGroupInfo();
			// Each item is copied into a new info that carries over only these four fields.
			remain.m_PackageGroupID		= ((PackageGroupInfo)_challengeInfoList[i]).m_PackageGroupID;		// 패키지 그룹 ID
			remain.m_UnitCount 			= ((PackageGroupInfo)_challengeInfoList[i]).m_UnitCount;			// 단위 수량
			remain.m_UnitID 			= ((PackageGroupInfo)_challengeInfoList[i]).m_UnitID;// 단위 ID
			remain.m_UnitType 			= ((PackageGroupInfo)_challengeInfoList[i]).m_UnitType;			// 단위 타입
			remainChallengeInfoList.Add( remain );
		}

		// The centre slot starts at half the pool length; -1 turns recycling off in
		// updateContents.
		m_currentCenterIndex = Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f );
		for( int loop = 0; loop < List_ChallengeContents.Length; ++loop )
		{
			bool showContent = false;

			Vector3 contentsLocalpos = List_ChallengeContents[ loop ].GetLocalPos();
			if( loop == 0 )
			{
				showContent = true;
				// Rows hang downward from the top of the content, centred on their local y.
				contentsLocalpos.y = List_ChallengeContents[ loop ].GetSize().y * -0.5f;
			}
			else
			{
				showContent = true;
				float historySizeY = List_ChallengeContents[ loop - 1 ].GetSize().y;
				Vector3 contentHeight = List_ChallengeContents[ loop - 1 ].GetLocalPos();
				// Places this row directly below the previous one, with the centres half of both
				// heights apart.
				float height = contentHeight.y - (( historySizeY + List_ChallengeContents[ loop ].GetSize().y ) * 0.5f );
				
				// A row whose centre would fall below the content bottom is hidden, and recycling
				// is turned off when the centre index is above 0; e.g. 5 rows of 100 with a 300
				// total have centres from -50 to -450, and the fourth row at -350 trips this.
				if( height < m_currentContentTotalHeight * -1 )
				{
					showContent = false;
					if( m_currentCenterIndex > 0 ) m_currentCenterIndex = -1;
				}
				
				contentsLocalpos.y = height;
			}

			// 보여줄때만 아이템 목록 설정
			if( showContent )
			{
				List<PackageGroupInfo> areaSupporterItemList = new List<PackageGroupInfo>();
				int loopCount = List_ChallengeContents[ loop ].GetItemCount();
				// Each visible row takes up to its capacity from the front of the remaining items.
				if( remainChallengeInfoList.Count < loopCount ) loopCount = remainChallengeInfoList.Count;

				if( 0 < loopCount )
				{
					while( 0 < loopCount )
					{
						--loopCount;

						PackageGroupInfo info = remainChallengeInfoList[0];
						remainChallengeInfoList.Remove( info );

						areaSupporterItemList.Add( info );
					}
				}

				List_ChallengeContents[ loop ].SetItemInfoList( areaSupporterItemList );
			}
			// Hidden rows keep whatever item list they held before.
			List_ChallengeContents[ loop ].SetLocalPos( contentsLocalpos );
			List_ChallengeContents[ loop ].SetVisible( showContent );
			
			// eventListener 등록
			enableContentsEvent( true );
		}
		
		m_prevIDList.Clear();
		m_nextIDList.Clear();
		// Everything not placed in the pool becomes the list waiting below.
		m_nextIDList = remainChallengeInfoList;
	}

	/// <summary>
	/// Adds or removes onSelectedItem on every pool row's selected event.
	/// </summary>
	private void enableContentsEvent( bool _enable )
	{
		for( int loop = 0; loop < List_ChallengeContents.Length; ++loop )
		{
			if( _enable )
			{
				// eventListener 등록
				List_ChallengeContents[ loop ].AddEventListener( "selected" , new EventListener(onSelectedItem) );
			}
			else
			{
				// eventListener 등록 제거
				List_ChallengeContents[ loop ].RemoveEventListener( "selected" , new EventListener(onSelectedItem) );
			}
		}
	}

	// 컨텐츠 업데이트
	private void updateContents()
	{
		if( !m_currentCenterIndex.Equals( -1 ) )
		{
			// Data row r lives in pool slot r modulo the pool length.
			int currentIndex = m_currentCenterIndex % List_ChallengeContents.Length;
			float footerSizeY = List_ChallengeContents[ currentIndex ].GetSize().y;
			float pos = m_scrollRect.content.anchoredPosition.y;
			
			// The pool shifts only once the offset passes a full row height beyond the centre
			// trigger; e.g. with trigger 150 and rows of 100 it shifts down above 250 and up below
			// 50.
			float detectDistance = m_detectList[ m_currentCenterIndex ];
			
			// Scrolling back up while items remain above: the bottom slot is moved to the top.
			if( pos < detectDistance - footerSizeY && 0 < m_prevIDList.Count )
			{
				// The bottom slot is half the pool length ahead of the centre and the top slot
				// half behind, both wrapped into range.
				int nextIndex = currentIndex + Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f );
				if( List_ChallengeContents.Length <= nextIndex ) nextIndex -= List_ChallengeContents.Length;
				
				int prevIndex = currentIndex - Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f );
				if( prevIndex < 0 ) prevIndex += List_ChallengeContents.Length;
				
				List<PackageGroupInfo> challengeInfoList = List_ChallengeContents[ nextIndex ].GetItemInfoList();
				// Popping from the end and inserting at 0 returns this row's items to the front of
				// m_nextIDList in their original order.
				while( 0 < challengeInfoList.Count )
				{
					PackageGroupInfo info = challengeInfoList[ challengeInfoList.Count - 1 ];
					challengeInfoList.Remove( info );
					
					m_nextIDList.Insert( 0 , info );
				}
				
				challengeInfoList.Clear();
				
				int loopCount = List_ChallengeContents[ nextIndex ].GetItemCount();
				if( m_prevIDList.Count < loopCount ) loopCount = m_prevIDList.Count;
				
				// Takes the nearest items from the end of m_prevIDList, again keeping their order.
				for( ; 0 < loopCount; --loopCount )
				{
					PackageGroupInfo info = m_prevIDList[ m_prevIDList.Count - 1 ];
					m_prevIDList.Remove( info );
					
					challengeInfoList.Insert( 0 , info );
				}

				// The same list object, now refilled, is handed back to the row.
				List_ChallengeContents[ nextIndex ].SetItemInfoList( challengeInfoList );
				
				Vector3 createTablePos = List_ChallengeContents[ nextIndex ].GetLocalPos();
				Vector3 currentTablePos = List_ChallengeContents[ prevIndex ].GetLocalPos();
				// The moved row's centre sits above the current top row by half of both heights.
				createTablePos.y = currentTablePos.y + ( ( List_ChallengeContents[ prevIndex ].GetSize().y + List_ChallengeContents[ nextIndex ].GetSize().y ) * 0.5f );
				
				List_ChallengeContents[ nextIndex ].SetLocalPos( createTablePos );
				--m_currentCenterIndex;
			}
			else if( detectDistance + footerSizeY < pos && 0 < m_nextIDList.Count )
			{
				// Scrolling down while items wait below: this mirrors the branch above and moves
				// the top slot under the bottom slot.
				int prevIndex = currentIndex - Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f );
				if( prevIndex < 0 ) prevIndex += List_ChallengeContents.Length;
				
				int nextIndex = currentIndex + Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f );
				if( List_ChallengeContents.Length <= nextIndex ) nextIndex -= List_ChallengeContents.Length;  
				
				List<PackageGroupInfo> challengeInfoList = List_ChallengeContents[ prevIndex ].GetItemInfoList();
		
				while( 0 < challengeInfoList.Count )
				{
					// Items leave from the front, so m_prevIDList stays in display order.
					PackageGroupInfo info = challengeInfoList[ 0 ];
					challengeInfoList.Remove( info );

					m_prevIDList.Add( info );
				}
				
				challengeInfoList.Clear();
				
				int loopCount = List_ChallengeContents[ prevIndex ].GetItemCount();
				if( m_nextIDList.Count < loopCount ) loopCount = m_nextIDList.Count;
				
				for( ; 0 < loopCount; --loopCount )
				{
					PackageGroupInfo info = m_nextIDList[ 0 ];
					m_nextIDList.Remove( info );

					challengeInfoList.Add( info );
				}
				
				List_ChallengeContents[ prevIndex ].SetItemInfoList( challengeInfoList );
				
				Vector3 createTablePos = List_ChallengeContents[ prevIndex ].GetLocalPos();
				Vector3 currentTablePos = List_ChallengeContents[ nextIndex ].GetLocalPos();
				createTablePos.y = currentTablePos.y - ( ( List_ChallengeContents[ prevIndex ].GetSize().y + List_ChallengeContents[ nextIndex ].GetSize().y ) * 0.5f );
				
				List_ChallengeContents[ prevIndex ].SetLocalPos( createTablePos );
				// The centre moves on one data row, so the next trigger is read from m_detectList
				// at the new index.
				++m_currentCenterIndex;
			}
		}
	}

	private void onSelectedItem( BaseEvent _event )
	{
		// Selections are ignored while this object is disabled.
		if( IsEnable() )
		{
			ShopPackageItemContent content = (_event.GetTarget() as GameObject).GetComponent<ShopPackageItemContent>();
			// Uses the row's stored selected index to fetch its button.
			ShopPackageItemButton button = ( content != null ) ? content.List_ItemButtons[ content.GetSelectedIndex() ] : null;
			if( button != null )
			{
				Button_SelectedChallenge = button;
	
				int selectedIndex = -1;
				int loop = 0;
				for( ; loop < List_ChallengeContents.Length; ++loop )
				{
					// Finds which pool slot raised the event; only a slot of this pool is relayed.
					if( List_ChallengeContents[ loop ].gameObject == (_event.GetTarget() as GameObject) )
					{
						selectedIndex = loop;
						break;
					}
				}
				
				if( 0 <= selectedIndex )
				{
					SetSelectedButton( button );
					// Listeners on this object get a plain selected event and read the chosen
					// button with GetSelectedButton.
					DispatchEvent( new BaseEvent( "selected" , gameObject ) );
				}
			}
		}
	}
}
