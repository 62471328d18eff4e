/*
 * One row of shop package buttons. Start subscribes onSelectedButtons to every button's selected
 * and update events. That handler stores which button fired in m_selectedIndex and re-dispatches
 * the same event type from this row, and the scroll rect listens for it there. SetItemInfoList
 * fills the buttons in order and keeps the given list itself, which the scroll rect later drains
 * and refills through GetItemInfoList.
 */
using UnityEngine;

public class ShopPackageItemContent : BaseContent {

	public ShopPackageItemButton[] List_ItemButtons;

	private int m_selectedIndex;

	private RectTransform rectTransform;
	private RectTransform m_rectTransform
	{
		get
		{
			if(null == rectTransform)
			{
				rectTransform = base.gameObject.GetComponent<RectTransform>();
			}
			return rectTransform;
		}
	}

	private System.Collections.Generic.List<PackageGroupInfo> m_itemIDList;

	public override void Awake()
	{
		base.Awake();

		// -1 means no button is selected; GetSelectedItemInfo then returns a new default info.
		m_selectedIndex = -1;
	}

	public override void Start()
	{
		base.Start();

		for(int loop = 0; loop < List_ItemButtons.Length; loop++)
		{
			List_ItemButtons[loop].AddEventListener( "selected" , new EventListener(onSelectedButtons) );
			List_ItemButtons[loop].AddEventListener( "update" , new EventListener(onSelectedButtons) );
		}
	}

	public override void OnDestroy()
	{
		for(int loop = 0; loop < List_ItemButtons.Length; loop++)
		{
			List_ItemButtons[loop].RemoveEventListener( "selected" , new EventListener(onSelectedButtons) );
			List_ItemButtons[loop].RemoveEventListener( "update" , new EventListener(onSelectedButtons) );
		}
		
		base.OnDestroy();
	}
	
	public override void SetEnable( bool _enable )
	{
		base.SetEnable( _enable );
		
		for(int loop = 0; loop < List_ItemButtons.Length; loop++)
		{
			List_ItemButtons[loop].SetEnable( _enable );
		}
	}

	public void SetItemInfoList( System.Collections.Generic.List<PackageGroupInfo> _itemInfoList )
	{
		// Stores the reference, not a copy, so later changes the caller makes to the list show up
		// here.
		m_itemIDList = _itemInfoList;

		// Buttons past the end of the list are hidden and get no new info; e.g. 3 buttons with 2
		// infos show buttons 0 and 1 and hide button 2.
		for(int i=0; i<List_ItemButtons.Length; i++)
		{
			bool isVisible = false;
			if(i < _itemInfoList.Count)
			{
				isVisible = true;
				List_ItemButtons[i].SetItemInfo(_itemInfoList[i]);
			}
			List_ItemButtons[i].SetVisible(isVisible);
		}
	}

	public System.Collections.Generic.List<PackageGroupInfo> GetItemInfoList()
	{
		return m_itemIDList;
	}

	public void SetLocalPos( Vector3 _localPos )
	{
		// The write is skipped when the position is already equal.
		if( !m_rectTransform.localPosition.Equals( _localPos ) )
			m_rectTransform.localPosition = _localPos;
	}

	public Vector3 GetLocalPos()
	{
		return m_rectTransform.localPosition;
	}

	public Vector2 GetSize()
	{
		return m_rectTransform.sizeDelta;
	}

	public int GetItemCount()
	{
		return List_ItemButtons.Length;
	}

	public int GetSelectedIndex()
	{
		return m_selectedIndex;
	}

	public PackageGroupInfo GetSelectedItemInfo()
	{
		PackageGroupInfo itemHistogramInfo = new PackageGroupInfo();
		if( 0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length )
		{
			itemHistogramInfo = List_ItemButtons[ m_selectedIndex ].GetItemInfo();
		}

		return itemHistogramInfo;
	}

	private void onSelectedButtons( BaseEvent _event )
	{
		// The target is expected to be a GameObject; the button that fired is found by reference
		// among List_ItemButtons.
		DispatcherObject dispatcherObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if( dispatcherObject != null )
		{
			m_selectedIndex = -1;
			int loop = 0;
			for( ; loop < List_ItemButtons.Length; ++loop )
			{
				if( dispatcherObject == List_ItemButtons[loop] )
				{
					m_selectedIndex = loop;
					break;
				}
			}
			
			// Only a button of this row re-dispatches, and the event carries this row's GameObject
			// as its target.
			if( 0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length )
			{
				DispatchEvent( new BaseEvent( _event.GetEventType() , gameObject ) );
			}
		}
	}
}
