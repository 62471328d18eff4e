/*
 * Runs the restaurant login and the startup loading sequence on the partial WebManager singleton,
 * plus a few separate requests. Login callbacks from SelleDorManager decide whether to save the
 * account token with the server first or go straight to loading the player. Each response handler
 * checks the payload, commits the protocol sequence with ResultProtocolSeq, copies data into
 * Single.User and then reads GetProtocolSeq for the next request, which links requests into chains
 * such as collection, inventory and dispose list, or character list, map screenshots and challenge
 * list. Several requests wait in coroutines until GetServerSendCount reaches zero. Others are sent
 * only while m_dicServerClickOnce holds false for their protocol, with LockClick after sending and
 * UnLockClick in the response.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

using Cook2;
using Cook2Network;
using GameProtocol;
using AssetBundles;

using UnityEngine.SceneManagement;
using System;

public partial class WebManager : CKSingleton<WebManager>
{
	// fix : 씬 로딩되기전에 다음씬 불러서 데이터 제대로 못 불러오는 문제 해결
	IEnumerator startTutorialScene()
	{
		// Checks once per frame until the local tables report loaded, so the tutorial scene starts
		// with its table data in place.
		while(!Single.Data.IsLoadDone(eDataType.LocalTable))		// 로컬 데이터 로딩되기 대기
		{
			yield return new WaitForEndOfFrame();
		}

		Scene loadingScene = SceneManager.GetSceneByName("Loading");
		SceneManager.UnloadScene("Loading");

		// Only after the wait is the Loading scene unloaded and the tutorial entered, and only
		// then are the stored password, the premium flag and the cook and harvest push entries
		// reset.
		Single.Scene.GoTo(eSceneType.Tutorial);

		PlayerPrefs.DeleteKey("Password");			// 로그인 정보를 지운다
		PlayerPrefs.SetInt("Premium", 0);
		// Push List 및 데이터 초기화
		OptionManager.DeleteAllLocalPush();
		PushListManager.DeletePushCook();
		PushListManager.DeletePushHarvest();

		// Quest preferences are cleared in a separate coroutine, so this one does not wait for
		// that clearing before it closes the network loading indicator.
		StartCoroutine(Single.User.ClearPlayerPrefsQuestGradually());

		Single.Data.ServerData.CloseNetLoading();

		yield return null;
	}


	void OnAutoLoginResult(bool result, string user_id, string token)
	{
		// Shows the status text first, then branches on the auto-login result. Success with a
		// stored SelleDor token goes straight to loading the player. Success without a token saves
		// the new user_id and token with the server first. Failure falls back to Login, with
		// OnLoginResult as the callback.
		Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(true);
		Single.UIGlobal.m_pGlobalCanvas.SetStatusText("レストランの開店準備中です。");

		if (SelectServerSetting.m_ShowLog)
			Debug.Log("OnAutoLoginResult : " + result + ", user_id : " + user_id);

		if (result)
		{
			// PlayerPref에서 유저 저장을 지워서 token 정보가 있다면 그것같다.
			if (SelleDorManager.Instance.SelleDorToken != null && SelleDorManager.Instance.SelleDorToken.Length > 0)
			{
				// 서버에 다시 저장하려고 했는데 이미 있었는데 중복이라고 뜨면 로그인에서 로그인 버튼을 보여주지 못해 게임에 계속 들어올 수가 없다. 
				// 그래서 유저 정보를 요청하여 보여주도록 했다.
				RequestUserInfo(GetProtocolSeq());
			}
			else
			{
				RequestSaveBribevelInfo(GetProtocolSeq(), user_id, token);
			}
		}
		else
		{
			SelleDorManager.Instance.Login(SelleDorManager.Instance.SelleDorToken, OnLoginResult);
		}
	}

	public void BribevelLoginNew()
	{
		// Uses the same entry as the failed auto-login path: it logs in with whatever token
		// SelleDorManager holds now and sends the answer to OnLoginResult.
		SelleDorManager.Instance.Login(SelleDorManager.Instance.SelleDorToken, OnLoginResult);
	}

	void OnLoginResult(bool result, string user_id, string token)
	{
		// Guest and non-guest logins resolve differently. For a guest, success with a token saves
		// it, success with an empty token loads the player directly, and failure reports a network
		// error and stops. For a non-guest, an already stored token wins over the returned one and
		// a returned token is saved. An empty result or a failure falls back to LoginByGuest, with
		// this same method as its callback.
		if (SelleDorManager.Instance.bGuestLogin)
		{
			if (result)
			{
				if (token.Length > 0)
					this.RequestSaveBribevelInfo(this.GetProtocolSeq(), user_id, token);
				else
					this.RequestUserInfo(this.GetProtocolSeq());
			}
			else
			{
				// 게스트 로그인인데 실패했으면.
				Single.NetworkError.CheckNetworkError(1010022);				// 서버 통신이 불안정해서 로그인할 수 없습니다. 
			}
		}
		else
		{
			if (result)
			{
				if (SelleDorManager.Instance.SelleDorToken.Length > 0)
					this.RequestUserInfo(this.GetProtocolSeq());
				else if (token.Length > 0)
					this.RequestSaveBribevelInfo(this.GetProtocolSeq(), user_id, token);
				else
					SelleDorManager.Instance.LoginByGuest(OnLoginResult);
			}
			else
			{
				SelleDorManager.Instance.LoginByGuest(OnLoginResult);
			}
		}

		// Runs after every branch, including the one that starts a guest login, so the loading
		// gauge goes back to zero each time this callback fires.
		Single.UILoading.SetLoadingGauge(0.00f);
	}

	public void RequestSaveBribevelInfo(int _protocolseq, string user_id, string token)
	{
		if (SelectServerSetting.m_ShowLog)
			Debug.Log("RequestSaveBribevelInfo() -> user_id : " + user_id);

		// The id and token are stored on SelleDorManager before the request goes out, so a later
		// OnAutoLoginResult sees a non-empty token and skips this save. They stay stored even if
		// the server rejects the save.
		SelleDorManager.Instance.SelleDorUserID = user_id;
		SelleDorManager.Instance.SelleDorToken = token;

		Req_SaveBribevelInfo sendPacket = PacketFactory.CreateSaveBribevelInfo(Single.User.ID, Single.User.AuthToken , _protocolseq, user_id, token);
		GameSendPackets.RequestPacket(this, PROTODEF.SaveBribevelInfo, sendPacket, new EventListener(onResultSaveBribevelInfo));
	}

	public void onResultSaveBribevelInfo(BaseEvent _event)
	{
		// Each response handler removes its own listener from the shared "common web send" event
		// before reading the result. An empty payload, or one that does not parse, is reported
		// with code 6.
		RemoveEventListener("common web send", new EventListener(onResultSaveBribevelInfo));
		string data = GetStringResultData(PROTODEF.SaveBribevelInfo);
		Res_SaveBribevelInfo resultData = GameReceivePacket.ResponsePacketData<Res_SaveBribevelInfo>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			// A non-zero Result is treated as an error. The returned sequence is still committed
			// with ResultProtocolSeq before the error is reported, the same as the rollback path
			// in the other handlers.
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				ResultProtocolSeq(resultData.ProtocolSeq);
				// On success the sequence the server returned is passed straight to
				// RequestUserInfo, instead of a fresh value from GetProtocolSeq.
				RequestUserInfo(resultData.ProtocolSeq);
			}
		}
	}

	void RequestUserInfo(int _protocolseq)
	{
		StartCoroutine(CoRequestUserInfo(_protocolseq));      //  유저 초기화 하기전에 다른 프로토콜 날라 갔을때 초기화 되서 튕김. 방지.
	}

	IEnumerator CoRequestUserInfo(int _protocolseq)
	{
		// Yields one frame at a time until no other request is pending, so the load-player request
		// does not go out while an earlier one is still outstanding.
		while(GetServerSendCount() > 0)
			yield return null;

		if(GetServerSendCount() == 0)
		{
			REQ_LOADPLAYER_DATA sendPacket = PacketFactory.CreateAuthToken(Single.User.ID, Single.User.AuthToken, _protocolseq);
			GameSendPackets.RequestPacket(this, PROTODEF.LoadPlayerData, sendPacket, new EventListener(onResultUserInfo));
		}
	}

	void onResultUserInfo(BaseEvent _event)
	{
		RemoveEventListener("common web send", new EventListener(onResultUserInfo));
		string data = GetStringResultData(PROTODEF.LoadPlayerData);
		RES_LOADPLAYER_DATA resultData = GameReceivePacket.ResponsePacketData<RES_LOADPLAYER_DATA>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				// Clears all user state before copying the response in, so every field set below
				// comes from this response alone.
				Single.User.Clear();

				// 코비젝트 설치 정보 변경 가능 여부 : 미리 설정해주어야 "조리대/레스토랑에서설치" 뜬다
				Single.User.SetCobjectOption(resultData.m_pCobjectOption);
				Single.User.SetCobjectOptionCobjectTheme(resultData.m_pCobjectThemeOption);
				Single.User.SetCobjectOptionRecipeCategory(resultData.m_pCobjectRecipeCategory);
				Single.User.SetCobjectOptionRecipeFoodCategory(resultData.m_pCobjectRecipeFoodCategory);

				// 프리미엄
				Single.User.SetPremiumRemainTimeTicks(resultData.PremiumItemTicks);
				// Writes Premium as 1 only when time remains. The key is not set back to 0 here,
				// so when no time remains it keeps whatever value was stored before.
				if (Single.User.GetPremiumRemainTimeForSec() > 0) PlayerPrefs.SetInt("Premium", 1);

				// 레벨, EXP
				Single.User.Level						= resultData.Level;
				Single.User.RestaurantExp				= resultData.Exp;

				// 체력
				Single.User.BodyPowerPoint				= resultData.Vital;

				// 요리표
				Single.User.CookPoint					= resultData.CookPoint;

				// 골드
				Single.User.Coin						= resultData.Coin;

				// 루비
				Single.User.Ruby						= resultData.Ruby;
				Single.User.FreeRuby					= resultData.FreeRuby;

				// 유저 이름 세팅
				Single.User.NickName					= resultData.Name;

				Single.User.MapInfo						= resultData.MapInfoList;
				// Reads the Floor1 entry of the MapInfo assigned just above, so this line must
				// stay after that assignment.
				Single.User.MapSlotCount				= Single.User.GetMapInfo(CobjectLocation.Floor1).MapSlotCount;
				Single.User.CountRecipeInventory		= resultData.MaxRecipeInventory;
				Single.User.CountRecipeStorage			= resultData.MaxRecipeStore;
				Single.User.FriendMaxSlot				= resultData.FriendMaxSlot;
				if (SelectServerSetting.m_ShowLog)
					Debug.Log("resultData.FriendMaxSlot = " + resultData.FriendMaxSlot);
				Single.User.ReputationPoint				= resultData.ReputationPoint;
				Single.User.GachaPoint					= resultData.GachaPoint;

				Single.User.SearchCode					= resultData.SecurityCode;
				Single.User.FeverChargeRemainedCount	= resultData.RemainedFeverChargeCount;
				if (SelectServerSetting.m_ShowLog)
					Debug.Log("resultData.FeverChargeRemainedCount = " + resultData.RemainedFeverChargeCount);
				Single.User.MaxChargeCountFeverRemainedTime = resultData.RemainedOneFeverCountTicks;
				if (SelectServerSetting.m_ShowLog)
					Debug.Log("resultData.SetMaxChargeCountFeverRemainedTime = " + resultData.RemainedOneFeverCountTicks);
				Single.User.MaxFeverPointRemainedTime	= resultData.MaxFeverPointTicks;
				// Any positive remaining max-fever time turns fever mode on before the fever point
				// is applied. A value of zero does not call SetFeverMode here.
				if (resultData.MaxFeverPointTicks > 0L)
				{
					Single.User.SetFeverMode(true);
				}
				Single.User.SetFeverPoint(resultData.FeverPoint,false,eSceneType.Login);
				Single.User.ChefFoodRemainedTime		= resultData.ChefFoodTicks;
				Single.User.PecoriMedal					= resultData.PekoriMedal;

                Single.User.MagicPoint = resultData.MagicPoint;

                Single.User.PiyoStamp = resultData.PiyoStamp;

				// 식재료 슬롯
				Single.User.m_pStorage.SetCapacity(resultData.MaxMaterialInventory);

				Single.User.RemainedWaiterFoodCount		= resultData.RemainedWaiterFoodCount;

				// 웨이터 슬롯
				Single.User.WaiterSlotCount				= resultData.MaxWaiterInventory;

				// 오프라인 골드
				Single.User.OfflineCoin					= resultData.OffLineFoodCoin;

				// 전체 그리드 크기
				int gridsize = Single.User.GetMapInfo(CobjectLocation.Floor1).MapSize;
				// Clamps the Floor1 map size to the range 5 to 16 before building a square grid. A
				// stored size of 3 gives a 5 by 5 grid, 20 gives 16 by 16, and 10 stays 10 by 10.
				if (gridsize < 5)	gridsize = 5;
				if (gridsize > 16)	gridsize = 16;
				Single.User.MapGridSize					= new Cook2.Grid(gridsize, gridsize);

				// 손님 등장 속도
				Single.User.SpawnTimePerSec				= (float)resultData.GuestVisitSec;

				// 자기소개
				Single.User.UserComment					= resultData.UserComment;

				// 지난 달 지불액
				Single.User.MonthPayTotal				= resultData.MonthPayTotal;

				OptionManager.LoadOptionInfo(resultData.GameOption);

				// The sequence is committed here and the next value is read once, then held in
				// _resultseq until the request at the end of this branch. The Get calls in between
				// only unpack lists already in this response.
				ResultProtocolSeq(resultData.ProtocolSeq);
				int _resultseq = GetProtocolSeq();

				// 도감 리스트
				GetCollection(resultData.collectionDataList);
				// 인벤리스트 얻어오기
				GetInventoryList(resultData.CobjectList);
				// 캐릭터 리스트 요청
				GetCharacterInfoList(resultData.CharacterInfoList);
				// 맵 스크린샷
				GetMapScreenShot(resultData.MapScreenShotList);
				// 전문가 경험치 리스트
				GetExpertExpList(resultData.ExpertExpList);
				// 프리미엄 남은 시간 체크
				GetPremiumRemainedTime(resultData.PremiumItemTicks);
				// 아이템 갯수를 받아오는 코드..
				GetItemCountList(resultData.ItemCountList);

				GetRankingList(resultData.RankingDataList);

				GetWaiterList(resultData.WaiterInfoList, resultData.SocialWaiterPlayerName, resultData.SocialWaiterPlayerLevel);

                // Each of the three quest lists is merged into its own dictionary by QuestId. A
                // new id is added and an existing id is overwritten, so if an id repeats, the last
                // State in the list wins. A State of 1 in any entry raises that kind's reward
                // flag, and every entry is also passed to ChangeQuestInfo.
                bool bIsQuestKind1Reward    = false;
                bool bIsQuestKind2Reward    = false;
                bool bIsQuestKind3Reward    = false;
                if (resultData.DailyQuestIdList != null)
                {
                    for (int i = 0; i < resultData.DailyQuestIdList.Count; ++i)
                    {
                        if (1 == resultData.DailyQuestIdList[i].State)
                        {
                            bIsQuestKind1Reward = true;
                        }
                        if (!Single.User.QuestIdList_Day.ContainsKey(resultData.DailyQuestIdList[i].QuestId))
                        {
                            Single.User.QuestIdList_Day.Add(resultData.DailyQuestIdList[i].QuestId, resultData.DailyQuestIdList[i].State);
                        }
                        else
                        {
                            Single.User.QuestIdList_Day[resultData.DailyQuestIdList[i].QuestId] = resultData.DailyQuestIdList[i].State;
                        }
                        Single.User.ChangeQuestInfo(new NQuestData { QuestId = resultData.DailyQuestIdList[i].QuestId, State = resultData.DailyQuestIdList[i].State });
                    }
                }
                if (resultData.GeneralQuestIdList != null)
                {
                    for (int i = 0; i < resultData.GeneralQuestIdList.Count; ++i)
                    {
                        if (1 == resultData.GeneralQuestIdList[i].State)
                        {
                            bIsQuestKind2Reward = true;
                        }
                        if (!Single.User.QuestIdList_General.ContainsKey(resultData.GeneralQuestIdList[i].QuestId))
                        {
                            Single.User.QuestIdList_General.Add(resultData.GeneralQuestIdList[i].QuestId, resultData.GeneralQuestIdList[i].State);
                        }
                        else
                        {
                            Single.User.QuestIdList_General[resultData.GeneralQuestIdList[i].QuestId] = resultData.GeneralQuestIdList[i].State;
                        }
                        Single.User.ChangeQuestInfo(new NQuestData { QuestId = resultData.GeneralQuestIdList[i].QuestId, State = resultData.GeneralQuestIdList[i].State });
                    }
                }

                if (resultData.PeroriQuestIdList != null)
                {
                    for (int i = 0; i < resultData.PeroriQuestIdList.Count; ++i)
                    {
                        if (1 == resultData.PeroriQuestIdList[i].State)
                        {
                            bIsQuestKind3Reward = true;
                        }

                        if (!Single.User.QuestIdList_Perori.ContainsKey(resultData.PeroriQuestIdList[i].QuestId))
                        {
                            Single.User.QuestIdList_Perori.Add(resultData.PeroriQuestIdList[i].QuestId, resultData.PeroriQuestIdList[i].State);
                        }
                        else
                        {
                            Single.User.QuestIdList_Perori[resultData.PeroriQuestIdList[i].QuestId] = resultData.PeroriQuestIdList[i].State;
                        }
                        Single.User.ChangeQuestInfo(new NQuestData { QuestId = resultData.PeroriQuestIdList[i].QuestId, State = resultData.PeroriQuestIdList[i].State });
                    }
                }

                // The reward flags are only ever written as the string "true". Nothing here clears
                // a flag when no entry has State 1, so a flag set earlier stays set.
                if (true == bIsQuestKind1Reward)
                {
                    PlayerPrefs.SetString("QUESTIsQuestKind1Reward", "true");
                }

                if (true == bIsQuestKind2Reward)
                {
                    PlayerPrefs.SetString("QUESTIsQuestKind2Reward", "true");
                }

                if (true == bIsQuestKind3Reward)
                {
                    PlayerPrefs.SetString("QUESTIsQuestKind3Reward", "true");
                }

				Single.User.CheckNewQuest(0, true, QuestKind.Empty);

				Single.User.IsPremiumEvent = resultData.IsEvent;
				Single.User.IsPercentVital = resultData.IsPercentVital;
				Single.User.PremiumAddBodyPoint = resultData.AddVital;
				Single.User.IsPercentCookPoint = resultData.IsPercentCookPoint;
				Single.User.PremiumAddCookPoint = resultData.AddCookPoint;

				RequestGetHelpFriendChallengeList(_resultseq);            // 프로토콜 증가한 값을 보낸다
			}
		}

		// This status update runs after both the error branch and the success branch. Only an
		// empty or unparsable payload returns early and skips it. The tutorial path checks for
		// null before touching the canvas; the other path does not.
		if (Single.Scene.IsLoadingToTutorialFromRestaurant())
		{
			if(Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
				Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
		}
		else
		{
			Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(true);
			Single.UIGlobal.m_pGlobalCanvas.SetStatusText("ペコリから新しいお知らせの確認中です。");
		}
	}

	// 도감의 정보 : 레시피 등록 작업때 필요해서 만듬.
	public void RequestCollectionInfo(int _protocolseq, CollectionType _type)
	{
		// Sends only when CheckAddServerClickOnceList passes and the GetCollection flag is false.
		// Otherwise the call does nothing, and no response handler will run.
		if(CheckAddServerClickOnceList(PROTODEF.GetCollection))
		{
			if(!m_dicServerClickOnce[PROTODEF.GetCollection])
			{
				Req_GetCollection samplePacket = PacketFactory.CreateCollectionInfo(Single.User.AuthToken, Single.User.ID, (int)_type, _protocolseq);
				GameSendPackets.RequestPacket(this, PROTODEF.GetCollection, samplePacket, new EventListener(OnResultCollectionInfo));
			}
		}
	}

	void OnResultCollectionInfo(BaseEvent _event)
	{
		// Starts unlocking the GetCollection entry before anything else, so the unlock happens
		// whether the response is an error or a success.
		StartCoroutine(UnLockClick(PROTODEF.GetCollection));
		RemoveEventListener("common web send", new EventListener(OnResultCollectionInfo));
		string data = GetStringResultData(PROTODEF.GetCollection);
		Res_GetCollection resultData = GameReceivePacket.ResponsePacketData<Res_GetCollection>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				ResultProtocolSeq(resultData.ProtocolSeq);

				int _protocolseq = GetProtocolSeq();
				// On success the chain moves on to the inventory list with a fresh sequence value.
				RequestInventoryInfo(_protocolseq);
			}
		}
	}
	

	void RequestInventoryInfo(int _protocolseq)
	{
		REQ_GETINVENTORYLIST sendPacket = PacketFactory.CreateInventoryList(Single.User.ID, Single.User.AuthToken, _protocolseq);
		GameSendPackets.RequestPacket(this, PROTODEF.GetInventoryList, sendPacket, new EventListener(onResultInventoryInfo));
	}

	void onResultInventoryInfo(BaseEvent _event)
	{
		RemoveEventListener("common web send", new EventListener(onResultInventoryInfo));
		string data = GetStringResultData(PROTODEF.GetInventoryList);
		RES_GETINVENTORYLIST resultData = GameReceivePacket.ResponsePacketData<RES_GETINVENTORYLIST>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				if(resultData.CobjectList != null)
				{
					// The inventory is cleared and rebuilt only when the list is present. A null
					// list leaves the current inventory as it is, while an empty list clears it.
					Single.User.ClearObjectInventoryInfo();
					for(int i=0; i<resultData.CobjectList.Count; i++)
					{
						Cook2.UserObjectInvenInfo _temp = new Cook2.UserObjectInvenInfo(resultData.CobjectList[i].CobjectUniqueId, resultData.CobjectList[i].CobjectId);
						Single.User.AddObjectInventoryInfo(_temp);
					}
				}

				ResultProtocolSeq(resultData.ProtocolSeq);

				int _protocolseq = GetProtocolSeq();
				RequestDisposeInfo(_protocolseq);
			}
		}
	}

	public void RequestDisposeInfo(int _protocolseq)
	{
		REQ_GETDISPOSELIST sendPacket = PacketFactory.CreateDisposeList(Single.User.ID, Single.User.AuthToken, _protocolseq , 1);
		GameSendPackets.RequestPacket(this, PROTODEF.GetDisposeList, sendPacket, new EventListener(onResultDisposeInfo));
	}

	void onResultDisposeInfo(BaseEvent _event)
	{
		RemoveEventListener("common web send", new EventListener(onResultDisposeInfo));
		string data = GetStringResultData(PROTODEF.GetDisposeList);
		RES_GETDISPOSELIST resultData = GameReceivePacket.ResponsePacketData<RES_GETDISPOSELIST>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				if(resultData.CobjectList != null)
				{
					// Follows the same rule as the inventory: a null list keeps the old dispose
					// list, otherwise it is replaced. Each entry's direction is cast to
					// ObjectDirection and its PosX and PosY become its grid cell.
					Single.User.ClearDisposeObjectList();
					for(int i=0; i<resultData.CobjectList.Count; i++)
					{
						Cook2.UserObjectDisposeInfo _temp = new Cook2.UserObjectDisposeInfo(resultData.CobjectList[i].CobjectUniqueId, resultData.CobjectList[i].CobjectId, (ObjectDirection)resultData.CobjectList[i].CobjectDirection, new Cook2.Grid(resultData.CobjectList[i].PosX, resultData.CobjectList[i].PosY));
						Single.User.AddDisposeObjectInfo(_temp);
					}
				}

				// This handler commits the sequence but sends no further request, so the
				// collection chain ends here.
				ResultProtocolSeq(resultData.ProtocolSeq);

				int _protocolseq = GetProtocolSeq();
			}
		}
	}

	void RequestGetRecipeList(int _protocolseq)
	{
		StartCoroutine(CoRequestGetRecipeList(_protocolseq));
	}

	IEnumerator CoRequestGetRecipeList(int _protocolseq)
	{
		// Uses the same wait-until-idle pattern as CoRequestUserInfo before the recipe list is
		// requested.
		while(GetServerSendCount() > 0)
			yield return null;

		if(GetServerSendCount() == 0)
		{
			Req_GetRecipeList sendPacket = PacketFactory.CreateGetRecipeList(Single.User.AuthToken , Single.User.ID, _protocolseq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetRecipeList, sendPacket, new EventListener(onResultGetRecipeList));

			// The status text changes right after sending, not when the response arrives. On the
			// tutorial path it is hidden instead.
			if (Single.Scene.IsLoadingToTutorialFromRestaurant())
			{
				if(Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
					Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
			}
			else
			{
				Single.UIGlobal.m_pGlobalCanvas.SetStatusText("本日のメニューを考案中です。");
			}
		}
	}

	void onResultGetRecipeList(BaseEvent _event)
	{
		RemoveEventListener("common web send", new EventListener(onResultGetRecipeList));
		string data = GetStringResultData(PROTODEF.GetRecipeList);
		Res_GetRecipeList resultData = GameReceivePacket.ResponsePacketData<Res_GetRecipeList>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				// Recipe loading runs as a coroutine. The first batch is stored now and the rest
				// over later frames, so the social list request below can go out before all
				// recipes are stored.
				StartCoroutine(AddRecipeGradually(resultData.RecipeList, 0));

				ResultProtocolSeq(resultData.ProtocolSeq);

				// 사회공헌 메달
				int _protocolseq = resultData.ProtocolSeq;
				// Takes the next sequence from the response's own ProtocolSeq, where most other
				// handlers read it from GetProtocolSeq.
				RequestGetSocialList(_protocolseq, 1);

				if (Single.Scene.IsLoadingToTutorialFromRestaurant())
				{
					if(Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
						Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
				}
				else
				{
					Single.UIGlobal.m_pGlobalCanvas.SetStatusText("材料の下ごしらえ中です。");
				}
			}
		}
	}

	/// 레시피 정보를 부분적으로 로딩하기 위해 코루틴으로 처리함.
	IEnumerator AddRecipeGradually(List<GameProtocol.NRecipeInfo> _list, int index)
	{
		// 우선 초기화
		Single.User.ClearRecipeInfo();
		// Both the recipe inventory and the recipe storage are cleared even when _list is null, so
		// a null list leaves the user with no recipes.
		Single.User.m_pRecipeStorage.ClearItems();

		if (_list != null)
		{
			// Handles up to RecipeDelayCount entries per frame, starting at index. With a value of
			// 10 and 25 recipes, the frames handle 10, 10 and 5 entries, and the inner break stops
			// at the end of the list.
			while(index < _list.Count)
			{
				for(int i=0; i<RecipeDelayCount; ++i)
				{
					GameProtocol.NRecipeInfo recipeInfo = _list[index];

					RecipeData recipeData = Single.Table.GetRecipeData((int)recipeInfo.RecipeId);
					// An entry with no table row, or with a row whose id is 0, is skipped but
					// still moves index forward.
					if (recipeData != null && recipeData.id != 0)
					{
						// Flavor is the table value for this level and rare star plus the entry's
						// DeepFlavor. For example, a table value of 30 and a DeepFlavor of 4 give
						// 34.
						int flavor = Single.Table.GetRecipeFlavor(recipeInfo.Level, recipeInfo.RareStar) + recipeInfo.DeepFlavor;
						CUserRecipeInfo recipe = CUserRecipeInfo.Create(recipeData, recipeInfo.RecipeUniqueId, flavor, recipeInfo.Level, recipeInfo.MaxLevel, recipeInfo.Exp, recipeInfo.CookPoint, recipeInfo.CoolTimeTicks, recipeInfo.IsProtection);
						// The added quantity and improved flavor are copied onto the new recipe.
						// The recipe then goes to the inventory when Location is 0, or to storage
						// keyed by its recipe UID when Location is 1. Any other Location drops it.
						recipe.m_iAddedQuantity = recipeInfo.AddQuantity;
						recipe.m_iImprovedFlavor = recipeInfo.ImprovedDefault;

						// 레시피 인벤토리
						if(_list[index].Location == 0)
								Single.User.AddRecipeInfo(recipe);

						// 레시피 창고
						if(_list[index].Location == 1)
								Single.User.m_pRecipeStorage.AddItem(recipe.m_ulRecipeUID, recipe);
					}

					// index carries over between frames, so each frame's batch resumes where the
					// last one stopped.
					index++;
					if(index >= _list.Count) break;
				}
				yield return null;
			}
		}
	}

	void RequestCharacterInfoList(int _protocolseq)
	{
		Req_CharacterInfoList sendPacket = PacketFactory.CreateCharacterInfoList(Single.User.AuthToken, Single.User.ID, _protocolseq);
		GameSendPackets.RequestPacket(this, PROTODEF.CharacterInfoList, sendPacket, new EventListener(onResultCharacterInfoList));
	}
	
	void onResultCharacterInfoList(BaseEvent _event)
	{
		RemoveEventListener("common web send", new EventListener(onResultCharacterInfoList));
		string data = GetStringResultData(PROTODEF.CharacterInfoList);
		Res_CharacterInfoList resultData = GameReceivePacket.ResponsePacketData<Res_CharacterInfoList>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				if(resultData.CharacterInfoList != null)
				{
					// Character info is rebuilt only when the list is present; a null list keeps
					// the current characters.
					Single.User.ClearCharacterInfo();
					for(int i=0; i<resultData.CharacterInfoList.Count; i++)
					{
						// Only Location values from 1 to 3 inclusive are kept. Entries at 1 and 3
						// are added; entries at 0 and 4 are not.
						if(resultData.CharacterInfoList[i].Location >= 1 && resultData.CharacterInfoList[i].Location <= 3 )
						{
							Single.User.AddCharacterInfo(resultData.CharacterInfoList[i].CharacterUniqueId, resultData.CharacterInfoList[i].CharacterId, true);
						}
					}
				}

				ResultProtocolSeq(resultData.ProtocolSeq);

				int _protocolseq = GetProtocolSeq();
				RequestGetMapScreenShot(_protocolseq);
				// The status text changes after the screenshot request is sent, while its response
				// is still pending.
				Single.UIGlobal.m_pGlobalCanvas.SetStatusText("調理器具の準備中です。");
			}
		}
	}

	void RequestGetMapScreenShot(int _protocolseq)
	{
		// Sends only if the GetMapScreenShot flag is false, and locks it right after sending;
		// onResultGetMapScreenShot starts the unlock. This path and RequestGetMapScreenShot2 share
		// the same flag, so either one blocks the other until its response arrives.
		if(CheckAddServerClickOnceList(PROTODEF.GetMapScreenShot))
		{
			if(!m_dicServerClickOnce[PROTODEF.GetMapScreenShot])
			{
				Req_GetMapScreenShot samplePacket = PacketFactory.CreateGetMapScreenShot(Single.User.AuthToken, Single.User.ID, _protocolseq, Single.User.m_eCurFloor);
				GameSendPackets.RequestPacket(this, PROTODEF.GetMapScreenShot, samplePacket, new EventListener(onResultGetMapScreenShot));

				LockClick(PROTODEF.GetMapScreenShot);
			}
		}
	}


	public void RequestGetMapScreenShot2(int _protocolseq , Action<Res_GetMapScreenShot> onCompleteGetMapScreenShot = null)
	{
		// The callback is kept in one shared field, so a second call made before the first
		// response replaces the earlier callback.
		OnCompleteGetMapScreenShot = onCompleteGetMapScreenShot;

		StartCoroutine(CoRequestGetMapScreenShot2(_protocolseq));
	}

	IEnumerator CoRequestGetMapScreenShot2(int _protocolseq)
	{
		// Waits until no request is pending before the guarded send.
		while(GetServerSendCount() > 0)
			yield return null;

		if(GetServerSendCount() == 0)
		{
			SendRequestGetMapScreenShot2Packet(_protocolseq);
		}
	}

	public void SendRequestGetMapScreenShot2Packet(int _protocolseq)
	{
		if(CheckAddServerClickOnceList(PROTODEF.GetMapScreenShot))
		{
			if(!m_dicServerClickOnce[PROTODEF.GetMapScreenShot])
			{
				Req_GetMapScreenShot samplePacket = PacketFactory.CreateGetMapScreenShot(Single.User.AuthToken, Single.User.ID, GetProtocolSeq(), Single.User.m_eCurFloor);
				// Unlike RequestGetMapScreenShot, this response goes to onResultGetMapScreenShot2,
				// which does not continue the loading chain.
				GameSendPackets.RequestPacket(this, PROTODEF.GetMapScreenShot, samplePacket, new EventListener(onResultGetMapScreenShot2));

				LockClick(PROTODEF.GetMapScreenShot);
			}
		}
	}

	void onResultGetMapScreenShot(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetMapScreenShot));
		RemoveEventListener("common web send", new EventListener(onResultGetMapScreenShot));
		string data = GetStringResultData(PROTODEF.GetMapScreenShot);
		Res_GetMapScreenShot resultData = GameReceivePacket.ResponsePacketData<Res_GetMapScreenShot>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				// Replaces the stored screenshots; a null list leaves none stored.
				Single.User.ClearMapScreenShot();

				List<NMapScreenShot> _list = resultData.MapScreenShotList;
				if(_list != null)
				{
					for(int i=0; i<_list.Count; ++i)
					{
						Single.User.AddMapScreenShot(_list[i]);
					}
				}

				ResultProtocolSeq(resultData.ProtocolSeq);

				int _protocolseq = GetProtocolSeq();
				// Moves the startup chain on to the challenge list.
				RequestGetChallengeList(_protocolseq);
				// 이곳에 코드 추가하면 초기화 안 됨.
			}
		}
	}

	void onResultGetMapScreenShot2(BaseEvent _event)
	{
		// Closes the loading panel and starts the unlock before the result is checked, so both
		// happen on every path.
		Single.UIGlobal.CloseLoadingPanel();
		StartCoroutine(UnLockClick(PROTODEF.GetMapScreenShot));
		RemoveEventListener("common web send", new EventListener(onResultGetMapScreenShot2));
		string data = GetStringResultData(PROTODEF.GetMapScreenShot);
		Res_GetMapScreenShot resultData = GameReceivePacket.ResponsePacketData<Res_GetMapScreenShot>(data);
		if (string.IsNullOrEmpty(data) || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(6);
		}
		else
		{
			if(resultData.Result != 0)
			{
				ResultProtocolSeq(resultData.ProtocolSeq);		// rollback
				// The completion event is sent on a server error as well as on success, but not
				// when the payload is empty or unparsable.
				DispatchEvent(new BaseEvent("common web complete",this));		// 완료 이벤트
				Single.NetworkError.CheckNetworkError(resultData.Result);
			}
			else
			{
				Single.User.ClearMapScreenShot();

				List<NMapScreenShot> _list = resultData.MapScreenShotList;
				if(_list != null)
				{
					// 층별 맵 구성된 슬롯 카운트
					GameProtocol.NMapInfo pkMapInfo = Single.User.GetMapInfo(Single.User.m_eCurFloor);
					// Sets the current floor's slot count to the number of screenshots returned.
					// This happens only when the map info exists and its Location matches the
					// current floor; for 4 screenshots, MapSlotCount becomes 4.
					if (pkMapInfo != null)
					{
					    if ( pkMapInfo.Location == (int)Single.User.m_eCurFloor )
					    {
					        pkMapInfo.MapSlotCount = _list.Count;
					        Single.User.ModifyMapInfo(pkMapInfo);
					    }
					}

					for (int i = 0; i < _list.Count; ++i)
					{
						Single.User.AddMapScreenShot(_list[i]);
					}
				}

				ResultProtocolSeq(resultData.ProtocolSeq);
				DispatchEvent(new BaseEvent("common web complete",this));		// 완료 이벤트

				// The stored callback is called once and then cleared. The error paths do not
				// touch it, so it stays in place until a later successful response.
				if(OnCompleteGetMapScreenShot != null)
				{
					OnCompleteGetMapScreenShot(resultData);
					OnCompleteGetMapScreenShot = null;
				}
				// 이곳에 코드 추가하면 초기화 안 됨.
			}
		}
	}

	public void Request_FinishEat(ulong _foodUniqueID, int _protocolseq)
	{
		// Uses the same FinishEat flag guard as the other requests, and Result_FinishEat handles
		// the response.
		if(CheckAddServerClickOnceList(PROTODEF.FinishEat))
		{
			if(!m_dicServerClickOnce[PROTODEF.FinishEat])
			{
				Req_FinishEat sendPacket = PacketFactory.CreateFinishEat(Single.User.AuthToken , Single.User.ID ,_foodUniqueID, _protocolseq);
				GameSendPackets.RequestPacket(this, PROTODEF.FinishEat, sendPacket, new EventListener(Result_FinishEat));
			}
		}
	}
}
