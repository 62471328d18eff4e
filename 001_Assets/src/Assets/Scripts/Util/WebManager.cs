/*
 * Sends game-server requests for floor layouts, chef and waiter management, game options, password
 * change, data transfer and chef acquisition, and handles each reply in a paired callback. Each
 * Request method builds a packet through PacketFactory and passes it to
 * GameSendPackets.RequestPacket with its callback. It then calls LockClick for that protocol. Each
 * callback starts UnLockClick, removes itself from COMMON_WEB_SEND, then reads and parses the
 * stored result string for its protocol. Most then call ResultProtocolSeq and dispatch
 * COMMON_WEB_COMPLETE, and a non-zero Result goes to NetworkError. Three requests first wait in a
 * coroutine for GetServerSendCount to reach zero.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using ProtoBuf;
using Cook2Network;
using GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Asks for the dispose list of one floor, with the CobjectLocation narrowed to short for the
	/// packet.
	/// </summary>
	public void RequestChangeFloor( CobjectLocation floor )
	{
		// The && short-circuits, so m_dicServerClickOnce is indexed only after
		// CheckAddServerClickOnceList returns true. While the flag for this protocol is set, the
		// call sends nothing.
		if (CheckAddServerClickOnceList(PROTODEF.GetDisposeList) && !m_dicServerClickOnce[PROTODEF.GetDisposeList]) {
			// This factory takes the user ID before the auth token, while the chef and waiter
			// factories below take the token first. Keep each order when adding calls.
			REQ_GETDISPOSELIST packet = PacketFactory.CreateDisposeList(Single.User.ID,Single.User.AuthToken,GetProtocolSeq(),(short)floor);
			GameSendPackets.RequestPacket<REQ_GETDISPOSELIST>(this,PROTODEF.GetDisposeList,packet,OnResultChangeFloor);
			// LockClick runs after the send is queued. The matching UnLockClick is started from
			// OnResultChangeFloor.
			LockClick(PROTODEF.GetDisposeList);
		}
	}
	
	void OnResultChangeFloor(BaseEvent _event)
	{
		// Unlocking is started before any check, so it also runs on the early-return path below.
		StartCoroutine(UnLockClick(PROTODEF.GetDisposeList));
		// The handler removes itself as a listener of COMMON_WEB_SEND before reading the result.
		RemoveEventListener(MainSR.COMMON_WEB_SEND,OnResultChangeFloor);
		string json = GetStringResultData(PROTODEF.GetDisposeList);
		RES_GETDISPOSELIST data = GameReceivePacket.ResponsePacketData<RES_GETDISPOSELIST>(json);
		// An empty result string or a failed parse reports error code 6 and returns at once. On
		// this path there is no ResultProtocolSeq and no COMMON_WEB_COMPLETE, so listeners waiting
		// for completion get no event.
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}
		
		// Result 0 is success. Any other value still records the sequence and dispatches
		// completion, then hands the code to NetworkError and clears the warp-clicked flag on
		// LayerManager.
		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);		
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			LayerManager.Instance.SetWarpClicked(false);
			break;
		}
	}

	/// <summary>
	/// 친구집 방문 시 요청하는 함수
	/// </summary>
	/// <param name='_socialid'>
	/// _socialid.
	/// </param>
	/// <param name='floor'>
	/// Floor.
	/// </param>

	public void RequestFriendChangeFloor( int _socialid, CobjectLocation floor )
	{
		// Same flow as RequestChangeFloor, but for the floor of the user given by _socialid, with
		// its own lock under GetSocialUserDisposeList.
		if (CheckAddServerClickOnceList(PROTODEF.GetSocialUserDisposeList) && !m_dicServerClickOnce[PROTODEF.GetSocialUserDisposeList]) {
			Req_GetSocialUserDisposeList packet = PacketFactory.CreateFriendDisposeList(Single.User.ID,Single.User.AuthToken,GetProtocolSeq(), _socialid,(short)floor);
			// The callback registered here must match the one removed from COMMON_WEB_SEND in
			// OnResultFriendChangeFloor.
			GameSendPackets.RequestPacket<Req_GetSocialUserDisposeList>(this,PROTODEF.GetSocialUserDisposeList,packet,OnResultFriendChangeFloor);
			LockClick(PROTODEF.GetSocialUserDisposeList);
		}
	}
	
	void OnResultFriendChangeFloor(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetSocialUserDisposeList));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,OnResultFriendChangeFloor);
		string json = GetStringResultData(PROTODEF.GetSocialUserDisposeList);
		Res_GetSocialUserDisposeList data = GameReceivePacket.ResponsePacketData<Res_GetSocialUserDisposeList>(json);
		// Same early exit as OnResultChangeFloor: error 6, with no sequence update and no
		// completion event.
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);		
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );			
			// As with the own-floor reply, a failure also clears the warp-clicked flag.
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			LayerManager.Instance.SetWarpClicked(false);
			break;
		}
	}
	
	/// <summary>
	/// Unity calls this with true when the app goes to the background and with false when it
	/// returns.
	/// </summary>
	void OnApplicationPause(bool _pauseStatus)
	{
		if(_pauseStatus) {
			if(SelectServerSetting.m_ShowLog) Debug.Log("test sleepmode " + _pauseStatus);
			// The pause moment is taken from ServerTime, and the resume branch measures elapsed
			// time against it.
			TimeToKick = ServerTime.Now;
			
			if(NoahManager.Instance != null)
				NoahManager.Instance.Suspend();

			// The food timing is recorded only in the Restaurant scene, and only if LayerManager
			// exists, for the recalculation on resume.
			if(Single.Scene != null && Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
				if(LayerManager.Instance != null)
					LayerManager.Instance.SetCalculateFoodTime();		
		}
		else {
			// Elapsed time across the pause: for example, pausing at 10:00 and resuming at 15:30
			// gives 5.5 hours.
			TimeSpan time = (ServerTime.Now - TimeToKick);
			// time.Hours is only the hours component, so a 26-hour pause logs 2, while the check
			// below uses TotalHours.
			if(SelectServerSetting.m_ShowLog) Debug.Log("test sleepmode " + time.Hours);
			// At 6 total hours or more, error code 1010022 is raised and the food recalculation is
			// skipped. At 5.5 hours the Restaurant branch runs instead.
			if(time.TotalHours >= 6) {
				Single.NetworkError.CheckNetworkError(1010022,string.Empty);	
			}
			else {
				if(Single.Scene != null && Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
					if(LayerManager.Instance != null)
						LayerManager.Instance.ProcessCalculateFoodOnSleepMode(true);		
			}
			
			// NoahManager resumes in both branches, matching the Suspend call on pause.
			if(NoahManager.Instance != null)
				NoahManager.Instance.Resume();
		}
	}
	
	void OnApplicationQuit()
	{
		// Both push lists are written to local storage when the app quits, cook list first.
		PushListManager.SavePushCookToLocal();
		PushListManager.SavePushHarvestToLocal();
	}
	
	// 캐릭터 제거처리(서비스 종료 시아이템 보유자 제거처리)
	public void RequestDisposeRestaurantChef(int _protocolseq, ulong _character_unique_id , CharacterLocation _location)
	{
		// _location is cast to int for this packet, and the caller's _protocolseq is sent as given
		// rather than taken from GetProtocolSeq.
		if (CheckAddServerClickOnceList(PROTODEF.DisposeRestaurantChef) && !m_dicServerClickOnce[PROTODEF.DisposeRestaurantChef]) {
			Req_DisposeRestaurantChef packet = PacketFactory.CreateDisposeRestaurantChef(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id,(int)_location);
			GameSendPackets.RequestPacket<Req_DisposeRestaurantChef>(this,PROTODEF.DisposeRestaurantChef,packet,onResultDisposeRestaurantChef);
			LockClick(PROTODEF.DisposeRestaurantChef);
		}
	}
	
	void onResultDisposeRestaurantChef(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.DisposeRestaurantChef));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultDisposeRestaurantChef);
		string json = GetStringResultData(PROTODEF.DisposeRestaurantChef);
		Res_DisposeRestaurantChef data = GameReceivePacket.ResponsePacketData<Res_DisposeRestaurantChef>(json);
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}
		
		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);		
			// Chef and waiter callbacks pass gameObject as the event sender, while the floor,
			// password and data-transfer callbacks pass this. Listeners reading the sender see
			// different object types.
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );						
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );	
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}
	
	// 캐릭터 가격 재책정
	public void RequestResetChef(int _protocolseq, ulong _character_unique_id , uint price)
	{
		// Sends a new price for one chef, identified by its unique id, under the ResetChef lock.
		// The caller supplies the sequence number.
		if (CheckAddServerClickOnceList(PROTODEF.ResetChef) && !m_dicServerClickOnce[PROTODEF.ResetChef]) {
			Req_ResetChef packet = PacketFactory.CreateResetChef(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id,price);
			GameSendPackets.RequestPacket<Req_ResetChef>(this,PROTODEF.ResetChef,packet,onResultResetChef);
			LockClick(PROTODEF.ResetChef);
		}
	}
	
	void onResultResetChef(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.ResetChef));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultResetChef);
		string json = GetStringResultData(PROTODEF.ResetChef);
		Res_ResetChef data = GameReceivePacket.ResponsePacketData<Res_ResetChef>(json);
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}
		
		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);
			
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );	
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);			
			break;
		}
	}
	
	
	/// <summary>
	/// Waiter의 리스트를 가져온다.
	/// </summary>
	/// <param name="_protocolseq">Protocol Sequence</param>
	public void RequestWaiterList( int _protocolseq )
	{
		if(CheckAddServerClickOnceList(PROTODEF.WaiterList) && !m_dicServerClickOnce[PROTODEF.WaiterList]) {
			// The packet's sequence comes from GetProtocolSeq, not from the _protocolseq argument.
			Req_WaiterList packet = PacketFactory.CreateWaiterList(Single.User.AuthToken,Single.User.ID,GetProtocolSeq());
			GameSendPackets.RequestPacket<Req_WaiterList> (this, PROTODEF.WaiterList, packet, onResultWaiterList);
			LockClick(PROTODEF.WaiterList);
		}
	}
	
	void onResultWaiterList(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.WaiterList));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultWaiterList);
		string json = GetStringResultData(PROTODEF.WaiterList);
		Res_WaiterList data = GameReceivePacket.ResponsePacketData<Res_WaiterList>(json);
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);
			// The cached waiter list is cleared before refilling, so it holds only entries from
			// this response.
			Single.User.ClearWaiterInfo();
            // A null WaiterInfoList leaves the list empty but still stores the social fields and
            // runs FindFavoriteWaiter.
            if(data.WaiterInfoList != null)
			{
				for( int i=0; i<data.WaiterInfoList.Count; i++ )
				{
					bool bNotAdd = false;
					NWaiterInfo waiterInfo = data.WaiterInfoList[i];
					
					// A waiter with an empty name but a nonzero CharacterId takes its name from
					// the character table. Entries that already have a name, or have CharacterId
					// 0, are added unchanged.
					if( waiterInfo.Name.Length == 0 && waiterInfo.CharacterId != 0 ){
						CCharacterInfo charInfo = Single.Table.GetCharacterInfo( waiterInfo.CharacterId );
						// A missing table entry, or one whose CharacterID is 0, causes the waiter
						// to be skipped. For example, take CharacterId 105 with an empty Name: if
						// the table returns info with CharacterID 105, Name becomes the string at
						// its NameIndex and the waiter is added.
						if( charInfo == null || charInfo != null && charInfo.CharacterID == 0 ){
							if(SelectServerSetting.m_ShowLog) Debug.Log("CCharacterInfo is NULL - " + waiterInfo.CharacterId);
							bNotAdd = true;
						}
						else if( charInfo != null )
						{
							waiterInfo.Name = Single.Table.GetString( charInfo.NameIndex );
						}				
					}
					// Only waiters not flagged by the lookup above reach the user's list.
					if( !bNotAdd )
					{
						Single.User.AddWaiterInfo( waiterInfo );	
					}
				}			
			}
			
			// The response's social user name and level are stored on the user next to the rebuilt
			// list.
			Single.User.m_strWaiterNameToFriend = data.SocialUserName;
			Single.User.m_iWaiterLevelToFriend = data.SocialLevel;
			
			// FindFavoriteWaiter runs only after the list is rebuilt, so it sees the filtered
			// entries.
			Single.User.FindFavoriteWaiter();
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}
	
	// Waiter 제거처리(서비스 종료 시아이템 보유자 제거처리)
	public void RequestDisposeRestaurantWaiter(int _protocolseq, ulong _character_unique_id, CharacterLocation location)
	{
		if (CheckAddServerClickOnceList(PROTODEF.DisposeWaiter) && !m_dicServerClickOnce[PROTODEF.DisposeWaiter]) {
			// Unlike the chef version, the location is passed to the factory as the enum itself,
			// not cast to int.
			Req_DisposeWaiter packet = PacketFactory.CreateDisposeRestaurantWaiter(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id,location);
			GameSendPackets.RequestPacket<Req_DisposeWaiter>(this,PROTODEF.DisposeWaiter,packet,onResultDisposeRestaurantWaiter);
			LockClick(PROTODEF.DisposeWaiter);
		}
	}
	
	void onResultDisposeRestaurantWaiter(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.DisposeWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultDisposeRestaurantWaiter);
		string json = GetStringResultData(PROTODEF.DisposeWaiter);
		Res_DisposeWaiter data = GameReceivePacket.ResponsePacketData<Res_DisposeWaiter>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}
	
	// Waiter 계속 보유처리(처리액 지불)
	public void RequestKeepRestaurantWaiter(int _protocolseq, ulong _character_unique_id)
	{
		// The protocol is held in a local so the check, send and lock all use the same key. The
		// callback repeats the same value for unlocking and result lookup.
		PROTODEF protoWaiter = PROTODEF.KeepWaiter;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			Req_KeepWaiter packet = PacketFactory.CreateKeepRestaurantWaiter(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id);
			GameSendPackets.RequestPacket<Req_KeepWaiter>(this,protoWaiter,packet,onResultKeepRestaurantWaiter);
			LockClick(protoWaiter);
		}
	}
	
	void onResultKeepRestaurantWaiter(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.KeepWaiter;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultKeepRestaurantWaiter);
		string json = GetStringResultData(protoWaiter);
		Res_DisposeWaiter data = GameReceivePacket.ResponsePacketData<Res_DisposeWaiter>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}
	
	// Waiter 이름 변경
	public void RequestUpdateWaiterName(int _protocolseq, ulong _character_unique_id, string _name)
	{
		PROTODEF protoWaiter = PROTODEF.UpdateWaiterName;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// _name goes into the packet as given; no length or empty check happens here.
			Req_UpdateWaiterName packet = PacketFactory.CreateUpdateWaiterName(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id,_name);
			GameSendPackets.RequestPacket<Req_UpdateWaiterName>(this,protoWaiter,packet,onResultUpdateWaiterName);
			LockClick(protoWaiter);
		}
	}
	
	void onResultUpdateWaiterName(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.UpdateWaiterName;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultUpdateWaiterName);
		string json = GetStringResultData(protoWaiter);
		Res_UpdateWaiterName data = GameReceivePacket.ResponsePacketData<Res_UpdateWaiterName>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}

	// Waiter 음식 제공
	public void RequestGiveFoodWaiter(int _protocolseq, ulong _character_unique_id, int _goods_type, int _price)
	{
		PROTODEF protoWaiter = PROTODEF.GiveFoodWaiter;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// _goods_type and _price are passed through to the packet unchanged, together with the
			// target waiter's unique id.
			Req_GiveFoodWaiter packet = PacketFactory.CreateGiveFoodWaiter(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id,_goods_type,_price);
			GameSendPackets.RequestPacket<Req_GiveFoodWaiter>(this,protoWaiter,packet,onResultGiveFoodWaiter);
			LockClick(protoWaiter);
		}
	}
	
	void onResultGiveFoodWaiter(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.GiveFoodWaiter;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultGiveFoodWaiter);
		string json = GetStringResultData(protoWaiter);
		Res_GiveFoodWaiter data = GameReceivePacket.ResponsePacketData<Res_GiveFoodWaiter>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	

			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			// ProfileWaiterListPanel.bClickFood is reset only on failure. On success it is left as
			// it was.
			ProfileWaiterListPanel.bClickFood = false;
			break;
		}
	}
	
	/// <summary>
	/// Waiter 전체 수량 초기화( 음식 장수 전부(_goods_type, _price) 1로 만든다..)
	/// </summary>
	/// <param name='_protocolseq'>
	/// _protocolseq.
	/// </param>
	/// <param name='_goods_type'>
	/// _goods_type.
	/// </param>
	/// <param name='_price'>
	/// _price.
	/// </param>
	public void RequestResetWaiterFoodCount(int _protocolseq, int _goods_type, int _price)
	{
		PROTODEF protoWaiter = PROTODEF.ResetWaiterFoodCount;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// Unlike the per-waiter requests, this packet carries no character id, only the goods
			// type and price.
			Req_ResetWaiterFoodCount packet = PacketFactory.CreateResetWaiterFoodCount(Single.User.AuthToken,Single.User.ID,_protocolseq,_goods_type,_price);
			GameSendPackets.RequestPacket<Req_ResetWaiterFoodCount>(this,protoWaiter,packet,onResultResetWaiterFoodCount);
			LockClick(protoWaiter);
		}
	}
	
	void onResultResetWaiterFoodCount(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.ResetWaiterFoodCount;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultResetWaiterFoodCount);
		string json = GetStringResultData(protoWaiter);
		Res_ResetWaiterFoodCount data = GameReceivePacket.ResponsePacketData<Res_ResetWaiterFoodCount>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}	
	
	// 식당 Waiter판매
	public void RequestSellWaiter(int _protocolseq, ulong _character_unique_id, int _goods_type, int _price)
	{
		PROTODEF protoWaiter = PROTODEF.SaleWaiter;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// Sale of one waiter by unique id, with goods type and price passed straight to the
			// factory.
			Req_SaleWaiter packet = PacketFactory.CreateSellWaiter(Single.User.AuthToken,Single.User.ID,_protocolseq,_character_unique_id,_goods_type,_price);
			GameSendPackets.RequestPacket<Req_SaleWaiter>(this,protoWaiter,packet,onResultSellWaiter);
			LockClick(protoWaiter);
		}
	}
	
	void onResultSellWaiter(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.SaleWaiter;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultSellWaiter);
		string json = GetStringResultData(protoWaiter);
		Res_SaleWaiter data = GameReceivePacket.ResponsePacketData<Res_SaleWaiter>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}		
	
	// 식당 Waiter슬롯 확장
	public void RequestExpandWaiterSlot( int _protocolseq, int _goods_type, int _price )
	{
		PROTODEF protoWaiter = PROTODEF.ExpandWaiterSlot;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// Slot expansion carries no character id; only the goods type and price go with the
			// sequence.
			Req_ExpandWaiterSlot packet = PacketFactory.CreateExpandWaiterSlot(Single.User.AuthToken,Single.User.ID,_protocolseq,_goods_type,_price);
			GameSendPackets.RequestPacket<Req_ExpandWaiterSlot>(this,protoWaiter,packet,onResultExpandWaiterSlot);
			LockClick(protoWaiter);
		}
	}
	
	void onResultExpandWaiterSlot(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.ExpandWaiterSlot;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultExpandWaiterSlot);
		string json = GetStringResultData(protoWaiter);
		Res_ExpandWaiterSlot data = GameReceivePacket.ResponsePacketData<Res_ExpandWaiterSlot>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,gameObject) );			
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}	
	
	// 게임 옵션 조절(BGM ON/OFF등)
	public void RequestUpdateOption( int gameOption )
	{
		// The request is deferred to a coroutine, so it goes out only once no other server send is
		// pending.
		StartCoroutine(CoRequestUpdateOption(gameOption));
	}
	
	IEnumerator CoRequestUpdateOption( int gameOption )
	{
		while(true)
		{
			// Polls once per frame until GetServerSendCount drops to zero or below.
			if(GetServerSendCount() <= 0 )
				break;
			
			yield return null;
		}
		
		// Only an exact zero sends. If the count goes negative, the loop still exits but nothing
		// is sent. For example, with 2 pending the coroutine yields each frame until the count
		// reaches 0, then the option request goes out.
		if(GetServerSendCount() == 0)
		{
			CheckRequestUpdateOption(gameOption);
		}
	}
	
	void CheckRequestUpdateOption( int gameOption )
	{
		PROTODEF protoWaiter = PROTODEF.UpdateGameOption;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// Here the sequence is taken from GetProtocolSeq at send time, after the wait, not
			// when RequestUpdateOption was called.
			Req_UpdateGameOption packet = PacketFactory.CreateUpdateGameOption(Single.User.AuthToken,Single.User.ID,GetProtocolSeq(),gameOption);
			GameSendPackets.RequestPacket<Req_UpdateGameOption>(this,protoWaiter,packet,onResultUpdateGameOption);
			LockClick(protoWaiter);
		}
	}
	
	void onResultUpdateGameOption(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.UpdateGameOption;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultUpdateGameOption);
		string json = GetStringResultData(protoWaiter);
		Res_UpdateGameOption data = GameReceivePacket.ResponsePacketData<Res_UpdateGameOption>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			// On success, EnableBGM is stored inverted: 0 when m_EnableBGM is true and 1 when it
			// is false.
			PlayerPrefs.SetInt("EnableBGM",(OptionManager.m_EnableBGM==true) ? 0 : 1);			
			// Neither branch dispatches COMMON_WEB_COMPLETE, so nothing waiting for completion is
			// told about this result.
			ResultProtocolSeq(data.ProtocolSeq);		
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}
	
	/// <summary>
	/// 비밀 번호 변경.
	/// </summary>
	/// <param name="password">Password.</param>
	public void RequestChangePassword(string password)
	{
		PROTODEF protoWaiter = PROTODEF.ChangePassword;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			// The password is placed in the packet as given, with a fresh sequence from
			// GetProtocolSeq.
			Req_ChangePassword packet = PacketFactory.CreateChangePassword(Single.User.AuthToken,Single.User.ID,GetProtocolSeq(),password);
			GameSendPackets.RequestPacket<Req_ChangePassword>(this,protoWaiter,packet,onResultchangePassword);
			LockClick(protoWaiter);
		}
	}	
	
	void onResultchangePassword(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.ChangePassword;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultchangePassword);
		string json = GetStringResultData(protoWaiter);
		Res_ChangePassword data = GameReceivePacket.ResponsePacketData<Res_ChangePassword>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );				
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}
	
	/// <summary>
	/// 내 데이터 이전하기
	/// </summary>
	/// <param name="securityCode">Security code.</param>
	/// <param name="password">Password.</param>
	public void RequestMoveData(string securityCode, string password)
	{
		// Same deferral as the option update: the transfer packet waits for pending sends to
		// finish.
		StartCoroutine(CoRequestMoveData(securityCode,password));
	}
	
	IEnumerator CoRequestMoveData(string securityCode, string password)
	{
		while(true)
		{
			if(GetServerSendCount() <= 0 )
				break;
			
			yield return null;
		}
		
		// As in CoRequestUpdateOption, a negative send count ends the wait without sending.
		if(GetServerSendCount() == 0)
		{
			SendRequestMoveDataPacket(securityCode,password);
		}
	}	
	
	/// <summary>
	/// Being public, this can be called directly to skip the wait for pending sends. The click-once
	/// check still applies.
	/// </summary>
	public void SendRequestMoveDataPacket(string securityCode, string password)
	{
		PROTODEF protoWaiter = PROTODEF.TransferPhone;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			Req_TransferPhone packet = PacketFactory.CreateMoveData(Single.User.AuthToken,Single.User.ID,GetProtocolSeq(),securityCode,password);
			GameSendPackets.RequestPacket<Req_TransferPhone>(this,protoWaiter,packet,onResultMoveData);
			LockClick(protoWaiter);
		}
	}
	
	void onResultMoveData(BaseEvent _event)
	{
		PROTODEF protoWaiter = PROTODEF.TransferPhone;
		StartCoroutine(UnLockClick(protoWaiter));
		RemoveEventListener(MainSR.COMMON_WEB_SEND,onResultMoveData);
		string json = GetStringResultData(protoWaiter);
		Res_TransferPhone data = GameReceivePacket.ResponsePacketData<Res_TransferPhone>(json);
		
		if(string.IsNullOrEmpty(json) || data == null) {
			Single.NetworkError.CheckNetworkError(6,string.Empty);
			return;
		}

		switch(data.Result) {
		case 0:
			ResultProtocolSeq(data.ProtocolSeq);	
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );				
			break;
		default:
			ResultProtocolSeq(data.ProtocolSeq);
			DispatchEvent( new BaseEvent(MainSR.COMMON_WEB_COMPLETE,this) );				
			Single.NetworkError.CheckNetworkError(data.Result,string.Empty);
			break;
		}
	}	
	
	#region Get Character
	public void RequestGetChef()
	{
		// bRequestChef is set at once, before the coroutine waits, so it is already true while the
		// packet has not yet gone out.
		Single.User.bRequestChef = true;
		StartCoroutine(CoRequestGetChef());
	}
	
	IEnumerator CoRequestGetChef()
	{
		while(true)
		{
			if(GetServerSendCount() <= 0 )
				break;
			
			yield return null;
		}
		
		if(GetServerSendCount() == 0)
		{
			// Sent only when the count is exactly zero; otherwise bRequestChef stays set with no
			// request made.
			SendRequestGetChefPacket();
		}
	}	
	
	/// <summary>
	/// Public entry that skips the wait and leaves bRequestChef untouched. It sends under the
	/// AcquireChef lock with a sequence from GetProtocolSeq.
	/// </summary>
	public void SendRequestGetChefPacket()
	{
		PROTODEF protoWaiter = PROTODEF.AcquireChef;
		if (CheckAddServerClickOnceList(protoWaiter) && !m_dicServerClickOnce[protoWaiter]) {
			Req_AcquireChef packet = PacketFactory.CreateGetChef(Single.User.AuthToken,Single.User.ID,GetProtocolSeq());
			GameSendPackets.RequestPacket<Req_AcquireChef>(this,protoWaiter,packet,onResultGetChef);
			LockClick(protoWaiter);
		}
	}
	#endregion
}
