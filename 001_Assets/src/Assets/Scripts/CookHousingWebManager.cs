/*
 * Holds the send and receive pairs for a set of server protocols on the shared WebManager
 * singleton. Each Request method first checks the click-once table for its protocol. It then
 * builds a packet from the user's auth token, user ID and the caller's sequence number, sends it
 * through GameSendPackets.RequestPacket with a result callback, and locks that protocol's click.
 * Each callback unlocks the click, detaches itself from "common web send", parses the stored JSON,
 * echoes the sequence number back through ResultProtocolSeq, and usually dispatches "common web
 * complete". A few handlers also copy server data into Single.User or chain into the next request:
 * item counts lead to the waiter list, which leads to the ranking list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cook2;
using Cook2Network;
using GameProtocol;
using JsonFx.Json;
using UnityEngine;

public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Sends the all-reward challenge request. The &amp;&amp; short-circuits, so
	/// m_dicServerClickOnce is indexed only after CheckAddServerClickOnceList returns true; a key
	/// missing from the dictionary would throw on lookup. If the protocol's flag is already true,
	/// the call does nothing and no callback will fire.
	/// </summary>
	public void RequestAllRewardChallenge(int _protocolseq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.AllRewardChallenge) &&
		    false == this.m_dicServerClickOnce[PROTODEF.AllRewardChallenge])
		{
			Req_AllRewardChallenge req = PacketFactory.CreateAllRewardChallenge(Single.User.AuthToken, Single.User.ID,
				_protocolseq);
			// The callback is handed over here, and LockClick runs only after sending, so a
			// request that is skipped by the guard leaves no lock behind.
			GameSendPackets.RequestPacket(this, PROTODEF.AllRewardChallenge, req,
				this.onResultAllRewardChallenge);
			this.LockClick(PROTODEF.AllRewardChallenge);
		}
	}

	private void onResultAllRewardChallenge(BaseEvent _event)
	{
		// The unlock is started before anything else, so the protocol is released even when
		// parsing fails and the method returns early below.
		StartCoroutine(UnLockClick(PROTODEF.AllRewardChallenge));
		// Detaching the handler stops it from running again on a later "common web send" event
		// meant for another request.
		RemoveEventListener("common web send",
			onResultAllRewardChallenge);
		string json = GetStringResultData(PROTODEF.AllRewardChallenge);
		var _data = GameReceivePacket.ResponsePacketData<Res_AllRewardChallenge>(json);
		// An empty body or a failed parse is reported with the fixed code 6 and returns before
		// ResultProtocolSeq or any "complete" event, so listeners waiting on "common web complete"
		// are not notified in this case.
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			// Any non-zero result still acknowledges the sequence and dispatches "complete" before
			// the error is reported, so waiting UI is released whether or not the server accepted
			// the request.
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Same guarded send pattern as above; the reply carries per-category expert experience for the
	/// user.
	/// </summary>
	public void RequestGetExpertExpList(int _protocolSeq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetExpertExpList) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetExpertExpList])
		{
			Req_GetExpertExpList req = PacketFactory.CreateGetExpertList(Single.User.AuthToken, Single.User.ID,
				_protocolSeq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetExpertExpList, req,
				this.onResultGetExpertExpList);
			this.LockClick(PROTODEF.GetExpertExpList);
		}
	}

	/// <summary>
	/// On success, stores each returned expert experience entry on the user under its recipe food
	/// category.
	/// </summary>
	private void onResultGetExpertExpList(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetExpertExpList));
		RemoveEventListener("common web send",
			onResultGetExpertExpList);
		string json = GetStringResultData(PROTODEF.GetExpertExpList);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetExpertExpList>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				// A null list is treated as no entries: the category loop is skipped, but
				// "complete" is still dispatched.
				if (null != _data.ExpertExpList)
				{
					for (int i = 0; i < _data.ExpertExpList.Count; i++)
					{
						NExpertExpData _rEEData = _data.ExpertExpList[i];
						// Starts as Empty so that any server category outside 1 to 6 falls through
						// the switch unmatched and is skipped below.
						CRecipeFoodCategory _rFoodCategory = CRecipeFoodCategory.Empty;
						// Maps the numeric category to the enum, e.g. category 3 with Exp 120
						// becomes SetRecipeExpertExp(Main_1, 120).
						switch (_rEEData.RecipeFoodCategory)
						{
							case 1:
								_rFoodCategory = CRecipeFoodCategory.Appetizer;
								break;
							case 2:
								_rFoodCategory = CRecipeFoodCategory.Soup;
								break;
							case 3:
								_rFoodCategory = CRecipeFoodCategory.Main_1;
								break;
							case 4:
								_rFoodCategory = CRecipeFoodCategory.Main_2;
								break;
							case 5:
								_rFoodCategory = CRecipeFoodCategory.Dessert;
								break;
							case 6:
								_rFoodCategory = CRecipeFoodCategory.Beverage;
								break;
						}

						// Only mapped categories are written; unknown codes leave the user's
						// existing values untouched.
						if (false == _rFoodCategory.Equals(CRecipeFoodCategory.Empty))
							Single.User.SetRecipeExpertExp(_rFoodCategory, _rEEData.Exp);
					}
				}

				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Requests the recipe cook point list using the same click-once guard and lock.
	/// </summary>
	public void RequestGetRecipeCookPointList(int _protocolSeq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetRecipeCookPointList) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetRecipeCookPointList])
		{
			Req_GetRecipeCookPointList req = PacketFactory.CreateGetRecipeCookPointList(Single.User.AuthToken,
				Single.User.ID, _protocolSeq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetRecipeCookPointList, req,
				this.onResultGetRecipeCookPointList);
			this.LockClick(PROTODEF.GetRecipeCookPointList);
		}
	}

	/// <summary>
	/// The success path only acknowledges the sequence and signals completion; this handler copies
	/// nothing from the reply into user state.
	/// </summary>
	private void onResultGetRecipeCookPointList(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetRecipeCookPointList));
		RemoveEventListener("common web send",
			onResultGetRecipeCookPointList);
		string json = GetStringResultData(PROTODEF.GetRecipeCookPointList);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetRecipeCookPointList>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Requests the chef list with the shared guard, packet and lock sequence.
	/// </summary>
	public void RequestGetChefList(int _protocolSeq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetChefList) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetChefList])
		{
			Req_GetChefList req = PacketFactory.CreateGetChefList(Single.User.AuthToken, Single.User.ID,
				_protocolSeq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetChefList, req,
				this.OnResultGetChefList);
			this.LockClick(PROTODEF.GetChefList);
		}
	}

	/// <summary>
	/// Like the cook point handler, this only acknowledges and signals; no chef data is read from
	/// the reply here.
	/// </summary>
	private void OnResultGetChefList(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetChefList));
		RemoveEventListener("common web send",
			OnResultGetChefList);
		string json = GetStringResultData(PROTODEF.GetChefList);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetChefList>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Requests the waiter list. onResultGetItemCountList calls this while the scene is loading
	/// back to login from the restaurant.
	/// </summary>
	public void RequestWaiterListOnLoginScene(int _protocolSeq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.WaiterList) &&
		    false == this.m_dicServerClickOnce[PROTODEF.WaiterList])
		{
			Req_WaiterList req = PacketFactory.CreateWaiterList(Single.User.AuthToken, Single.User.ID,
				_protocolSeq);
			GameSendPackets.RequestPacket(this, PROTODEF.WaiterList, req,
				this.onResultWaiterListOnLoginScene);
			this.LockClick(PROTODEF.WaiterList);
		}
	}

	/// <summary>
	/// Rebuilds the user's waiter list from the reply and then chains into the ranking list
	/// request. Unlike most handlers, neither branch dispatches "common web complete".
	/// </summary>
	private void onResultWaiterListOnLoginScene(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.WaiterList));
		RemoveEventListener("common web send",
			onResultWaiterListOnLoginScene);
		string json = GetStringResultData(PROTODEF.WaiterList);
		var _data = GameReceivePacket.ResponsePacketData<Res_WaiterList>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				// Existing waiter info is cleared before the loop so the result replaces the old
				// list instead of adding to it.
				Single.User.ClearWaiterInfo();
				if (null != _data.WaiterInfoList)
				{
					for (int i = 0; i < _data.WaiterInfoList.Count; i++)
					{
						bool _bSkip = false;
						NWaiterInfo _rInfo = _data.WaiterInfoList[i];

						// A waiter sent with an empty name but a non-zero CharacterId takes its
						// display name from the character table's NameIndex string.
						if (0 == _rInfo.Name.Length && 0 != _rInfo.CharacterId)
						{
							CCharacterInfo _rCharacter = Single.Table.GetCharacterInfo(_rInfo.CharacterId);
							// A missing table entry, or one whose CharacterID is 0, marks the
							// waiter to be skipped instead of being added with no name.
							if (null == _rCharacter || 0 == _rCharacter.CharacterID)
							{
								if (SelectServerSetting.m_ShowLog)
									Debug.Log("CCharacterInfo is NULL - " + _rInfo.CharacterId);
								_bSkip = true;
							}
							else
								_rInfo.Name = Single.Table.GetString(_rCharacter.NameIndex);
						}

						// Waiters that already have a name, or have CharacterId 0, are added as
						// received.
						if (false == _bSkip)
							Single.User.AddWaiterInfo(_rInfo);
					}
				}

				// The social name and level are stored before FindFavoriteWaiter runs, after the
				// list has been fully rebuilt.
				Single.User.m_strWaiterNameToFriend = _data.SocialUserName;
				Single.User.m_iWaiterLevelToFriend = _data.SocialLevel;
				Single.User.FindFavoriteWaiter();

				// The follow-up ranking request takes a fresh sequence number from GetProtocolSeq,
				// not the one that was just acknowledged.
				int _iProtocolSeq = this.GetProtocolSeq();
				RequestGetRankingList(_iProtocolSeq, true);

				break;
			// On failure the error is reported but the ranking request is not sent and no
			// "complete" event is raised.
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Sends a purchase receipt for server checking. The packet is built from the payload, purchase
	/// token, product ID and shop ID.
	/// </summary>
	public void RequestCheckReceipt(int _protocolseq, string _developerpayload, string _purchasetoken,
		string _transactionid, string _productid, uint shopID)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.CheckReceipt) &&
		    false == this.m_dicServerClickOnce[PROTODEF.CheckReceipt])
		{
			Req_CheckReceipt req = PacketFactory.CreateCheckReceipt(Single.User.AuthToken, Single.User.ID,
				_protocolseq, _developerpayload, _purchasetoken, _productid, shopID);

			GameSendPackets.RequestPacket(this, PROTODEF.CheckReceipt, req,
				this.onResultCheckReceipt);
			this.LockClick(PROTODEF.CheckReceipt);
		}
	}

	/// <summary>
	/// Acknowledges the receipt result; the reply's contents are not read beyond Result and
	/// ProtocolSeq.
	/// </summary>
	private void onResultCheckReceipt(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.CheckReceipt));
		RemoveEventListener("common web send",
			onResultCheckReceipt);
		string json = GetStringResultData(PROTODEF.CheckReceipt);
		var _data = GameReceivePacket.ResponsePacketData<Res_CheckReceipt>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				// A failure code is reported only when a UIManager singleton exists; otherwise it
				// is dropped silently after "complete" has been dispatched.
				if (CKSingleton<UIManager>.IsExists)
					Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Requests the ruby info with the standard guard and lock.
	/// </summary>
	public void RequestGetRubyInfo(int _protocolseq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetRubyInfo) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetRubyInfo])
		{
			Req_GetRubyInfo req = PacketFactory.CreateGetRubyInfo(Single.User.AuthToken, Single.User.ID,
				_protocolseq);

			GameSendPackets.RequestPacket(this, PROTODEF.GetRubyInfo, req,
				this.onResultGetRubyInfo);
			this.LockClick(PROTODEF.GetRubyInfo);
		}
	}

	private void onResultGetRubyInfo(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetRubyInfo));
		RemoveEventListener("common web send",
			onResultGetRubyInfo);
		string json = GetStringResultData(PROTODEF.GetRubyInfo);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetRubyInfo>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				// As with receipts, the error is reported only if UIManager exists.
				if (CKSingleton<UIManager>.IsExists)
					Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Sends the list of food unique IDs so the server can check them for distribution.
	/// </summary>
	public void RequestGetValidDistritutionOnFoodList(int _protocolSeq, List<ulong> _validFoodUniqueIDList)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetValidDistributeOnFoodList) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetValidDistributeOnFoodList])
		{
			Req_GetValidDistributeOnFoodList req = PacketFactory.CreateGetValidDistributionOnFoodList(
				Single.User.AuthToken, Single.User.ID, _protocolSeq, _validFoodUniqueIDList);

			GameSendPackets.RequestPacket(this, PROTODEF.GetValidDistributeOnFoodList, req,
				this.onResultGetValidDistributionOnFoodList);
			this.LockClick(PROTODEF.GetValidDistributeOnFoodList);
		}
	}

	/// <summary>
	/// Acknowledges the distribution check; nothing from the reply is stored here.
	/// </summary>
	private void onResultGetValidDistributionOnFoodList(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetValidDistributeOnFoodList));
		RemoveEventListener("common web send",
			onResultGetValidDistributionOnFoodList);
		string json = GetStringResultData(PROTODEF.GetValidDistributeOnFoodList);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetValidDistributeOnFoodList>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Sends several object placements in one request, together with food ID lists, a chair count
	/// and the user's current floor from m_eCurFloor.
	/// </summary>
	public void RequestMultiDisposeCObject(int _protocolSeq, List<NCobjectLocation> _cobjectList,
		List<ulong> _foodUniqueIDList, List<ulong> _validFoodUIDList, int _validChairCount)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.MultiDisposeCobject) &&
		    false == this.m_dicServerClickOnce[PROTODEF.MultiDisposeCobject])
		{
			REQ_MULTIDISPOSECOBJECT req = PacketFactory.CreateMultiDisposeCObject(Single.User.AuthToken,
				Single.User.ID, _protocolSeq, _cobjectList, _foodUniqueIDList, _validFoodUIDList,
				_validChairCount, Single.User.m_eCurFloor);
			GameSendPackets.RequestPacket(this, PROTODEF.MultiDisposeCobject, req,
				this.onResultMultiDisposeCObject);
			this.LockClick(PROTODEF.MultiDisposeCobject);
		}
	}

	/// <summary>
	/// Acknowledges the multi-placement result and signals completion; failures are reported after
	/// "complete".
	/// </summary>
	private void onResultMultiDisposeCObject(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.MultiDisposeCobject));
		RemoveEventListener("common web send",
			onResultMultiDisposeCObject);
		string json = GetStringResultData(PROTODEF.MultiDisposeCobject);
		var _data = GameReceivePacket.ResponsePacketData<RES_MULTIDISPOSECOBJECT>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Sends the served food entries and the count of invalid guests.
	/// </summary>
	public void RequestServingFood(int _protocolSeq, List<NServingFood> _servingFoodInfoList, int _invalidGuestCount)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.ServingFood) &&
		    false == this.m_dicServerClickOnce[PROTODEF.ServingFood])
		{
			Req_ServingFood req = PacketFactory.CreateServingFood(Single.User.AuthToken, Single.User.ID, _protocolSeq,
				_servingFoodInfoList, _invalidGuestCount);
			GameSendPackets.RequestPacket(this, PROTODEF.ServingFood, req,
				this.onResultServingFood);
			this.LockClick(PROTODEF.ServingFood);
		}
	}

	/// <summary>
	/// On success, either clears locally saved serving data and starts a login, or simply signals
	/// completion, depending on bGetFoodInfoOnce.
	/// </summary>
	private void onResultServingFood(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.ServingFood));
		RemoveEventListener("common web send",
			onResultServingFood);
		string json = GetStringResultData(PROTODEF.ServingFood);
		var _data = GameReceivePacket.ResponsePacketData<Res_ServingFood>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}

		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				
				// When bGetFoodInfoOnce is set, the PlayerPrefs entries are removed for indexes 0
				// to servedFoodList.Count - 1, e.g. 3 served foods remove keys ending in 0, 1 and
				// 2.
				if (true == this.bGetFoodInfoOnce)
				{
					for (int j = 0; j < this.servedFoodList.Count; j++)
					{
						PlayerPrefs.DeleteKey("FOOD_UNIQUEID" + j);
						PlayerPrefs.DeleteKey("RECIPE_UNIQUEID" + j);
						PlayerPrefs.DeleteKey("RECIPE_ID" + j);
						PlayerPrefs.DeleteKey("RECIPE_COUNT" + j);
						PlayerPrefs.DeleteKey("WAITER_SKILL_COUNT" + j);
					
						// The waiter skill keys are indexed by position in waiterskillList,
						// separately from the food index.
						if (this.waiterskillList.Count > 0)
						{
							for (int i = 0; i < this.waiterskillList.Count; i++)
							{
								PlayerPrefs.DeleteKey("WAITER_UNIQUE_ID" + i);
								PlayerPrefs.DeleteKey("WAITER_SKILL_ID" + i);
							}
						}
					}

					// The lists are cleared only after the key loops, because both loops take
					// their bounds from these Count values.
					this.servedFoodList.Clear();
					this.waiterskillList.Clear();

					// With no stored token, BribevelLoginNew runs; otherwise AutoLogin is started
					// with OnAutoLoginResult as its callback. No "complete" event is dispatched on
					// this path.
					if(string.IsNullOrEmpty(SelleDorManager.Instance.SelleDorToken))
                    {
                        BribevelLoginNew();
                    }
                    else
                    {
                        SelleDorManager.Instance.AutoLogin(OnAutoLoginResult);
                    }

                    // Resetting the flag means later successful serving replies take the plain
                    // "complete" branch.
                    this.bGetFoodInfoOnce = false;
				}
				else
				{
					this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				}

				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				// After a failure, a Request_Serving schedule is added only if none exists yet, so
				// repeated failures do not stack duplicate schedule entries.
				if (false == TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Request_Serving))
					TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Request_Serving, 60, 60, 0);
				break;
		}
	}

	/// <summary>
	/// Requests the charge time with the standard guard and lock.
	/// </summary>
	public void RequestGetChargeTime(int _protocolSeq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetChargeTime) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetChargeTime])
		{
			Req_GetChargeTime req = PacketFactory.CreateGetChargeTime(Single.User.AuthToken, Single.User.ID,
				_protocolSeq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetChargeTime, req,
				this.onResultGetChargeTime);
			this.LockClick(PROTODEF.GetChargeTime);
		}
	}

	/// <summary>
	/// Unlike the other handlers this callback is public. It only acknowledges the sequence and
	/// signals completion.
	/// </summary>
	public void onResultGetChargeTime(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetChargeTime));
		RemoveEventListener("common web send",
			onResultGetChargeTime);
		string json = GetStringResultData(PROTODEF.GetChargeTime);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetChargeTime>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}
		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}
	
	/// <summary>
	/// Requests the user's item counts.
	/// </summary>
	public void RequestGetItemCountList(int _protocolSeq)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetItemCountList) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetItemCountList])
		{
			Req_GetItemCountList req = PacketFactory.CreateGetItemCountList(Single.User.AuthToken, Single.User.ID,
				_protocolSeq);
			GameSendPackets.RequestPacket(this, PROTODEF.GetItemCountList, req,
				this.onResultGetItemCountList);
			this.LockClick(PROTODEF.GetItemCountList);
		}
	}

	/// <summary>
	/// Copies item counts onto fixed user counters, then either signals completion or continues the
	/// return-to-login chain.
	/// </summary>
	private void onResultGetItemCountList(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetItemCountList));
		RemoveEventListener("common web send",
			onResultGetItemCountList);
		string json = GetStringResultData(PROTODEF.GetItemCountList);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetItemCountList>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}

		int resultCode = _data.Result;
		switch (resultCode)
		{
			case 0:
				// Each entry is checked against every known item ID, e.g. {ItemId 3010000, Count
				// 5} sets GachaTicket to 5. IDs that match none are only logged, and counters
				// whose ID is absent keep their old values.
				if (null != _data.ItemCountList)
				{
					for (int i = 0; i < _data.ItemCountList.Count; i++)
					{
						if (SelectServerSetting.m_ShowLog)
							Debug.Log("itemid = " + _data.ItemCountList[i].ItemId + " itemcount = " +
							          _data.ItemCountList[i].Count);
						if (_data.ItemCountList[i].ItemId == 3020000)
							Single.User.BlackGachaTicket = _data.ItemCountList[i].Count;
						if (_data.ItemCountList[i].ItemId == 3010000)
							Single.User.GachaTicket = _data.ItemCountList[i].Count;
						if (_data.ItemCountList[i].ItemId == 3140000)
							Single.User.FriendFoodAllEatStick = _data.ItemCountList[i].Count;
						if (_data.ItemCountList[i].ItemId == 3150000)
							Single.User.FriendChefAllPalmStick = _data.ItemCountList[i].Count;
						if (_data.ItemCountList[i].ItemId == 3110000)
							Single.User.MakanaiTicket = _data.ItemCountList[i].Count;
						if(_data.ItemCountList[i].ItemId == 3120000)
							Single.User.CPDrink = _data.ItemCountList[i].Count;
						if (_data.ItemCountList[i].ItemId == 3130000)
							Single.User.BathTicket = _data.ItemCountList[i].Count;
					
					}
				}
				// Here the sequence is acknowledged after the counters are written, not before as
				// in the other handlers.
				this.ResultProtocolSeq(_data.ProtocolSeq);
				// When loading back to login from the restaurant, the waiter list is requested
				// instead of dispatching "complete". That starts the waiter list and ranking list
				// chain.
				if (false == Single.Scene.IsLoadingToLoginFromRestaurant())
				{
					this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				}
				else
				{
					int _iProtocolSeq = this.GetProtocolSeq();
					RequestWaiterListOnLoginScene(_iProtocolSeq);
				}

				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Requests a reward tied to the given social ID.
	/// </summary>
	public void RequestGetTeacherReward(int _protocolSeq, int _socialid)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetTeacherReward) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetTeacherReward])
		{
			Req_GetTeacherReward req = PacketFactory.CreateTeacherReward(Single.User.AuthToken,
				Single.User.ID, _protocolSeq, _socialid);
			GameSendPackets.RequestPacket(this, PROTODEF.GetTeacherReward, req,
				this.onResultGetTeacherReward);
			this.LockClick(PROTODEF.GetTeacherReward);
		}
	}

	/// <summary>
	/// Acknowledges the reward result and signals completion; reply data other than Result and
	/// ProtocolSeq is not read.
	/// </summary>
	private void onResultGetTeacherReward(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetTeacherReward));
		RemoveEventListener("common web send",
			onResultGetTeacherReward);
		string json = GetStringResultData(PROTODEF.GetTeacherReward);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetTeacherReward>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}

		int iResultCode = _data.Result;
		switch (iResultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Requests a slot reward for the given slot index and social type.
	/// </summary>
	public void RequestGetSocialSlotReward(int _protocolSeq, int _slot, int _socialtype)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.GetSocialSlotReward) &&
		    false == this.m_dicServerClickOnce[PROTODEF.GetSocialSlotReward])
		{
			Req_GetSocialSlotReward req = PacketFactory.CreateGetSocialSlotReward(Single.User.AuthToken,
				Single.User.ID, _protocolSeq, _slot, _socialtype);
			GameSendPackets.RequestPacket(this, PROTODEF.GetSocialSlotReward, req,
				this.onResultGetSocialSlotReward);
			this.LockClick(PROTODEF.GetSocialSlotReward);
		}
	}

	/// <summary>
	/// Same acknowledge-and-signal handling as the teacher reward; failures are reported after
	/// "complete".
	/// </summary>
	private void onResultGetSocialSlotReward(BaseEvent _event)
	{
		StartCoroutine(UnLockClick(PROTODEF.GetSocialSlotReward));
		RemoveEventListener("common web send",
			onResultGetSocialSlotReward);
		string json = GetStringResultData(PROTODEF.GetSocialSlotReward);
		var _data = GameReceivePacket.ResponsePacketData<Res_GetSocialSlotReward>(json);
		if (string.IsNullOrEmpty(json) || _data == null)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty);
			return;
		}

		int iResultCode = _data.Result;
		switch (iResultCode)
		{
			case 0:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				break;
			default:
				this.ResultProtocolSeq(_data.ProtocolSeq);
				this.DispatchEvent(new BaseEvent("common web complete", gameObject));
				Single.NetworkError.CheckNetworkError(_data.Result, string.Empty);
				break;
		}
	}

	/// <summary>
	/// Sends the new player name using the shared click-once guard; onResultUpdatePlayerName
	/// receives the reply.
	/// </summary>
	public void RequestUpdatePlayerName(int _protocolSeq, string _name)
	{
		if (true == this.CheckAddServerClickOnceList(PROTODEF.UpdatePlayerName) &&
		    false == this.m_dicServerClickOnce[PROTODEF.UpdatePlayerName])
		{
			Req_UpdatePlayerName req = PacketFactory.CreateUpdatePlayerName(Single.User.AuthToken,
				Single.User.ID, _protocolSeq, _name);
			GameSendPackets.RequestPacket(this, PROTODEF.UpdatePlayerName, req,
				this.onResultUpdatePlayerName);
			this.LockClick(PROTODEF.UpdatePlayerName);
		}
	}
}
