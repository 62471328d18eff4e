/*
 * Shows a long vertical list of ChanceGroupInfo entries using a small, fixed pool of
 * ChallengeRewardContent rows. SetChallengeItemInfo sizes the scroll content for every entry and
 * fills the first rows; entries that don't fit wait in m_nextIDList. During a drag, and afterwards
 * while inertia keeps the velocity non-zero, updateContents compares the content offset with a
 * per-slot threshold in m_detectList. When the offset passes it, the row at one end of the pool
 * moves to the other end, giving its entries to m_prevIDList and taking new ones from
 * m_nextIDList. Taps on rows are unhooked while dragging, and a valid tap is re-raised as this
 * object's "selected" event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class ChallengeRewardConfirmScrollRect : BaseScrollRect
{
	const float X_ADD_POS = 0.5f;
	public ChallengeRewardContent[] List_ChallengeContents;
	/// <summary>
	/// Entries scrolled off above the pool, kept in list order; the last element belongs directly
	/// above the top row.
	/// </summary>
	List<ChanceGroupInfo> m_prevIDList = new List<ChanceGroupInfo>();
	/// <summary>
	/// Entries not yet shown below the pool, kept in list order; index 0 is the next one to appear.
	/// </summary>
	List<ChanceGroupInfo> m_nextIDList = new List<ChanceGroupInfo>();
	bool m_hasVelocity;
	/// <summary>
	/// Virtual slot index whose row sits in the middle of the pool; -1 turns recycling off in
	/// updateContents.
	/// </summary>
	int m_currentCenterIndex;
	float m_currentContentTotalHeight;
	/// <summary>
	/// Maps each virtual slot index to the scroll offset threshold used by updateContents.
	/// </summary>
	Dictionary<int, float> m_detectList = new Dictionary<int, float>();  
	
	ChallengeRewardConfirmItemButton Button_SelectedChallenge;

	/// <summary>
	/// Recorded in Awake from the RectTransform, before any content is set.
	/// </summary>
	public Vector2 OriginDelta;
	public Vector3 OriginPos;

	public RectTransform ScrollViewRectTransform;
	public RectTransform m_ScrollViewRectTransform
	{
		get
		{
			if( null == ScrollViewRectTransform )
			{
				ScrollViewRectTransform = this.gameObject.GetComponent<RectTransform>();
			}
			return ScrollViewRectTransform;
		}
	}

	public override void Awake()
	{
		base.Awake();
		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_currentContentTotalHeight = 0;
		OriginDelta = m_ScrollViewRectTransform.sizeDelta;
		OriginPos = m_ScrollViewRectTransform.localPosition;
	}

	public void SetSelectedButton( ChallengeRewardConfirmItemButton _selected)
	{
		this.Button_SelectedChallenge = _selected;
	}

	public ChallengeRewardConfirmItemButton GetSelectedButton()
	{
		return Button_SelectedChallenge;
	}

	void Update()
	{
		if( m_hasVelocity)
		{
			// Truncates to hundredths so tiny leftover inertia counts as stopped, e.g. 0.004
			// becomes FloorToInt(0.4) = 0, which ends the updates.
			float velocityY = Mathf.FloorToInt( this.m_scrollRect.velocity.y * 100) * 0.01f;
			if( velocityY.Equals( 0.0f))
			{
				m_hasVelocity = false;
			}
			else
			{
				updateContents();
			}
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
		// Rows stop reporting taps while the finger is dragging.
		enableContentsEvent( false);
		m_hasVelocity = false;
	}
	
	public override void OnEndDrag( PointerEventData _data )
	{
		base.OnEndDrag( _data );
		enableContentsEvent( true);
		// Lets Update keep recycling rows while the list coasts after release.
		m_hasVelocity = true;
	}

	public void SetChallengeItemInfo( List< ChanceGroupInfo> _rewardgroupinfo)
	{
		m_detectList = new Dictionary<int, float>();
		enableContentsEvent( false);
		int id = 0;
		int idx = 0;
		int count = _rewardgroupinfo.Count;

		m_currentContentTotalHeight = 0;
		// Walks virtual slots, cycling through the pool rows for their heights, until every entry
		// has a slot. Each slot takes up to its row's button count. Example: 7 entries, rows of 3
		// buttons, height 100: the slots take 3, 3 and 1 entries, get thresholds -50, 50 and 150,
		// and the total height is 300.
		for( int i = 0; 0 < count; i++)
		{
			m_detectList.Add( id ++, m_currentContentTotalHeight - List_ChallengeContents[ idx].GetSize().y * 0.5f);
			m_currentContentTotalHeight += List_ChallengeContents[ idx].GetSize().y;
			int itemCnt = List_ChallengeContents[ idx].GetItemCount();
			if( count < itemCnt)
			{
				itemCnt = count;
			}
			count -= itemCnt;
			
			idx ++;
			if( List_ChallengeContents.Length <= idx)
			{
				idx = 0;
			}
		}
		
		Vector2 contentSize = m_scrollRect.content.sizeDelta;
		contentSize.y = m_currentContentTotalHeight;
		m_scrollRect.content.sizeDelta = contentSize;
		initializeContents( _rewardgroupinfo);
		// Starts the view at the top of the list.
		m_scrollRect.verticalNormalizedPosition = 1f;
	}
	
	void initializeContents( List< ChanceGroupInfo> _challengeInfoList)
	{
		// This is not a copy: the caller's list loses the entries placed in rows, and whatever
		// remains becomes m_nextIDList.
		List< ChanceGroupInfo> challengeInfoList = _challengeInfoList;

		// Middle row of the pool, e.g. 5 rows gives 2.
		m_currentCenterIndex = Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f);
		for( int i = 0; i < List_ChallengeContents.Length; i++)
		{
			bool visible = false;
			
			Vector3 pos = List_ChallengeContents[ i].GetLocalPos();
			if( i == 0)
			{
				visible = true;
				Vector2 size = List_ChallengeContents[ i].GetSize();
				pos.y = size.y * -0.5f;
			}
			else
			{
				visible = true;
				float height = List_ChallengeContents[ i - 1].GetSize().y;
				Vector3 prevPos = List_ChallengeContents[ i - 1].GetLocalPos();
				
				// Stacks this row directly below the previous one: the previous centre minus half
				// of each row's height.
				float posY = prevPos.y - (height + List_ChallengeContents[ i].GetSize().y) * 0.5f;
				// A row that would start past the bottom of the content is hidden, and recycling
				// is switched off.
				if( posY < m_currentContentTotalHeight * -1)
				{
					visible = false;
					if( 0 < m_currentCenterIndex)
					{
						m_currentCenterIndex = -1;
					}
				}
				pos.y = posY;
			}

			if( visible)
			{
				List< ChanceGroupInfo> challengeInfo = new List<ChanceGroupInfo>();
				{
					int itemCnt = List_ChallengeContents[ i].GetItemCount();
					if( challengeInfoList.Count < itemCnt)
					{
						itemCnt = challengeInfoList.Count;
					}
					
					if( 0 < itemCnt)
					{
						// Takes entries from the front so rows show them in list order.
						for( ; 0 < itemCnt; itemCnt--)
						{
							ChanceGroupInfo Info = challengeInfoList[ 0];
									challengeInfoList.Remove( Info);
							challengeInfo.Add( Info);
						}
					}
				}
				List_ChallengeContents[ i].SetItemInfoList( challengeInfo);
			}
			
			List_ChallengeContents[ i].SetLocalPos( pos);
			List_ChallengeContents[ i].SetVisible( visible);
			enableContentsEvent( true);
		}

		m_prevIDList.Clear();
		m_nextIDList.Clear();
		m_nextIDList = challengeInfoList;
	}

	void enableContentsEvent( bool _enable)
	{
		for( int i = 0; i < List_ChallengeContents.Length; i++)
		{
			if( _enable)
			{
				List_ChallengeContents[ i].AddEventListener( "selected", new EventListener( onSelectedItem));
			}
			else
			{
				List_ChallengeContents[ i].RemoveEventListener( "selected", new EventListener( onSelectedItem));
			}
		}
	}

	void updateContents()
	{
		if( !m_currentCenterIndex.Equals( -1))
		{
			// Maps the virtual slot to a pool row, e.g. slot 3 with 5 rows is row 3.
			int idx = m_currentCenterIndex % List_ChallengeContents.Length;
			float height = List_ChallengeContents[ idx].GetSize().y;
			float CurPos = m_scrollRect.content.anchoredPosition.y;
			float StandardPos = m_detectList[ m_currentCenterIndex];

			// Scrolling back up: the offset fell more than a row's height below the threshold and
			// entries are waiting above.
			if( CurPos < StandardPos - height &&
			   0 < m_prevIDList.Count)
			{
				// movedIdx is the bottom row and nextIdx the top row, e.g. with 5 rows and idx 3
				// they are 0 and 1.
				int movedIdx = idx + Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f);
				if( List_ChallengeContents.Length <= movedIdx)
				{
					movedIdx -= List_ChallengeContents.Length;
				}
				int nextIdx = idx - Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f);
				if( nextIdx < 0)
				{
					nextIdx += List_ChallengeContents.Length;
				}

				List< ChanceGroupInfo> itemInfoList = List_ChallengeContents[ movedIdx].GetItemInfoList();
				// This is the row's own stored list. Its entries go back to the front of
				// m_nextIDList, last one first, so list order is kept.
				while( 0 < itemInfoList.Count)
				{
					ChanceGroupInfo id = itemInfoList[ itemInfoList.Count - 1];
					itemInfoList.Remove( id);
					m_nextIDList.Insert( 0, id);
				}
				itemInfoList.Clear();

				int itemCnt = List_ChallengeContents[ movedIdx].GetItemCount();
				if( m_prevIDList.Count < itemCnt)
				{
					itemCnt = m_prevIDList.Count;
				}
				// Refills from the end of m_prevIDList, inserting at 0 so order is kept.
				for( ; 0 < itemCnt; itemCnt--)
				{
					ChanceGroupInfo id = m_prevIDList[ m_prevIDList.Count - 1];
					m_prevIDList.Remove( id);
					itemInfoList.Insert( 0, id);
				}
				List_ChallengeContents[ movedIdx].SetItemInfoList( itemInfoList);

				Vector3 pos = List_ChallengeContents[ movedIdx].GetLocalPos();
				Vector3 nextPos = List_ChallengeContents[ nextIdx].GetLocalPos();
				// Places the recycled row directly above the current top row.
				pos.y = nextPos.y + ( List_ChallengeContents[ nextIdx].GetSize().y + List_ChallengeContents[ movedIdx].GetSize().y) * 0.5f;
				List_ChallengeContents[ movedIdx].SetLocalPos( pos);
				m_currentCenterIndex --;
			}
			else if( StandardPos + height < CurPos &&
			        0 < m_nextIDList.Count)
			{
				// Scrolling down mirrors the branch above. The top row passes its entries to the
				// end of m_prevIDList, refills from the front of m_nextIDList, and moves directly
				// below the bottom row.
				int nextIdx = idx - Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f);
				if( nextIdx < 0)
				{
					nextIdx += List_ChallengeContents.Length;
				}
				int movedIdx = idx + Mathf.FloorToInt( List_ChallengeContents.Length * 0.5f);
				if( List_ChallengeContents.Length <= movedIdx)
				{
					movedIdx -= List_ChallengeContents.Length;
				}

				List< ChanceGroupInfo> itemInfoList = List_ChallengeContents[ nextIdx].GetItemInfoList();
				while( 0 < itemInfoList.Count)
				{
					ChanceGroupInfo id = itemInfoList[ 0];
					itemInfoList.Remove( id);
					m_prevIDList.Add( id);
				}
				itemInfoList.Clear();

				int itemCnt = List_ChallengeContents[ nextIdx].GetItemCount();
				if( m_nextIDList.Count < itemCnt)
				{
					itemCnt = m_nextIDList.Count;
				}
				for( ; 0 < itemCnt; itemCnt--)
				{
					ChanceGroupInfo id = m_nextIDList[ 0];
					m_nextIDList.Remove( id);
					itemInfoList.Add( id);
				}
				List_ChallengeContents[ nextIdx].SetItemInfoList( itemInfoList);

				Vector3 pos = List_ChallengeContents[ nextIdx].GetLocalPos();
				Vector3 prevPos = List_ChallengeContents[ movedIdx].GetLocalPos();
				pos.y = prevPos.y - ( List_ChallengeContents[ nextIdx].GetSize().y + List_ChallengeContents[ movedIdx].GetSize().y) * 0.5f;
				List_ChallengeContents[ nextIdx].SetLocalPos( pos);
				m_currentCenterIndex ++;
			}
		}
	}

	void onSelectedItem( BaseEvent _event)
	{
		if( this.IsEnable())
		{
			ChallengeRewardConfirmItemButton selected = (_event.GetTarget() as GameObject).GetComponent<ChallengeRewardConfirmItemButton>();
			if( selected != null)
			{
				Button_SelectedChallenge = selected;
				
				int idx = -1;
				for( int i = 0; i < List_ChallengeContents.Length; i++)
				{
					// Accepts only buttons that belong to one of this list's rows.
					if( selected.transform.IsChildOf( List_ChallengeContents[ i].transform))
					{
						idx = i;
						break;
					}
				}
				if( 0 <= idx)
				{
					SetSelectedButton( selected);
					// Listeners read the choice back through GetSelectedButton.
					DispatchEvent( new BaseEvent( "selected", this.gameObject));
				}
			}
		}
	}
}
