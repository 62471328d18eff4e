/*
 * Shows a confirmation panel listing the rewards of a shop package. When bring-in starts it titles
 * the panel from the shop table using m_ShopID. When bring-in ends it fills the scroll list from
 * the package group table using m_ID. Pressing confirm dismisses it, so both IDs must be set
 * before the panel is brought in.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using System.Collections.Generic;

public class ShopPackageItemConfirmPanel : BasePanel
{
	public Image Image_Title;
	public ShopPackageItemScrollRect Panel_ScrollRect;
	public BaseUIButton Button_Confirm;
	public Text Text_Title;

	public uint m_ShopID;
	public uint m_ID;
	public List<uint> selectedRewardgrupIDList = new List<uint>();
	public override void Awake()
	{
		base.Awake();
	}
	
	protected override void onStartBringIn()
	{	
		// The list stays hidden through bring-in and is filled and shown in onEndedBringIn.
		Panel_ScrollRect.gameObject.SetActive(false);
		
		base.onStartBringIn();

		Button_Confirm.AddEventListener( "selected", onSelectedButton );
		
		//우측 상단 패키지 상품 이름
		var shopInfo = Single.Table.GetShopInfo(m_ShopID);
		
		if(null != shopInfo)
		{
			// String 9010034 is used as a template whose parameter is replaced by the shop's
			// localized name.
			Text_Title.text =  StringUtility.ReplaceByParameter( Single.Table.GetString( 9010034 ), new string[] { Single.Table.GetString( shopInfo.NameIndex ) } );	
		}
		else
		{
			// With no shop row for m_ShopID, the title is blanked rather than keeping text from an
			// earlier showing.
			Text_Title.text = string.Empty;		
		}
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		// The list is filled from m_ID before it is made visible.
		SetShopPackageItemInfo(m_ID);
		Panel_ScrollRect.gameObject.SetActive(true);		
	}

	protected override void onStartDismiss()
	{
		base.onStartDismiss();

		// This pairs with the AddEventListener in onStartBringIn, so repeated showings don't stack
		// handlers.
		Button_Confirm.RemoveEventListener( "selected", onSelectedButton );
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();

		Panel_ScrollRect.gameObject.SetActive(false);
		// The panel is enabled again after dismissal, ready for its next showing.
		SetEnable(true);
	}

	void onSelectedButton( BaseEvent _event )
	{
		switch( _event.GetEventType() )
		{
			case "selected":
				Dismiss( );
			break;
		}
	}
	
	public void SetShopPackageItemInfo(uint id)
	{
		var pList = Single.Table.GetPackageGroupInfo(id);

		if(null != pList)
		{	
			Panel_ScrollRect.SetPackageItemInfo(pList);
		}
	}
}
