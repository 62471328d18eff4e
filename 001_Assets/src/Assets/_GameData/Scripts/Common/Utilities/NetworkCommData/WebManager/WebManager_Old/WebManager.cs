/*
 * Sends mail, social and gacha requests to the game server and handles their replies, as one part
 * of the WebManager singleton. Each Request method is gated by CheckAddServerClickOnceList and by
 * the m_dicServerClickOnce entry for its PROTODEF code. It then builds a packet through
 * PacketFactory with the user's auth token and ID, sends it with GameSendPackets.RequestPacket
 * naming its result handler, and calls LockClick for that code. Each onResult handler starts
 * UnLockClick, removes itself from the "common web send" listeners, then reads and parses the
 * result string and reports failures through Single.NetworkError. On a parsed reply the handlers
 * pass ProtocolSeq to ResultProtocolSeq and dispatch "common web complete", except where
 * GetSocialList chains into a challenge-list request.
 */
using Cook2;
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class WebManager : CKSingleton<WebManager>
{
	/// <summary>
	/// Asks the server to open one recipe mail entry identified by _recipeboxuniqueid. _protocolseq
	/// is packed into the request next to the auth token and user ID.
	/// </summary>
	public void RequestSetRecipeMailOpen(int _protocolseq, ulong _recipeboxuniqueid)
	{
		// Dictionary indexing throws KeyNotFoundException for a missing key, so this check has to
		// come before the lookup below.
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.SetRecipeMailOpen);
		if (flag)
		{
			// When the entry is true the call returns without sending, registering a listener or
			// dispatching any event, so the caller gets no callback at all.
			bool item = this.m_dicServerClickOnce[PROTODEF.SetRecipeMailOpen];
			if (!item)
			{
				Req_SetRecipeMailOpen req = PacketFactory.CreateSetRecipeMailOpen(Single.User.AuthToken, Single.User.ID, _protocolseq, _recipeboxuniqueid);
				// The result handler later removes a new EventListener built from the same method.
				// That relies on delegates made from the same instance method on the same object
				// comparing equal.
				GameSendPackets.RequestPacket(this, PROTODEF.SetRecipeMailOpen, req, new EventListener(this.onResultSetRecipeMailOpen));
				// LockClick runs only after the packet has been handed off, so if building or
				// sending throws, the lock is never set.
				this.LockClick(PROTODEF.SetRecipeMailOpen);
			}
		}
	}

	/// <summary>
	/// Handles the SetRecipeMailOpen reply. Apart from parsing, it reads only Result and
	/// ProtocolSeq, so a success changes no local game data here.
	/// </summary>
	private void onResultSetRecipeMailOpen(BaseEvent _event)
	{
		// UnLockClick is started first, before any parsing, so the release is begun on every path,
		// including an empty or unparsable reply. Because it runs as a coroutine, any part of it
		// after its first yield happens after this handler returns.
		base.StartCoroutine(this.UnLockClick(PROTODEF.SetRecipeMailOpen));
		base.RemoveEventListener("common web send", new EventListener(this.onResultSetRecipeMailOpen));
		// The result text is looked up by protocol code; the _event argument is never read in this
		// handler.
		string stringResultData = this.GetStringResultData(PROTODEF.SetRecipeMailOpen);
		Res_SetRecipeMailOpen res_SetRecipeMailOpen = GameReceivePacket.ResponsePacketData<Res_SetRecipeMailOpen>(stringResultData);
		// An empty string and a failed parse are treated alike and reported with code 6. On this
		// path neither ResultProtocolSeq nor the complete event runs, so anything waiting for
		// "common web complete" gets no signal.
		bool flag = string.IsNullOrEmpty(stringResultData) || res_SetRecipeMailOpen == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_SetRecipeMailOpen.Result;
			// For any non-zero Result, the sequence is still recorded and completion is still
			// dispatched before CheckNetworkError is given the server's code. Waiting listeners
			// therefore resume first, then the error is handled.
			if (result != 0)
			{
				this.ResultProtocolSeq(res_SetRecipeMailOpen.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_SetRecipeMailOpen.Result, string.Empty, null, null);
			}
			else
			{
				// Result 0 is the only success value checked here. Success and failure share the
				// same sequence and complete-event steps.
				this.ResultProtocolSeq(res_SetRecipeMailOpen.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Opens several recipe mail entries at once. _selectedCount and _recipeboxuniqueid are
	/// forwarded unchanged to PacketFactory.
	/// </summary>
	public void RequestSetRecipeMailOpenAll(int _protocolseq, int _selectedCount, ulong _recipeboxuniqueid)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.SetRecipeMailOpenAll);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.SetRecipeMailOpenAll];
			if (!item)
			{
				Req_SetRecipeMailOpenAll req = PacketFactory.CreateSetRecipeMailOpenAll(Single.User.AuthToken, Single.User.ID, _protocolseq, _selectedCount, _recipeboxuniqueid);
				GameSendPackets.RequestPacket(this, PROTODEF.SetRecipeMailOpenAll, req, new EventListener(this.onResultSetRecipeMailOpenAll));
				this.LockClick(PROTODEF.SetRecipeMailOpenAll);
			}
		}
	}

	/// <summary>
	/// Mirrors onResultSetRecipeMailOpen, using the SetRecipeMailOpenAll code and response type; a
	/// success applies no data locally.
	/// </summary>
	private void onResultSetRecipeMailOpenAll(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.SetRecipeMailOpenAll));
		base.RemoveEventListener("common web send", new EventListener(this.onResultSetRecipeMailOpenAll));
		string stringResultData = this.GetStringResultData(PROTODEF.SetRecipeMailOpenAll);
		Res_SetRecipeMailOpenAll res_SetRecipeMailOpenAll = GameReceivePacket.ResponsePacketData<Res_SetRecipeMailOpenAll>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_SetRecipeMailOpenAll == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_SetRecipeMailOpenAll.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_SetRecipeMailOpenAll.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_SetRecipeMailOpenAll.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_SetRecipeMailOpenAll.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Uses PROTODEF.SetFoodMailOpen for the gate, the packet, the lock and, in
	/// onResultGetMailOpenFood, for the unlock and result lookup. All of these must name the same
	/// code, or the lock and the result read go out of step.
	/// </summary>
	public void RequestGetMailOpenFood(int _protocolseq, ulong _mailboxuniqueid)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.SetFoodMailOpen);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.SetFoodMailOpen];
			if (!item)
			{
				Req_SetFoodMailOpen req = PacketFactory.CreateSetFoodMailOpen(Single.User.AuthToken, Single.User.ID, _protocolseq, _mailboxuniqueid);
				GameSendPackets.RequestPacket(this, PROTODEF.SetFoodMailOpen, req, new EventListener(this.onResultGetMailOpenFood));
				this.LockClick(PROTODEF.SetFoodMailOpen);
			}
		}
	}

	/// <summary>
	/// Parses the reply as Res_SetFoodMailOpen; as with the recipe mail handlers, only Result and
	/// ProtocolSeq are used.
	/// </summary>
	private void onResultGetMailOpenFood(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.SetFoodMailOpen));
		base.RemoveEventListener("common web send", new EventListener(this.onResultGetMailOpenFood));
		string stringResultData = this.GetStringResultData(PROTODEF.SetFoodMailOpen);
		Res_SetFoodMailOpen res_SetFoodMailOpen = GameReceivePacket.ResponsePacketData<Res_SetFoodMailOpen>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_SetFoodMailOpen == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_SetFoodMailOpen.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_SetFoodMailOpen.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_SetFoodMailOpen.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_SetFoodMailOpen.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Unlike the other requests, this one does not send at once. It starts a coroutine that waits
	/// for pending sends to drain, so the packet may not be out yet when this method returns.
	/// </summary>
	public void RequestGetSocialList(int _protocolseq, int _socialtype)
	{
		base.StartCoroutine(this.CoRequestGetSocialList(_protocolseq, _socialtype));
	}

	private IEnumerator CoRequestGetSocialList(int _protocolseq, int _socialtype)
	{
		// Polls once per frame until GetServerSendCount reports zero. If the count never reaches
		// zero, the coroutine never sends and no reply or complete event follows.
		while (this.GetServerSendCount() > 0)
		{
			yield return null;
		}
		// The send count is tested again together with the click-once gate, before the same
		// dictionary lookup the other requests use.
		bool check = this.GetServerSendCount() == 0 && this.CheckAddServerClickOnceList(PROTODEF.GetSocialList);
		if (check)
		{
			bool once = this.m_dicServerClickOnce[PROTODEF.GetSocialList];
			if (!once)
			{
				Req_GetSocialList sendPacket = PacketFactory.CreateGetSocialList(Single.User.AuthToken, Single.User.ID, _protocolseq, _socialtype);
				GameSendPackets.RequestPacket(this, PROTODEF.GetSocialList, sendPacket, new EventListener(this.onResultGetSocialList));
				this.LockClick(PROTODEF.GetSocialList);
			}
		}
	}

	/// <summary>
	/// On success, rebuilds the local friend list from SocialList, then either chains a
	/// GetChallengeList request or dispatches completion.
	/// </summary>
	private void onResultGetSocialList(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.GetSocialList));
		base.RemoveEventListener("common web send", new EventListener(this.onResultGetSocialList));
		string stringResultData = this.GetStringResultData(PROTODEF.GetSocialList);
		Res_GetSocialList res_GetSocialList = GameReceivePacket.ResponsePacketData<Res_GetSocialList>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_GetSocialList == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_GetSocialList.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_GetSocialList.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_GetSocialList.Result, string.Empty, null, null);
			}
			else
			{
				// A null SocialList skips the rebuild, so the previous friend entries stay in
				// Single.User. An empty but non-null list clears them all and adds none.
				bool flag2 = res_GetSocialList.SocialList != null;
				if (flag2)
				{
					// The list is cleared before adding, so the rebuilt list holds only entries
					// from this reply. Nothing in this loop filters out an entry the server sends
					// twice.
					Single.User.ClearFriendInfo();
					for (int i = 0; i < res_GetSocialList.SocialList.Count; i++)
					{
						// Each entry starts from default(CUserFriendInfo), so any field not set
						// below keeps its default value.
						CUserFriendInfo friend = default(CUserFriendInfo);
						NSocialInfo nsocialInfo = res_GetSocialList.SocialList[i];
						// If more than one entry is flagged GM, Constants.FRIEND_GM_ROOM_ID ends
						// up holding the UserId of the last one in list order.
						bool isGM = res_GetSocialList.SocialList[i].IsGM;
						if (isGM)
						{
							friend.GM = true;
							Constants.FRIEND_GM_ROOM_ID = (ulong)res_GetSocialList.SocialList[i].UserId;
							bool m_ShowLog = SelectServerSetting.m_ShowLog;
							if (m_ShowLog)
							{
								Debug.Log("GM Id = " + res_GetSocialList.SocialList[i].UserId);
							}
						}
						else
						{
							friend.GM = false;
						}
						// SocialState values other than the four cases leave AcceptType at its
						// default, because the switch has no default branch.
						SocialState socialState = (SocialState)nsocialInfo.SocialState;
						switch (socialState)
						{
						case SocialState.Accept:
							friend.AcceptType = CFriendAcceptState.Accepted;
							break;
						case SocialState.Leave:
							friend.AcceptType = CFriendAcceptState.None;
							break;
						case SocialState.Waiting:
							friend.AcceptType = CFriendAcceptState.WaitingAccept;
							break;
						case SocialState.Proposing:
							friend.AcceptType = CFriendAcceptState.Proposing;
							break;
						}
						friend.FriendUID = (ulong)nsocialInfo.UserId;
						// LastLoginTime is copied into LatelyActiveTimePerMinute as-is; no unit
						// conversion happens here.
						friend.LatelyActiveTimePerMinute = nsocialInfo.LastLoginTime;
						friend.Level = nsocialInfo.Level;
						friend.LikeCount = nsocialInfo.Like;
						friend.Name = nsocialInfo.UserName;
						friend.SecurityCode = nsocialInfo.SecurityCode;
						// DateTime.Parse uses the current culture. It throws on null or unreadable
						// text, which would stop the loop with only the earlier entries added, and
						// skip ResultProtocolSeq and the complete event.
						friend.RegistDateTime = DateTime.Parse(nsocialInfo.RegistTime);
						friend.StrokeRemainCount = nsocialInfo.StrokeCount;
						friend.DummyInfo = false;
						friend.EatFoodRemainCount = nsocialInfo.EattingCount;
						// As with SocialState, SocialType values outside the four cases leave Type
						// at its default.
						SocialType socialType = (SocialType)nsocialInfo.SocialType;
						switch (socialType)
						{
						case SocialType.Empty:
							friend.Type = CFriendType.None;
							break;
						case SocialType.Newbie:
							// Newbie entries are typed by the local user's level, not the
							// friend's. Example: with Single.User.Level 15 the entry becomes
							// Teacher; with 14 it becomes Disciple.
							bool flag3 = Single.User.Level >= 15;
							if (flag3)
							{
								friend.Type = CFriendType.Teacher;
							}
							else
							{
								friend.Type = CFriendType.Disciple;
							}
							break;
						case SocialType.Friend:
							friend.Type = CFriendType.Friend;
							break;
						case SocialType.Bookmark:
							friend.Type = CFriendType.Bookmark;
							break;
						}
						Single.User.AddFriendInfo(friend);
					}
				}
				this.ResultProtocolSeq(res_GetSocialList.ProtocolSeq);
				// While the scene is loading from the restaurant to login or to the tutorial, no
				// complete event is dispatched here. Instead a GetChallengeList request is started
				// with a fresh sequence from GetProtocolSeq, after this reply's sequence has been
				// recorded.
				bool flag4 = Single.Scene.IsLoadingToLoginFromRestaurant() || Single.Scene.IsLoadingToTutorialFromRestaurant();
				if (flag4)
				{
					int protocolSeq = this.GetProtocolSeq();
					this.RequestGetChallengeList(protocolSeq, false, false, null);
				}
				else
				{
					base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				}
			}
		}
	}

	/// <summary>
	/// _friendcode defaults to an empty string and _graduate to false. Both, together with the
	/// NSocialStateData list and _socialstate, go straight to PacketFactory.
	/// </summary>
	public void RequestUpdateSocialState(int _protocolseq, List<NSocialStateData> _socialstatedata, int _socialstate, string _friendcode = "", bool _graduate = false)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.UpdateSocialState);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.UpdateSocialState];
			if (!item)
			{
				Req_UpdateSocialState req = PacketFactory.CreateUpdateSocialState(Single.User.AuthToken, Single.User.ID, _protocolseq, _socialstatedata, _socialstate, _friendcode, _graduate);
				GameSendPackets.RequestPacket(this, PROTODEF.UpdateSocialState, req, new EventListener(this.onResultUpdateSocialState));
				this.LockClick(PROTODEF.UpdateSocialState);
			}
		}
	}

	private void onResultUpdateSocialState(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.UpdateSocialState));
		base.RemoveEventListener("common web send", new EventListener(this.onResultUpdateSocialState));
		string stringResultData = this.GetStringResultData(PROTODEF.UpdateSocialState);
		Res_UpdateSocialState res_UpdateSocialState = GameReceivePacket.ResponsePacketData<Res_UpdateSocialState>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_UpdateSocialState == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_UpdateSocialState.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_UpdateSocialState.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				// Only on failure, and only if the panel is found, FriendPanel.m_WatingState is
				// reset to DEFAULT. This happens after the complete event and before the error
				// report; success does not touch the panel here.
				FriendPanel friendPanel = Single.UIPanel.Get<FriendPanel>();
				bool flag2 = friendPanel != null;
				if (flag2)
				{
					friendPanel.m_WatingState = FriendPanel.WARNING_STATE.DEFAULT;
				}
				Single.NetworkError.CheckNetworkError(res_UpdateSocialState.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_UpdateSocialState.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// _socialuserid, _count and _location are forwarded unchanged. The reply only drives the lock,
	/// the sequence and completion, so no local count is updated here.
	/// </summary>
	public void RequestStrokeChef(int _protocolseq, int _socialuserid, int _count, int _location)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.StrokeChef);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.StrokeChef];
			if (!item)
			{
				Req_StrokeChef req = PacketFactory.CreateStrokeChef(Single.User.AuthToken, Single.User.ID, _protocolseq, _socialuserid, _count, _location);
				GameSendPackets.RequestPacket(this, PROTODEF.StrokeChef, req, new EventListener(this.onResultStrokeChef));
				this.LockClick(PROTODEF.StrokeChef);
			}
		}
	}

	/// <summary>
	/// Same pattern as the other plain handlers, keyed on PROTODEF.StrokeChef for the unlock and
	/// the result lookup.
	/// </summary>
	private void onResultStrokeChef(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.StrokeChef));
		base.RemoveEventListener("common web send", new EventListener(this.onResultStrokeChef));
		string stringResultData = this.GetStringResultData(PROTODEF.StrokeChef);
		Res_StrokeChef res_StrokeChef = GameReceivePacket.ResponsePacketData<Res_StrokeChef>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_StrokeChef == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_StrokeChef.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_StrokeChef.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_StrokeChef.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_StrokeChef.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Sends a like for _socialuserid. The handler below applies nothing locally beyond the lock,
	/// the sequence and completion.
	/// </summary>
	public void RequestLikeSocial(int _protocolseq, int _socialuserid)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.LikeSocial);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.LikeSocial];
			if (!item)
			{
				Req_LikeSocial req = PacketFactory.CreateLikeSocial(Single.User.AuthToken, Single.User.ID, _protocolseq, _socialuserid);
				GameSendPackets.RequestPacket(this, PROTODEF.LikeSocial, req, new EventListener(this.onResultLikeSocial));
				this.LockClick(PROTODEF.LikeSocial);
			}
		}
	}

	private void onResultLikeSocial(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.LikeSocial));
		base.RemoveEventListener("common web send", new EventListener(this.onResultLikeSocial));
		string stringResultData = this.GetStringResultData(PROTODEF.LikeSocial);
		Res_LikeSocial res_LikeSocial = GameReceivePacket.ResponsePacketData<Res_LikeSocial>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_LikeSocial == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_LikeSocial.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_LikeSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_LikeSocial.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_LikeSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// _fromMyRoom is only sent to the server. The local effects of a visit happen in
	/// onResultVisitSocial on success.
	/// </summary>
	public void RequestVisitSocial(int _protocolseq, int _socialuserid, bool _fromMyRoom)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.VisitSocial);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.VisitSocial];
			if (!item)
			{
				Req_VisitSocial req = PacketFactory.CreateVisitSocial(Single.User.AuthToken, Single.User.ID, _protocolseq, _socialuserid, _fromMyRoom);
				GameSendPackets.RequestPacket(this, PROTODEF.VisitSocial, req, new EventListener(this.onResultVisitSocial));
				this.LockClick(PROTODEF.VisitSocial);
			}
		}
	}

	private void onResultVisitSocial(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.VisitSocial));
		base.RemoveEventListener("common web send", new EventListener(this.onResultVisitSocial));
		string stringResultData = this.GetStringResultData(PROTODEF.VisitSocial);
		Res_VisitSocial res_VisitSocial = GameReceivePacket.ResponsePacketData<Res_VisitSocial>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_VisitSocial == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_VisitSocial.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_VisitSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_VisitSocial.Result, string.Empty, null, null);
			}
			else
			{
				// Analytics screen logging runs only when SelectServerSetting.m_ApplyGA is on and
				// a GAManager instance exists.
				bool applyGA = SelectServerSetting.m_ApplyGA;
				if (applyGA)
				{
					bool flag2 = GAManager.Instance != null;
					if (flag2)
					{
						GAManager.Instance.LogScreen("Restaurant : Visit Friend");
					}
				}
				// SetCalculateFoodTime runs when a LayerManager exists, before
				// bComeBackToRestaurant is cleared and completion is dispatched. Listeners of the
				// complete event therefore see both changes already applied.
				LayerManager layerManager = LayerManager.Instance;
				if (layerManager != null)
				{
					layerManager.SetCalculateFoodTime();
				}
				Single.User.bComeBackToRestaurant = false;
				this.ResultProtocolSeq(res_VisitSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Visits by friend code instead of user ID, under PROTODEF.VisitSocialByFriendCode; the reply
	/// is handled by onResultVisitSocial2.
	/// </summary>
	public void RequestVisitSocialByEnterCode(int _protocolseq, string friendCode)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.VisitSocialByFriendCode);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.VisitSocialByFriendCode];
			if (!item)
			{
				Req_VisitSocialByFriendCode req = PacketFactory.CreateVisitSocialByFriendCode(Single.User.AuthToken, Single.User.ID, _protocolseq, friendCode);
				GameSendPackets.RequestPacket(this, PROTODEF.VisitSocialByFriendCode, req, new EventListener(this.onResultVisitSocial2));
				this.LockClick(PROTODEF.VisitSocialByFriendCode);
			}
		}
	}

	/// <summary>
	/// Follows the same steps as onResultVisitSocial, but the unlock, listener removal and result
	/// lookup use VisitSocialByFriendCode. The reply is still parsed as Res_VisitSocial.
	/// </summary>
	private void onResultVisitSocial2(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.VisitSocialByFriendCode));
		base.RemoveEventListener("common web send", new EventListener(this.onResultVisitSocial2));
		string stringResultData = this.GetStringResultData(PROTODEF.VisitSocialByFriendCode);
		Res_VisitSocial res_VisitSocial = GameReceivePacket.ResponsePacketData<Res_VisitSocial>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_VisitSocial == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_VisitSocial.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_VisitSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_VisitSocial.Result, string.Empty, null, null);
			}
			else
			{
				bool applyGA = SelectServerSetting.m_ApplyGA;
				if (applyGA)
				{
					bool flag2 = GAManager.Instance != null;
					if (flag2)
					{
						GAManager.Instance.LogScreen("Restaurant : Visit Friend");
					}
				}
				LayerManager layerManager = LayerManager.Instance;
				if (layerManager != null)
				{
					layerManager.SetCalculateFoodTime();
				}
				Single.User.bComeBackToRestaurant = false;
				this.ResultProtocolSeq(res_VisitSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Asks for the next user to visit, relative to the current one. The three ints are forwarded
	/// unchanged, and the reply is parsed as Res_VisitSocial.
	/// </summary>
	public void RequestVisitSequenceSocial(int _protocolseq, int _currentsocialuserid, int _socialtype, int _currentsocialtype)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.VisitSequenceSocial);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.VisitSequenceSocial];
			if (!item)
			{
				// Logs only when SelectServerSetting.m_ShowLog is set, and only after both gates
				// have passed, so blocked calls are not logged.
				bool showLog = SelectServerSetting.m_ShowLog;
				if (showLog)
				{
					Debug.Log("RequestVisitSequenceSocial");
				}
				Req_VisitSequenceSocial req = PacketFactory.CreateVisitSequenceSocial(Single.User.AuthToken, Single.User.ID, _protocolseq, _currentsocialuserid, _socialtype, _currentsocialtype);
				GameSendPackets.RequestPacket(this, PROTODEF.VisitSequenceSocial, req, new EventListener(this.onResultVisitSequenceSocial));
				this.LockClick(PROTODEF.VisitSequenceSocial);
			}
		}
	}

	/// <summary>
	/// Repeats the success steps of the other two visit handlers (analytics, food time, the
	/// restaurant flag, then completion). A change to those steps has to be made in all three.
	/// </summary>
	private void onResultVisitSequenceSocial(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.VisitSequenceSocial));
		base.RemoveEventListener("common web send", new EventListener(this.onResultVisitSequenceSocial));
		string stringResultData = this.GetStringResultData(PROTODEF.VisitSequenceSocial);
		Res_VisitSocial res_VisitSocial = GameReceivePacket.ResponsePacketData<Res_VisitSocial>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_VisitSocial == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_VisitSocial.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_VisitSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_VisitSocial.Result, string.Empty, null, null);
			}
			else
			{
				bool applyGA = SelectServerSetting.m_ApplyGA;
				if (applyGA)
				{
					bool flag2 = GAManager.Instance != null;
					if (flag2)
					{
						GAManager.Instance.LogScreen("Restaurant : Visit Friend");
					}
				}
				LayerManager layerManager = LayerManager.Instance;
				if (layerManager != null)
				{
					layerManager.SetCalculateFoodTime();
				}
				Single.User.bComeBackToRestaurant = false;
				this.ResultProtocolSeq(res_VisitSocial.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Requests a random user list for _socialtype. On success nothing from the reply is applied
	/// locally in this file.
	/// </summary>
	public void RequestGetRandomUserList(int _protocolseq, int _socialtype)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.GetRandomUserList);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.GetRandomUserList];
			if (!item)
			{
				Req_GetRandomUserList req = PacketFactory.CreateGetRandomUserList(Single.User.AuthToken, Single.User.ID, _protocolseq, _socialtype);
				GameSendPackets.RequestPacket(this, PROTODEF.GetRandomUserList, req, new EventListener(this.onResultGetRandomUserList));
				this.LockClick(PROTODEF.GetRandomUserList);
			}
		}
	}

	/// <summary>
	/// Only the lock, the sequence and completion are handled here; the parsed list itself is not
	/// read.
	/// </summary>
	private void onResultGetRandomUserList(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.GetRandomUserList));
		base.RemoveEventListener("common web send", new EventListener(this.onResultGetRandomUserList));
		string stringResultData = this.GetStringResultData(PROTODEF.GetRandomUserList);
		Res_GetRandomUserList res_GetRandomUserList = GameReceivePacket.ResponsePacketData<Res_GetRandomUserList>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_GetRandomUserList == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_GetRandomUserList.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_GetRandomUserList.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_GetRandomUserList.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_GetRandomUserList.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Requests the gacha list. It takes only the sequence number besides the user's auth token and
	/// ID.
	/// </summary>
	public void RequestGetGacha2List(int _protocolseq)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.GetGacha2List);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.GetGacha2List];
			if (!item)
			{
				Req_GetGacha2List req = PacketFactory.CreateGetGacha2List(Single.User.AuthToken, Single.User.ID, _protocolseq);
				GameSendPackets.RequestPacket(this, PROTODEF.GetGacha2List, req, new EventListener(this.onResultGetGacha2List));
				this.LockClick(PROTODEF.GetGacha2List);
			}
		}
	}

	/// <summary>
	/// A successful reply is not read beyond Result and ProtocolSeq here.
	/// </summary>
	private void onResultGetGacha2List(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.GetGacha2List));
		base.RemoveEventListener("common web send", new EventListener(this.onResultGetGacha2List));
		string stringResultData = this.GetStringResultData(PROTODEF.GetGacha2List);
		Res_GetGacha2List res_GetGacha2List = GameReceivePacket.ResponsePacketData<Res_GetGacha2List>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_GetGacha2List == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_GetGacha2List.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_GetGacha2List.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_GetGacha2List.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_GetGacha2List.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// The single draw sends a ticket id and a Gacha2OneAbleType along with the gacha id and
	/// _totalgoods; the ten-draw request below takes no ticket id.
	/// </summary>
	public void RequestSetGacha2OneOpen(int _protocolseq, uint _gachaid, uint _ticketid, NTotalGoods _totalgoods, Gacha2OneAbleType _abletype)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.SetGacha2OneOpen);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.SetGacha2OneOpen];
			if (!item)
			{
				Req_SetGacha2OneOpen req = PacketFactory.CreateSetGacha2OneOpen(Single.User.AuthToken, Single.User.ID, _protocolseq, _gachaid, _ticketid, _totalgoods, _abletype);
				GameSendPackets.RequestPacket(this, PROTODEF.SetGacha2OneOpen, req, new EventListener(this.onResultSetGacha2OneOpen));
				this.LockClick(PROTODEF.SetGacha2OneOpen);
			}
		}
	}

	private void onResultSetGacha2OneOpen(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.SetGacha2OneOpen));
		base.RemoveEventListener("common web send", new EventListener(this.onResultSetGacha2OneOpen));
		string stringResultData = this.GetStringResultData(PROTODEF.SetGacha2OneOpen);
		// Both the one-draw and ten-draw handlers parse Res_SetGacha2Open. They differ only in the
		// protocol code used for unlocking and the result lookup.
		Res_SetGacha2Open res_SetGacha2Open = GameReceivePacket.ResponsePacketData<Res_SetGacha2Open>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_SetGacha2Open == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_SetGacha2Open.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_SetGacha2Open.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_SetGacha2Open.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_SetGacha2Open.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}

	/// <summary>
	/// Sends a ten-draw under PROTODEF.SetGacha2TenOpen, with its reply handled by
	/// onResultSetGacha2OpenTen.
	/// </summary>
	public void RequestSetGacha2TenOpen(int _protocolseq, uint _gachaid, NTotalGoods _totalgoods, Gacha2TenAbleType _abletype)
	{
		bool flag = this.CheckAddServerClickOnceList(PROTODEF.SetGacha2TenOpen);
		if (flag)
		{
			bool item = this.m_dicServerClickOnce[PROTODEF.SetGacha2TenOpen];
			if (!item)
			{
				Req_SetGacha2TenOpen req = PacketFactory.CreateSetGacha2TenOpen(Single.User.AuthToken, Single.User.ID, _protocolseq, _gachaid, _totalgoods, _abletype);
				GameSendPackets.RequestPacket(this, PROTODEF.SetGacha2TenOpen, req, new EventListener(this.onResultSetGacha2OpenTen));
				this.LockClick(PROTODEF.SetGacha2TenOpen);
			}
		}
	}

	/// <summary>
	/// Uses the SetGacha2TenOpen code throughout. A success applies no draw results locally here;
	/// it only records the sequence and dispatches completion.
	/// </summary>
	private void onResultSetGacha2OpenTen(BaseEvent _event)
	{
		base.StartCoroutine(this.UnLockClick(PROTODEF.SetGacha2TenOpen));
		base.RemoveEventListener("common web send", new EventListener(this.onResultSetGacha2OpenTen));
		string stringResultData = this.GetStringResultData(PROTODEF.SetGacha2TenOpen);
		Res_SetGacha2Open res_SetGacha2Open = GameReceivePacket.ResponsePacketData<Res_SetGacha2Open>(stringResultData);
		bool flag = string.IsNullOrEmpty(stringResultData) || res_SetGacha2Open == null;
		if (flag)
		{
			Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
		}
		else
		{
			int result = res_SetGacha2Open.Result;
			if (result != 0)
			{
				this.ResultProtocolSeq(res_SetGacha2Open.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
				Single.NetworkError.CheckNetworkError(res_SetGacha2Open.Result, string.Empty, null, null);
			}
			else
			{
				this.ResultProtocolSeq(res_SetGacha2Open.ProtocolSeq);
				base.DispatchEvent(new BaseEvent("common web complete", base.gameObject));
			}
		}
	}
}
