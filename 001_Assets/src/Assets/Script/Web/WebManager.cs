/*
 * Sends challenge, shop, premium-time and mailbox requests to the game server and handles their
 * replies, as part of the WebManager singleton. Each Request method builds a packet with the
 * user's auth token and ID, sends it with its matching result handler, and locks clicks for that
 * protocol. Each handler starts the unlock, unregisters itself, parses the reply and syncs the
 * protocol sequence. Most handlers then dispatch "common web complete". While the restaurant scene
 * is loading to login or tutorial, the premium-time, complete-challenge and help-friend handlers
 * call the next request instead, passing along the sequence the server returned. The shared
 * m_dicServerClickOnce map decides whether a request is sent at all.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2Network;
using GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Handles the help-friend challenge list reply. On success during a login or tutorial load, it
	/// appends the returned challenge ids to Single.User.m_FriendHelpList and drops those already
	/// recorded in PlayerPrefs. It may play notice animations, then requests the recipe list with
	/// the reply's sequence. Outside that load it only dispatches "common web complete".
	/// </summary>
	void onResultGetHelpFriendChallengeList( BaseEvent _event )
	{
		// The unlock coroutine is started before any parsing, so it is started on every path
		// through the handler, including the early return for an empty packet.
		StartCoroutine( UnLockClick( PROTODEF.GetHelpFriendChallengeList ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultGetHelpFriendChallengeList ) );

		// The reply is read back by protocol ID, so each handler must pass the same PROTODEF value
		// its request was sent with.
		string packet = GetStringResultData( PROTODEF.GetHelpFriendChallengeList );
		// Parsing runs before the emptiness check below; an empty string and a null parse result
		// both lead to the same error path.
		Res_GetHelpFriendChallengeList info = GameReceivePacket.ResponsePacketData<Res_GetHelpFriendChallengeList>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			// No "common web complete" event is dispatched on this path, so anything waiting for
			// that event is not notified here.
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		// Any result other than RESULT_CODE_OK falls to the default branch.
		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{
				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );

				// 튜토리얼에서 선처리 데이타 로딩이 필요한 경우
				if ( Single.Scene.IsLoadingToLoginFromRestaurant() ||
					Single.Scene.IsLoadingToTutorialFromRestaurant() )
				{
					// A null list skips all the bookkeeping below but still reaches
					// RequestGetRecipeList, so the load chain continues either way.
					if( info.ChallengeDataList != null )
						{
							for( int i = 0; i < info.ChallengeDataList.Count; ++i )
							{
								// Ids are appended to whatever the list already holds, because the
								// list is not cleared here. Each ulong id is cast to int for
								// storage.
								Single.User.m_FriendHelpList.Add( (int)info.ChallengeDataList[i].ChallengeUniqueId );
							}

							// Ids to drop are gathered first and removed afterwards, so the list
							// is not changed while it is being walked.
							List< int > tempFriendhelp = new List< int >();
							for( int i = Single.User.m_FriendHelpList.Count - 1; i >= 0; --i )
							{
								int myid = Single.User.ID;
								// The key is the user ID and the challenge id joined as strings.
								// For user 7 and challenge 30 the key is "730", and the entry is
								// dropped when that key stores 30.
								int t_fid = PlayerPrefs.GetInt( myid.ToString() + Single.User.m_FriendHelpList[i].ToString() );
								if( t_fid == Single.User.m_FriendHelpList[i] )
									tempFriendhelp.Add( t_fid );
							}

							// List.Remove deletes only the first equal element, but every index
							// holding a matching id was gathered. An id present twice is therefore
							// gathered twice and both copies are removed.
							for( int i = 0; i < tempFriendhelp.Count; ++i )
								Single.User.m_FriendHelpList.Remove( tempFriendhelp[i] );

							// The outer branch already requires a login or tutorial load, and this
							// check excludes the login load. The animations can therefore play
							// only during a tutorial load, with the restaurant scene current, at
							// least one help request left and the friend content allowed.
							if( Single.Scene.IsLoadingToLoginFromRestaurant() == false &&
								Single.Scene.GetCurrentScene() == eSceneType.Restaurant &&
								Single.User.m_FriendHelpList.Count > 0 &&
								Single.User.IsPossibleContent( LimitType.Friend ) == Cook2.LimitContentReturn.OK )
							{
								// Animations 0 and 1 are started back to back on the same menu.
								// Each call is guarded separately against a missing restaurant UI
								// or indicator.
								if( Single.UIRestaurant != null &&Single.UIRestaurant.Indicator_MainUI != null )
									Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(0);

								if( Single.UIRestaurant != null &&Single.UIRestaurant.Indicator_MainUI != null )
									Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(1);


								// The challenge panel animates only if the UI panel manager
								// returns an instance.
								ChallengePanel panel = Single.UIPanel.Get<ChallengePanel>();
								if( panel != null )
									panel.PlayAnimation();
							}

						}
					// The server's returned sequence is passed forward, so the next request in the
					// load chain uses the synced value.
					RequestGetRecipeList( info.ProtocolSeq );
				}
				else
				{
					DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				}
				break;
			}
		default :
			{
				// The sequence is synced even on a server error. The complete event is dispatched
				// before the result code reaches the network error handler.
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				break;
			}
		}

	}

	/// <summary>
	/// Sends the request only when CheckAddServerClickOnceList passes and this protocol's flag in
	/// m_dicServerClickOnce is still false; otherwise the call does nothing. Every Request method
	/// below uses the same gate.
	/// </summary>
	public void RequestGetCompleteChallengeList(int _protocolseq)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.GetCompleteChallengeList ) )
		{
			// The flag is read only after the check above succeeds. A true value blocks the send,
			// so no packet goes out and no click lock is taken.
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.GetCompleteChallengeList ];
			if( isalreadyrecv == false )
			{

				Req_GetCompleteChallengeList getCompleteChallengeList = PacketFactory.CreateGetCompleteChallengeList( Single.User.AuthToken, Single.User.ID, _protocolseq );
				// The handler passed here is the one that later unregisters itself from "common
				// web send" and parses the reply.
				GameSendPackets.RequestPacket ( this, PROTODEF.GetCompleteChallengeList, getCompleteChallengeList, onResultGetCompleteChallengeList );

				// Clicks for this protocol are locked after the send call. The unlock is started
				// in the result handler.
				LockClick( PROTODEF.GetCompleteChallengeList );
			}
		}

	}

	/// <summary>
	/// Handles the completed-challenge list reply. During a login or tutorial load it continues the
	/// chain with RequestGetHelpFriendChallengeList; otherwise it dispatches "common web complete".
	/// </summary>
	void onResultGetCompleteChallengeList( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.GetCompleteChallengeList ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultGetCompleteChallengeList ) );

		string packet = GetStringResultData( PROTODEF.GetCompleteChallengeList );
		Res_GetCompleteChallengeList info = GameReceivePacket.ResponsePacketData<Res_GetCompleteChallengeList>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{
				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );

				// 튜토리얼에서 선처리 데이타 로딩이 필요한 경우
				if ( Single.Scene.IsLoadingToLoginFromRestaurant() ||
					Single.Scene.IsLoadingToTutorialFromRestaurant() )
				{
					// The next request receives the sequence the server just returned, not the one
					// this request was sent with.
					RequestGetHelpFriendChallengeList( info.ProtocolSeq );
				}
				else
				{
					DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				}

				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				break;
			}
		}

	}

	/// <summary>
	/// Finishes user data loading. During a tutorial load it moves the scene from login to
	/// restaurant and hides the global status text. During either a login or tutorial load it then
	/// dispatches "user data load complete"; outside a load it dispatches "common web complete".
	/// </summary>
	void CheckLoadLevel()
	{
		// 튜토리얼에서 선처리 데이타 로딩이 필요한 경우
		if ( Single.Scene.IsLoadingToLoginFromRestaurant() ||
			Single.Scene.IsLoadingToTutorialFromRestaurant() )
		{

			//로딩 씬으로 넘어가지 않았으면, 로딩 씬으로 넘어간다.
			if( Single.Scene.IsLoadingToTutorialFromRestaurant() )
			{
				// Only the tutorial load switches scenes here. The login load dispatches the same
				// completion event without switching.
				Single.Scene.FromLoginToRestaurant();

				// The status text is hidden only when both the global UI and its canvas exist.
				if ( Single.UIGlobal != null &&
					 Single.UIGlobal.m_pGlobalCanvas != null )
				{
					Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable( false );
				}

			}

			// 로딩 씬으로 이동하여 튜토리얼씬 로딩씬이 완료되었을 때 체크하고 있는 곳으로 Return한다.
			// BaseScene - CheckUserDataAssets 참조.
			DispatchEvent( new BaseEvent ( "user data load complete", gameObject ) );
		}
		else
		{
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
		}
	}

	/// <summary>
	/// Requests one challenge's details, identified by its unique id and its owner's user id.
	/// </summary>
	public void RequestGetDetailChallenge(int _protocolseq, ulong _challengeuniqueId, uint _owneruserid)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.GetDetailChallenge ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.GetDetailChallenge ];
			if( isalreadyrecv == false )
			{

				Req_GetDetailChallenge getDetailChallenge = PacketFactory.CreateGetDetailChallenge( Single.User.AuthToken, Single.User.ID, _protocolseq, _challengeuniqueId, _owneruserid );
				GameSendPackets.RequestPacket ( this, PROTODEF.GetDetailChallenge, getDetailChallenge, onResultGetDetailChallenge );

				LockClick( PROTODEF.GetDetailChallenge );
			}
		}
	}

	/// <summary>
	/// Success and failure both sync the sequence and dispatch "common web complete"; only failure
	/// also calls the network error handler.
	/// </summary>
	void onResultGetDetailChallenge( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.GetDetailChallenge ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultGetDetailChallenge ) );

		string packet = GetStringResultData( PROTODEF.GetDetailChallenge );
		Res_GetDetailChallenge info = GameReceivePacket.ResponsePacketData<Res_GetDetailChallenge>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{

				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				break;
			}
		}

	}


	/// <summary>
	/// Starts a challenge, sending the goods type, hunter id, price, challenge type and challenge
	/// unique id exactly as given. No value is checked here.
	/// </summary>
	public void RequestStartChallenge(int _protocolseq, int _goodstype, uint _hunterid, int _price, int _challengetype, ulong _challengeuniqueid)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.StartChallenge ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.StartChallenge ];
			if( isalreadyrecv == false )
			{

				Req_StartChallenge startchallenge = PacketFactory.CreateStartChallenge( Single.User.AuthToken, Single.User.ID, _protocolseq, _goodstype, _hunterid, _price, _challengetype, _challengeuniqueid );
				GameSendPackets.RequestPacket ( this, PROTODEF.StartChallenge, startchallenge, onResultStartChallenge );

				LockClick( PROTODEF.StartChallenge );
			}
		}
	}

	/// <summary>
	/// Same flow as the detail handler: sync the sequence and signal completion in both branches,
	/// with error handling only on failure.
	/// </summary>
	void onResultStartChallenge( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.StartChallenge ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultStartChallenge ) );

		string packet = GetStringResultData( PROTODEF.StartChallenge );
		Res_StartChallenge info = GameReceivePacket.ResponsePacketData<Res_StartChallenge>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{
				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				break;
			}
		}
	}

	/// <summary>
	/// The fromRegistBoard flag is forwarded unchanged to the packet factory along with the
	/// challenge, recipe and owner ids.
	/// </summary>
	public void RequestTreatHunter(int _protocolseq, ulong _challengeUniqueid, ulong _recipeuniqueid, uint _ownerUserId, bool fromRegistBoard)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.TreatHunter ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.TreatHunter ];
			if( isalreadyrecv == false )
			{

				Req_TreatHunter treatHunter = PacketFactory.CreateTreatHunter( Single.User.AuthToken, Single.User.ID, _protocolseq, _challengeUniqueid, _recipeuniqueid, _ownerUserId, fromRegistBoard);
				GameSendPackets.RequestPacket ( this, PROTODEF.TreatHunter, treatHunter, onResultTreatHunter );

				LockClick( PROTODEF.TreatHunter );
			}
		}
	}

	void onResultTreatHunter( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.TreatHunter ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultTreatHunter ) );

		string packet = GetStringResultData( PROTODEF.TreatHunter );
		Res_TreatHunter info = GameReceivePacket.ResponsePacketData<Res_TreatHunter>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{
				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				// On failure this handler also re-enables the close button of ChallengePanel's
				// hunter view, after the error handler has run.
				Single.UIPanel.Get<ChallengePanel>().Panel_ChallengeHunter.Button_Close.SetEnable( true );
				break;
			}
		}
	}

	/// <summary>
	/// Sends a help request for a friend's challenge, identified by its unique id.
	/// </summary>
	public void RequestHelpFriendChallenge(int _protocolseq, ulong _challengeUniqueid)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.HelpFriendChallenge ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.HelpFriendChallenge ];
			if( isalreadyrecv == false )
			{
				Req_HelpFriendChallenge helpFriendChallenge = PacketFactory.CreateHelpFriendChallenge( Single.User.AuthToken, Single.User.ID, _protocolseq, _challengeUniqueid );
				GameSendPackets.RequestPacket ( this, PROTODEF.HelpFriendChallenge, helpFriendChallenge, onResultHelpFriendChallenge );

				LockClick( PROTODEF.HelpFriendChallenge );
			}
		}
	}

	void onResultHelpFriendChallenge( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.HelpFriendChallenge ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultHelpFriendChallenge ) );

		string packet = GetStringResultData( PROTODEF.HelpFriendChallenge );
		Res_HelpFriendChallenge info = GameReceivePacket.ResponsePacketData<Res_HelpFriendChallenge>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{
				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				break;
			}
		}
	}

	/// <summary>
	/// Claims the reward for a challenge, identified by its unique id and owner user id.
	/// </summary>
	public void RequestRewardChallenge(int _protocolseq, ulong _challengeUniqueid, uint _owneruserid)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.RewardChallenge ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.RewardChallenge ];
			if( isalreadyrecv == false )
			{

				Req_RewardChallenge rewardChallenge = PacketFactory.CreateRewardChallenge( Single.User.AuthToken, Single.User.ID, _protocolseq, _challengeUniqueid, _owneruserid);
				GameSendPackets.RequestPacket ( this, PROTODEF.RewardChallenge, rewardChallenge, onResultRewardChallenge );

				LockClick( PROTODEF.RewardChallenge );
			}
		}
	}

	void onResultRewardChallenge( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.RewardChallenge ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultRewardChallenge ) );

		string packet = GetStringResultData( PROTODEF.RewardChallenge );
		Res_RewardChallenge info = GameReceivePacket.ResponsePacketData<Res_RewardChallenge>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{

				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				Single.NetworkError.CheckNetworkError ( info.Result );
				break;
			}
		}
	}



	/// <summary>
	/// Buys a shop item. Amount, goods type, item id, price, shop id and shop unit type go to the
	/// packet factory exactly as passed.
	/// </summary>
	public void RequestBuyShopItem(int _protocolseq, int _amount, int _goodstype, uint _itemid, int _price, uint _shopid, int _shopunittype)
	{
		if ( CheckAddServerClickOnceList( PROTODEF.BuyShopItem ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.BuyShopItem ];
			if( isalreadyrecv == false )
			{
				Req_BuyShopItem getbuyshopitem = PacketFactory.CreateBuyShopItem( Single.User.AuthToken, Single.User.ID, _protocolseq, _amount, _goodstype, _itemid, _price, _shopid, _shopunittype);
				GameSendPackets.RequestPacket ( this, PROTODEF.BuyShopItem, getbuyshopitem, onResultBuyShopItem );

				LockClick( PROTODEF.BuyShopItem );
			}
		}
	}

	void onResultBuyShopItem( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.BuyShopItem ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultBuyShopItem ) );

		string packet = GetStringResultData( PROTODEF.BuyShopItem );
		Res_BuyShopItem info = GameReceivePacket.ResponsePacketData<Res_BuyShopItem>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{

				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );

				// The error handler is called only when the UIManager singleton exists. Otherwise
				// the failure ends after the complete event, with no error handling.
				if( CKSingleton<UIManager>.IsExists == true )
				{
					Single.NetworkError.CheckNetworkError ( info.Result );
				}

				break;
			}
		}
	}

	/// <summary>
	/// Requests the remaining premium time. Its reply can continue the login load chain.
	/// </summary>
	public void RequestGetPremiumRemainedTime(int _protocolseq)
	{
		if( CheckAddServerClickOnceList( PROTODEF.GetPremiumRemainedTime ) )
		{
			bool isalreadyrecv = m_dicServerClickOnce[ PROTODEF.GetPremiumRemainedTime ];
			if( isalreadyrecv == false )
			{
				Req_GetPremiumRemainedTime getPremiumRemainedTime = PacketFactory.CreateGetPremiumRemainedTime( Single.User.AuthToken, Single.User.ID, _protocolseq );
				GameSendPackets.RequestPacket ( this, PROTODEF.GetPremiumRemainedTime, getPremiumRemainedTime, onResultGetPremiumRemainedTime );

				LockClick( PROTODEF.GetPremiumRemainedTime );
			}
		}
	}

	void onResultGetPremiumRemainedTime( BaseEvent _event )
	{
		StartCoroutine( UnLockClick( PROTODEF.GetPremiumRemainedTime ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener( onResultGetPremiumRemainedTime ) );

		string packet = GetStringResultData( PROTODEF.GetPremiumRemainedTime );
		Res_GetPremiumRemainedTime info = GameReceivePacket.ResponsePacketData<Res_GetPremiumRemainedTime>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
			{
				// The remaining premium time is stored before the sequence sync, so it is set
				// whether the chain continues or completion is dispatched.
				Single.User.SetPremiumRemainTimeTicks( info.RemainedPremiumTimeTicks );
				// 프로토콜 시퀀스 동기화
				ResultProtocolSeq( info.ProtocolSeq );

				// 튜토리얼에서 선처리 데이타 로딩이 필요한 경우
				if ( Single.Scene.IsLoadingToLoginFromRestaurant() )
				{
					// Unlike the challenge-list handlers, only the login load continues here,
					// calling the check-only variant of the help-friend request. A tutorial load
					// instead dispatches "common web complete".
					RequestGetHelpFriendChallengeListOnlyCheck( info.ProtocolSeq );
				}
				else
				{
					DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
				}
				break;
			}
		default :
			{
				ResultProtocolSeq( info.ProtocolSeq );
				DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );

				// As in the shop handler, the failure reaches the network error handler only when
				// a UIManager exists.
				if( CKSingleton<UIManager>.IsExists == true )
				{
					Single.NetworkError.CheckNetworkError ( info.Result );
				}

				break;
			}
		}
	}

	/// <summary>
	/// Queries mailbox status, using the same send-once gate and click lock as the other requests.
	/// </summary>
	public void RequestMailStatus(int _protocolseq)
	{
		if( CheckAddServerClickOnceList(PROTODEF.GetMailStatus))
		{
			bool isalreadyrecv = m_dicServerClickOnce[PROTODEF.GetMailStatus];
			if( !isalreadyrecv )
			{
				Req_GetMailStatus mailStatus = PacketFactory.CreateGetMailStatus( Single.User.AuthToken, Single.User.ID, _protocolseq );
				GameSendPackets.RequestPacket(this, PROTODEF.GetMailStatus, mailStatus, OnResultMailStatus);

				LockClick( PROTODEF.GetMailStatus );
			}
		}
	}

	private void OnResultMailStatus(BaseEvent _event)
	{
		StartCoroutine( UnLockClick( PROTODEF.GetMailStatus ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener(OnResultMailStatus) );

		// The reply is looked up under GetMailStatus, the same protocol ID the request was sent
		// under.
		string packet = GetStringResultData( PROTODEF.GetMailStatus );
		Res_GetMailStatus info = GameReceivePacket.ResponsePacketData<Res_GetMailStatus>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
		{

			// 프로토콜 시퀀스 동기화
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			break;
		}
		default :
		{
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			Single.NetworkError.CheckNetworkError ( info.Result );
			break;
		}
		}
	}

	/// <summary>
	/// Requests the mailbox list. The handler only syncs the sequence and signals completion; it
	/// reads no mail entries from the reply.
	/// </summary>
	public void RequestGetMailboxList(int _protocolseq)
	{
		if( CheckAddServerClickOnceList(PROTODEF.GetMailboxList))
		{
			bool isalreadyrecv = m_dicServerClickOnce[PROTODEF.GetMailboxList];
			if( !isalreadyrecv )
			{
				Req_GetMailboxList mailbox = PacketFactory.CreateGetMailboxList( Single.User.AuthToken, Single.User.ID, _protocolseq );
				GameSendPackets.RequestPacket(this, PROTODEF.GetMailboxList, mailbox, OnResultGetMailBoxList);

				LockClick( PROTODEF.GetMailboxList );
			}
		}
	}

	private void OnResultGetMailBoxList(BaseEvent _event)
	{
		StartCoroutine( UnLockClick( PROTODEF.GetMailboxList ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener(OnResultGetMailBoxList) );

		string packet = GetStringResultData( PROTODEF.GetMailboxList );
		Res_GetMailboxList info = GameReceivePacket.ResponsePacketData<Res_GetMailboxList>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
		{

			// 프로토콜 시퀀스 동기화
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			break;
		}
		default :
		{
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			Single.NetworkError.CheckNetworkError ( info.Result );
			break;
		}
		}
	}

	/// <summary>
	/// Marks one mailbox entry as opened, identified by its unique id.
	/// </summary>
	public void RequestSetMailOpen(int _protocolseq , ulong _mailboxuniqueid)
	{
		if( CheckAddServerClickOnceList(PROTODEF.SetMailOpen))
		{
			bool isalreadyrecv = m_dicServerClickOnce[PROTODEF.SetMailOpen];
			if( !isalreadyrecv )
			{
				Req_SetMailOpen mileboxopen = PacketFactory.CreateSetMailOpen( Single.User.AuthToken, Single.User.ID, _protocolseq , _mailboxuniqueid);
				GameSendPackets.RequestPacket(this, PROTODEF.SetMailOpen, mileboxopen, onResultSetMailOpen);

				LockClick( PROTODEF.SetMailOpen );
			}
		}
	}

	private void onResultSetMailOpen(BaseEvent _event)
	{
		StartCoroutine( UnLockClick( PROTODEF.SetMailOpen ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener(onResultSetMailOpen) );

		string packet = GetStringResultData( PROTODEF.SetMailOpen );
		Res_SetMailOpen info = GameReceivePacket.ResponsePacketData<Res_SetMailOpen>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}
		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
		{

			// 프로토콜 시퀀스 동기화
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			break;
		}
		default :
		{
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			Single.NetworkError.CheckNetworkError ( info.Result );
			break;
		}
		}
	}

	/// <summary>
	/// Deletes one mailbox entry, identified by its unique id.
	/// </summary>
	public void RequestSetMailDelete(int _protocolseq , ulong _mailboxuniqueid)
	{
		if( CheckAddServerClickOnceList(PROTODEF.SetMailDelete))
		{
			bool isalreadyrecv = m_dicServerClickOnce[PROTODEF.SetMailDelete];
			if( !isalreadyrecv )
			{
				Req_SetMailDelete mileboxDelete = PacketFactory.CreateSetMailDelete( Single.User.AuthToken, Single.User.ID, _protocolseq ,_mailboxuniqueid);
				GameSendPackets.RequestPacket(this, PROTODEF.SetMailDelete, mileboxDelete, onResultSetMailDelete);

				LockClick( PROTODEF.SetMailDelete );
			}
		}
	}

	private void onResultSetMailDelete(BaseEvent _event)
	{
		StartCoroutine( UnLockClick( PROTODEF.SetMailDelete ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener(onResultSetMailDelete) );

		string packet = GetStringResultData( PROTODEF.SetMailDelete );
		Res_SetMailDelete info = GameReceivePacket.ResponsePacketData<Res_SetMailDelete>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
		{
			// 프로토콜 시퀀스 동기화
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			break;
		}
		default :
		{
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			Single.NetworkError.CheckNetworkError ( info.Result );
			break;
		}
		}
	}

	/// <summary>
	/// Sends the given list of mailbox ids under the SetMailDeleteAll protocol. The list is handed
	/// to the packet factory as passed, with no filtering here.
	/// </summary>
	public void RequestDeleteAllReadMail(int _protocolseq, List<ulong> uniqueIdList)
	{
		if( CheckAddServerClickOnceList(PROTODEF.SetMailDeleteAll))
		{
			bool isalreadyrecv = m_dicServerClickOnce[PROTODEF.SetMailDeleteAll];
			if( !isalreadyrecv )
			{
				Req_SetMailDeleteAll deleteAllMail = PacketFactory.CreateDeleteAllReadMail(Single.User.AuthToken, Single.User.ID,_protocolseq, uniqueIdList );
				GameSendPackets.RequestPacket(this, PROTODEF.SetMailDeleteAll, deleteAllMail, OnResultDeleteAllReadMail);

				LockClick( PROTODEF.SetMailDeleteAll );
			}
		}
	}

	private void OnResultDeleteAllReadMail(BaseEvent _event)
	{
		StartCoroutine( UnLockClick( PROTODEF.SetMailDeleteAll ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener(OnResultDeleteAllReadMail) );

		string packet = GetStringResultData( PROTODEF.SetMailDeleteAll );
		Res_SetMailDeleteAll info = GameReceivePacket.ResponsePacketData<Res_SetMailDeleteAll>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
		{
			// 프로토콜 시퀀스 동기화
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			break;
		}
		default :
		{
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			Single.NetworkError.CheckNetworkError ( info.Result );
			break;
		}
		}

	}

	/// <summary>
	/// Opens mail in bulk, sending a count and the last mailbox unique id rather than a list of
	/// ids.
	/// </summary>
	public void RequestSetMailOpenAll(int _protocolseq ,int _count, ulong _lastMailboxUniqueId)
	{
		if( CheckAddServerClickOnceList(PROTODEF.SetMailOpenAll))
		{
			bool isalreadyrecv = m_dicServerClickOnce[PROTODEF.SetMailOpenAll];
			if( !isalreadyrecv )
			{
				Req_SetMailOpenAll _openAllMail = PacketFactory.CreateSetMailOpenAll( Single.User.AuthToken, Single.User.ID, _protocolseq, _count , _lastMailboxUniqueId );
				GameSendPackets.RequestPacket(this, PROTODEF.SetMailOpenAll, _openAllMail, onResultSetMailOpenAll);

				LockClick( PROTODEF.SetMailOpenAll );
			}
		}
	}

	/// <summary>
	/// Like the other mail handlers, it syncs the sequence and dispatches "common web complete" on
	/// both success and failure, calling the error handler only on failure.
	/// </summary>
	private void onResultSetMailOpenAll(BaseEvent _event)
	{
		StartCoroutine( UnLockClick( PROTODEF.SetMailOpenAll ) );

		// 나의 이벤트 등록 해제
		RemoveEventListener( "common web send", new EventListener(onResultSetMailOpenAll) );

		string packet = GetStringResultData( PROTODEF.SetMailOpenAll );
		Res_SetMailOpenAll info = GameReceivePacket.ResponsePacketData<Res_SetMailOpenAll>( packet );

		// 실패했을 경우
		if( string.IsNullOrEmpty( packet ) || info == null )
		{
			Single.NetworkError.CheckNetworkError ( (int)PROTOCOLERROR.ON_RESULT_PACKET_NULL );
			return;
		}

		switch(info.Result)
		{
		case (int)NetConsts.RESULT_CODE_OK:
		{

			// 프로토콜 시퀀스 동기화
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			break;
		}
		default :
		{
			ResultProtocolSeq( info.ProtocolSeq );
			DispatchEvent( new BaseEvent ( "common web complete", gameObject ) );
			Single.NetworkError.CheckNetworkError ( info.Result );
			break;
		}
		}

	}
}
