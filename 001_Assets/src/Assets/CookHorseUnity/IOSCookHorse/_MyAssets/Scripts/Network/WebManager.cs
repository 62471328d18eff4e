/*
 * Sends player actions and queries to the game server and handles each reply: heating and throwing
 * away food, saving, loading and buying map slots, fetching the challenge list, and fetching
 * friend help challenges. A request method checks CheckAddServerClickOnceList and the
 * m_dicServerClickOnce entry for its protocol, builds a packet from PacketFactory with the user's
 * auth token and ID, sends it through GameSendPackets with a result handler, and then calls
 * LockClick. Each handler detaches itself from "common web send", reads the stored result string
 * for its protocol and parses it. An empty or unparsable reply is reported as error 6. Otherwise
 * the protocol sequence is acknowledged, and a nonzero Result is passed to NetworkError. The
 * challenge list request waits until no send is pending, and keeps its callback and town flag in
 * the shared fields OnCompleteGetChallengeList and _checktown until a handler consumes them.
 */
using Cook2;
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Handles the HeatUpFood reply as a "common web send" listener, and removes itself so it runs
	/// once per reply.
	/// </summary>
	private void onResultHeatUpFood(BaseEvent _event)
	{
		// The click lock is released first, through the UnLockClick coroutine, so it is released
		// on every exit path, including the early return for a missing reply.
		base.StartCoroutine(UnLockClick(PROTODEF.HeatUpFood));
		RemoveEventListener("common web send", onResultHeatUpFood);
		// An empty result string, or a body that does not parse into Res_HeatUpFood, is reported
		// with the fixed code 6 and ends the handler without dispatching "common web complete".
		string stringResultData = GetStringResultData(PROTODEF.HeatUpFood);
		Res_HeatUpFood res_HeatUpFood = GameReceivePacket.ResponsePacketData<Res_HeatUpFood>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_HeatUpFood == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		// Result 0 means success. On any other value the sequence is still acknowledged and
		// completion is dispatched before the error is shown, and the cook dispose menu is reset
		// through SetLayerMode.
		int result = res_HeatUpFood.Result;
		if (result != 0)
		{
			ResultProtocolSeq(res_HeatUpFood.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_HeatUpFood.Result, string.Empty);
			Single.UIRestaurant.Menu_CookDispose.SetLayerMode();
		}
		else
		{
			ResultProtocolSeq(res_HeatUpFood.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
		}
	}

	/// <summary>
	/// Sends only when CheckAddServerClickOnceList returns true and the click-once entry for
	/// ThrowFood is false; otherwise the call does nothing. LockClick is called after the send, and
	/// onResultThrowFood starts UnLockClick when the reply comes.
	/// </summary>
	public void RequestThrowFood(ulong _foodUniqueID, int _protocolseq)
	{
		if (CheckAddServerClickOnceList(PROTODEF.ThrowFood) && !m_dicServerClickOnce[PROTODEF.ThrowFood])
		{
			Req_ThrowFood packet = PacketFactory.CreateThrowFood(Single.User.AuthToken, Single.User.ID, _foodUniqueID, _protocolseq);
			GameSendPackets.RequestPacket(this, PROTODEF.ThrowFood, packet, onResultThrowFood);
			LockClick(PROTODEF.ThrowFood);
		}
	}

	private void onResultThrowFood(BaseEvent _event)
	{
		base.StartCoroutine(UnLockClick(PROTODEF.ThrowFood));
		RemoveEventListener("common web send", onResultThrowFood);
		string stringResultData = GetStringResultData(PROTODEF.ThrowFood);
		Res_ThrowFood res_ThrowFood = GameReceivePacket.ResponsePacketData<Res_ThrowFood>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_ThrowFood == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		// Success acknowledges the sequence and dispatches completion before cancelling the food's
		// pending notifications. Failure instead reports the code and resets the cook dispose
		// menu, like the heat-up handler.
		if (res_ThrowFood.Result == 0)
		{
			ResultProtocolSeq(res_ThrowFood.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			// The notification ID for a food is its unique ID cast to int plus one: food 41 gives
			// ID 42, which is removed both from SelleDorManager's local pushes and from
			// PushListManager.
			SelleDorManager.Instance.DeleteLocalPushByID(1 + (int)res_ThrowFood.FoodUniqueId);
			PushListManager.RemovePushCook(1 + (int)res_ThrowFood.FoodUniqueId);
		}
		else
		{
			ResultProtocolSeq(res_ThrowFood.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_ThrowFood.Result, string.Empty);
			Single.UIRestaurant.Menu_CookDispose.SetLayerMode();
		}
	}

	/// <summary>
	/// The packet carries the slot, the sequence and the value of Single.User.m_eCurFloor at the
	/// moment of sending.
	/// </summary>
	public void RequestSaveMap(int _slot, int _protocolseq)
	{
		if (CheckAddServerClickOnceList(PROTODEF.SaveMap) && !m_dicServerClickOnce[PROTODEF.SaveMap])
		{
			Req_SaveMap packet = PacketFactory.CreateSaveMap(Single.User.AuthToken, Single.User.ID, _slot, _protocolseq, Single.User.m_eCurFloor);
			GameSendPackets.RequestPacket(this, PROTODEF.SaveMap, packet, onResultSaveMap);
			LockClick(PROTODEF.SaveMap);
		}
	}

	/// <summary>
	/// Handles the SaveMap reply. Every path here, including the early return for a missing reply,
	/// closes the global loading panel before doing anything else.
	/// </summary>
	private void onResultSaveMap(BaseEvent _event)
	{
		base.StartCoroutine(UnLockClick(PROTODEF.SaveMap));
		RemoveEventListener("common web send", onResultSaveMap);
		string stringResultData = GetStringResultData(PROTODEF.SaveMap);
		Res_SaveMap res_SaveMap = GameReceivePacket.ResponsePacketData<Res_SaveMap>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_SaveMap == null)
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int result = res_SaveMap.Result;
		if (result != 0)
		{
			Single.UIGlobal.CloseLoadingPanel();
			ResultProtocolSeq(res_SaveMap.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_SaveMap.Result, string.Empty);
		}
		else
		{
			Single.UIGlobal.CloseLoadingPanel();
			ResultProtocolSeq(res_SaveMap.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
		}
	}

	/// <summary>
	/// Same guard and lock as the other requests; the current floor is read at send time, as in
	/// RequestSaveMap.
	/// </summary>
	public void RequestLoadMap(int _slot, int _protocolseq)
	{
		if (CheckAddServerClickOnceList(PROTODEF.LoadMap) && !m_dicServerClickOnce[PROTODEF.LoadMap])
		{
			Req_LoadMap packet = PacketFactory.CreateLoadMap(Single.User.AuthToken, Single.User.ID, _slot, _protocolseq, Single.User.m_eCurFloor);
			GameSendPackets.RequestPacket(this, PROTODEF.LoadMap, packet, onResultLoadMap);
			LockClick(PROTODEF.LoadMap);
		}
	}

	/// <summary>
	/// Unlike the save handler, no loading panel is closed on any path here.
	/// </summary>
	private void onResultLoadMap(BaseEvent _event)
	{
		base.StartCoroutine(UnLockClick(PROTODEF.LoadMap));
		RemoveEventListener("common web send", onResultLoadMap);
		string stringResultData = GetStringResultData(PROTODEF.LoadMap);
		Res_LoadMap res_LoadMap = GameReceivePacket.ResponsePacketData<Res_LoadMap>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_LoadMap == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int result = res_LoadMap.Result;
		if (result != 0)
		{
			ResultProtocolSeq(res_LoadMap.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_LoadMap.Result, string.Empty);
		}
		else
		{
			ResultProtocolSeq(res_LoadMap.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
		}
	}

	/// <summary>
	/// Price and goods type are passed to the packet as given, together with the slot and the
	/// current floor.
	/// </summary>
	public void RequestBuyMapSlot(int _slot, int _price, int _goodstype, int _protocolseq)
	{
		if (CheckAddServerClickOnceList(PROTODEF.BuyMapSlot) && !m_dicServerClickOnce[PROTODEF.BuyMapSlot])
		{
			Req_BuyMapSlot packet = PacketFactory.CreateBuyMapSlot(Single.User.AuthToken, Single.User.ID, _slot, _price, _goodstype, _protocolseq, Single.User.m_eCurFloor);
			GameSendPackets.RequestPacket(this, PROTODEF.BuyMapSlot, packet, onResultBuyMapSlot);
			LockClick(PROTODEF.BuyMapSlot);
		}
	}

	private void onResultBuyMapSlot(BaseEvent _event)
	{
		base.StartCoroutine(UnLockClick(PROTODEF.BuyMapSlot));
		RemoveEventListener("common web send", onResultBuyMapSlot);
		string stringResultData = GetStringResultData(PROTODEF.BuyMapSlot);
		Res_BuyMapSlot res_BuyMapSlot = GameReceivePacket.ResponsePacketData<Res_BuyMapSlot>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_BuyMapSlot == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int result = res_BuyMapSlot.Result;
		if (result != 0)
		{
			ResultProtocolSeq(res_BuyMapSlot.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_BuyMapSlot.Result, string.Empty);
		}
		else
		{
			ResultProtocolSeq(res_BuyMapSlot.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
		}
	}

	/// <summary>
	/// Starts the coroutine and returns at once; the reply arrives later. _onlycheck selects
	/// onResultGetChallengeList_OnlyCheck instead of the full handler, _btown is kept for the
	/// check-only handler, and the callback is invoked from whichever handler gets a successful
	/// reply.
	/// </summary>
	public void RequestGetChallengeList(int _protocolseq, bool _onlycheck = false, bool _btown = false, Action<Res_GetChallengeList> onCompleteGetChallengeList = null)
	{
		base.StartCoroutine(CoRequestGetChallengeList(_protocolseq, _onlycheck, _btown, onCompleteGetChallengeList));
	}

	private IEnumerator CoRequestGetChallengeList(int _protocolseq, bool _onlycheck, bool _btown, Action<Res_GetChallengeList> onCompleteGetChallengeList)
	{
		// Yields one frame at a time until GetServerSendCount reaches zero, so this request goes
		// out only when no other send is counted.
		while (GetServerSendCount() > 0)
		{
			yield return null;
		}
		// The count is checked again along with the click-once guard. If the guard fails, the
		// request is dropped and the callback is neither stored nor invoked.
		if (Single.Web.GetServerSendCount() == 0 && CheckAddServerClickOnceList(PROTODEF.GetChallengeList) && !m_dicServerClickOnce[PROTODEF.GetChallengeList])
		{
			// These are shared fields, so a second call that passes the guard before the first
			// reply arrives replaces the first call's callback and town flag.
			OnCompleteGetChallengeList = onCompleteGetChallengeList;
			_checktown = _btown;
			Req_GetChallengeList sendPacket = PacketFactory.CreateGetChallengeList(Single.User.AuthToken, Single.User.ID, _protocolseq);
			if (_onlycheck)
			{
				GameSendPackets.RequestPacket(this, PROTODEF.GetChallengeList, sendPacket, onResultGetChallengeList_OnlyCheck);
			}
			else
			{
				GameSendPackets.RequestPacket(this, PROTODEF.GetChallengeList, sendPacket, onResultGetChallengeList);
			}
		}
	}

	/// <summary>
	/// Full handler for the challenge list. On the login or tutorial loading path it rebuilds the
	/// user's challenge info from the server list and then from the table.
	/// </summary>
	private void onResultGetChallengeList(BaseEvent _event)
	{
		base.StartCoroutine(UnLockClick(PROTODEF.GetChallengeList));
		RemoveEventListener("common web send", onResultGetChallengeList);
		string stringResultData = GetStringResultData(PROTODEF.GetChallengeList);
		Res_GetChallengeList res_GetChallengeList = GameReceivePacket.ResponsePacketData<Res_GetChallengeList>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_GetChallengeList == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int result = res_GetChallengeList.Result;
		if (result != 0)
		{
			ResultProtocolSeq(res_GetChallengeList.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_GetChallengeList.Result, string.Empty);
		}
		else
		{
			ResultProtocolSeq(res_GetChallengeList.ProtocolSeq);
			// While loading from the restaurant to the tutorial, the global status text is hidden.
			// Otherwise a fixed status message is shown. Both branches skip the call when UIGlobal
			// or its canvas is missing.
			if (Single.Scene.IsLoadingToTutorialFromRestaurant())
			{
				if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
				{
					Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
				}
			}
			else if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
			{
				Single.UIGlobal.m_pGlobalCanvas.SetStatusText("店内の清掃中です。");
			}
			// The challenge data is rebuilt only while loading from the restaurant to login or to
			// the tutorial. In any other state the handler just dispatches "common web complete"
			// and skips the rebuild, CheckLoadLevel and LoginFinish.
			if (Single.Scene.IsLoadingToLoginFromRestaurant() || Single.Scene.IsLoadingToTutorialFromRestaurant())
			{
				// flag records whether any server entry ended with bPecoriShow set.
				// challengeTempList keeps the first Basic entry seen for each
				// ChallengeSettingUniqueID, for use in the table pass below.
				bool flag = false;
				Dictionary<ulong, CUserChallengeInfo> challengeTempList = new Dictionary<ulong, CUserChallengeInfo>();

				if (res_GetChallengeList.ChallengeDataList != null)
				{
					// Existing challenge info is cleared only when the reply carries a list. A
					// null list leaves the old entries in place, and the table pass adds to them.
					Single.User.ClearChallengeInfo();
					for (int i = 0; i < res_GetChallengeList.ChallengeDataList.Count; i++)
					{
						NChallengeData nChallengeData = res_GetChallengeList.ChallengeDataList[i];
						CUserChallengeInfo cUserChallengeInfo = default(CUserChallengeInfo);
						cUserChallengeInfo.ChallengeUniqueID = nChallengeData.ChallengeUniqueId;
						cUserChallengeInfo.ChallengeSettingUniqueID = nChallengeData.ChallengeSettingUniqueId;
						BasicChallengeInfo basicChallengeInfo = Single.Table.GetBasicChallengeInfo((uint)cUserChallengeInfo.ChallengeSettingUniqueID);
						cUserChallengeInfo.HunterTitle = nChallengeData.HunterTitleId;
						// Level range and title are taken from the table only when a row is found
						// and its ID equals the setting ID. Otherwise the server's HunterTitleId
						// stays and the level range is left unset.
						if (basicChallengeInfo != null && basicChallengeInfo.ID == cUserChallengeInfo.ChallengeSettingUniqueID)
						{
							cUserChallengeInfo.EnableStartLevel = basicChallengeInfo.StartLevel;
							cUserChallengeInfo.EnableEndLevel = basicChallengeInfo.EndLevel;
							cUserChallengeInfo.HunterTitle = basicChallengeInfo.HunterTitle;
						}
						cUserChallengeInfo.HunterID = nChallengeData.HunterId;
						cUserChallengeInfo.HunterLevel = nChallengeData.HunterLevel;
						cUserChallengeInfo.MoneyType = (CGoodsType)nChallengeData.GoodsType;
						cUserChallengeInfo.Price = (int)nChallengeData.Price;
						// Remaining seconds are the server end ticks minus the current server
						// ticks, at 100 ns per tick. An end 100,000,000 ticks after now gives 10.0
						// seconds, and an end already past gives a negative value.
						TimeSpan timeSpan = new TimeSpan(nChallengeData.ChallengeEndTimeTicks) - new TimeSpan(ServerTime.Now.Ticks);
						cUserChallengeInfo.RemainTimePerSec = timeSpan.TotalSeconds;
						cUserChallengeInfo.EndTimeSec = nChallengeData.ChallengeEndTimeTicks;
						cUserChallengeInfo.RewardGroupList = nChallengeData.RewardGroupIdList;
						cUserChallengeInfo.State = (ChallengeState)nChallengeData.ChallengeState;
						cUserChallengeInfo.OpenType = (ChallengeOpenType)nChallengeData.OpenType;
						if (cUserChallengeInfo.State == ChallengeState.Complete)
						{
							cUserChallengeInfo.CompleteDateTime = nChallengeData.CompleteDateTicks;
						}
						cUserChallengeInfo.Type = (ChallengeType)nChallengeData.ChallengeType;
						// Sort rank by type and state: Week is 0 running or 1 otherwise,
						// StartCooking is 2 or 3, LevelUp is 4 or 5, Basic is 6 running. Types
						// outside the switch keep SortRanking unset.
						switch (cUserChallengeInfo.Type)
						{
						case ChallengeType.Week:
							if (cUserChallengeInfo.State == ChallengeState.Running)
							{
								cUserChallengeInfo.SortRanking = 0;
							}
							else
							{
								cUserChallengeInfo.SortRanking = 1;
							}
							break;
						case ChallengeType.StartCooking:
							if (cUserChallengeInfo.State == ChallengeState.Running)
							{
								cUserChallengeInfo.SortRanking = 2;
							}
							else
							{
								cUserChallengeInfo.SortRanking = 3;
							}
							break;
						case ChallengeType.LevelUp:
							if (cUserChallengeInfo.State == ChallengeState.Running)
							{
								cUserChallengeInfo.SortRanking = 4;
							}
							else
							{
								cUserChallengeInfo.SortRanking = 5;
							}
							break;
						case ChallengeType.Basic:
							if (cUserChallengeInfo.State == ChallengeState.Running)
							{
								cUserChallengeInfo.SortRanking = 6;
							}
							else
							{
								int level = Single.User.Level;
								int enableStartLevel = cUserChallengeInfo.EnableStartLevel;
								int enableEndLevel = cUserChallengeInfo.EnableEndLevel;
								// A Basic entry that is not running ranks 7 when the user level
								// lies within its range, inclusive at both ends, and 8 otherwise:
								// level 12 with range 10 to 20 gives 7, and level 25 gives 8.
								if (level >= enableStartLevel && level <= enableEndLevel)
								{
									cUserChallengeInfo.SortRanking = 7;
								}
								else
								{
									cUserChallengeInfo.SortRanking = 8;
								}
							}
							break;
						}
						cUserChallengeInfo.UserId = nChallengeData.userId;
						cUserChallengeInfo.StartDescription = nChallengeData.StartScript;
						cUserChallengeInfo.EndDescription = nChallengeData.EndScript;
						// Only Event entries take bPecoriShow from the reply-wide
						// IsDisplayEventHunter. An event that is shown also resets
						// bCompleteEventHunter.
						if (cUserChallengeInfo.Type == ChallengeType.Event)
						{
							cUserChallengeInfo.bPecoriShow = res_GetChallengeList.IsDisplayEventHunter;
							if (cUserChallengeInfo.bPecoriShow)
							{
								Single.User.bCompleteEventHunter = false;
							}
						}
						if (cUserChallengeInfo.bPecoriShow)
						{
							flag = true;
						}
						cUserChallengeInfo.bClearCountShow = nChallengeData.IsClearCountReward;
						cUserChallengeInfo.UserName = nChallengeData.userName;
						// Only the first Basic entry for each setting ID is kept; later duplicates
						// in the reply are not stored in challengeTempList.
						if (cUserChallengeInfo.Type == ChallengeType.Basic && !challengeTempList.ContainsKey(cUserChallengeInfo.ChallengeSettingUniqueID))
						{
							challengeTempList.Add(cUserChallengeInfo.ChallengeSettingUniqueID, cUserChallengeInfo);
						}
						// A StartCooking entry with unique ID 0 is logged and skipped, so it is
						// never stored. It has already been counted toward flag above.
						if (cUserChallengeInfo.Type == ChallengeType.StartCooking && cUserChallengeInfo.ChallengeUniqueID == 0uL)
						{
							if (SelectServerSetting.m_ShowLog)
							{
								Debug.Log("supprise hunter");
							}
							continue;
						}
						// When AddChallengeInfo returns false, the existing entry with the same
						// unique ID is updated with this data instead.
						bool flag2 = Single.User.AddChallengeInfo(cUserChallengeInfo);
						if (!flag2)
						{
							Single.User.ChangeChallengeInfoByUniqueID(cUserChallengeInfo, cUserChallengeInfo.ChallengeUniqueID);
						}
					}
				}
				
				// After the whole list is processed, a shown event entry makes
				// PreventModeFromPecoriMode run once and sets both load-ready constants.
				if (flag)
				{
					Single.User.PreventModeFromPecoriMode();
					Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = true;
					Constants.PECORI_RANKING_LOAD_READY = true;
				}
				
				// The second pass builds a Waiting Basic entry for every active table row, so each
				// active basic challenge appears even when the server sent nothing for it.
				List<BasicChallengeInfo> basicChallengeInfos = Single.Table.GetBasicChallengeInfos();
				List<BasicChallengeInfo> list = new List<BasicChallengeInfo>();

				if (basicChallengeInfos != null)
				{
					for (int j = 0; j < basicChallengeInfos.Count; j++)
					{
						if (basicChallengeInfos[j].IsActive)
						{
							list.Add(basicChallengeInfos[j]);
						}
					}
				}
				for (int k = 0; k < list.Count; k++)
				{
					BasicChallengeInfo basicChallengeInfo2 = list[k];
					CUserChallengeInfo cUserChallengeInfo2 = default(CUserChallengeInfo);
					// Reward groups are gathered in table order from every rank row under the
					// challenge's RewardRankID.
					List<RewardRankInfo> rewardRankInfoByRewardID = Single.Table.GetRewardRankInfoByRewardID(basicChallengeInfo2.BasicContribute.RewardRankID);
					List<uint> list2 = new List<uint>();
					for (int l = 0; l < rewardRankInfoByRewardID.Count; l++)
					{
						list2.Add(rewardRankInfoByRewardID[l].RewardGroupID);
					}
					// The unique ID starts as the table ID. It is replaced below by the server's
					// ChallengeUniqueId when a server entry has that setting ID.
					cUserChallengeInfo2.ChallengeUniqueID = basicChallengeInfo2.ID;
					cUserChallengeInfo2.ChallengeSettingUniqueID = basicChallengeInfo2.ID;
					cUserChallengeInfo2.EnableStartLevel = basicChallengeInfo2.StartLevel;
					cUserChallengeInfo2.EnableEndLevel = basicChallengeInfo2.EndLevel;
					cUserChallengeInfo2.EndDescription = basicChallengeInfo2.EndDescription;
					cUserChallengeInfo2.HunterID = basicChallengeInfo2.HunterID;
					cUserChallengeInfo2.HunterLevel = basicChallengeInfo2.StartLevel;
					cUserChallengeInfo2.MoneyType = basicChallengeInfo2.MoneyType;
					cUserChallengeInfo2.Price = basicChallengeInfo2.Price;
					// Remaining time is the full ChallengeTime, and the end ticks are server now
					// plus that many seconds: a 3600-second challenge ends one hour after this
					// reply is handled.
					cUserChallengeInfo2.RemainTimePerSec = basicChallengeInfo2.ChallengeTime;
					DateTime now = ServerTime.Now;
					cUserChallengeInfo2.EndTimeSec = now.AddSeconds(basicChallengeInfo2.ChallengeTime).Ticks;
					cUserChallengeInfo2.RewardGroupList = list2;
					cUserChallengeInfo2.State = ChallengeState.Waiting;
					cUserChallengeInfo2.Type = ChallengeType.Basic;
					// The switch below overwrites this value. Type is Basic and State is Waiting,
					// so the rank ends as 7 when the user level is within StartLevel to EndLevel,
					// and 8 otherwise.
					cUserChallengeInfo2.SortRanking = 3;
					cUserChallengeInfo2.UserId = Single.User.ID;
					cUserChallengeInfo2.UserName = Single.User.NickName;
					cUserChallengeInfo2.HungryPoint = basicChallengeInfo2.HungryPoint;
					cUserChallengeInfo2.HunterTitle = basicChallengeInfo2.HunterTitle;
					switch (cUserChallengeInfo2.Type)
					{
					case ChallengeType.Week:
						if (cUserChallengeInfo2.State == ChallengeState.Running)
						{
							cUserChallengeInfo2.SortRanking = 0;
						}
						else
						{
							cUserChallengeInfo2.SortRanking = 1;
						}
						break;
					case ChallengeType.StartCooking:
						if (cUserChallengeInfo2.State == ChallengeState.Running)
						{
							cUserChallengeInfo2.SortRanking = 2;
						}
						else
						{
							cUserChallengeInfo2.SortRanking = 3;
						}
						break;
					case ChallengeType.LevelUp:
						if (cUserChallengeInfo2.State == ChallengeState.Running)
						{
							cUserChallengeInfo2.SortRanking = 4;
						}
						else
						{
							cUserChallengeInfo2.SortRanking = 5;
						}
						break;
					case ChallengeType.Basic:
						if (cUserChallengeInfo2.State == ChallengeState.Running)
						{
							cUserChallengeInfo2.SortRanking = 6;
						}
						else
						{
							int level = Single.User.Level;
							int enableStartLevel = cUserChallengeInfo2.EnableStartLevel;
							int enableEndLevel = cUserChallengeInfo2.EnableEndLevel;
							if (level >= enableStartLevel && level <= enableEndLevel)
							{
								cUserChallengeInfo2.SortRanking = 7;
							}
							else
							{
								cUserChallengeInfo2.SortRanking = 8;
							}
						}
						break;
					}
					if (res_GetChallengeList.ChallengeDataList != null)
					{
						for (int m = 0; m < res_GetChallengeList.ChallengeDataList.Count; m++)
						{
							// The first server entry with a matching setting ID wins. Taking its
							// unique ID makes the add below meet the entry already stored in the
							// first pass.
							if (cUserChallengeInfo2.ChallengeUniqueID == res_GetChallengeList.ChallengeDataList[m].ChallengeSettingUniqueId)
							{
								cUserChallengeInfo2.ChallengeUniqueID = res_GetChallengeList.ChallengeDataList[m].ChallengeUniqueId;
								break;
							}
						}
					}
					// If the add fails and the first pass saw a Basic server entry for this
					// setting ID, that server-built entry is written back under the unique ID, so
					// the server fields stay. With no such entry, nothing changes.
					bool flag3 = Single.User.AddChallengeInfo(cUserChallengeInfo2);
					if (!flag3)
					{
						if (cUserChallengeInfo2.Type == ChallengeType.Basic)
						{
							if (challengeTempList.ContainsKey(cUserChallengeInfo2.ChallengeSettingUniqueID))
							{
								Single.User.ChangeChallengeInfoByUniqueID(challengeTempList[cUserChallengeInfo2.ChallengeSettingUniqueID], cUserChallengeInfo2.ChallengeUniqueID);
							}
						}
						else
						{
							Single.User.ChangeChallengeInfoByUniqueID(cUserChallengeInfo2, cUserChallengeInfo2.ChallengeUniqueID);
						}
					}
				}
				// CheckLoadLevel and LoginFinish run only on this loading path, after both passes
				// have finished.
				CheckLoadLevel();
				LoginFinish = true;
			}
			else
			{
				DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
			// The stored callback gets the parsed reply and is then cleared, so it fires once. On
			// a failure result or a missing reply it is not invoked and stays stored.
			if (OnCompleteGetChallengeList != null)
			{
				OnCompleteGetChallengeList(res_GetChallengeList);
				OnCompleteGetChallengeList = null;
			}
		}
	}

	/// <summary>
	/// Lighter handler chosen by _onlycheck. It neither clears nor rebuilds the full list, and it
	/// does not start UnLockClick.
	/// </summary>
	private void onResultGetChallengeList_OnlyCheck(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultGetChallengeList_OnlyCheck);
		string stringResultData = GetStringResultData(PROTODEF.GetChallengeList);
		Res_GetChallengeList res_GetChallengeList = GameReceivePacket.ResponsePacketData<Res_GetChallengeList>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_GetChallengeList == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int result = res_GetChallengeList.Result;
		if (result != 0)
		{
			ResultProtocolSeq(res_GetChallengeList.ProtocolSeq);
			DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			Single.NetworkError.CheckNetworkError(res_GetChallengeList.Result, string.Empty);
		}
		else
		{
			ResultProtocolSeq(res_GetChallengeList.ProtocolSeq);
			bool flag = false;
			Dictionary<ulong, CUserChallengeInfo> dictionary = new Dictionary<ulong, CUserChallengeInfo>();
			if (res_GetChallengeList.ChallengeDataList != null)
			{
				for (int i = 0; i < res_GetChallengeList.ChallengeDataList.Count; i++)
				{
					NChallengeData nChallengeData = res_GetChallengeList.ChallengeDataList[i];
					// Only entries whose raw ChallengeType equals 4 are used; all others are
					// skipped before any field is copied.
					if (res_GetChallengeList.ChallengeDataList[i].ChallengeType != 4)
					{
						continue;
					}
					CUserChallengeInfo cUserChallengeInfo = default(CUserChallengeInfo);
					cUserChallengeInfo.ChallengeUniqueID = nChallengeData.ChallengeUniqueId;
					cUserChallengeInfo.ChallengeSettingUniqueID = nChallengeData.ChallengeSettingUniqueId;
					BasicChallengeInfo basicChallengeInfo = Single.Table.GetBasicChallengeInfo((uint)cUserChallengeInfo.ChallengeSettingUniqueID);
					cUserChallengeInfo.HunterTitle = nChallengeData.HunterTitleId;
					if (basicChallengeInfo != null && basicChallengeInfo.ID == cUserChallengeInfo.ChallengeSettingUniqueID)
					{
						cUserChallengeInfo.EnableStartLevel = basicChallengeInfo.StartLevel;
						cUserChallengeInfo.EnableEndLevel = basicChallengeInfo.EndLevel;
						cUserChallengeInfo.HunterTitle = basicChallengeInfo.HunterTitle;
					}
					cUserChallengeInfo.HunterID = nChallengeData.HunterId;
					cUserChallengeInfo.HunterLevel = nChallengeData.HunterLevel;
					cUserChallengeInfo.MoneyType = (CGoodsType)nChallengeData.GoodsType;
					cUserChallengeInfo.Price = (int)nChallengeData.Price;
					TimeSpan timeSpan = new TimeSpan(nChallengeData.ChallengeEndTimeTicks) - new TimeSpan(ServerTime.Now.Ticks);
					cUserChallengeInfo.RemainTimePerSec = timeSpan.TotalSeconds;
					cUserChallengeInfo.EndTimeSec = nChallengeData.ChallengeEndTimeTicks;
					cUserChallengeInfo.RewardGroupList = nChallengeData.RewardGroupIdList;
					cUserChallengeInfo.State = (ChallengeState)nChallengeData.ChallengeState;
					cUserChallengeInfo.OpenType = (ChallengeOpenType)nChallengeData.OpenType;
					if (cUserChallengeInfo.State == ChallengeState.Complete)
					{
						cUserChallengeInfo.CompleteDateTime = nChallengeData.CompleteDateTicks;
					}
					cUserChallengeInfo.Type = (ChallengeType)nChallengeData.ChallengeType;
					cUserChallengeInfo.UserId = nChallengeData.userId;
					cUserChallengeInfo.StartDescription = nChallengeData.StartScript;
					cUserChallengeInfo.EndDescription = nChallengeData.EndScript;
					if (cUserChallengeInfo.Type == ChallengeType.Event)
					{
						cUserChallengeInfo.bPecoriShow = res_GetChallengeList.IsDisplayEventHunter;
					}
					if (cUserChallengeInfo.bPecoriShow)
					{
						flag = true;
					}
					cUserChallengeInfo.bClearCountShow = nChallengeData.IsClearCountReward;
					cUserChallengeInfo.UserName = nChallengeData.userName;
					// Entries already known are updated in place. Only a new add can trigger the
					// mode flags below.
					bool flag2 = Single.User.AddChallengeInfo(cUserChallengeInfo);
					if (!flag2)
					{
						Single.User.ChangeChallengeInfoByUniqueID(cUserChallengeInfo, cUserChallengeInfo.ChallengeUniqueID);
					}
					// Once any entry used here is a shown event, flag stays true, so the first new
					// add at or after that point sets the flags and ends the loop. _checktown
					// chooses the town path (show-ready plus town-sign prevention) or the
					// restaurant path (ranking show, layout, warp and chef-mode prevention, and
					// bPecoriEvent).
					if (flag2 && flag)
					{
						Single.User.bCompleteEventHunter = false;
						Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = true;
						Constants.PECORI_RANKING_LOAD_READY = true;
						if (_checktown)
						{
							Constants.PECORI_SHOW_READY = true;
							Single.User.bTownSignPrevent = true;
						}
						else
						{
							Constants.PECORI_RANKING_SHOW_OK = true;
							Single.User.bLayoutPrevent = true;
							Single.User.bWarpPrevent = true;
							Single.User.bChefModePrevent = true;
							Single.User.bPecoriEvent = true;
						}
						break;
					}
				}
			}
			// The callback is handled as in the full handler: invoked once on success, then
			// cleared.
			if (OnCompleteGetChallengeList != null)
			{
				OnCompleteGetChallengeList(res_GetChallengeList);
				OnCompleteGetChallengeList = null;
			}
		}
	}

	/// <summary>
	/// Waits in a coroutine until no send is pending, then sends with a fresh GetProtocolSeq value.
	/// No click-once check or lock is used on this path.
	/// </summary>
	public void RequestGetHelpFriendChallengeList()
	{
		base.StartCoroutine(CheckRequestGetHelpFriendChallengeList());
	}

	private IEnumerator CheckRequestGetHelpFriendChallengeList()
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			RequestGetHelpFriendChallengeListOnlyCheck(GetProtocolSeq());
		}
	}

	/// <summary>
	/// Sends at once whatever else is pending, and routes the reply to
	/// onCompleteRequestGetHelpFriendChallengeList.
	/// </summary>
	public void RequestGetHelpFriendChallengeListOnlyCheck(int _protocolseq)
	{
		Req_GetHelpFriendChallengeList packet = PacketFactory.CreateGetHelpFriendChallengeList(Single.User.AuthToken, Single.User.ID, _protocolseq);
		GameSendPackets.RequestPacket(this, PROTODEF.GetHelpFriendChallengeList, packet, onCompleteRequestGetHelpFriendChallengeList);
	}

	private void onCompleteRequestGetHelpFriendChallengeList(BaseEvent _event)
	{
		RemoveEventListener("common web send", onCompleteRequestGetHelpFriendChallengeList);
		string stringResultData = GetStringResultData(PROTODEF.GetHelpFriendChallengeList);
		Res_GetHelpFriendChallengeList res_GetHelpFriendChallengeList = GameReceivePacket.ResponsePacketData<Res_GetHelpFriendChallengeList>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_GetHelpFriendChallengeList == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int result = res_GetHelpFriendChallengeList.Result;
		// A failure acknowledges the sequence and reports the error, but dispatches no "common web
		// complete" and leaves the help list untouched.
		if (result != 0)
		{
			ResultProtocolSeq(res_GetHelpFriendChallengeList.ProtocolSeq);
			Single.NetworkError.CheckNetworkError(res_GetHelpFriendChallengeList.Result, string.Empty);
			return;
		}
		ResultProtocolSeq(res_GetHelpFriendChallengeList.ProtocolSeq);
		if (res_GetHelpFriendChallengeList.ChallengeDataList != null)
		{
			for (int i = 0; i < res_GetHelpFriendChallengeList.ChallengeDataList.Count; i++)
			{

				// The PlayerPrefs key is the user ID text followed by the challenge ID text: user
				// 123 and challenge 45 give "12345". GetInt returns 0 for a missing key, so an
				// unsaved challenge is added to m_FriendHelpList once.
				int challengeuniqueID = Single.User.ID;
				int save_pecori2 = PlayerPrefs.GetInt(challengeuniqueID.ToString() + res_GetHelpFriendChallengeList.ChallengeDataList[i].ChallengeUniqueId.ToString());
				if (save_pecori2 == 0 && !Single.User.m_FriendHelpList.Contains((int)res_GetHelpFriendChallengeList.ChallengeDataList[i].ChallengeUniqueId))
				{
					Single.User.m_FriendHelpList.Add((int)res_GetHelpFriendChallengeList.ChallengeDataList[i].ChallengeUniqueId);
				}
			}
			List<int> list = new List<int>();
			if (Single.User.m_FriendHelpList != null)
			{
				// This pass drops every listed ID whose saved value equals the ID itself. Matches
				// are collected first and removed after the loop, and List.Remove takes out only
				// the first occurrence of each.
				for (int num = Single.User.m_FriendHelpList.Count - 1; num >= 0; num--)
				{

					int challengeuniqueid = Single.User.ID;
					int save_pecori = PlayerPrefs.GetInt(challengeuniqueid.ToString() + Single.User.m_FriendHelpList[num].ToString());
					if (save_pecori == Single.User.m_FriendHelpList[num])
					{
						list.Add(save_pecori);
					}
				}
			}
			for (int j = 0; j < list.Count; j++)
			{
				Single.User.m_FriendHelpList.Remove(list[j]);
			}
			// Animations play only in the Restaurant scene, when not loading to login, when help
			// entries remain, and when friend content is allowed.
			if (!Single.Scene.IsLoadingToLoginFromRestaurant() && Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.User.m_FriendHelpList != null && Single.User.m_FriendHelpList.Count > 0 && Single.User.IsPossibleContent(LimitType.Friend) == LimitContentReturn.OK)
			{
				// MenuLeftBottom_Main is tested through UnityEngine.Object's bool conversion,
				// which is false for a destroyed object as well as for null. Animations 0 and 1
				// are both started.
				if (Single.UIRestaurant != null && Single.UIRestaurant.Indicator_MainUI != null && Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
				{
					Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(0);
					Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(1);
				}
				ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
				if (challengePanel != null)
				{
					challengePanel.PlayAnimation();
				}
			}
		}
	}

	/// <summary>
	/// Guarded variant that takes the caller's sequence. It waits for pending sends, sends only
	/// past the click-once check, and locks the click. Its reply goes to
	/// onResultGetHelpFriendChallengeList rather than to the handler above.
	/// </summary>
	public void RequestGetHelpFriendChallengeList(int _protocolseq)
	{
		base.StartCoroutine(CoRequestGetHelpFriendChallengeList(_protocolseq));
	}

	private IEnumerator CoRequestGetHelpFriendChallengeList(int _protocolseq)
	{
		while (GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (GetServerSendCount() == 0 && CheckAddServerClickOnceList(PROTODEF.GetHelpFriendChallengeList) && !m_dicServerClickOnce[PROTODEF.GetHelpFriendChallengeList])
		{
			Req_GetHelpFriendChallengeList sendPacket = PacketFactory.CreateGetHelpFriendChallengeList(Single.User.AuthToken, Single.User.ID, _protocolseq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetHelpFriendChallengeList, sendPacket, onResultGetHelpFriendChallengeList);
			LockClick(PROTODEF.GetHelpFriendChallengeList);
		}
	}
}
