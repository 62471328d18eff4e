/*
 * Shows a ranking's rank-band or point rewards in a vertical ScrollRect whose rows each hold
 * several reward buttons, recycling the rows in List_RankingRewardContents as the user scrolls.
 * Init turns the reward table entries into RankingRewardInfo records and sizes the scroll content
 * for every row needed. It then records a detection height per row and fills the rows from the
 * front of the list. Entries not yet shown wait in m_nextUIDList, and entries scrolled past move
 * to m_prevUIDList. Dragging, and then Update while inertia lasts, call updateContents, which
 * moves one row per call between the ends of the window.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankingRewardScrollRect : BaseScrollRect
{
	//---------------------------
	/* PUBLIC */
	//---------------------------
	public RANKING_REWARD_TYPE m_Current_Reward_Type; // 現在の報酬タイプ( ランキング報酬/ポイント報酬 )
	public RankingData m_RankingData; // ランキングデータ
	public RankingDetailData m_RankingDetailData; // ランキング詳細データ
	public RankingRewardContent[] List_RankingRewardContents;

	//---------------------------
	/* PRIVATE */
	//---------------------------
	private bool m_hasVelocity;
	/// <summary>
	/// Row index in the full reward list of the row at the middle of the window; -1 turns recycling
	/// off.
	/// </summary>
	private int m_currentCenterIndex;
	private float m_currentButtonTotalHeight;

	/// <summary>
	/// Maps each row index to the content position that updateContents checks against the scroll
	/// offset.
	/// </summary>
	Dictionary<int, float> m_detectList = new Dictionary<int, float>();

	/// <summary>
	/// Entries above the window, with the most recently scrolled past at the end; m_nextUIDList
	/// holds the entries below, with the next to show at the front.
	/// </summary>
	private List<RankingRewardInfo> m_prevUIDList = new List<RankingRewardInfo>();
	private List<RankingRewardInfo> m_nextUIDList = new List<RankingRewardInfo>();
	
	//---------------------------
	/* PUBLIC */
	//---------------------------
	public override void Awake()
	{
		base.Awake();
		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_currentButtonTotalHeight = 0.0f;
	}

	/// <summary>
	/// 画面表示に必要なデータを大本の部分で初期化
	/// </summary>
	/// <param name="_type">ランキング報酬/ポイント報酬 の指定</param>
	/// <param name="_data">ランキング画面から受け取ったランキングデータ</param>
	public void Init( RANKING_REWARD_TYPE _type, RankingData _data, RankingDetailData _detail_data )
	{
		m_Current_Reward_Type = _type;
		m_RankingData = _data;
		m_RankingDetailData = _detail_data;

		// ランキング報酬データを整理し、リストにしておく
		List<RankingRewardInfo> data_list = new List<RankingRewardInfo>();
		// Each record copies the shared ranking data and adds one table entry. Rank rewards come
		// from RewardRankId; any other type uses the point rewards of AchieveRewardPointId.
		if( _type == RANKING_REWARD_TYPE.REWARD_RANG )
		{
			List<RewardRankInfo> rankinfo = Single.Table.GetRewardRankInfoByRewardID( m_RankingDetailData.RewardRankId );
			for( int i = 0 ; i < rankinfo.Count ; ++i )
			{
				// ランキング情報
				RankingRewardRankInfo temp = new RankingRewardRankInfo();
				temp.m_RandkingUniqueID	= _data.RankingUniqueId; // ランキングユニークID
				temp.m_RankingType	= _data.RankingType; // ランキングタイプ
				temp.m_RankingSizeType = _data.RankingSizeType; // ランキングサイズタイプ
				temp.m_Current_Reward_Type = _type; // 現在の報酬タイプ
				temp.m_StartDateTicks = m_RankingData.StartDateTicks; // 期間(開始)
				temp.m_EndDateTicks = m_RankingData.EndDateTicks; // 期間終了
				temp.m_MyRanking = m_RankingDetailData.MyRanking; // 自分の順位
				temp.m_MyPoint = m_RankingDetailData.MyPoint; // 自分のレイドポイント
				temp.m_TotalPoint = m_RankingDetailData.TotalPoint; // 全体のポイント
				temp.m_MaxPoint = m_RankingDetailData.MaxPoint; // 自分が過去に得た最大ポイント
				temp.m_IsReward = m_RankingDetailData.IsReward; // 報酬獲得済みか

				// ランキング報酬
				temp.m_RewardID = rankinfo[i].RewardID;
				temp.m_MinimumRank = rankinfo[i].MinimumRank; // 最低順位
				temp.m_MaximumRank = rankinfo[i].MaximumRank; // 最大順位
				temp.m_RewardGroupID = rankinfo[i].RewardGroupID; // 報酬グループID
					
				data_list.Add(temp);
			}
		}
		else
		{
			List<RewardPointInfo> pointinfo = Single.Table.GetRewardPointInfoByRewardID( m_RankingDetailData.AchieveRewardPointId );
			for( int i = 0 ; i < pointinfo.Count ; ++i )
			{
				// ランキング情報
				RankingRewardPointInfo temp = new RankingRewardPointInfo();
				temp.m_RandkingUniqueID	= _data.RankingUniqueId; // ランキングユニークID
				temp.m_RankingType	= _data.RankingType; // ランキングタイプ
				temp.m_RankingSizeType = _data.RankingSizeType; // ランキングサイズタイプ
				temp.m_Current_Reward_Type = _type; // 現在の報酬タイプ
				temp.m_StartDateTicks = m_RankingData.StartDateTicks; // 期間(開始)
				temp.m_EndDateTicks = m_RankingData.EndDateTicks; // 期間終了
				temp.m_MyRanking = m_RankingDetailData.MyRanking; // 自分の順位
				temp.m_MyPoint = m_RankingDetailData.MyPoint; // 自分のレイドポイント
				temp.m_TotalPoint = m_RankingDetailData.TotalPoint; // 全体のポイント
				temp.m_MaxPoint = m_RankingDetailData.MaxPoint; // 自分が過去に得た最大ポイント
				temp.m_IsReward = m_RankingDetailData.IsReward; // 報酬獲得済みか

				// ポイント報酬
				temp.m_ID = pointinfo[i].Id;				// 報酬のID
				temp.m_Point = pointinfo[i].Count;			// 報酬を獲得するために必要となる量
				temp.m_ChanceGroupId = pointinfo[i].ChanceGroupId;	// 抽選を行うグループのID

				data_list.Add(temp);
			}
		}
		

		// Row heights are rebuilt here; the listeners removed now are added back in
		// initializeButtons.
		m_detectList.Clear();
		enableButtonsEvent(false);

		int key = 0;
		int index = 0;
		int total = data_list.Count;
		m_currentButtonTotalHeight = 0.0f;
		while(0 < total)
		{
			// The detection height of a row is the height of the rows above it minus half its own
			// height, so rows 200 high give -100, 100, 300 and so on.
			float height = List_RankingRewardContents[index].Size.y;
			height = m_currentButtonTotalHeight - height * 0.5f;
			m_detectList.Add(key++, height);
			m_currentButtonTotalHeight += List_RankingRewardContents[index].Size.y;
			// Each row consumes up to its button count: 10 entries with 4 buttons per row give
			// rows of 4, 4 and 2, which means three keys.
			int count = List_RankingRewardContents[index].Contents.Length;
			if( total < count )
			{
				count = total;
			}
			total -= count;

			++index;
			if(List_RankingRewardContents.Length <= index)
			{
				index = 0;
			}
		}

		// The content is as tall as all rows, so the scroll range covers every entry even though
		// only the pooled rows exist.
		Vector2 size = m_scrollRect.content.sizeDelta;
		size.y = m_currentButtonTotalHeight;
		m_scrollRect.content.sizeDelta = size;
		
		initializeButtons( data_list);
		// Starts at the top-left, with the content at its local origin.
		m_scrollRect.horizontalNormalizedPosition = 0.0f;
		m_scrollRect.verticalNormalizedPosition = 1.0f;
		m_scrollRect.content.localPosition = Vector3.zero;
	}

	// ボタンの初期化
	private void initializeButtons( List<RankingRewardInfo> data_list )
	{
		// The centre starts at half the pooled row count (2 for 5 rows) whatever the number of
		// entries, and drops to -1 only when a row would lie below the bottom of the content.
		m_currentCenterIndex = Mathf.FloorToInt( List_RankingRewardContents.Length * 0.5f );

		for(int i = 0; i < List_RankingRewardContents.Length; ++i)
		{
			bool isValid = false;
			Vector3 pos = List_RankingRewardContents[i].Position;
			if(i == 0)
			{
				isValid = true;
				// Row 0 sits with its top at the content's top edge; each later row is placed
				// directly below the previous one.
				pos.y = List_RankingRewardContents[i].Size.y * -0.5f;
			}else{
				isValid = true;
				float height = List_RankingRewardContents[i-1].Position.y
						- (List_RankingRewardContents[i-1].Size.y
						+ List_RankingRewardContents[i].Size.y) * 0.5f;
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

			if(isValid == true)
			{
				List<RankingRewardInfo> uidList = new List<RankingRewardInfo>();
				// A visible row takes as many entries off the front of data_list as it has
				// buttons, or all that remain; a row left with none shows all its buttons hidden.
				int count = List_RankingRewardContents[i].Contents.Length;
				if( data_list.Count < count )
				{
					count = data_list.Count;
				}
				if(0 < count)
				{
					while(0 < count)
					{
						RankingRewardInfo uid = data_list[0];
						data_list.Remove(uid);
						uidList.Add(uid);
						--count;
					}
				}
				List_RankingRewardContents[i].SetContents(uidList);

			}
			List_RankingRewardContents[i].Position = pos;
			List_RankingRewardContents[i].SetVisible( isValid ); // 表示非表示の切り替え

			enableButtonsEvent(true);
		}

		m_prevUIDList.Clear();
		m_nextUIDList.Clear();
		// Remaining entries are copied into the queue below the window and data_list is then
		// emptied, so the list built in Init is not kept.
		foreach( var info in data_list )
		{
			m_nextUIDList.Add( info );
		}
		data_list.Clear();
	}

	// UI表示の更新
	public void RefreshUI()
	{
		for(int i = 0; i < List_RankingRewardContents.Length; ++i)
		{
			List_RankingRewardContents[i].RefreshUI(); // フレーム毎に移動する為、Update間隔を待たずにUIの更新を行う
		}
	}

	
	//---------------------------
	/* PRIVATE */
	//---------------------------
	void Update()
	{
		if(m_hasVelocity == true)
		{
			float velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f;
			// Velocity is floored to steps of 0.01, and polling stops at a magnitude of 0.01 or
			// less: 0.019 becomes 0.01 and stops, while 0.02 keeps shifting rows.
			if(Mathf.Abs(velocity) <= 0.01f)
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
		for (int i = 0; i < List_RankingRewardContents.Length; i++)
		{
			List_RankingRewardContents[i].SetEnable(_enable);
		}
		m_scrollRect.enabled = _enable;
	}

	public override void OnDrag( UnityEngine.EventSystems.PointerEventData _data ){
		base.OnDrag(_data);
		updateContents();
	}

	public override void OnBeginDrag( UnityEngine.EventSystems.PointerEventData _data ){
		base.OnBeginDrag(_data);
		// Row listeners are removed while dragging and restored on release, when Update starts
		// following the coasting scroll.
		enableButtonsEvent(false);
		m_hasVelocity = false;
	}

	public override void OnEndDrag( UnityEngine.EventSystems.PointerEventData _data ){
		base.OnEndDrag(_data);
		enableButtonsEvent(true);
		m_hasVelocity = true;
	}

	// ボタンのイベント有効化
	private void enableButtonsEvent(bool _enable)
	{
		for(int i = 0; i < List_RankingRewardContents.Length; ++i)
		{
			if(_enable == true)
			{
				List_RankingRewardContents[i].AddEventListener("selected", onSelectedButton);
				// Rows also relay update events, but only selected and longpress are listened to
				// here.
				List_RankingRewardContents[i].AddEventListener("longpress", onSelectedButton);
			}else{
				List_RankingRewardContents[i].RemoveEventListener("selected", onSelectedButton);
				List_RankingRewardContents[i].RemoveEventListener("longpress", onSelectedButton);
			}
		}
	}

	// ボタン情報の取得
	private void updateContents()
	{
		// At most one row moves per call; the modulo reduces the logical centre index to a row
		// slot.
		if(m_currentCenterIndex.Equals(-1) == false)
		{
			int centerIndex = m_currentCenterIndex % List_RankingRewardContents.Length;

			// The full row height is used as the margin, so a row moves only once the content is a
			// whole row past the centre's detection height.
			float centerHeight = List_RankingRewardContents[centerIndex].Size.y;
			float contentsTop = m_scrollRect.content.anchoredPosition.y;
			float centerTop = m_detectList[m_currentCenterIndex];
			// Scrolling back: the bottom row's entries return to the front of the queue below, the
			// row takes the last entries scrolled past, and it is placed above the top row.
			if(contentsTop < centerTop - centerHeight && 0 < m_prevUIDList.Count)
			{
				// With 5 rows and centre slot 2, the window runs from start 0 to end 4; both ends
				// wrap round the row array.
				int endIndex = centerIndex + Mathf.FloorToInt(List_RankingRewardContents.Length * 0.5f);
				if(List_RankingRewardContents.Length <= endIndex)
				{
					endIndex -= List_RankingRewardContents.Length;
				}
				int startIndex = centerIndex - Mathf.FloorToInt(List_RankingRewardContents.Length * 0.5f);
				if(startIndex < 0)
				{
					startIndex += List_RankingRewardContents.Length;
				}

				List<RankingRewardInfo> prevContentsList = List_RankingRewardContents[ endIndex ].RankingRewardInfoDataList;
				// Draining from the last entry and inserting each at index 0 keeps the queue in
				// list order.
				while( 0 < prevContentsList.Count )
				{
					RankingRewardInfo prevId = prevContentsList[ prevContentsList.Count - 1 ];
					prevContentsList.Remove( prevId );
					m_nextUIDList.Insert(0, prevId);
				}
				prevContentsList.Clear();

				int prevSize = List_RankingRewardContents[ endIndex ].Contents.Length;
				if( m_prevUIDList.Count < prevSize )
				{
					prevSize = m_prevUIDList.Count;
				}
				// Taking from the end of m_prevUIDList and inserting at index 0 gives the row its
				// entries in list order; the row's own list object is refilled and handed back to
				// it.
				while(0 < prevSize)
				{
					RankingRewardInfo nextUID = m_prevUIDList[ m_prevUIDList.Count - 1 ];
					m_prevUIDList.Remove(nextUID);
					prevContentsList.Insert(0, nextUID);
					--prevSize;
				}

				List_RankingRewardContents[endIndex].SetContents( prevContentsList );
				
				Vector3 pos = List_RankingRewardContents[endIndex].Position;
				Vector3 startPos = List_RankingRewardContents[startIndex].Position;
				pos.y = startPos.y
						+ (List_RankingRewardContents[startIndex].Size.y
						+ List_RankingRewardContents[endIndex].Size.y) * 0.5f;
				List_RankingRewardContents[endIndex].Position = pos;
				
				--m_currentCenterIndex;
				return;
			}

			// Scrolling forward: the top row's entries go to the end of m_prevUIDList in order,
			// the row takes up to its button count from the front of the queue below, and it is
			// placed under the bottom row.
			if(centerTop + centerHeight < contentsTop && 0 < m_nextUIDList.Count)
			{
				int startIndex = centerIndex - Mathf.FloorToInt(List_RankingRewardContents.Length * 0.5f);
				if(startIndex < 0)
				{
					startIndex += List_RankingRewardContents.Length;
				}
				int endIndex = centerIndex + Mathf.FloorToInt(List_RankingRewardContents.Length * 0.5f);
				if(List_RankingRewardContents.Length <= endIndex)
				{
					endIndex -= List_RankingRewardContents.Length;
				}
				
				List<RankingRewardInfo> nextContentsList = List_RankingRewardContents[ startIndex ].RankingRewardInfoDataList;
				while( 0 < nextContentsList.Count )
				{
					RankingRewardInfo prevId = nextContentsList[ 0 ];
					nextContentsList.Remove( prevId );
					m_prevUIDList.Add(prevId);
				}
				nextContentsList.Clear();
				
				int nextSize = List_RankingRewardContents[ startIndex ].Contents.Length;
				if( m_nextUIDList.Count < nextSize )
				{
					nextSize = m_nextUIDList.Count;
				}
				while(0 < nextSize)
				{
					RankingRewardInfo nextUID = m_nextUIDList[ 0 ];
					m_nextUIDList.Remove(nextUID);
					nextContentsList.Add(nextUID);
					--nextSize;
				}
				List_RankingRewardContents[startIndex].SetContents( nextContentsList );

				Vector3 pos = List_RankingRewardContents[startIndex].Position;
				Vector3 endPos = List_RankingRewardContents[endIndex].Position;
				pos.y = endPos.y
						- (List_RankingRewardContents[startIndex].Size.y
						+ List_RankingRewardContents[endIndex].Size.y) * 0.5f;
				List_RankingRewardContents[startIndex].Position = pos;

				++m_currentCenterIndex;
			}
		}
	}

	// ボタンイベントの処理
	private void onSelectedButton(BaseEvent _event)
	{
		if (IsEnable() == true)
		{
			// A row's event is re-dispatched with the same type but with this scroll rect's object
			// as target; the row's SelectIndex, set before the row relayed the event, tells which
			// button fired.
			RankingRewardContent target = (_event.GetTarget() as GameObject).GetComponent<RankingRewardContent>();
			if(SelectServerSetting.m_ShowLog)
			{
				Debug.Log("***  Ranking Reward ScrollRect onSelectedButton - " + target);
			}
			if(target != null)
			{
				int foundIndex = -1;
				for(int i = 0; i < List_RankingRewardContents.Length; ++i)
				{
					if(List_RankingRewardContents[i].Equals(target))
					{
						foundIndex = i;
						break;
					}
				}
				
				if(0 <= foundIndex)
				{
					DispatchEvent(new BaseEvent(_event.GetEventType(), gameObject));
				}
			}
		}
	}
}
