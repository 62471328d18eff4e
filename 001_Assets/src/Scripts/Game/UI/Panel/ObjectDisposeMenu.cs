/*
 * A floating menu over the selected layout object, offering purchase, dispose, rotate, cancel and
 * place buttons. Open picks which buttons show and where they sit from the purchase flag, the
 * selected object's category and the current layer mode. Close hides the menu by scaling it to
 * zero, unhooks the button listeners and shows the layout button again. onSelectedButtons routes
 * presses: store or roll back, validate and place, rotate through a CHANGE event, buy through a
 * trade popup, or return to the layout panel. A finished purchase comes back through
 * onEventPurcahase, which re-dispatches it as CANCEL or CREATE.
 */
using UnityEngine;
using System.Collections;
using Cook2;

public class ObjectDisposeMenu : BaseUIObject
{
    public UnityEngine.UI.Image Image_Background;
    /// <summary>
    /// Canvas distance kept between the object and the menu; SetObjectPos divides it by the camera
    /// zoom ratio.
    /// </summary>
    private const float HEIGHT_VELOCITY = 60f;
    /// <summary>
    /// Buttons are laid out as mirrored pairs at x = ±PosX or ±PosX2, at height PosY; for example,
    /// purchase mode puts Rotate at x -140 and Cancel at x 140.
    /// </summary>
    private const float PosX = -99f;
    private const float PosX2 = -140f;
	private const float PosY = 170f;

	/// <summary>
	/// Single-button position, used when a Saving object keeps only Rotate or a Door keeps only
	/// Dispose.
	/// </summary>
	private const float PosXSaving = 2;
	private const float PosYSaving = 226f;

    public BaseUIButton Button_Dispose;
    public BaseUIButton Button_Rotate;
    public BaseUIButton Button_Purchase;
    public BaseUIButton Button_Cancel;
    public BaseUIButton Button_Place;

    public UnityEngine.UI.Image Image_Amount;
    public UnityEngine.UI.Text Text_Amount;

    public LayoutPanel layoutPanel;

    /// <summary>
    /// Event type chosen by the last button press (CHANGE, CONFIRM or OPEN) before it is
    /// dispatched.
    /// </summary>
    private string eventType = string.Empty;

    /// <summary>
    /// Starts false but is set true in Awake, so the Close call in Start passes its guard and hides
    /// the menu.
    /// </summary>
    private bool m_isOpened = false;
    /// <summary>
    /// Recorded on every Open call, even when the menu is already open and its layout does not
    /// change.
    /// </summary>
    private bool m_IsPurchase;
    public bool IsPurchase() {
        return m_IsPurchase;
    }
    public bool IsOpened()
    {
        return m_isOpened;
    }

    public bool IsPlaceButtonActive()
    {
        // Reports false when no Place button is assigned.
        return Button_Place != null && Button_Place.gameObject.activeSelf;
    }
    public override void Awake()
    {
        base.Awake();
        m_isOpened = true;
    }

    public override void Start()
    {
        base.Start();
        Close();
    }
       
    private Transform ptransform;
    /// <summary>
    /// Caches the transform on first use.
    /// </summary>
    private Transform m_transform
    {
        get {
            if (null == ptransform) {
                ptransform = gameObject.GetComponent<Transform>();
            }
            return ptransform;
        }           
    }

