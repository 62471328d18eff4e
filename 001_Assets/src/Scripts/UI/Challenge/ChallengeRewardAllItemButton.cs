/*
 * Shows one clear-count reward as an icon and a count in a list, and reports a release as a
 * SELECTED event. SetItemInfoList is the entry point. It hides the object when the reward's
 * ShopItemId is zero. Otherwise it stores the reward, fills the icon and count through
 * initializeButton, and makes the button visible. The position and size helpers read the cached
 * RectTransform so that a list owner can lay the buttons out.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using GameProtocol;

public class ChallengeRewardAllItemButton : BaseUIButton
{
	public Text Text_ItemCount;
	public Image Image_Item;

	RectTransform rectTransform;
	/// <summary>
	/// Starts as an empty reward, so GetItemInfo returns an object even before any SetItemInfo
	/// call.
	/// </summary>
	NClearCountReward m_itemInfo = new NClearCountReward ();

	/// <summary>
	/// Looks up the RectTransform on first use and caches it for later calls.
	/// </summary>
	private RectTransform m_rectTransform
	{
		get
		{
			if ( null == rectTransform )
			{
				rectTransform = gameObject.GetComponent<RectTransform>();
			}
			return rectTransform;
		}
	}
	
	public override void Awake()
	{
		base.Awake();
	}
	
	public void SetItemInfo( NClearCountReward _itemInfo )
	{
		m_itemInfo		= _itemInfo;
		
		initializeButton();
	}
	
	public NClearCountReward GetItemInfo()
	{
		return m_itemInfo;
	}
	
	public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData _eventData )
	{
		base.OnPointerDown (_eventData);
	}
	
	/// <summary>
	/// Does not call the base release handler. SELECTED fires only while m_isValid is set, and
	/// clearing it first stops a second release from firing again.
	/// </summary>
	public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData _eventData )
	{
		if ( m_isTouchDown ) { m_isTouchDown = false; }
		if ( m_isValid )
		{
			m_isValid = false;
			DispatchEvent( new BaseEvent (BaseEvent.SELECTED, this.gameObject ) );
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
	
	void initializeButton ()
	{
		// UnitType picks the table that holds the icon path, and ShopItemId is the lookup key in
		// every case. Exp uses a fixed icon instead of a table row. A type with no case leaves the
		// text and sprite unchanged.
		switch ((Cook2.UnitType)m_itemInfo.UnitType)
		{
		case Cook2.UnitType.CookObject:
		{
			ObjectInfo itemInfo = Single.Table.GetObjectInfo ( m_itemInfo.ShopItemId );
			
			Text_ItemCount.text = m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( itemInfo.ResourcePathByUI );
		}
			break;
		case Cook2.UnitType.Exp:
		{
			Text_ItemCount.text = m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( "UI/Icon/Item/Icon_exp" );
		}
			break;
		case Cook2.UnitType.ShopItem:
		{
			ShopItemInfo itemShopInfo = Single.Table.GetShopItemInfo ( m_itemInfo.ShopItemId );
			
			Text_ItemCount.text = m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( itemShopInfo.ResourcePath );
		}
			break;
		case Cook2.UnitType.Recipe:
		{
			RecipeData recipeData = Single.Table.GetRecipeData ( (int)(m_itemInfo.ShopItemId) );
			
			Text_ItemCount.text = m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( recipeData.iconFile );
		}
			break;
		
		}
	}
	
	public void SetLocalPos( Vector3 _localPos )
	{
		// Writes the position only when it differs, which skips a redundant transform update.
		if ( m_rectTransform.localPosition.Equals ( _localPos ) == false )
		{
			m_rectTransform.localPosition = _localPos;
		}
	}
	
	public void SetItemInfoList ( NClearCountReward _info )
	{
		m_itemInfo	= _info;
		
		// A zero ShopItemId marks an empty slot. The object is deactivated and the stored reward
		// is kept without refreshing the icon.
		if ( m_itemInfo.ShopItemId == 0 )
		{
			if (SelectServerSetting.m_ShowLog) Debug.Log ( "NClearCountReward zero" );
			gameObject.SetActive ( false );
			return;
		}
		
		SetItemInfo( m_itemInfo );
		
		SetVisible ( true );
	}
}
