/*
 * Runs a confirmation panel for buying or reselling one layout object and sends the chosen trade
 * to the server. OnSet or SetItemInfo copies a TradeObjectInfo into the panel's fields and fills
 * in the talk bubble, icon, name and description. The confirm button, which is listened to only
 * while the panel is fully shown, starts a coroutine that waits until the web manager has no
 * pending sends and then posts a buy or sell request. The completion handler updates the user's
 * inventory and placement records and the goods totals, then waits for the loading panel to close.
 * Only then does it show the result message, dismiss the panel and, after a buy, possibly start
 * placing the next copy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;

/// <summary>
/// Carrier for one trade: the panel copies each field into its own state, so changing this object
/// later does not change a panel that is already set up.
/// </summary>
public class TradeObjectInfo
{
	public BaseObject m_SelectObject = null;
	public ObjectInfo m_ObjectInfo = null;
	public TradePanel.TRADE_KIND m_TradeKind = TradePanel.TRADE_KIND.BUY;
	public int m_Count = 0;
	public int m_Price = 0;
	public int m_TotalPrice = 0;
}

/// <summary>
/// A buy always leaves the first new ID at the selected object's grid unless a stove cap sends it
/// to inventory; any extra IDs go to inventory.
/// </summary>
public class TradeCheckPanel : BasePanel
{
	private const uint STRING_COMPLETE_BUY = 12010001u;
	private const uint STRING_COMPLETE_SELL = 12010005u;

	public BaseUIButton m_ButtonConfirm = null;
	public Image Image_SellTalk = null;
	public Image Image_BuyTalk = null;
	public Text Text_Item_Name = null;
	public Text Text_Desc = null;
	public Image Image_Item = null;

	public SkeletonGraphic m_SkeletonGraphic;
	public SkeletonGraphic m_SkeletonGraphic2;

	/// <summary>
	/// Awake gives this placeholder an Empty category, so the Door check in ClosePanel has a value
	/// to read before any item is set.
	/// </summary>
	private ObjectInfo m_ObjectInfo = new ObjectInfo();
	private int m_Quantity = 1;
	private BaseObject m_SelectedObj = null;
	private TradePanel.TRADE_KIND m_Trade_Kind = TradePanel.TRADE_KIND.BUY;
	/// <summary>
	/// Chooses which completion message onCloseLoadingPanel shows: the buy handler sets it false
	/// and the sell handler sets it true.
	/// </summary>
	private bool m_isSell = false;
	private int m_TotalPrice = 0;
	private int m_Price = 0;
	/// <summary>
	/// Set after a successful buy of a category outside the excluded list. onCloseLoadingPanel then
	/// starts placing another copy if any are left in inventory. onStartBringIn clears it each time
	/// the panel opens.
	/// </summary>
	private bool m_ContinueToCobject = false;

	/// <summary>
	/// Holds the sell response's result code, which onCloseLoadingPanel uses to decide whether the
	/// message box gets the error callback.
	/// </summary>
	private int	m_Result = 0;

	public override void Awake()
	{
		base.Awake();

		m_ObjectInfo.Category = ObjectCategory.Empty;
	}

	/// <summary>
	/// The argument is not read, so the confirm button is enabled on every call, including
	/// SetEnable(false) from ClosePanel.
	/// </summary>
	public override void SetEnable(bool _enable)
	{
		m_ButtonConfirm.SetEnable(true);
	}

	/// <summary>
	/// Fills the panel and then calls BringIn. For BUY, the currency name follows the layout store
	/// entry of the item currently selected in LayoutPanel: Coin gets one name and any other type
	/// gets the other. Every non-BUY kind takes its currency from the object's ReturnType, and a
	/// ReturnType outside the five listed cases leaves the currency text empty.
	/// </summary>
	public void OnSet(TradePanel.TRADE_KIND kind, TradeObjectInfo info)
	{
		m_SelectedObj = info.m_SelectObject;
		m_ObjectInfo = info.m_ObjectInfo;
		m_Trade_Kind = info.m_TradeKind;
		m_Quantity = info.m_Count;
		m_Price = info.m_Price;
		m_TotalPrice = info.m_TotalPrice;

		// Generic message, replaced below only for RESELL. Its four parameters are name, quantity,
		// total price and currency text, in that order.
		string buymessage = Single.Table.GetString( 6010033u );
		if (m_Trade_Kind == TradePanel.TRADE_KIND.BUY)
		{
			Image_BuyTalk.gameObject.SetActive(true);
			Image_SellTalk.gameObject.SetActive(false);
		}
		if (m_Trade_Kind == TradePanel.TRADE_KIND.RESELL)
		{
			buymessage = Single.Table.GetString( 6010034u );
			Image_BuyTalk.gameObject.SetActive(false);
			Image_SellTalk.gameObject.SetActive(true);
		}
		// The store lookup goes through LayoutPanel's current selection, not through the
		// TradeObjectInfo passed in, so LayoutPanel must still have this item selected.
		LayoutItemInfo selectedItemInfo = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();
		LayoutStoreInfo info2 = Single.Table.GetLayoutStoreInfo(selectedItemInfo.LayoutStoreIndex);
		string currencyText = string.Empty;
		if (m_Trade_Kind == TradePanel.TRADE_KIND.BUY)
		{
			if (info2.Type == CGoodsType.Coin)
			{
				currencyText = Single.Table.GetString( 9070002u );
			}
			else
			{
				currencyText = Single.Table.GetString( 9070001u );
			}
		}
		else
		{
			switch (m_ObjectInfo.ReturnType)
			{
				case CGoodsType.Coin:
					currencyText = Single.Table.GetString( 9070002u );
					break;
				case CGoodsType.Ruby:
					currencyText = Single.Table.GetString( 9070001u );
					break;
				case CGoodsType.GachaPoint:
					currencyText = Single.Table.GetString( 9070003u );
					break;
				case CGoodsType.PiyoStamp:
					currencyText = Single.Table.GetString( 9070004u );
					break;
				case CGoodsType.PekoriMedal:
					currencyText = Single.Table.GetString( 9070005u );
					break;
			}
		}

		//오브젝트 아이템 아이콘 표시
		Sprite itemIcon = Single.Resource.GetSprite(m_ObjectInfo.ResourcePathByUI);
		Image_Item.sprite = itemIcon;
		Image_Item.gameObject.SetActive(true);
		m_SkeletonGraphic.gameObject.SetActive (false);
		Text_Item_Name.text = m_ObjectInfo.Name;
		Text_Desc.text = StringUtility.ReplaceByParameter(buymessage, new string[]{ m_ObjectInfo.Name, m_Quantity.ToString(), m_TotalPrice.ToString(), currencyText });

		BringIn();
	}

	/// <summary>
	/// Fills the same fields as OnSet but does not call BringIn. It also hides the second skeleton.
	/// For BUY it swaps in a message chosen by currency type that takes only three parameters
	/// (name, quantity, total), with no currency text.
	/// </summary>
	public void SetItemInfo(TradeObjectInfo tradeObjectInfo)
	{
		m_SelectedObj = tradeObjectInfo.m_SelectObject;
		m_ObjectInfo = tradeObjectInfo.m_ObjectInfo;
		m_Trade_Kind = tradeObjectInfo.m_TradeKind;
		m_Quantity = tradeObjectInfo.m_Count;
		m_Price = tradeObjectInfo.m_Price;
		m_TotalPrice = tradeObjectInfo.m_TotalPrice;

		string buymessage = Single.Table.GetString( 6010033u );
		if (m_Trade_Kind == TradePanel.TRADE_KIND.BUY)
		{
			Image_BuyTalk.gameObject.SetActive(true);
			Image_SellTalk.gameObject.SetActive(false);
		}
		if (m_Trade_Kind == TradePanel.TRADE_KIND.RESELL)
		{
			buymessage = Single.Table.GetString( 6010034u );
			Image_BuyTalk.gameObject.SetActive(false);
			Image_SellTalk.gameObject.SetActive(true);
		}

		LayoutItemInfo selectedItemInfo = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();
		LayoutStoreInfo info2 = Single.Table.GetLayoutStoreInfo(selectedItemInfo.LayoutStoreIndex);
		string currencyText = string.Empty;
		if (m_Trade_Kind == TradePanel.TRADE_KIND.BUY)
		{
			// A store type outside these five cases keeps the generic message from above. That
			// message is then filled with only three parameters.
			switch (info2.Type)
			{
				case CGoodsType.Coin:
					buymessage = Single.Table.GetString( 6010043u );
					break;
				case CGoodsType.Ruby:
					buymessage = Single.Table.GetString( 6010042u );
					break;
				case CGoodsType.GachaPoint:
					buymessage = Single.Table.GetString( 6010044u );
					break;
				case CGoodsType.PekoriMedal:
					buymessage = Single.Table.GetString( 6010046u );
					break;
				case CGoodsType.PiyoStamp:
					buymessage = Single.Table.GetString( 6010045u );
					break;
			}
		}
		else
		{
			switch (m_ObjectInfo.ReturnType)
			{
				case CGoodsType.Coin:
					currencyText = Single.Table.GetString( 9070002u );
					break;
				case CGoodsType.Ruby:
					currencyText = Single.Table.GetString( 9070001u );
					break;
				case CGoodsType.GachaPoint:
					currencyText = Single.Table.GetString( 9070003u );
					break;
				case CGoodsType.PiyoStamp:
					currencyText = Single.Table.GetString( 9070004u );
					break;
				case CGoodsType.PekoriMedal:
					currencyText = Single.Table.GetString( 9070005u );
					break;
			}
		}

		//오브젝트 아이템 아이콘 표시
		Sprite itemIcon = Single.Resource.GetSprite(m_ObjectInfo.ResourcePathByUI);
		Image_Item.sprite = itemIcon;
		Image_Item.gameObject.SetActive(true);
		m_SkeletonGraphic.gameObject.SetActive (false);
		m_SkeletonGraphic2.gameObject.SetActive (false);
		Text_Item_Name.text = m_ObjectInfo.Name;
		// The parameter count must match the message chosen above: three for BUY, four for a
		// resell, which adds the currency name.
		if (m_Trade_Kind == TradePanel.TRADE_KIND.BUY)
		{
			Text_Desc.text = StringUtility.ReplaceByParameter(buymessage, new string[3] { m_ObjectInfo.Name, m_Quantity.ToString(), m_TotalPrice.ToString() });
		}
		else
		{
			Text_Desc.text = StringUtility.ReplaceByParameter(buymessage, new string[4] { m_ObjectInfo.Name, m_Quantity.ToString(), m_TotalPrice.ToString(), currencyText });
		}
	}

	/// <summary>
	/// Releases the icon sprite and both skeleton assets when the panel is disabled. Tracks are
	/// cleared only on skeletons that had an asset loaded.
	/// </summary>
	private void OnDisable()
	{
		Image_Item.sprite = null;

		if(m_SkeletonGraphic.skeletonDataAsset != null)
		{
			m_SkeletonGraphic.skeletonDataAsset = null;
			if(m_SkeletonGraphic.AnimationState != null)
				m_SkeletonGraphic.AnimationState.ClearTracks();
		}
		if(m_SkeletonGraphic2.skeletonDataAsset != null)
		{
			m_SkeletonGraphic2.skeletonDataAsset = null;
			if(m_SkeletonGraphic2.AnimationState != null)
				m_SkeletonGraphic2.AnimationState.ClearTracks();
		}
	}

	/// <summary>
	/// Replaces the static icon with an animated preview. Floor and Wall categories, and any
	/// category whose enum value lies between Table and Stove inclusive, load the object's skeleton
	/// and loop the "pause" animation. Any other category leaves the icon as it is. The second
	/// skeleton is always hidden first and is shown again only for a single-cell chair.
	/// </summary>
	public void CreateSpineObject(ObjectInfo objectInfo)
	{
		m_SkeletonGraphic2.gameObject.SetActive (false);

		if (objectInfo.Category == ObjectCategory.Floor ||
		    objectInfo.Category == ObjectCategory.Wall)
		{
			Image_Item.gameObject.SetActive(false);
			m_SkeletonGraphic.gameObject.SetActive (true);
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetResources (objectInfo.ResourcePathByObject) as SkeletonDataAsset;
			if (m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.Initialize (true);
				m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);
			}
		}
		else if (objectInfo.Category >= ObjectCategory.Table && objectInfo.Category <= ObjectCategory.Stove)
		{
			Image_Item.gameObject.SetActive(false);
			m_SkeletonGraphic.gameObject.SetActive (true);
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetResources (objectInfo.ResourcePathByObject) as SkeletonDataAsset;
			if (m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.Initialize (true);
				m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);

				// Doors, and objects spanning more than one cell on either axis, stop after the
				// main skeleton. For example, a 2x1 table returns at the second check, so only a
				// 1x1 object can reach the chair branch.
				if (objectInfo.Category == ObjectCategory.Door)			return;
				if (objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1)		return;
				if (objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1)		return;

				if (objectInfo.Category == ObjectCategory.Chair) {
					// 空席は back, head 両方表示
					m_SkeletonGraphic2.gameObject.SetActive (true);
					// The chair's second part is loaded from the object's path with "_b" appended.
					// If it is missing, the second skeleton stays hidden rather than showing an
					// empty graphic.
					m_SkeletonGraphic2.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b");
					if( m_SkeletonGraphic2.skeletonDataAsset != null )
					{
						m_SkeletonGraphic2.Initialize (true);
						m_SkeletonGraphic2.AnimationState.SetAnimation(0, "pause", true);
					}
					else{
						m_SkeletonGraphic2.gameObject.SetActive (false);
					}
				}

			}
		}
	}

	protected override void onStartBringIn()
	{
		base.onStartBringIn();
		// Cleared on every opening so that a continue flag left over from an earlier buy cannot
		// trigger placement for a different item.
		m_ContinueToCobject = false;
	}

	protected override void onEndedBringIn()
	{
		// The confirm listener is attached only after the bring-in finishes and is removed when
		// the dismiss starts, so the button responds only while the panel is fully shown. The
		// layout indicator is hidden for the same period.
		m_ButtonConfirm.AddEventListener("button up", onConfirmButton);
		m_ButtonConfirm.SoundMute = true;
		base.onEndedBringIn();

		Single.UIRestaurant.Indicator_LayoutUI.SetEnable(false);
	}

	protected override void onStartDismiss()
	{
		m_ButtonConfirm.RemoveEventListener("button up", onConfirmButton);
		base.onStartDismiss();

		Single.UIRestaurant.Indicator_LayoutUI.SetEnable(true);
	}

	/// <summary>
	/// For a Door, the selected object is rolled back before the panel closes. The restaurant UI is
	/// then re-enabled and the layout panel reopened.
	/// </summary>
	public void ClosePanel()
	{
		if (m_ObjectInfo.Category == ObjectCategory.Door)
		{
			LayerManager.Instance.RollbackSelectedObject();
		}

		SetEnable(false);
		Single.UIRestaurant.SetEnable(true);
		Dismiss();
		Single.UIRestaurant.OpenLayoutPanel();
	}

	/// <summary>
	/// Both branches do nothing when the user's auth token is empty. Before sending, each branch
	/// pauses serving and opens the loading panel. The request itself is sent later from a
	/// coroutine.
	/// </summary>
	public void onConfirmButton(BaseEvent _event)
	{
		GameObject go = _event.GetTarget() as GameObject;
		DispatcherObject _do = go.GetComponent<DispatcherObject>();

		BaseObject selectedObject = LayerManager.Instance.GetSelectedObject();
		ulong serialid = 0;
		ObjectInfo selectedObjectInfo = new ObjectInfo();
		LayoutItemInfo selectedItemInfo = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();
		LayoutStoreInfo info2 = Single.Table.GetLayoutStoreInfo(selectedItemInfo.LayoutStoreIndex);

		if (m_Trade_Kind == TradePanel.TRADE_KIND.BUY)
		{
			if (!Single.User.AuthToken.Equals(string.Empty))
			{
				Single.GameScene.RequestServing(false);
				Single.UIGlobal.OpenLoadingPanel();
				// The buy request takes its type, object ID and unit price from the layout store
				// entry and its count from m_Quantity.
				StartCoroutine(CheckRequestBuyCobject(m_Quantity, (int)info2.Type, info2.ObjectID, (int)info2.Price));
			}
		}
		else
		{
			if (!Single.User.AuthToken.Equals(string.Empty))
			{
				// Works out the first unique ID to sell. In DisposeObject mode with a selected
				// object, that object is first recorded as placed at its current grid, and its ID
				// is read back from there. Without a selected object, the first inventory entry
				// for this object ID is used.
				if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.DisposeObject))
				{
					if (selectedObject != null)
					{
						Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(selectedObject.GetID(), selectedObject.GetCurrentGrid(), selectedObject.GetDirection());
                        serialid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(selectedObject.GetID(), selectedObject.GetCurrentGrid());
					}
					else
					{
						serialid = Single.User.GetObjectUniqueIDToFirstByUserObjectInvenInfo(m_ObjectInfo.ID);
					}
				}

				// A zero ID means the lookup above found nothing, or that the layer was in another
				// mode. A selected object is then looked up at its previous grid, and otherwise
				// the first inventory entry is used again.
				if (serialid.Equals(0))
				{
					if (selectedObject != null)
					{
						serialid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(selectedObject.GetID(), LayerManager.Instance.GetSelectedObjectPreviousGrid());
					}
					else
					{
						serialid = Single.User.GetObjectUniqueIDToFirstByUserObjectInvenInfo(m_ObjectInfo.ID);
					}
				}

				List<ulong> serialList = new List<ulong>();
				serialList.Add(serialid);

				// Extra copies come from inventory. For example, a quantity of 3 asks for up to 2
				// more entries besides serialid, so the list holds at most three IDs. It can hold
				// fewer if the inventory returns fewer.
				if (m_Quantity > 1)
				{
					List<UserObjectInvenInfo> invenInfo = Single.User.GetObjectListInvenInfo(m_ObjectInfo.ID, serialid, m_Quantity - 1);
					for (int i = 0; i < invenInfo.Count; i++)
					{
						serialList.Add(invenInfo[i].ObjectUniqueID);
					}
				}

				LayerManager.Instance.SetLayerMode(LayerModeType.None);
				Single.UIGlobal.OpenLoadingPanel();

				// Only the first unique ID has its cached info deleted. This happens before the
				// request is sent.
				Single.User.DeleteCachedInfoByObjectUniqueID(serialid);

				Single.GameScene.RequestServing(false);

				StartCoroutine(CheckRequestSellItem((int)m_ObjectInfo.ReturnType, serialList, m_ObjectInfo.ReturnPrice));
			}
		}
	}

	/// <summary>
	/// Waits one frame at a time until the web manager reports no sends in flight. The completion
	/// listener is registered just before the request, so the shared "common web complete" event
	/// reaches this handler for this request.
	/// </summary>
	private IEnumerator CheckRequestBuyCobject(int _count, int _type, uint _objectid, int _price)
	{
		while (CKSingleton<WebManager>.Instance.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (CKSingleton<WebManager>.Instance.GetServerSendCount() == 0)
		{
			CKSingleton<WebManager>.Instance.AddEventListener("common web complete", onCompleteBuyCobject);
			CKSingleton<WebManager>.Instance.RequestBuyCobject(_count, _type, _objectid, _price, CKSingleton<WebManager>.Instance.GetProtocolSeq());
		}
	}

	private void onCompleteBuyCobject(BaseEvent _event)
	{
		string strdata = CKSingleton<WebManager>.Instance.GetStringResultData(PROTODEF.BuyCobject);
		RES_BUYCOBJECT res = GameReceivePacket.ResponsePacketData<RES_BUYCOBJECT>(strdata);
		// On a null or non-zero result, the loading panel closes, layer mode resets to None and
		// the listener is removed. The panel stays open, and onCloseLoadingPanel is not reached,
		// because its listener is never added.
		if (res == null || res.Result != 0 || string.IsNullOrEmpty(strdata))
		{
			Single.UIGlobal.CloseLoadingPanel();
			LayerManager.Instance.SetLayerMode(LayerModeType.None);

			CKSingleton<WebManager>.Instance.RemoveEventListener("common web complete", onCompleteBuyCobject);
			return;
		}

		CKSingleton<WebManager>.Instance.RemoveEventListener("common web complete", onCompleteBuyCobject);

		m_ContinueToCobject = true;

		// These categories never set the continue flag, so buying one does not start placing
		// another copy afterwards.
		if (m_ObjectInfo.Category == ObjectCategory.Door || 
		    m_ObjectInfo.Category == ObjectCategory.Floor ||
            m_ObjectInfo.Category == ObjectCategory.Island ||
            m_ObjectInfo.Category == ObjectCategory.Mail ||
            m_ObjectInfo.Category == ObjectCategory.Saving ||
            m_ObjectInfo.Category == ObjectCategory.Sign ||
            m_ObjectInfo.Category == ObjectCategory.Sky ||
            m_ObjectInfo.Category == ObjectCategory.Stove ||
		    m_ObjectInfo.Category == ObjectCategory.Wall)
		{
			m_ContinueToCobject = false;
		}

		if (res.CobjectUniqueIdList.Count <= 1)
		{
			// A single new Door goes into inventory under the layout panel's selected object ID.
			// The panel then raises "confirm" instead of recording a placement.
			if (m_ObjectInfo.Category == ObjectCategory.Door)
			{
				LayoutItemInfo info = Single.UIRestaurant.GetSelectedItemInfoFromLayoutPanel();
				Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo( res.CobjectUniqueIdList[0], info.ObjectID));
				DispatchEvent(new BaseEvent("confirm", this.gameObject));


			}
			else if (m_ObjectInfo.Category == ObjectCategory.Stove)
			{
				// If the user already has as many placed stoves as the level allows, the new stove
				// goes into inventory. The selected object is then reset to an unplaced, unsaved
				// state and rolled back out of the interior layer.
				if (Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxStoveCount <= Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Stove).Count)
				{
					Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(res.CobjectUniqueIdList[0], m_ObjectInfo.ID));
					if (m_SelectedObj != null)
					{
						m_SelectedObj.SetUniqueID(0);
						m_SelectedObj.SetDisposed(false);
						LayerManager.Instance.getInteriorLayer().RollbackDisposeObject(m_SelectedObj);
					}
				}
				else
				{
	                UserObjectDisposeInfo disposeInfo = new UserObjectDisposeInfo(res.CobjectUniqueIdList[0], m_SelectedObj.GetID(), m_SelectedObj.GetDirection(), m_SelectedObj.GetCurrentGrid());
					Single.User.AddDisposeObjectInfo(disposeInfo);
					if (m_SelectedObj != null)
					{
						m_SelectedObj.SetUniqueID(res.CobjectUniqueIdList[0]);
						m_SelectedObj.SetDisposed(true);
					}
				}
			}
			else
			{
                UserObjectDisposeInfo disposeInfo = new UserObjectDisposeInfo(res.CobjectUniqueIdList[0], m_SelectedObj.GetID(), m_SelectedObj.GetDirection(), m_SelectedObj.GetCurrentGrid());
				Single.User.AddDisposeObjectInfo(disposeInfo);
				if (m_SelectedObj != null)
				{
					m_SelectedObj.SetUniqueID(res.CobjectUniqueIdList[0]);
					m_SelectedObj.SetDisposed(true);
				}
			}
		}
		else
		{
			// Several IDs: index 0 follows the same placement rules as a single item. Every later
			// index goes straight to inventory. For example, with 3 tables, ID 0 is placed at the
			// selected grid, and IDs 1 and 2 are added to inventory.
			for(int i = 0; i < res.CobjectUniqueIdList.Count; i++)
			{
				if (i == 0)
				{
					if (m_ObjectInfo.Category == ObjectCategory.Stove)
					{
						if (Single.Table.GetLevelDataInfo( (uint)Single.User.Level ).MaxStoveCount <= Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Stove).Count)
						{
							Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(res.CobjectUniqueIdList[0], m_ObjectInfo.ID));
							if (m_SelectedObj != null)
							{
								m_SelectedObj.SetUniqueID(0);
								m_SelectedObj.SetDisposed(false);
								LayerManager.Instance.getInteriorLayer().RollbackDisposeObject(m_SelectedObj);
							}
						}
						else
						{
							Single.User.AddDisposeObjectInfo(new UserObjectDisposeInfo(res.CobjectUniqueIdList[0], m_SelectedObj.GetID(), m_SelectedObj.GetDirection(), m_SelectedObj.GetCurrentGrid()));
						}
					}
					else
					{
						Single.User.AddDisposeObjectInfo(new UserObjectDisposeInfo(res.CobjectUniqueIdList[0], m_SelectedObj.GetID(), m_SelectedObj.GetDirection(), m_SelectedObj.GetCurrentGrid()));
					}
				}
				else
				{
					Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(res.CobjectUniqueIdList[i], m_ObjectInfo.ID));
				}
			}
		}

		DispatchEvent(new BaseEvent("complete", this.gameObject));
		CKGoodsUpdater updater = new CKGoodsUpdater();
		// Goods totals are refreshed from the server's response, not calculated locally from the
		// price.
		updater.TotalGoods(res.TotalGoods, false, false, false, false);

		m_isSell = false;
		// Listening for "close loading" before closing it makes the result message appear only
		// after the loading panel has actually gone.
		Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
		Single.UIGlobal.CloseLoadingPanel();
	}

	/// <summary>
	/// Same wait-then-send pattern as the buy coroutine, but for the sell request with the currency
	/// type, unique ID list and return price.
	/// </summary>
	private IEnumerator CheckRequestSellItem(int _type, List<ulong> _uniqueid, int _price)
	{
		while (CKSingleton<WebManager>.Instance.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (CKSingleton<WebManager>.Instance.GetServerSendCount() == 0)
		{
			CKSingleton<WebManager>.Instance.AddEventListener("common web complete", onCompleteSellCobject);
			CKSingleton<WebManager>.Instance.RequestSellCobject(_type, _uniqueid, _price, CKSingleton<WebManager>.Instance.GetProtocolSeq());
		}
	}

	private void onCompleteSellCobject(BaseEvent _event)
	{
		m_Result = 0;

		string strdata = CKSingleton<WebManager>.Instance.GetStringResultData(PROTODEF.SellCobject);
		RES_SELLCOBJECT res = GameReceivePacket.ResponsePacketData<RES_SELLCOBJECT>(strdata);
		// A failed sell closes the loading panel and dismisses this panel directly. No result
		// message is shown, because onCloseLoadingPanel is never registered on this path.
		if (res == null || res.Result != 0 || string.IsNullOrEmpty(strdata))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Dismiss();

			CKSingleton<WebManager>.Instance.RemoveEventListener("common web complete", onCompleteSellCobject);
			return;
		}

		// Only successful responses get past the check above, so this stores 0.
		m_Result = res.Result;
		CKSingleton<WebManager>.Instance.RemoveEventListener("common web complete", onCompleteSellCobject);

		BaseObject baseObj = LayerManager.Instance.GetSelectedObject();
		if (baseObj != null)
		{
			// Doors are not removed from the placement records. Every other category is removed
			// from them, and every returned ID is removed from inventory, whether or not an object
			// is selected.
			if (!m_ObjectInfo.Category.Equals(ObjectCategory.Door))
			{
                ulong serialid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(baseObj.GetID(), baseObj.GetCurrentGrid());
				for (int i = 0; i < res.CobjectUniqueIdList.Count; i++)
				{
					Single.User.RemoveDisposeObjectByUniqueID(res.CobjectUniqueIdList[i]);
				}
			}

			for (int i = 0; i < res.CobjectUniqueIdList.Count; i++)
			{
				Single.User.RemoveObjectInventoryByObjectUniqueID(res.CobjectUniqueIdList[i]);
			}
		}
		else
		{
			if (!m_ObjectInfo.Category.Equals(ObjectCategory.Door))
			{
                ulong serialid = Single.User.GetObjectUniqueIDToFirstByUserObjectInvenInfo(m_ObjectInfo.ID);
				for (int i = 0; i < res.CobjectUniqueIdList.Count; i++)
				{
					Single.User.RemoveDisposeObjectByUniqueID(res.CobjectUniqueIdList[i]);
				}
			}

			for (int i = 0; i < res.CobjectUniqueIdList.Count; i++)
			{
				Single.User.RemoveObjectInventoryByObjectUniqueID(res.CobjectUniqueIdList[i]);
			}
		}

		// After a sale, the selection and its guide are cleared and the layer returns to
		// object-select mode.
		LayerManager.Instance.CloseGuiderObjectAndSelectedObject();
		LayerManager.Instance.UnselectedObject();
		LayerManager.Instance.SetLayerMode(LayerModeType.ObjectSelect);

		CKGoodsUpdater updater = new CKGoodsUpdater();
		updater.TotalGoods(res.TotalGoods, false, false, false, false);

		m_isSell = true;
		Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
		Single.UIGlobal.CloseLoadingPanel();
	}

	/// <summary>
	/// Removes its own listener first so it runs only once per trade. The panel is dismissed after
	/// the message box opens.
	/// </summary>
	private void onCloseLoadingPanel(BaseEvent _event)
	{
		Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);

		uint stringID = 0;
		if (m_isSell)
		{
			stringID = STRING_COMPLETE_SELL;
		}
		else
		{
			stringID = STRING_COMPLETE_BUY;
		}

		if (m_Result == 0)
		{
			Single.UIRestaurant.OpenMessageBox(stringID, MESSAGE_BOX_TYPE.OK, null);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(stringID, MESSAGE_BOX_TYPE.OK, onEventMessageBoxByError);
		}

		Dismiss();

		// After a buy that set the continue flag, placement of another copy starts only if
		// inventory still holds this object ID. The flag is cleared first so this happens only
		// once.
		if (m_ContinueToCobject && Single.User.GetObjectInventoryCountByID(m_ObjectInfo.ID) > 0)
		{
			m_ContinueToCobject = false;
			LayerManager.Instance.DisposeObjectByID(m_ObjectInfo.ID, false, false);
		}
	}

	/// <summary>
	/// Callback for the result message box on the error path. After a buy it re-enables the
	/// restaurant UI. In both cases it raises "confirm".
	/// </summary>
	private void onEventMessageBoxByError(bool _result)
	{
		if (!m_isSell)
		{
			Single.UIRestaurant.SetEnable(true);
		}
		DispatchEvent (new BaseEvent ("confirm", this.gameObject));
	}

	/// <summary>
	/// Detaches itself from both the restaurant UI and the trade panel whichever one fired. It then
	/// forwards "close" as "cancel" and "complete" as "create". Any other event type is dropped.
	/// </summary>
	private void onEventPurcahase(BaseEvent _event)
	{
		Single.UIRestaurant.RemoveEventListener("complete", onEventPurcahase);
		Single.UIPanel.Get<TradePanel>().RemoveEventListener("close", onEventPurcahase);

		string eventType = _event.GetEventType();
		switch(eventType)
		{
			case "close" :
				DispatchEvent(new BaseEvent("cancel", gameObject));
				break;

			case "complete" :
				DispatchEvent(new BaseEvent("create", gameObject));
				break;
		}
	}
}