    /// <summary>
    /// Cancel and Place are optional here; Dispose, Rotate and Purchase are assumed present.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        Button_Dispose.SetEnable(_enable);
        Button_Rotate.SetEnable(_enable);
        Button_Purchase.SetEnable(_enable);
        if(Button_Cancel != null)
            Button_Cancel.SetEnable(_enable);
        if(Button_Place != null)
            Button_Place.SetEnable(_enable);
    }

    /// <summary>
    /// Tests only the buttons that are active, in the order Purchase, Dispose, Rotate, Cancel,
    /// Place, and stops at the first hit.
    /// </summary>
    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
		// A closed menu reports no hit without testing any button.
		bool ret = m_isOpened;
		if (ret) {

            Vector2 topos;
            topos.x = _touchPosByCanvas.x - m_transform.localPosition.x - Image_Background.transform.localPosition.x;
            topos.y = _touchPosByCanvas.y - m_transform.localPosition.y - Image_Background.transform.localPosition.y;

            ret = false;
            if(!ret) {
        		if(Button_Purchase.gameObject.activeSelf)
            	    ret = Button_Purchase.IsIntersect(_touchPosByCanvas);            

            	if(!ret) {
            		if(Button_Dispose.gameObject.activeSelf)
            			ret = Button_Dispose.IsIntersect(_touchPosByCanvas); 

            		if(!ret) {
            			if(Button_Rotate.gameObject.activeSelf)
            			    ret = Button_Rotate.IsIntersect(_touchPosByCanvas);

            			if(!ret) {
            			    if(Button_Cancel != null && Button_Cancel.gameObject.activeSelf)
            				    ret = Button_Cancel.IsIntersect(_touchPosByCanvas);

            				if(!ret) {
            				    if(Button_Place != null && Button_Place.gameObject.activeSelf)
            				        ret = Button_Place.IsIntersect(_touchPosByCanvas);
            				}
            			}
            		}
                }          	
        	}
		}

        return ret;
    }

    /// <summary>
    /// Only the closed-to-open transition rebuilds the layout, adds listeners and dispatches
    /// OPENED; calling Open while open just updates the purchase flag.
    /// </summary>
    public void Open(bool _isPurchase = false)
    {   
        m_IsPurchase = _isPurchase;

        if (!m_isOpened)
        {
            m_isOpened = true;
            m_transform.localScale = new Vector3(1f, 1f, 1f);
            Button_Purchase.gameObject.SetActive(true);
            Button_Dispose.gameObject.SetActive(true);
            Button_Rotate.gameObject.SetActive(true);
            // Every button is turned on first, and the branches below then narrow what is visible.
            Button_Place.gameObject.SetActive(true);

            // Listeners are added here and removed in Close, so each open period holds one
            // registration per button.
            Button_Dispose.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);
            Button_Rotate.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);
            Button_Purchase.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);
            Button_Place.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);
            if(Button_Cancel != null)
                Button_Cancel.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);

            // The amount badge stays hidden unless a move or select mode shows it below.
            Image_Amount.gameObject.SetActive(false);

            if (Button_Place != null)
                Button_Place.gameObject.SetActive(false);

            // Purchase mode shows Purchase, Rotate and Cancel and hides Dispose; Rotate and Cancel
            // sit at x -140 and 140.
            if (_isPurchase)
            {
                Button_Purchase.gameObject.SetActive(true);
                Button_Dispose.gameObject.SetActive(false);
                Button_Rotate.gameObject.SetActive(true);
                if(Button_Cancel != null)
                    Button_Cancel.gameObject.SetActive(true);               

                if(Button_Cancel != null)
                    Button_Cancel.transform.localPosition = new Vector3(PosX2 * -1, PosY ,Button_Cancel.transform.localPosition.z);
                Button_Rotate.transform.localPosition = new Vector3(PosX2, PosY ,Button_Rotate.transform.localPosition.z);
            }
            else
            {
                // Normal mode shows Rotate at x -99 and Dispose at x 99 and hides Purchase.
                Button_Purchase.gameObject.SetActive(false);
                Button_Rotate.gameObject.SetActive(true);
                Button_Dispose.gameObject.SetActive(true);
                
                Button_Rotate.transform.localPosition = new Vector3(PosX, PosY ,Button_Rotate.transform.localPosition.z);
                Button_Dispose.transform.localPosition = new Vector3(PosX * -1, PosY ,Button_Rotate.transform.localPosition.z);


				BaseObject selectedObject = LayerManager.Instance.GetSelectedObject();
				if (selectedObject != null)
				{
					ObjectInfo objectInfo = Single.Table.GetObjectInfo(selectedObject.GetID());
					if (objectInfo != null)
					{
                        // Saving objects offer no Dispose, so Rotate alone moves to (2, 226).
                        if (objectInfo.Category == ObjectCategory.Saving)
                        {
                            Button_Dispose.gameObject.SetActive(false);
                            Button_Rotate.transform.localPosition = new Vector3(PosXSaving, PosYSaving, Button_Rotate.transform.localPosition.z);
                        }

                        else if (objectInfo.Category == ObjectCategory.Door)
                        {
                            // Doors offer no Rotate, so Dispose alone moves to the single-button
                            // position.
                            Button_Rotate.gameObject.SetActive(false);
                            Button_Dispose.transform.localPosition = new Vector3(PosXSaving, PosYSaving, Button_Rotate.transform.localPosition.z);
                        }
					}
				}
				


				if (Button_Cancel!=null)
					Button_Cancel.gameObject.SetActive(false);


                // In these three layer modes the Rotate/Dispose pair is moved to x ±140, replacing
                // any position set above, including the Saving and Door ones. With a selected
                // object, the menu also shows Place and the inventory count for that object's ID,
                // so a count of 3 reads "3+".
                LayerModeType layerModeType = LayerManager.Instance.GetLayerMode();
                if (layerModeType == LayerModeType.NoneByDispose || layerModeType == LayerModeType.ObjectMove || layerModeType == LayerModeType.ObjectSelect)
                {
                    if (selectedObject != null)
                    {
                        int count = Single.User.GetObjectInventoryCountByID(selectedObject.GetID());
                        SetAmountText(count.ToString());

                        Image_Amount.gameObject.SetActive(true);
                        Button_Place.gameObject.SetActive(true);
                    }

                    Button_Rotate.transform.localPosition = new Vector3(PosX2, PosY, Button_Rotate.transform.localPosition.z);
                    Button_Dispose.transform.localPosition = new Vector3(PosX2 * -1, PosY, Button_Rotate.transform.localPosition.z);
                }
            }
            	
            // Buttons are enabled before OPENED is dispatched, so listeners see a usable menu.
            SetEnable(true);
            DispatchEvent(new BaseEvent(BaseEvent.OPENED, gameObject));


            // The layout button stays hidden while this menu is open; Close shows it again.
            Single.UIRestaurant.Indicator_LayoutUI.Button_Layout.gameObject.SetActive(false);
        }
    }

    public void Close()
    {
        if (m_isOpened)
        {
            m_isOpened = false;
            // Hides the menu by scaling it to (0, 0, 1) rather than deactivating it, so the
            // GameObject keeps running.
            m_transform.localScale = new Vector3(0f, 0f, 1f);
            SetEnable(false);
            Button_Dispose.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
            Button_Rotate.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
            Button_Purchase.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
            Button_Place.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
            if(Button_Cancel != null)
                Button_Cancel.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
            DispatchEvent(new BaseEvent(BaseEvent.CLOSE, gameObject));

            Single.UIRestaurant.Indicator_LayoutUI.Button_Layout.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the text with a trailing "+"; for example, "3" is shown as "3+".
    /// </summary>
    public void SetAmountText(string _text)
    {
        if (!Text_Amount.text.Equals(_text))
        {
            Text_Amount.text = _text + "+";
        }
    }

    /// <summary>
    /// Cuts the text at the first "+", so "3+" returns "3"; text without a "+" is returned
    /// unchanged.
    /// </summary>
    public string GetAmountText()
    {
        string result = Text_Amount.text;

        int index = result.IndexOf("+");

        if (index != -1)
        {
            result = Text_Amount.text.Substring(0, index);
        }

        return result;
    }

    public void SetObjectPos(Vector3 _objectPos)
    {
        Vector3 topos = m_transform.localPosition;
        topos.x = _objectPos.x;
        // Keeps z and places the menu above the object by 60 divided by the zoom ratio; at a ratio
        // of 2, it sits 30 units up.
        topos.y = _objectPos.y + HEIGHT_VELOCITY / CameraManager.Instance.GetZoomRatio();

        // The transform is written only when the target position differs from the current one.
        if (!m_transform.localPosition.Equals(topos))
        {
            m_transform.localPosition = topos;
        }
    }       
       
    private void onSelectedButtons(BaseEvent _event)
    {
        // Nothing happens unless the event target has a DispatcherObject and LayerManager has a
        // selected object.
        DispatcherObject buttonEvent = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

        if (buttonEvent != null)
        {
            BaseObject selectedObject = LayerManager.Instance.GetSelectedObject();

            if (selectedObject != null)
            {
                uint id = selectedObject.GetID();
                Grid objectpos = selectedObject.GetCurrentGrid();
                Grid previousPos = LayerManager.Instance.GetSelectedObjectPreviousGrid();

                ObjectInfo objectInfo = Single.Table.GetObjectInfo(id);

                // All buttons are disabled before any action; every branch that rejects the action
                // calls SetEnable(true) again.
                SetEnable(false);

		 		if (buttonEvent == Button_Dispose)
				{
                    // Doors and Saving objects are not sent to storage: the selection is rolled
                    // back and the layout indicator is re-enabled. Other categories are stored
                    // through UIRestaurant.
                    if (objectInfo.Category == ObjectCategory.Door || objectInfo.Category == ObjectCategory.Saving)
                    {
                        LayerManager.Instance.RollbackSelectedObject();
                        Single.UIRestaurant.Indicator_LayoutUI.SetEnable(true);
                    }
                    else
                    {
                        if (Single.UIRestaurant != null)
                        {
                            Single.UIRestaurant.StoreObject();
                        }
                    }
                 }
        		else if (buttonEvent == Button_Place)
        		{
                    if (LayerManager.Instance.IsValidObjectPos())
                    {
                        // Objects other than Matt may not be placed with their grid at (0, 0).
                        if (objectInfo.Category != ObjectCategory.Matt && objectpos.X == 0 && objectpos.Y == 0)
                        {
                            SetEnable(true);
                            return;
                        }
                        // The footprint comes from GridSize, with X and Y swapped for the
                        // Front_Right and Rear_Left directions; a 2x1 object facing Front_Right is
                        // checked as 1x2.
                        int x = objectInfo.GridSize.X;
                        int y = objectInfo.GridSize.Y;

                        if (selectedObject.GetDirection() == ObjectDirection.Front_Right || selectedObject.GetDirection() == ObjectDirection.Rear_Left)
                        {
                            int value = x;
                            x = y;
                            y = value;
                        }

                        // Every footprint cell objectpos-(i, j) must be empty or hold the selected
                        // object itself, must have no negative coordinate, and must not be (0, 0).
                        // For example, an object at (3, 2) of size 2x2 checks (3, 2), (3, 1), (2,
                        // 2) and (2, 1).
                        if (!objectInfo.Category.Equals(ObjectCategory.Matt))
                        {
                            for (int i = 0; i < x; ++i)
                            {
                                for (int j = 0; j < y; ++j)
                                {
                                    Grid checkpos = objectpos - new Grid(i, j);

                                    if (
                                   ((LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(objectpos - new Grid(i, j)) != null) &&
                                     LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(objectpos - new Grid(i, j)) != selectedObject)
                                    || (objectpos.X - i < 0 || objectpos.Y - j < 0) || (checkpos.X == 0 && checkpos.Y == 0))
                                        {
                                            SetEnable(true);
                                            return;
                                        }
                                }
                            }
                        }

                        // Placement is refused while LayerManager reports a multi-touch.
                        if (LayerManager.Instance.IsMultiTouched() == true)
                        {
                            SetEnable(true);
                            return;
                        }

                        // Commits the placement; the menu buttons stay disabled on this path.
                        LayerManager.Instance.processDisposeObject(true);
                    }

                    else
                        SetEnable(true);


                }
                else if (buttonEvent == Button_Rotate)
                {
                    // Rotation is left to whoever listens for CHANGE, and the buttons are
                    // re-enabled right away.
                    eventType = BaseEvent.CHANGE;
                    DispatchEvent(new BaseEvent(eventType, gameObject));
                    SetEnable(true);
                }
                else if (buttonEvent == Button_Purchase)
                {
             	    // Door purchases skip the position checks and go to a confirmation popup
             	    // priced from the layout store entry of the item selected in the layout panel.
             	    // The count is 1, so the total equals the unit price.
             	    if (objectInfo.Category.Equals(Cook2.ObjectCategory.Door))
                    {   
						eventType = BaseEvent.CONFIRM;
						LayoutStoreInfo layoutStoreInfo = Single.Table.GetLayoutStoreInfo(Single.UIRestaurant.GetSelectedItemInfoFromLayoutPanel().LayoutStoreIndex);

						Single.GameScene.RequestServing(false);

					    TradeObjectInfo tradeObjectInfo = new TradeObjectInfo();
					    tradeObjectInfo.m_SelectObject = selectedObject;
					    tradeObjectInfo.m_ObjectInfo = objectInfo;
					    tradeObjectInfo.m_TradeKind = TradePanel.TRADE_KIND.BUY;
					    tradeObjectInfo.m_Count = 1;
					    tradeObjectInfo.m_Price = (int)layoutStoreInfo.Price;
					    tradeObjectInfo.m_TotalPrice = tradeObjectInfo.m_Price;
						
					    Single.UIPanel.OpenPopup<TradeCheckPanel>(delegate(TradeCheckPanel w)
					    {
						    // Removing each handler before adding it keeps the popup from holding
						    // two registrations after repeated purchases.
						    w.RemoveEventListener(BaseEvent.CONFIRM, Single.UIRestaurant.onEventObjectDisposeMenu);
						    w.AddEventListener(BaseEvent.CONFIRM, Single.UIRestaurant.onEventObjectDisposeMenu);
						    w.RemoveEventListener(BaseEvent.CHANGE, Single.UIRestaurant.onEventObjectDisposeMenu);
						    w.AddEventListener(BaseEvent.CHANGE, Single.UIRestaurant.onEventObjectDisposeMenu);
						    w.OnSet(TradePanel.TRADE_KIND.BUY, tradeObjectInfo);
					    }
					    );
               		}
                    else if (LayerManager.Instance.IsValidObjectPos())
                    {
                        // Other purchases pass the same origin, footprint and multi-touch checks
                        // as Place before buying.
                        if (objectInfo.Category != ObjectCategory.Matt && objectpos.X == 0 && objectpos.Y == 0)
                        {
                            SetEnable(true);
                            return;
                        }

                        int x = objectInfo.GridSize.X;
                        int y = objectInfo.GridSize.Y;

                        if (selectedObject.GetDirection() == ObjectDirection.Front_Right || selectedObject.GetDirection() == ObjectDirection.Rear_Left)
                        {
                            int value = x;
                            x = y;
                            y = value;
                        }

                        if (!objectInfo.Category.Equals(ObjectCategory.Matt))
                        {
                            for (int i = 0; i < x; ++i)
                            {
                                for (int j = 0; j < y; ++j)
                                {
                                    Grid checkpos = objectpos - new Grid(i, j);

                                    if (
                                    ((LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(objectpos - new Grid(i, j)) != null) &&
                                      LayerManager.Instance.getInteriorLayer().GetDisposeObjectByGrid(objectpos - new Grid(i, j)) != selectedObject)
                                        || (objectpos.X - i < 0 || objectpos.Y - j < 0) || (checkpos.X == 0 && checkpos.Y == 0))
                                    {
                                        SetEnable(true);
                                        return;
                                    }
                                }
                            }
                        }

                        if (LayerManager.Instance.IsMultiTouched() == true)
                        {
                            SetEnable(true);
                            return;
                        }

						eventType = BaseEvent.OPEN;
						// With a non-empty auth token, the trade panel opens and its CLOSE and
						// COMPLETE events are routed to onEventPurcahase and the UI handlers.
						// Without a token, OPEN is dispatched to this menu's listeners instead.
						if (!Single.User.AuthToken.Equals(string.Empty))
						{
							// Layer mode is reset to None while the trade panel is up.
							LayerManager.Instance.SetLayerMode(LayerModeType.None);
							Single.UIRestaurant.AddEventListener(BaseEvent.COMPLETE, onEventPurcahase);
							Single.UIPanel.AddEventListener(BaseEvent.COMPLETE, Single.UIRestaurant.onEvent);
							Single.UIPanel.AddEventListener(BaseEvent.CLOSE, Single.UIRestaurant.onEvent);
							Single.UIPanel.Get<TradePanel>().AddEventListener(BaseEvent.CLOSE, onEventPurcahase);
							Single.UIPanel.Get<TradePanel>().AddEventListener(BaseEvent.COMPLETE, Single.UIPanel.onEvent);
							Single.UIPanel.OpenPopup<TradePanel>(delegate(TradePanel w)
							{    
								w.SetObjectInfo(objectInfo);
								w.SetTradeKind(TradePanel.TRADE_KIND.BUY);
							}
							);
						}
						else {
						    DispatchEvent(new BaseEvent(eventType, gameObject));
						}
                    }

                    else
                        SetEnable(true);
                }
                else if (buttonEvent == Button_Cancel)
                {
                    // Cancel returns to the layout panel; this menu's buttons stay disabled.
                    Single.UIRestaurant.Indicator_LayoutUI.SetEnable(true);
                    Single.UIRestaurant.OpenLayoutPanel();
                }
            


			}
		}
    }


    /// <summary>
    /// Coroutine that waits one frame at a time until the web layer has no pending sends, then
    /// hooks onCompleteBuyItem and sends the buy request with the next protocol sequence.
    /// </summary>
    IEnumerator CheckBuyCobject (int _count, int _type, uint _objectid, int _price)
    {   
        while(Single.Web.GetServerSendCount() > 0)
        {
          yield return null;
        }
        
        if (Single.Web.GetServerSendCount() == 0)
        {
          Single.Web.AddEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteBuyItem);
          Single.Web.RequestBuyCobject(_count, _type, _objectid, _price, Single.Web.GetProtocolSeq());
        }
    }

	/// <summary>
	/// Success needs Result 0 and a non-empty payload; the first returned unique ID is then added
	/// to the inventory under the layout panel's selected object ID, and CONFIRM is dispatched. Any
	/// other outcome only closes the loading panel. Both paths remove the listener, so it handles
	/// one response.
	/// </summary>
	private void onCompleteBuyItem(BaseEvent _event)
	{
		string result = Single.Web.GetStringResultData(Cook2Network.PROTODEF.BuyCobject);
		GameProtocol.RES_BUYCOBJECT resBuyCobject = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.RES_BUYCOBJECT>(result);


		if (resBuyCobject != null)
			{
			if (resBuyCobject.Result == 0 && !string.IsNullOrEmpty(result))
			{	

				Single.Web.RemoveEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteBuyItem);
				LayoutItemInfo itemInfo = Single.UIRestaurant.GetSelectedItemInfoFromLayoutPanel();
				Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(resBuyCobject.CobjectUniqueIdList[0], itemInfo.ObjectID));
				Single.UIGlobal.CloseLoadingPanel();
				Single.UIRestaurant.SetEnable(true);
				DispatchEvent(new BaseEvent(BaseEvent.CONFIRM, gameObject));
				return;
			}
		}

		Single.UIGlobal.CloseLoadingPanel();
		Single.Web.RemoveEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteBuyItem);
	}

	/// <summary>
	/// Unhooks itself from all three sources before acting, so only the first CLOSE or COMPLETE is
	/// handled. CLOSE becomes CANCEL and COMPLETE becomes CREATE; any other event type is dropped
	/// after the unhooking.
	/// </summary>
	public void onEventPurcahase(BaseEvent _event)
	{
        Single.UIRestaurant.RemoveEventListener(BaseEvent.COMPLETE, onEventPurcahase);
        Single.UIPanel.Get<TradePanel>().RemoveEventListener(BaseEvent.CLOSE, onEventPurcahase);
        Single.UIPanel.Get<TradeCheckPanel>().RemoveEventListener(BaseEvent.CLOSE, onEventPurcahase);
		switch (_event.GetEventType())
		{
		case BaseEvent.CLOSE:
			DispatchEvent(new BaseEvent(BaseEvent.CANCEL, gameObject));
			break;
		
		case BaseEvent.COMPLETE:
			DispatchEvent(new BaseEvent(BaseEvent.CREATE, gameObject));
			break;
		}
	}
}
