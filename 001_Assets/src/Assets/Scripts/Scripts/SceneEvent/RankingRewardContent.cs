/*
 * Shows one row of a reward list: a fixed set of RankingRewardButton slots that SetContents fills
 * from a list of RankingRewardInfo, hiding any slot without an entry. Selected, longpress and
 * update events from a slot are relayed with this row as target, after SelectIndex records which
 * slot fired; ContentData then reads that slot's info.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankingRewardContent : BaseUIObject 
{
	public RankingRewardButton[] Contents;
	public RectTransform m_RectTransform;

	/// <summary>
	/// SetContents keeps the caller's list object rather than a copy; RankingRewardScrollRect
	/// reads, empties and refills this same list when it moves the row.
	/// </summary>
	public List<RankingRewardInfo> RankingRewardInfoDataList = new List<RankingRewardInfo>();
	
	public RectTransform RectTransform
	{
		get
		{
			if( null == m_RectTransform )
				m_RectTransform = gameObject.GetComponent<RectTransform>();

			return m_RectTransform;
		}
	}

	public int SelectIndex // 選択中Index
	{
		get;
		set;
	}
	
	public RankingRewardInfo ContentData 
	{
		get
		{
			// Valid only after a slot event has set SelectIndex; with the -1 set in Awake, the
			// array index is out of range.
			return Contents[ SelectIndex ].GetRankingRewardInfo();
		}
	}
	
	public Vector3 Position
	{
		get
		{
			return RectTransform.localPosition;
		}
		set
		{
			RectTransform.localPosition = value;
		}
	}
	
	public Vector2 Size
	{
		get
		{
			return RectTransform.sizeDelta;
		}
	}

	public override void Awake()
	{
		base.Awake();

		SelectIndex = -1;
	}

	public override void Start() 
	{
		base.Start();

		for( int i = 0 ; i < Contents.Length ; ++i )
		{
			Contents[i].AddEventListener("selected", OnSelectedButtons );
			Contents[i].AddEventListener("longpress", OnSelectedButtons );
			Contents[i].AddEventListener("update", OnSelectedButtons );
		}
	}

	public override void OnDestroy()
	{
		for( int i = 0 ; i < Contents.Length ; ++i )
		{
			Contents[i].RemoveEventListener("selected", OnSelectedButtons );
			Contents[i].RemoveEventListener("longpress", OnSelectedButtons );
			Contents[i].RemoveEventListener("update", OnSelectedButtons );
		}

		base.OnDestroy();
	}

	
	public override void SetEnable( bool _enable )
	{
		base.SetEnable( _enable );

		for( int i = 0 ; i < Contents.Length ; ++i )
		{
			Contents[i].SetEnable( _enable );
		}
	}

	public void SetContents( List<RankingRewardInfo> list )
	{
		RankingRewardInfoDataList = list;

		for( int i = 0 ; i < Contents.Length ; ++i )
		{
			bool is_visible = false;

			// Slot i shows entry i, so with 3 entries and 4 slots the fourth slot is hidden.
			if( RankingRewardInfoDataList.Count > i ) // リストデータが登録可能であるか
			{
				is_visible = true;
				Contents[i].SetContent( RankingRewardInfoDataList[i] );
			}
			Contents[i].SetVisible( is_visible );
		}
	}

	private void OnSelectedButtons( BaseEvent _event )
	{
		DispatcherObject target_object = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if( target_object != null )
		{
			// Reset first, so that an event from an object that is not one of the slots leaves -1
			// and is not relayed.
			SelectIndex = -1;
			for( int i = 0 ; i < Contents.Length ; ++i )
			{
				if( target_object == Contents[i] )
				{
					SelectIndex = i;
					break;
				}
			}
			
			if( 0 <= SelectIndex && SelectIndex < Contents.Length )
				DispatchEvent( new BaseEvent( _event.GetEventType(), gameObject ) );
		}
	}

	public void RefreshUI()
	{
		for( int i = 0 ; i < Contents.Length ; ++i )
		{
			Contents[i].RefreshUI(); // フレーム毎に移動する為、Update間隔を待たずにUIの更新を行う
		}
	}
}
