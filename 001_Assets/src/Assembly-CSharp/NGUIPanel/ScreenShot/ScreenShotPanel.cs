/*
 * Shows a set of layout slot buttons, each with a saved layout's sky and island images and its
 * save time, and lets the player save the current layout into a slot, load a saved one, or buy a
 * new slot. A button event enters onSelectedButtons, which records the slot in the static
 * m_selectedSlotIndex and the pending action in m_WarningText, then opens a message box; its OK
 * answer in onEventMessagePopup starts the matching request. Each request coroutine waits until
 * Single.Web reports no pending sends, subscribes a handler to "common web complete", then sends;
 * each handler unsubscribes itself and applies the result. A load goes on through object restore,
 * option effects, a layer clear and reinitialize, and a path check of loaded foods, whose IDs wait
 * in m_checkingFoodUniqueIDList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScreenShotPanel : BasePanel {

	/// <summary>
	/// Keys for Single.Table.GetString that supply the message box texts for each action in
	/// onSelectedButtons.
	/// </summary>
	private const uint STRING_CHANGE_LAYOUT		 = 6010009;
	private const uint STRING_SAVE_PRESENT_LAYOUT = 6010008;
	private const uint STRING_NO_LAYOUT			 = 6010011;
	private const uint STRING_SLOT_BUY			 = 6010012;

	public ScreenShotPanelItemButton[]	Button_ScreenShot;
	/// <summary>
	/// Static, so every instance shares it and it outlives a single opening of the panel. The
	/// asynchronous handlers index Button_ScreenShot with it when a response arrives, so it must
	/// still name the clicked slot at that point. onSelectedButtons sets it to -1 when the event
	/// target matches no button.
	/// </summary>
	public static int					m_selectedSlotIndex;
	public ScreenShotWarningPanel		Panel_Warning = null;
	/// <summary>
	/// The confirmation that is currently pending. onSelectedButtons writes it before opening the
	/// message box, and the popup or warning panel answer reads it to choose the request.
	/// </summary>
	private Cook2.WarningMessageText	m_WarningText;

	public UnityEngine.RectTransform	m_RectContent = null;
	public UnityEngine.RectTransform	m_ScrollRect  = null;

    /// <summary>
    /// Food unique IDs gathered while a loaded layout is applied. onInitializeLayerManager empties
    /// it while checking whether each food's object can reach the grid origin.
    /// </summary>
    private List<ulong> m_checkingFoodUniqueIDList = new List<ulong>();

	#region Overried
    public override void Awake()
    {
        base.Awake();
    }
    #endregion
	
	#region Public methods
	/// <summary>
	/// Returns the shared static index, which is -1 after a click that matched no button.
	/// </summary>
	public int GetSelectedSlot()
	{
		return	m_selectedSlotIndex;
	}
	
	public override void SetEnable (bool _enable)
	{
		base.SetEnable (_enable);
	}
	#endregion
	
	#region Protected Methods
	/// <summary>
	/// Every button gets save and load listeners. A button whose shot indicator is inactive also
	/// gets the "screenshot newslot" listener, and its indicator is switched on around the
	/// registration and off again, so it ends inactive as before.
	/// </summary>
	protected override void Initialize()
	{
		for(int _i = 0 ; _i < this.Button_ScreenShot.Length; _i++)
		{
			if(this.Button_ScreenShot[_i].Indicator_Shot.activeSelf == false)
			{
				this.Button_ScreenShot[_i].Indicator_Shot.SetActive(true);
				
				this.Button_ScreenShot[_i].AddEventListener("screenshot save", onSelectedButtons);
				this.Button_ScreenShot[_i].AddEventListener("screenshot load", onSelectedButtons);
				this.Button_ScreenShot[_i].AddEventListener("screenshot newslot", onSelectedButtons);
				
				this.Button_ScreenShot[_i].Indicator_Shot.SetActive(false);
			}
			else
			{
				this.Button_ScreenShot[_i].AddEventListener("screenshot save", onSelectedButtons);
				this.Button_ScreenShot[_i].AddEventListener("screenshot load", onSelectedButtons);
			}

			SetLocalPos(GetLocalPos());
		}

		// The warning panel object is activated here if it is not active in the hierarchy.
		if (Panel_Warning.gameObject.activeInHierarchy.Equals(false))
		{
			Panel_Warning.gameObject.SetActive(true);
		}
		
        base.Initialize();
	}
	
	/// <summary>
	/// Assigns only when the new position differs from the current one.
	/// </summary>
	public void SetLocalPos (Vector3 _localPos)
	{
		if (this.m_RectContent.localPosition.Equals(_localPos) == false)
		{
			this.m_RectContent.localPosition = _localPos;
		}

	}
	
	public Vector3 GetLocalPos()
	{
		return this.m_RectContent.localPosition;
	}

	/// <summary>
	/// The loading panel covers the slot refresh. The layout indicator shown here is hidden again
	/// in onStartDismiss.
	/// </summary>
	protected override void onStartBringIn()
	{
		Single.UIGlobal.OpenLoadingPanel();
		this.SetLocalPos (GetLocalPos());
		SetEnable(true);

		RefreshSlotInfo();

		Single.UIRestaurant.SetLayoutIndicatorVisible(true);
		Single.UIGlobal.CloseLoadingPanel();
		
		base.onStartBringIn();
	}
	
	/// <summary>
	/// Works in four passes. First it clears every button's time text and images and collects the
	/// saved entries. Next it resets the first MapSlotCount buttons. Then it draws each saved entry
	/// on the button whose index equals its Slot. Last it activates the shot indicator of every
	/// owned slot. MapSlotCount must not exceed Button_ScreenShot.Length, or the indexing in the
	/// second and fourth passes throws.
	/// </summary>
	public void RefreshSlotInfo()
	{
		List<GameProtocol.NMapScreenShot> resultList	= new List<GameProtocol.NMapScreenShot>();

		for(int i = 0; i < Button_ScreenShot.Length; ++i)
		{
			Button_ScreenShot[i].Text_Time.text = string.Empty;
			Button_ScreenShot[i].Image_Sky.sprite = null;
			Button_ScreenShot[i].Image_Sky.gameObject.SetActive(false);
			Button_ScreenShot[i].Image_Island.sprite = null;
			Button_ScreenShot[i].Image_Island.gameObject.SetActive(false);

			// An empty SaveDate marks an unused slot, so only entries with a save time go into
			// resultList.
			GameProtocol.NMapScreenShot mapScreenShot = Single.User.GetMapScreenShotListBySlot(i);
			if(! mapScreenShot.SaveDate.Equals(string.Empty))
			{
				resultList.Add(mapScreenShot);
			}
		}
		
		// Only the owned slots, the first MapSlotCount buttons, get their empty indicator hidden
		// here.
		for(int i = 0; i < Single.User.MapSlotCount; ++i)
		{
			Button_ScreenShot[i].SetIndicatorEmptyVisible(false);
			Button_ScreenShot[i].Image_Sky.gameObject.SetActive(false);
			Button_ScreenShot[i].Image_Island.gameObject.SetActive(false);
			Button_ScreenShot[i].Text_Time.text = string.Empty;
		}
		
		
		for(int i = 0; i < resultList.Count; ++i)
		{
			//출력해야 할 슬롯 번호에 맞는 데이터를 출력한다.
			for(int j = 0; j < Button_ScreenShot.Length; ++j)
			{
				// The match is by value: an entry with Slot 2 fills Button_ScreenShot[2], and an
				// entry whose Slot has no button is never drawn.
				if(resultList[i].Slot == j)
				{
					if(Button_ScreenShot[j].Indicator_Shot.activeSelf == false)
					{
						Button_ScreenShot[j].Indicator_Shot.gameObject.SetActive(true);
					}


					// On BFloor1 only the time text is filled; the sky and island images stay
					// hidden, matching onCompleteSaveMap, which stores zero object IDs for that
					// floor.
					if(Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1)
					{
						ObjectInfo objectInfo=null;

						// 하늘을 이미지 등록한다.
						objectInfo = Single.Table.GetObjectInfo(resultList[i].SkyObjectId);
						Button_ScreenShot[j].Image_Sky.gameObject.SetActive(true);
						Button_ScreenShot[j].Image_Sky.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
						// If the sprite lookup returns nothing, the image object is hidden again
						// rather than shown empty.
						if(Button_ScreenShot[j].Image_Sky.sprite == null)
						{
							Button_ScreenShot[j].Image_Sky.gameObject.SetActive(false);
						}
	                     
						// 바다를 이미지 등록한다.
						objectInfo = Single.Table.GetObjectInfo(resultList[i].IslandObjectId);
						Button_ScreenShot[j].Image_Island.gameObject.SetActive(true);
						Button_ScreenShot[j].Image_Island.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
						if(Button_ScreenShot[j].Image_Island.sprite == null)
						{
							Button_ScreenShot[j].Image_Island.gameObject.SetActive(false);
						}

						Button_ScreenShot[j].SetEnableSaveImage(true);
					}

					//저장 시간
					string saveDate = resultList[i].SaveDate;
					// Cuts at the last colon to drop the seconds, so "12:30:45" becomes "12:30". A
					// date with no colon is kept whole.
					int tmp = saveDate.LastIndexOf(":");
					if(tmp != -1)
					{
						saveDate = saveDate.Substring(0, tmp);
					}

					// The label text comes from string table entry 6010040, followed by a space
					// and the trimmed date.
					Button_ScreenShot[j].Text_Time.text = Single.Table.GetString(6010040u)+ " " +  saveDate;
					Button_ScreenShot[j].SetIndicatorEmptyVisible(false);

					break;
				}
			}
		}

		for(int i = 0; i < Single.User.MapSlotCount; ++i)
		{
			if(Button_ScreenShot[i].Indicator_Shot.activeSelf == false)
			{
				Button_ScreenShot[i].Indicator_Shot.SetActive(true);
			}

			// When no slot holds saved data, the save image is switched off on every owned slot.
			if(resultList.Count == 0)
			{
				Button_ScreenShot[i].SetEnableSaveImage(false);
				Button_ScreenShot[i].SetEnableSaveImage(false);
			}
		}
	}

	protected override void onStartDismiss()
	{
		base.onStartDismiss();
		
		Single.UIRestaurant.SetLayoutIndicatorVisible(false);
	}
	
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		
	}
	
	/// <summary>
	/// The panel is disabled only after the dismiss transition has ended.
	/// </summary>
	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();

		this.SetLocalPos (GetLocalPos());
		SetEnable(false);
	}
	#endregion
	
	#region Private Methods
	/// <summary>
	/// Finds the clicked slot by comparing the event's DispatcherObject with each button reference,
	/// then chooses the warning kind and text from the event name and the slot's saved data. An
	/// event name outside the three cases leaves messageText empty, so no message box opens.
	/// </summary>
	private void onSelectedButtons(BaseEvent _event)
	{
		if(SelectServerSetting.m_ShowLog)
			Debug.Log("screen panel onSelectedButtons");
		
		DispatcherObject dispatcherObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

		if (dispatcherObject != null)
		{
			m_selectedSlotIndex = -1;

			string	eventName = _event.GetEventType();
			for(int i = 0; i < Button_ScreenShot.Length; ++i)
			{
				if(dispatcherObject == Button_ScreenShot[i])
				{
					m_selectedSlotIndex = i;
					break;
				}
			}
			
			// Nothing happens when the target matched no button and the index stayed -1.
			if(0 <= m_selectedSlotIndex)
			{
				string messageText = string.Empty;
				bool noDataSave = false;

				GameProtocol.NMapScreenShot	mapScreenShot	=	Single.User.GetMapScreenShotListBySlot(m_selectedSlotIndex);

				switch (eventName)
				{
				case "screenshot save":
					// Saving into an empty slot and saving over an existing one are recorded as
					// different warning kinds, SAVE_PRESENT_LAYOUT and CHANGE_LAYOUT.
					if(mapScreenShot.SaveDate.Equals(string.Empty))
					{
						m_WarningText = Cook2.WarningMessageText.SAVE_PRESENT_LAYOUT;
						messageText = Single.Table.GetString((uint)STRING_SAVE_PRESENT_LAYOUT);
					}
					else
					{
						m_WarningText = Cook2.WarningMessageText.CHANGE_LAYOUT;
						messageText = Single.Table.GetString((uint)STRING_SAVE_PRESENT_LAYOUT);
					}
							
					break;

				case "screenshot load":
					// Loading an empty slot gets an OK-only box. onEventMessagePopup has no case
					// for NO_LAYOUT, so confirming it does nothing further.
					if(mapScreenShot.SaveDate.Equals(string.Empty))
					{
						noDataSave = true;

						m_WarningText = Cook2.WarningMessageText.NO_LAYOUT;
						messageText = Single.Table.GetString((uint)STRING_NO_LAYOUT);
					}
					else
					{
						m_WarningText = Cook2.WarningMessageText.PULL_LAYOUT;
						messageText = Single.Table.GetString((uint)STRING_CHANGE_LAYOUT);
					}
					break;

				case "screenshot newslot":
					m_WarningText = Cook2.WarningMessageText.SLOT_BUY;
					messageText = Single.Table.GetString((uint)STRING_SLOT_BUY);
					break;
				}

				if(string.IsNullOrEmpty(messageText) == false)
				{
					MESSAGE_BOX_TYPE msgBoxType	=	MESSAGE_BOX_TYPE.OK_CANCEL;
					if(noDataSave)
						msgBoxType = MESSAGE_BOX_TYPE.OK;
					
					Single.UIRestaurant.OpenMessageBox(messageText, msgBoxType, onEventMessagePopup);
				}
			}
		}
	}


	/// <summary>
	/// Acts only on OK. The branch is chosen from m_WarningText, which was set just before the box
	/// opened.
	/// </summary>
	private void onEventMessagePopup(bool _result)
	{
		if(_result == true)
		{
			switch(m_WarningText)
			{
				case Cook2.WarningMessageText.SAVE_PRESENT_LAYOUT:
				case Cook2.WarningMessageText.CHANGE_LAYOUT:
				// The listener is registered before RequestMultiDisposeCobject. If that call
				// returns true, onCompleteMultiObject starts the save once its response arrives.
				// If it returns false, the listener is removed and the save starts at once, with
				// the loading panel reopened.
				Single.Web.AddEventListener("common web complete", onCompleteMultiObject);
				Single.UIGlobal.OpenLoadingPanel();
				bool requestMultiDispose = Single.UIRestaurant.RequestMultiDisposeCobject();
				
				if (requestMultiDispose == false)
				{
					Single.UIGlobal.CloseLoadingPanel();
					Single.Web.RemoveEventListener("common web complete", onCompleteMultiObject);
					
					//아이템이 사라지는 현상을 방지하기 위해서 loading을 붙여준다.
					Single.UIGlobal.OpenLoadingPanel();
					StartCoroutine(CheckRequestSaveMap(m_selectedSlotIndex));
				}
				
				break;
				case Cook2.WarningMessageText.PULL_LAYOUT:
					StartCoroutine(CheckRequestLoadMap(m_selectedSlotIndex));
					break;
				case Cook2.WarningMessageText.SLOT_BUY:
					// The Ruby check uses the same 10 that is passed as the price to
					// CheckRequestBuyMapSlot. Below it, a second box offers the shop through
					// OpenShopPanelFromScreenshotPanel instead of sending the purchase.
					if(Single.User.Ruby < 10)
					{
						string messageText = Single.Table.GetString (1010008u);  
						Single.UIRestaurant.OpenMessageBox( messageText,  MESSAGE_BOX_TYPE.OK_CANCEL, Single.UIRestaurant.OpenShopPanelFromScreenshotPanel);
					}
					else
					{
						Single.GameScene.RequestServing(false);
						StartCoroutine(CheckRequestBuyMapSlot(m_selectedSlotIndex, 10, 1));
					}
					
					break;

			}
		}
	}

	private void onSelectedUserInfoButton(BaseEvent _event)
	{
		DispatcherObject dispatcherObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

		if (dispatcherObject != null)
		{
			string	eventName = string.Empty;
			
			if(! eventName.Equals(string.Empty))
			{
				DispatchEvent(new BaseEvent(eventName, this));
			}
		}
	}

	/// <summary>
	/// Any failure, whether a null parse, a nonzero Result or an empty response string, only
	/// removes the listener. "common web complete" is shared by every request, so a handler left
	/// subscribed would also run on later unrelated responses.
	/// </summary>
	private void onCompleteBuyMapSlot(BaseEvent _event)
	{
		string stringResult = Single.Web.GetStringResultData(Cook2Network.PROTODEF.BuyMapSlot);
		GameProtocol.Res_BuyMapSlot resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_BuyMapSlot>(stringResult);
		
		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(stringResult))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteBuyMapSlot);
			return;
		}

		Single.Web.RemoveEventListener("common web complete", onCompleteBuyMapSlot);

		// On success the bought slot's shot indicator is shown. The current floor's MapSlotCount
		// is then replaced with the server count, so the next RefreshSlotInfo covers the new slot.
		Button_ScreenShot[m_selectedSlotIndex].Indicator_Shot.gameObject.SetActive(true);
		Button_ScreenShot[m_selectedSlotIndex].SetIndicatorEmptyVisible(false);

		CKGoodsUpdater goodsUpdater = new CKGoodsUpdater();
		goodsUpdater.TotalGoods(resultData.TotalGoods);
		
		int playerMapSlotCount				= resultData.PlayerMapSlotCount;
		GameProtocol.NMapInfo	mapInfo		= Single.User.GetMapInfo(Single.User.m_eCurFloor);
		mapInfo.MapSlotCount	= playerMapSlotCount;
		Single.User.ModifyMapInfo(mapInfo);


		// The screenshot list is fetched again, and OnRefreshScreenShotPanel redraws all slots
		// once it arrives.
		Single.Web.AddEventListener("common web complete", OnRefreshScreenShotPanel);
		Single.Web.RequestGetMapScreenShot2(Single.Web.GetProtocolSeq(), null);
	}

	private void OnRefreshScreenShotPanel(BaseEvent _event)
	{
		string stringResult = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetMapScreenShot);
		GameProtocol.Res_GetMapScreenShot resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetMapScreenShot>(stringResult);
		
		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(stringResult))
		{
			Single.Web.RemoveEventListener("common web complete", OnRefreshScreenShotPanel);
			return;
		}
		
		Single.Web.RemoveEventListener("common web complete", OnRefreshScreenShotPanel);

		RefreshSlotInfo();
	}
	
	/// <summary>
	/// Applies a successful save locally. The selected button gets the server's save time. A new
	/// entry is added to user data with the first disposed sky and island object IDs, or zeros on
	/// BFloor1, and the images are drawn from those IDs. After that the disposed objects are sent
	/// again through RequestMultiDisposeCobject.
	/// </summary>
	private void onCompleteSaveMap(BaseEvent _event)
	{
		string stringResult = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SaveMap);
		GameProtocol.Res_SaveMap resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SaveMap>(stringResult);

		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(stringResult))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteSaveMap);
			return;
		}
		
		Single.Web.RemoveEventListener("common web complete", onCompleteSaveMap);

		//Slot의 텍스트 정보.

		//서버와 시간 차이가 생기는 것을 방지하기 위해, 서버의 저장 시간을 사용한다.
		//저장 시간은 예: 2013-02-11 20:06:56과 같은 형식일 것이다. 문자를 자르자.
		string saveDate = resultData.SaveDate;
		int tmp = saveDate.LastIndexOf(":");
		if(tmp != -1)
		{
			saveDate = saveDate.Substring(0, tmp);
		}

		Button_ScreenShot[m_selectedSlotIndex].Text_Time.text = Single.Table.GetString(6010040u) + " " + saveDate;

		// Off BFloor1 the code reads element 0 of both lists, so at least one sky object and one
		// island object must be disposed there, or the indexing throws.
		List<Cook2.UserObjectDisposeInfo>	disposeSkyList		= Single.User.GetDisposeObjectListByObjectCategory(Cook2.ObjectCategory.Sky);
		List<Cook2.UserObjectDisposeInfo>	disposeIslandList	= Single.User.GetDisposeObjectListByObjectCategory(Cook2.ObjectCategory.Island);

		if(Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1)
		{
			GameProtocol.NMapScreenShot mapScreenShot	=	new GameProtocol.NMapScreenShot();
			mapScreenShot.Slot							=	resultData.Slot;
			mapScreenShot.SaveDate						=	resultData.SaveDate;
			mapScreenShot.SkyObjectId					=	disposeSkyList[0].ObjectID;
			mapScreenShot.IslandObjectId				=	disposeIslandList[0].ObjectID;
			mapScreenShot.Location						=	(int)Single.User.m_eCurFloor;
			
			Single.User.AddMapScreenShot(mapScreenShot);
		}
		else
		{	// 1층의 경우 배경이 없다.
			GameProtocol.NMapScreenShot mapScreenShot	=	new GameProtocol.NMapScreenShot();
			mapScreenShot.Slot							=	resultData.Slot;
			mapScreenShot.SaveDate						=	resultData.SaveDate;
			mapScreenShot.SkyObjectId					=	0;
			mapScreenShot.IslandObjectId				=	0;
			mapScreenShot.Location						=	(int)Single.User.m_eCurFloor;
			
			Single.User.AddMapScreenShot(mapScreenShot);
		}
		
		if(Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1)
		{
			ObjectInfo objectInfo=null;
			
			//Sky
			objectInfo = Single.Table.GetObjectInfo(disposeSkyList[0].ObjectID);
			Button_ScreenShot[m_selectedSlotIndex].Image_Sky.gameObject.SetActive(true);
			Button_ScreenShot[m_selectedSlotIndex].Image_Sky.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);

			//Island
			objectInfo = Single.Table.GetObjectInfo(disposeIslandList[0].ObjectID);
			Button_ScreenShot[m_selectedSlotIndex].Image_Island.gameObject.SetActive(true);
			Button_ScreenShot[m_selectedSlotIndex].Image_Island.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
		}

		Button_ScreenShot[m_selectedSlotIndex].SetEnableSaveImage(true);
		
		//서버에 정보를 넣는다
		Single.UIRestaurant.RequestMultiDisposeCobject();
	}

    /// <summary>
    /// Removes all three of its warning panel listeners first, so a single answer is handled once.
    /// The slot is taken from the event target. If no button matches, m_selectedSlotIndex keeps its
    /// earlier value. The confirm branches repeat the actions of onEventMessagePopup for each
    /// warning kind.
    /// </summary>
    private void onEventWarningPanel(BaseEvent _event)
	{
		if(SelectServerSetting.m_ShowLog)
			Debug.Log("onEventWarningPanel");
		
		Panel_Warning.RemoveEventListener ("confirm", onEventWarningPanel);
		Panel_Warning.RemoveEventListener ("cancel", onEventWarningPanel);
		Panel_Warning.RemoveEventListener ("close", onEventWarningPanel);
		
		SetEnable(true);
		
		DispatcherObject dispatcherObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		int i;
		for(i = 0; i < Button_ScreenShot.Length; ++i)
		{
			if(dispatcherObject == Button_ScreenShot[i])
			{
				m_selectedSlotIndex = i;
				break;
			}
		}

		string	eventName = _event.GetEventType();

		if(! eventName.Equals(string.Empty))
		{
			if(SelectServerSetting.m_ShowLog)
				Debug.Log(eventName);

			if (eventName.Equals("cancel"))
			{
				Panel_Warning.Dismiss();
			}
			else if(eventName.Equals("confirm"))
			{

				if(m_WarningText == Cook2.WarningMessageText.SAVE_PRESENT_LAYOUT || 
				    m_WarningText == Cook2.WarningMessageText.CHANGE_LAYOUT)
				{
					Single.Web.AddEventListener("common web complete", onCompleteMultiObject);
					Single.UIGlobal.OpenLoadingPanel();

					bool requestMultiDispose = Single.UIRestaurant.RequestMultiDisposeCobject();
					
					if (requestMultiDispose == false)
					{
						Single.UIGlobal.CloseLoadingPanel();
						Single.Web.RemoveEventListener("common web complete", onCompleteMultiObject);
						
						//아이템이 사라지는 현상을 방지하기 위해서 loading을 붙여준다.
						Single.UIGlobal.OpenLoadingPanel();
						StartCoroutine(CheckRequestSaveMap(m_selectedSlotIndex));
					}
				}
				else if(m_WarningText == Cook2.WarningMessageText.PULL_LAYOUT)
				{
					StartCoroutine(CheckRequestLoadMap(m_selectedSlotIndex));
				}
				else if(m_WarningText == Cook2.WarningMessageText.SLOT_BUY)
				{
					if(Single.User.Ruby < 10)
					{
						string messageText = Single.Table.GetString (1010008u);  
						Single.UIRestaurant.OpenMessageBox( messageText,  MESSAGE_BOX_TYPE.OK_CANCEL, Single.UIRestaurant.OpenShopPanelFromScreenshotPanel);
					}
					else
					{
						Single.GameScene.RequestServing(false);
						StartCoroutine(CheckRequestBuyMapSlot(m_selectedSlotIndex, 10, 1));				
					}
				}
			}
		}

		Panel_Warning.Dismiss();
	}

	/// <summary>
	/// Polls once per frame until Single.Web has no pending sends, so the load request never
	/// overlaps another request. The panel is then disabled and the loading panel opened until
	/// onCompleteLoadMap or a later step re-enables them.
	/// </summary>
	private IEnumerator CheckRequestLoadMap(int _slot)
	{
		while(Single.Web.GetServerSendCount() > 0)	
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.UIGlobal.OpenLoadingPanel();
			SetEnable(false);
			Single.Web.AddEventListener("common web complete", onCompleteLoadMap);
			
			Single.Web.RequestLoadMap(_slot, Single.Web.GetProtocolSeq());
		}
	}
	
	/// <summary>
	/// On failure the loading panel closes and the panel is re-enabled. On success every disposed
	/// object goes back to the inventory and each server object is placed at its grid and
	/// direction. The food states are rebuilt, and the option-effect chain starts that ends in
	/// onInitializeLayerManager.
	/// </summary>
	private void onCompleteLoadMap(BaseEvent _event)
	{
		string stringResult = Single.Web.GetStringResultData(Cook2Network.PROTODEF.LoadMap);
		GameProtocol.Res_LoadMap resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_LoadMap>(stringResult);

		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(stringResult))
		{
			Single.UIGlobal.CloseLoadingPanel();
			SetEnable(true);
			Single.Web.RemoveEventListener("common web complete", onCompleteLoadMap);
			return;
		}

		Single.User.CachedDisposeObjectList();

		Single.Web.RemoveEventListener("common web complete", onCompleteLoadMap);

		//디비에 저장된 dispisition 데이터를 설치된 데이타로 변환한다.
		if(resultData.CobjectList != null)
		{
			// The unique IDs are copied out first, so the live dispose list can be cleared before
			// each object is restored to the inventory by ID.
			List<Cook2.UserObjectDisposeInfo>	tmpDisposeObjectList = Single.User.GetDisposeObjectList();
			List<ulong> tmpCache		 = new List<ulong>();
			for(int i = 0; i < tmpDisposeObjectList.Count; ++i)
			{
				tmpCache.Add(tmpDisposeObjectList[i].ObjectUniqueID);
			}
			
			tmpDisposeObjectList.Clear();
			while(0 < tmpCache.Count)
			{
				ulong disposeUniqueID = tmpCache[0];
				tmpCache.Remove(disposeUniqueID);
				
				Single.User.RestoringObjectInvenByUnieuqID(disposeUniqueID);
			}
			
			tmpDisposeObjectList = null;
			tmpCache			 = null;
			
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("Load ScreenShot\n");
			
			for(int i = 0; i < resultData.CobjectList.Count; ++i)
			{
				GameProtocol.NCOBJECT info	=	resultData.CobjectList[i];
				
				ulong objectUniqueID		=	info.CobjectUniqueId;
				// The server's PosX and PosY become the placement grid, and the direction integer
				// is cast straight to ObjectDirection.
				Cook2.Grid gridTaget		=	new Cook2.Grid(info.PosX ,info.PosY);
				Cook2.ObjectDirection dir	=	(Cook2.ObjectDirection)info.CobjectDirection;
				
				Single.User.DisposeObjectByObjectUniqueIDAndGridAtUserObjectInvenInfo(objectUniqueID, gridTaget, dir);
				
				stringBuilder.Append(objectUniqueID + "] grid" + gridTaget + " / " + "direction(" + dir + ")");
				
				if(i < resultData.CobjectList.Count - 1)
				{
					stringBuilder.Append("\n");
				}
			}
		}
		
        // Both food stores are emptied before refilling, so foods from the previous layout cannot
        // be counted in the later path check.
        this.m_checkingFoodUniqueIDList.Clear();
		FoodStateManager.Instance.ClearFoodInfoList();
		if(resultData.FoodList != null)
		{
			if(resultData.FoodList != null && 0 < resultData.FoodList.Count)
			{
				for(int i = 0; i < resultData.FoodList.Count; ++i)
				{
					// A server state matching none of the three cases keeps this Dump default. For
					// example, an unrecognised state value is stored as Dump.
					Cook2.CFoodState	foodState = Cook2.CFoodState.Dump;// 초기화는 DUMP
					switch(resultData.FoodList[i].State)
					{
					case (int)Cook2.CFoodState.Cooking:
						foodState = Cook2.CFoodState.Cooking;
						break;
					case (int)Cook2.CFoodState.Fresh:
						foodState = Cook2.CFoodState.Fresh;
						break;
					case (int)Cook2.CFoodState.Dump:
						foodState = Cook2.CFoodState.Dump;
						break;
					}
					
					FoodStateManager.Instance.AddUserFoodInfo(resultData.FoodList[i].FoodUniqueID,
					                                          resultData.FoodList[i].RecipeUniqueId,
					                                          resultData.FoodList[i].RecipeID,
					                                          resultData.FoodList[i].CobjectUniqueID,
					                                          foodState,
					                                          resultData.FoodList[i].Amount,
					                                          resultData.FoodList[i].FoodEndTimeTicks,
					                                          resultData.FoodList[i].FreshEndTimeTicks);
					
                    this.m_checkingFoodUniqueIDList.Add(resultData.FoodList[i].FoodUniqueID);
				}
			}
		}

        // Starts the chain: the options request, then OnGetAllCobjectOptionEffectList, then
        // ClearAllLayer, then onCompleteClearLayer, then Initialize, and finally
        // onInitializeLayerManager.
        base.StartCoroutine( CheckGetAllCobjectOptionEffectList() ); 
			
		PushListManager.DeletePushCook();

		//지그재그 버그 수정.. PathFind 다시그림. --;; 설치 갯수를 갱신
		if(Single.UIRestaurant != null && Single.UIRestaurant.Indicator_LayoutUI != null)
		{
			Single.UIRestaurant.Indicator_LayoutUI.UpdateStoveCount();
		}
		if(LayerManager.Instance != null)
		{
			LayerManager.Instance.SetObjectDisposedInfoListForPathFind();	
		}
		
		//서버에 정보를 넣는다
		Single.UIRestaurant.RequestMultiDisposeCobject();
	}
	
	/// <summary>
	/// The "initialize" listener is attached before Initialize is called, so it is in place even if
	/// the event is raised before Initialize returns.
	/// </summary>
	private void onCompleteClearLayer(BaseEvent _event)
	{
		LayerManager.Instance.RemoveEventListener("complete", onCompleteClearLayer);
		
		LayerManager.Instance.AddEventListener("initialize", onInitializeLayerManager);
		LayerManager.Instance.Initialize();

	}
	
	/// <summary>
	/// Keeps each loaded food whose object can reach the grid origin. For each ID it looks up the
	/// object holding the food and that object's grid, then runs a Dijkstra search from there to
	/// Grid.Zero over the layer's occupancy map. Foods with a path are sent for server validation;
	/// if none has one, the load ends here.
	/// </summary>
	private void onInitializeLayerManager(BaseEvent _event)
	{
		LayerManager.Instance.RemoveEventListener("initialize", onInitializeLayerManager);
		Single.User.CachedDisposeObjectList();

        bool validFoodUniqueIDExisted = false;
        List<ulong> validFoodUniqueIDList = new List<ulong>();
        if (0 < this.m_checkingFoodUniqueIDList.Count) // 유효 검사할 TiD가 존재.
        {
            System.Collections.Generic.Dictionary<Cook2.Grid, bool> grid_isDisposeCookObject_dictionary = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
            while (0 < this.m_checkingFoodUniqueIDList.Count)
            {
                ulong checkingFoodUniqueID = this.m_checkingFoodUniqueIDList[0];
                this.m_checkingFoodUniqueIDList.Remove(checkingFoodUniqueID);

                ulong checkingDistributeCobjectUniqueID = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(checkingFoodUniqueID).ObjectUniqueID;
                Cook2.Grid targetGrid = Single.User.GetDisposeObjectByUniqueID(checkingDistributeCobjectUniqueID).DispositionGrid;
                // The origin entry is set to true only for this search and set back to false
                // afterwards.
                if (grid_isDisposeCookObject_dictionary.ContainsKey(Cook2.Grid.Zero()) && false == grid_isDisposeCookObject_dictionary[Cook2.Grid.Zero()])
                {
                    grid_isDisposeCookObject_dictionary[Cook2.Grid.Zero()] = true; // 임시 카운터 설정.
                }
                Cook2.IPathFinder pathFinder = new Cook2.DijkstraPathFinder(grid_isDisposeCookObject_dictionary);
                pathFinder.ComputingPath(targetGrid, Cook2.Grid.Zero()); // 레스토랑 입구까지 경로
                List<Cook2.Grid> pathGridList = pathFinder.GetFindOutPathList();
                if (null != pathGridList && 0 < pathGridList.Count)
                {
                    // A path counts only if its last grid is (0,0). A food on an object at (3,2)
                    // whose path ends at (0,0) is kept, while an empty path or one ending
                    // elsewhere drops it.
                    if (true == pathGridList[pathGridList.Count - 1].IsZero()) // 경로의 마지막이 목적지(0,0)
                    {
                        validFoodUniqueIDList.Add(checkingFoodUniqueID); // 유효 목록에 추가.
                    }
                }
                pathGridList.Clear();
                pathFinder = null;

                if (grid_isDisposeCookObject_dictionary.ContainsKey(Cook2.Grid.Zero()) && true == grid_isDisposeCookObject_dictionary[Cook2.Grid.Zero()])
                {
                    grid_isDisposeCookObject_dictionary[Cook2.Grid.Zero()] = false; // 임시 카운터 해제.
                }
            }
            grid_isDisposeCookObject_dictionary = null;

            if (0 < validFoodUniqueIDList.Count)
            {
                validFoodUniqueIDExisted = true;
            }
        }


        // 유효 데이터 요청
        if (true == validFoodUniqueIDExisted)
        {
            StartCoroutine(checkRequestGetValidDistributionOnFoodList(validFoodUniqueIDList));
        }
        else
        {
            Single.UIGlobal.CloseLoadingPanel();
            SetEnable(true);
        }
	}

	/// <summary>
	/// Waits one second, then polls once per frame until there are no pending sends, before
	/// registering onCompleteSaveMap and sending the save for _slot.
	/// </summary>
	private IEnumerator CheckRequestSaveMap(int _slot)
	{
		//서버 동기화 최대한 방지
		yield return new WaitForSeconds(1.0f);
		
		while(Single.Web.GetServerSendCount() > 0)	
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteSaveMap);
			Single.Web.RequestSaveMap(_slot, Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Runs on the next "common web complete" without reading any result. It removes itself, closes
	/// the loading panel and starts the delayed save.
	/// </summary>
	private void onCompleteMultiObject(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteMultiObject);

		Single.UIGlobal.CloseLoadingPanel();
		StartCoroutine(CheckRequestSaveMap(m_selectedSlotIndex));
	}
	
	/// <summary>
	/// _price and _goodstype are passed unchanged to RequestBuyMapSlot after pending sends drain.
	/// </summary>
	private IEnumerator CheckRequestBuyMapSlot(int _slot, int _price, int _goodstype)
	{
		while(Single.Web.GetServerSendCount() > 0)	
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteBuyMapSlot);
			
			Single.Web.RequestBuyMapSlot(_slot, _price, _goodstype, Single.Web.GetProtocolSeq());
		}
	}

    #region Get Valid DistributionOnFood
    /// <summary>
    /// Sends the foods that passed the path check once no other request is pending.
    /// </summary>
    private IEnumerator checkRequestGetValidDistributionOnFoodList(List<ulong> _validFoodUniqueIDList)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGetValidDistributionOnFoodList);
            Single.Web.RequestGetValidDistritutionOnFoodList(Single.Web.GetProtocolSeq(), _validFoodUniqueIDList);
        }
    }
    /// <summary>
    /// Ends the load chain. On success or failure the loading panel closes and the panel is
    /// re-enabled, and the listener is removed in both branches.
    /// </summary>
    private void onCompleteGetValidDistributionOnFoodList(BaseEvent _event)
    {

        string stringResult = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetValidDistributeOnFoodList);
        GameProtocol.Res_GetValidDistributeOnFoodList resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetValidDistributeOnFoodList>(stringResult);

        if (null == resultData
            || 0 != resultData.Result
            || string.IsNullOrEmpty(stringResult))
        {
            Single.UIGlobal.CloseLoadingPanel();
            SetEnable(true);
            Single.Web.RemoveEventListener("common web complete", onCompleteGetValidDistributionOnFoodList);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteGetValidDistributionOnFoodList);
        Single.UIGlobal.CloseLoadingPanel();
        SetEnable(true);

    }
    #endregion

    /// <summary>
    /// Public coroutine with the same wait-then-send pattern, answered by
    /// OnGetAllCobjectOptionEffectList.
    /// </summary>
    public IEnumerator CheckGetAllCobjectOptionEffectList()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", OnGetAllCobjectOptionEffectList);
            Single.Web.RequestGetAllCobjectOptionEffectList(Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// The loading panel is closed before the result is checked, and only when a UIManager
    /// singleton exists. On success the four option groups are stored in Single.User. The
    /// "complete" listener is attached before ClearAllLayer so the layer clear continues into
    /// onCompleteClearLayer.
    /// </summary>
    private void OnGetAllCobjectOptionEffectList(BaseEvent _event)
    {
        if (CKSingleton<UIManager>.IsExists)
        {
            Single.UIGlobal.CloseLoadingPanel();
        }
        string stringResult = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetAllCobjectOptionEffectList);
        GameProtocol.Res_GetAllCobjectOptionEffectList resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetAllCobjectOptionEffectList>(stringResult);

        if (resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(stringResult))
        {
            SetEnable(true);
            Single.Web.RemoveEventListener("common web complete", OnGetAllCobjectOptionEffectList);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", OnGetAllCobjectOptionEffectList);

        Single.User.SetCobjectOption(resultData.m_pCobjectOption);
        Single.User.SetCobjectOptionCobjectTheme(resultData.m_pCobjectThemeOption);
        Single.User.SetCobjectOptionRecipeCategory(resultData.m_pCobjectRecipeCategory);
        Single.User.SetCobjectOptionRecipeFoodCategory(resultData.m_pCobjectRecipeFoodCategory);

        LayerManager.Instance.AddEventListener("complete", this.onCompleteClearLayer);
        LayerManager.Instance.ClearAllLayer();
    }

	#endregion
}
