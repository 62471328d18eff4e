/*
 * Represents one row of the reward list: a fixed set of item buttons showing the entries handed to
 * it, with unused buttons hidden. Each button's "selected" and "update" events are hooked in Start
 * and unhooked in OnDestroy. When one fires, the row records which button it came from and
 * re-dispatches the same event type from its own gameObject, which the scroll rect listens to.
 */
using UnityEngine;
using System.Collections.Generic;


public class ChallengeRewardContent : BaseContent
{
	public ChallengeRewardConfirmItemButton[] List_ItemButtons;

	int m_selectedIndex;

	List< ChanceGroupInfo> m_itemIDList;

	RectTransform rectTransform;
	RectTransform m_rectTransform
	{
		get
		{
			if( null == rectTransform )
			{
				rectTransform = this.gameObject.GetComponent<RectTransform>();
			}
			return rectTransform;
		}
	}

	public override void Awake()
	{
		base.Awake();

		m_selectedIndex = -1;
	}

	public override void Start()
	{
		base.Start();
		for( int i = 0; i < List_ItemButtons.Length; i++)
		{
			List_ItemButtons[ i].AddEventListener( "selected", new EventListener( onSelectedButtons));
			List_ItemButtons[ i].AddEventListener( "update", new EventListener( onSelectedButtons));
		}
	}

	public override void OnDestroy()
	{
		for( int i = 0; i < List_ItemButtons.Length; i++)
		{	
			List_ItemButtons[ i].RemoveEventListener( "selected", new EventListener( onSelectedButtons));
			List_ItemButtons[ i].RemoveEventListener( "update", new EventListener( onSelectedButtons));
		}

		base.OnDestroy();
	}

	public override void SetEnable( bool _enable)
	{
		base.SetEnable( _enable);
		for( int i = 0; i < List_ItemButtons.Length; i++)
		{
			List_ItemButtons[ i].SetEnable( _enable);
		}
	}

	public void SetItemInfoList( List< ChanceGroupInfo> _itemInfoList)
	{
		// Stores the reference itself; the scroll rect later empties and refills this same list
		// through GetItemInfoList.
		m_itemIDList = _itemInfoList;

		for( int i = 0; i < List_ItemButtons.Length; i++)
		{
			bool visible = false;
			
			// Buttons beyond the entry count stay hidden, e.g. 1 entry on 3 buttons shows only the
			// first.
			if( i < _itemInfoList.Count)
			{
				visible = true;
				List_ItemButtons[ i].SetItemInfo( _itemInfoList[ i]);
			}
			List_ItemButtons[ i].SetVisible( visible);
		}
	}

	public List< ChanceGroupInfo> GetItemInfoList()
	{
		return m_itemIDList;
	}

	public void SetLocalPos( Vector3 _localPos)
	{
		// Skips the transform write when the position is unchanged.
		if( !m_rectTransform.localPosition.Equals( _localPos))
		{
			m_rectTransform.localPosition = _localPos;
		}
	}

	public Vector3 GetLocalPos()
	{
		return m_rectTransform.localPosition;
	}

	public Vector2 GetSize()
	{
		return m_rectTransform.sizeDelta;
	}

	/// <summary>
	/// Row capacity, not the number of entries currently shown.
	/// </summary>
	public int GetItemCount()
	{
		return List_ItemButtons.Length;
	}

	public int GetSelectedIndex()
	{
		return m_selectedIndex;
	}

	public ChanceGroupInfo GetSelectedItemInfo()
	{
		// Returned as a fresh default instance when no button has been selected.
		ChanceGroupInfo info = new ChanceGroupInfo();
		if( 0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length)
		{
			info = List_ItemButtons[ m_selectedIndex].GetItemInfo();
		}
		return info;
	}

	void onSelectedButtons( BaseEvent _event)
	{
		GameObject eventObject = _event.GetTarget() as GameObject;
		DispatcherObject component = eventObject.GetComponent<DispatcherObject>();
		
		if( component != null)
		{
			// Reset first so an event from a non-member object leaves no stale selection and is
			// not forwarded.
			m_selectedIndex = -1;
			for( int i = 0; i < List_ItemButtons.Length; i++ )
			{
				if( component == this.List_ItemButtons[ i] )
				{
					m_selectedIndex = i;
					break;
				}
			}
			if( 0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length )
			{
				DispatchEvent( new BaseEvent( _event.GetEventType(), this.gameObject));
			}
		}
	}
}
