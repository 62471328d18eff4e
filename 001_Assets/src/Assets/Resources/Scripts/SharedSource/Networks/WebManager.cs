/*
 * Wraps a set of game-server calls in request/response pairs on the singleton WebManager. Most
 * requests start a coroutine that polls until GetServerSendCount is zero, stores the caller's
 * callback in a per-request field, fills the packet with the current user's id, auth token and a
 * protocol sequence, and sends it through GameSendPackets.RequestPacket with a matching result
 * handler. Several other requests send at once, but only when the click-once dictionary lets them.
 * Each handler detaches itself from "common web send", reads and parses the response for its
 * PROTODEF, and reports a fixed code 6 when nothing usable arrives. Otherwise it branches on
 * Result, where 0 runs the stored callback or dispatches "common web complete" and other codes go
 * to NetworkError. Most handlers then pass the returned ProtocolSeq to ResultProtocolSeq. A
 * private block adds JSON-plus-XOR packet wrapping, UTF-8 helpers and gated logging.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Collections.Generic;
using Cook2Network;
using GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{	
	/// <summary>
    /// 베팅 코비젝트 구매 결과를 전달 받아 처리합니다.
	/// </summary>
    public void onResultBuyPiyopiCobject(BaseEvent _event)
	{
		// A new delegate for the same method on the same instance compares equal to an earlier
		// one, so this detaches this handler from the shared "common web send" event before the
		// response is processed.
		EventListener pListener = new EventListener(onResultBuyPiyopiCobject);
		RemoveEventListener("common web send", pListener);
		
		// The packet is parsed before the emptiness check, so the parser must accept an empty or
		// null string. Both an empty string and a failed parse take the early return below, which
		// skips the callback and the protocol-sequence sync.
		string data = GetStringResultData(PROTODEF.BuyPiyopiCobject);
		GameProtocol.Res_BuyPiyopiCobject	pResultPacket = GameReceivePacket.ResponsePacketData<GameProtocol.Res_BuyPiyopiCobject>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        // Only Result 0 reaches the stored callback. Any other value is handed to
        // CheckNetworkError unchanged, and the caller's callback never runs for it.
        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToBuyPiyopiCobject != null)
                    m_pCallBackToBuyPiyopiCobject(pResultPacket);
                break;

            default:
                Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                break;
        }

		// 데이터 동기화 
		ResultProtocolSeq(pResultPacket.ProtocolSeq);
	}

    /// <summary>
    /// 코비젝트를 판매합니다.
    /// </summary>
    /// <param name="cobjectUniqueIDList"></param>
    /// <param name="onSuccess"></param>
    public void SellCobject(List<ulong> cobjectUniqueIDList, Action<RES_SELLCOBJECT> onSuccess)
    {
        // Returns at once. The caller learns the outcome only through onSuccess, which runs only
        // when the server answers with Result 0.
        StartCoroutine(SellCobjectCoroutine(cobjectUniqueIDList, onSuccess));
    }

	private IEnumerator SellCobjectCoroutine(List<ulong> cobjectUniqueIDList, Action<RES_SELLCOBJECT> onSuccess)
	{
		// Polls every 0.05 seconds until no request is counted as pending, so this call queues
		// behind any request already in flight. For example, a previous request that takes 0.3
		// seconds costs about six polls.
		while (GetServerSendCount() > 0)
		{
			yield return new WaitForSeconds(0.05f);
		}

		// A single field holds this callback for every SellCobject call. It is set only after the
		// wait, so it is not overwritten while another counted request is still outstanding.
		m_pCallBackToSellCobject = onSuccess;

		REQ_SELLCOBJECT sedPacket = new REQ_SELLCOBJECT();

		sedPacket.UserId = Single.User.ID;
		sedPacket.AuthToken	= Single.User.AuthToken;
		sedPacket.ProtocolSeq = GetProtocolSeq();
		// The ids are copied into the packet's list with AddRange. A null list throws
		// ArgumentNullException here, inside the coroutine, and nothing is sent.
		sedPacket.CobjectUniqueIdList.AddRange(cobjectUniqueIDList);

		// The response goes to onResultSellCobjectOfTown, which reads it back under the same
		// PROTODEF.SellCobject key.
		GameSendPackets.RequestPacket(this, PROTODEF.SellCobject, sedPacket, onResultSellCobjectOfTown);
	}

    /// <summary>
    /// 성공시] 코비젝트 판매에대한 이벤트를 받습니다.
    /// [실패시] 오류에 대한 팝업을 띄웁니다.
    /// </summary>
    public void onResultSellCobjectOfTown(BaseEvent _event)
    {
		EventListener pListener = new EventListener(onResultSellCobjectOfTown);
		RemoveEventListener("common web send", pListener);
		
		// Success calls m_pCallBackToSellCobject with the whole response packet. The sequence sync
		// after the switch runs for both success and error codes, but not after the early return.
		string data = GetStringResultData(PROTODEF.SellCobject);
		RES_SELLCOBJECT	pResultPacket = GameReceivePacket.ResponsePacketData<RES_SELLCOBJECT>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToSellCobject != null)
                    m_pCallBackToSellCobject(pResultPacket);
                break;

            default:
                Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }

    /// <summary>
    /// 리밋 콘텐츠에 대한 정보를 요청합니다.
    /// </summary>
    /// <param name="onSuccess"></param>
    public void RequestGetLimitContent(Action<Res_GetLimitList> onSuccess)
    {
        // Unlike the sell request, this flow also locks the protocol through LockClick right after
        // sending. The handler releases it through the UnLockClick coroutine.
        StartCoroutine(CoroutineRequestGetLimitContent(onSuccess));
    }

    private IEnumerator CoroutineRequestGetLimitContent(Action<Res_GetLimitList> onSuccess)
    {
        // Same serialising wait as the other coroutines. Without it, a second request could read
        // GetProtocolSeq before the previous response has been synced.
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        // The packet is built by PacketFactory rather than field by field. The arguments are
        // token, id and sequence, in that order.
        m_pCallBackToLimitContent = onSuccess;

        // 데이터 입력.
        Req_GetLimitList sendPacket = PacketFactory.CreateGetLimitContentList(Single.User.AuthToken, Single.User.ID, GetProtocolSeq());

        // 리밋 콘텐츠 정보 요청
        GameSendPackets.RequestPacket(this, PROTODEF.GetLimitList, sendPacket, onResultGetLimitContent);

		// 잠시 반복 패킷 차단
		LockClick(PROTODEF.GetLimitList);
    }

    /// <summary>
    /// 리밋 콘텐츠 정보 수신 결과를 처리합니다.
    /// </summary>
    private void onResultGetLimitContent(BaseEvent _event)
    {
		//반시간 후 해제
		StartCoroutine( UnLockClick(PROTODEF.GetLimitList));
		
        // UnLockClick is started above, before any parsing, so the lock taken when sending is
        // released even when this method returns early on an empty or unparsable response.
        EventListener pListener = new EventListener(onResultGetLimitContent);
        RemoveEventListener("common web send", pListener);

        string data = GetStringResultData(PROTODEF.GetLimitList);
        GameProtocol.Res_GetLimitList pResultPacket = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetLimitList>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        // On success the callback receives the full Res_GetLimitList.
        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToLimitContent != null)
                    m_pCallBackToLimitContent(pResultPacket);
                break;

            default:
                // An error code is reported only while a UIManager singleton exists. Otherwise it
                // is dropped silently, yet the sequence sync below still runs.
                if (CKSingleton<UIManager>.IsExists)
                {
                    Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                }
                
                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }

    /// <summary>
    /// 타임라인 아시바에 대한 정보를 요청합니다.
    /// </summary>
    /// <param name="onSuccess"></param>
    public void RequestGetTimeLineList( Action<Res_GetTimeLineList> onSuccess)
    {
        // Parameters are passed straight through. The coroutine fills only the token, sequence and
        // user id, with no filter values.
        StartCoroutine(CoroutineRequestGetTimeLineList(onSuccess ));
    }

    private IEnumerator CoroutineRequestGetTimeLineList( Action<Res_GetTimeLineList> onSuccess )
    {
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        // Stored in m_pCallBackToTimeLineList, which onResultGetTimeLineList reads on Result 0.
        m_pCallBackToTimeLineList = onSuccess;

        // 데이터 입력.
        Req_GetTimeLineList sendPacket = new Req_GetTimeLineList();
        sendPacket.AuthToken = Single.User.AuthToken;
        sendPacket.ProtocolSeq = GetProtocolSeq();
        sendPacket.UserId = Single.User.ID;

        // 타임라인에 대한 정보 수신
        GameSendPackets.RequestPacket(this, PROTODEF.GetTimeLineList, sendPacket, onResultGetTimeLineList );

		// 잠시 반복 패킷 차단
		LockClick(PROTODEF.GetTimeLineList);
    }

    /// <summary>
    /// 타임라인 정보에 대한 수신 결과를 처리합니다.
    /// </summary>
    private void onResultGetTimeLineList(BaseEvent _event)
    {
		//반시간 후 해제
		StartCoroutine( UnLockClick(PROTODEF.GetTimeLineList));
		
        EventListener pListener = new EventListener(onResultGetTimeLineList);
        RemoveEventListener("common web send", pListener);

        // The lookup key must be the same PROTODEF used when sending, or the handler reads another
        // request's data.
        string data = GetStringResultData(PROTODEF.GetTimeLineList);
        GameProtocol.Res_GetTimeLineList pResultPacket = GameReceivePacket.ResponsePacketData<Res_GetTimeLineList>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToTimeLineList != null)
                    m_pCallBackToTimeLineList(pResultPacket);
                break;

            default:
                // As with the limit list, errors surface only when UIManager exists, and the
                // protocol sequence is still synced afterwards.
                if (CKSingleton<UIManager>.IsExists)
                {
                    Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                }

                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }
	
    /// <summary>
    /// 도전장 정보를  요청합니다.
    /// </summary>
    /// <param name="onSuccess"></param>
    public void RequestGetChallengeBoardInfo(Action<Res_GetChallengeBoardInfo> onSuccess)
    {
        // Requests the challenge board info. The flow is wait, store callback, send, then
        // LockClick on GetChallengeBoardInfo.
        StartCoroutine(CoroutineRequestGetChallengeBoardInfo(onSuccess));
    }

    private IEnumerator CoroutineRequestGetChallengeBoardInfo(Action<Res_GetChallengeBoardInfo> onSuccess)
    {
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        // Overwrites any earlier board-info callback. Only the latest caller is notified.
        m_pCallBackToChallengeBoardInfo = onSuccess;

        // 데이터 입력.
        Req_GetChallengeBoardInfo sendPacket = new Req_GetChallengeBoardInfo();
        sendPacket.AuthToken = Single.User.AuthToken;
        sendPacket.ProtocolSeq = GetProtocolSeq();
        sendPacket.UserId = Single.User.ID;

        // 도전장 공간에 대한 정보 획득
        GameSendPackets.RequestPacket(this, PROTODEF.GetChallengeBoardInfo, sendPacket, onResultGetChallengeBoardInfo);

		// 잠시 반복 패킷 차단
		LockClick(PROTODEF.GetChallengeBoardInfo);
    }

    /// <summary>
    /// 도전장 공간 정보를 획득을 처리합니다.
    /// </summary>
    private void onResultGetChallengeBoardInfo(BaseEvent _event)
    {
		//반시간 후 해제
		StartCoroutine( UnLockClick(PROTODEF.GetChallengeBoardInfo));
		
        // The handler is private and is reached only through the RequestPacket registration made
        // in the coroutine above.
        EventListener pListener = new EventListener(onResultGetChallengeBoardInfo);
        RemoveEventListener("common web send", pListener);

        string data = GetStringResultData(PROTODEF.GetChallengeBoardInfo);
        GameProtocol.Res_GetChallengeBoardInfo pResultPacket = GameReceivePacket.ResponsePacketData<Res_GetChallengeBoardInfo>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        // Result 0 passes the full board-info packet to the callback. Other codes are shown only
        // when UIManager exists.
        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToChallengeBoardInfo != null)
                    m_pCallBackToChallengeBoardInfo(pResultPacket);
                break;

            default:
                if (CKSingleton<UIManager>.IsExists)
                {
                    Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                }
                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }

    /// <summary>
    /// 도전장 목록 요청
    /// </summary>
    /// <param name="onSuccess"></param>
    public void RequestGetChallengeBoardList(bool isRefresh, Action<Res_GetChallengeBoardList> onSuccess)
    {
        // isRefresh is forwarded unchanged into the packet's IsRefresh field.
        StartCoroutine(CoroutineRequestGetChallengeBoardList(isRefresh, onSuccess));
    }

    private IEnumerator CoroutineRequestGetChallengeBoardList(bool isRefresh
                                                                    , Action<Res_GetChallengeBoardList> onSuccess)
    {
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        // The callback must be set before RequestPacket, because the response handler reads this
        // field.
        m_pCallBackToChallengeBoardList = onSuccess;

        // 데이터 입력.
        Req_GetChallengeBoardList sendPacket = new Req_GetChallengeBoardList();
        sendPacket.AuthToken = Single.User.AuthToken;
        sendPacket.ProtocolSeq = GetProtocolSeq();
        sendPacket.UserId = Single.User.ID;
        // IsRefresh is the only field that differs between a refresh and a plain fetch of the
        // board list.
        sendPacket.IsRefresh = isRefresh;

        // 도전장 목록 요청
        GameSendPackets.RequestPacket(this, PROTODEF.GetChallengeBoardList, sendPacket, onResultGetChallengeBoardList);

		// 잠시 반복 패킷 차단
		LockClick(PROTODEF.GetChallengeBoardList);
    }

    /// <summary>
    /// 도전장 목록 정보를 획득을 처리합니다.
    /// </summary>
    private void onResultGetChallengeBoardList(BaseEvent _event)
    {
		//반시간 후 해제
		StartCoroutine( UnLockClick(PROTODEF.GetChallengeBoardList));
		
        EventListener pListener = new EventListener(onResultGetChallengeBoardList);
        RemoveEventListener("common web send", pListener);

        // The response is read under GetChallengeBoardList, the same key as the send and the lock.
        string data = GetStringResultData(PROTODEF.GetChallengeBoardList);
        GameProtocol.Res_GetChallengeBoardList pResultPacket = GameReceivePacket.ResponsePacketData<Res_GetChallengeBoardList>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToChallengeBoardList != null)
                    m_pCallBackToChallengeBoardList(pResultPacket);
                break;

            default:
                if (CKSingleton<UIManager>.IsExists)
                {
                    Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                }
                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }

    /// <summary>
    /// 두찬 게시판 등록 요청
    /// </summary>
    /// <param name="challengeUniqueId"></param>
    /// <param name="onSuccess"></param>
    public void RequestRegisterChallengeBoard(ulong challengeUniqueId
                                                , Action<Res_RegisterChallengeBoard> onSuccess)
    {
        // Registers one challenge, identified by challengeUniqueId, on the board.
        StartCoroutine(CoroutineRequestRegisterChallengeBoard(challengeUniqueId, onSuccess));
    }

    private IEnumerator CoroutineRequestRegisterChallengeBoard(ulong challengeUniqueId
                                                                , Action<Res_RegisterChallengeBoard> onSuccess)
    {
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        m_pCallBackToRegisterChallengeBoard = onSuccess;

        // 데이터 입력.
        Req_RegisterChallengeBoard sendPacket = new Req_RegisterChallengeBoard();
        sendPacket.AuthToken = Single.User.AuthToken;
        sendPacket.ProtocolSeq = GetProtocolSeq();
        sendPacket.UserId = Single.User.ID;
        // Only this one id is sent. The server's answer arrives in onResultRegisterChallengeBoard.
        sendPacket.ChallengeUniqueId = challengeUniqueId;

		// 도전장 게시판 등록
        GameSendPackets.RequestPacket(this, PROTODEF.RegisterChallengeBoard, sendPacket, onResultRegisterChallengeBoard);

		// 잠시 반복 패킷 차단
		LockClick(PROTODEF.RegisterChallengeBoard);
    }

    /// <summary>
    /// 도전장 게시판 등록을 처리합니다.
    /// </summary>
    private void onResultRegisterChallengeBoard(BaseEvent _event)
    {
		//반시간 후 해제
		StartCoroutine( UnLockClick(PROTODEF.RegisterChallengeBoard));

        EventListener pListener = new EventListener(onResultRegisterChallengeBoard);
        RemoveEventListener("common web send", pListener);

        // The lock for RegisterChallengeBoard has already been scheduled for release above,
        // whatever this response turns out to be.
        string data = GetStringResultData(PROTODEF.RegisterChallengeBoard);
        GameProtocol.Res_RegisterChallengeBoard pResultPacket = GameReceivePacket.ResponsePacketData<Res_RegisterChallengeBoard>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        // On success the callback gets Res_RegisterChallengeBoard. Failures without a UIManager
        // are ignored apart from the sequence sync.
        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToRegisterChallengeBoard != null)
                    m_pCallBackToRegisterChallengeBoard(pResultPacket);
                break;

            default:
                if (CKSingleton<UIManager>.IsExists)
                {
                    Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                }
                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }

    /// <summary>
    /// 도전장 상세 요청
    /// </summary>
    /// <param name="challengeUniqueId"></param>
    /// <param name="onSuccess"></param>
    public void RequestGetDetailChallenge(ulong challengeUniqueId
                                            , int ownerUserId
											, Action<Res_GetDetailChallenge> onSuccess)
    {
        // Both the challenge id and the owner's user id are needed to look up a challenge's
        // detail.
        StartCoroutine(CoroutineRequestGetDetailChallenge(challengeUniqueId, ownerUserId, onSuccess));
    }

    private IEnumerator CoroutineRequestGetDetailChallenge(ulong challengeUniqueId
                                                            , int ownerUserId
														  , Action<Res_GetDetailChallenge> onSuccess)
    {
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        m_pCallBackToDetailChallenge = onSuccess;

        // 데이터 입력.
        Req_GetDetailChallenge sendPacket = new Req_GetDetailChallenge();
        sendPacket.AuthToken = Single.User.AuthToken;
        sendPacket.ProtocolSeq = GetProtocolSeq();
        sendPacket.UserId = Single.User.ID;
        sendPacket.ChallengeUniqueId = challengeUniqueId;
        // OwnerUserId is an int while UserId is taken from Single.User.ID. The two identify
        // different users: the owner versus the requester.
        sendPacket.OwnerUserId = ownerUserId;

        // 도전장 상세 요청
        GameSendPackets.RequestPacket(this, PROTODEF.GetDetailChallenge, sendPacket, onResultDetailChallenge);

		// 잠시 반복 패킷 차단
		LockClick(PROTODEF.GetDetailChallenge);
    }

    /// <summary>
    /// 도전장 상세 정보를 획득을 처리합니다.
    /// </summary>
    private void onResultDetailChallenge(BaseEvent _event)
    {
		//반시간 후 해제
		StartCoroutine( UnLockClick(PROTODEF.GetDetailChallenge));
		
        EventListener pListener = new EventListener(onResultDetailChallenge);
        RemoveEventListener("common web send", pListener);

        // Same early-return rule as elsewhere: an empty or unparsable response reports code 6 and
        // skips the sync.
        string data = GetStringResultData(PROTODEF.GetDetailChallenge);
        GameProtocol.Res_GetDetailChallenge pResultPacket = GameReceivePacket.ResponsePacketData<Res_GetDetailChallenge>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        // Result 0 invokes m_pCallBackToDetailChallenge. Other codes are reported only if
        // UIManager exists.
        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:

                if (m_pCallBackToDetailChallenge != null)
                    m_pCallBackToDetailChallenge(pResultPacket);
                break;

            default:
                if (CKSingleton<UIManager>.IsExists)
                {
                    Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                }
                break;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
    }
	
	
#region 서버에서 주는 암호화 테스트 콜백
    //패킷 암호화
    private string EncryptPaket<T>(T packet)
    {
        // Serialises the packet with JsonUtility, encrypts that JSON with XOREncrypt, then wraps
        // the result in REQ_ENCRYPT_DATA.Data and serialises again. The returned string is
        // therefore a JSON envelope around the encrypted payload.
        string dataToEncrypt = JsonUtility.ToJson(packet).ToString();
        var encryptedData = XOREncrypt.Encrypt(dataToEncrypt);

        var encryptedPacket = new REQ_ENCRYPT_DATA { Data = encryptedData };
        return JsonUtility.ToJson(encryptedPacket).ToString();
    }    
    private string DecryptPacket(string encryptedPacket)
    {
        // Reverses the wrapping: it parses the envelope, then passes its Data field to
        // XOREncrypt.Decrypt and returns the result.
        var encryptedData = JsonUtility.FromJson<REQ_ENCRYPT_DATA>(encryptedPacket);
        return XOREncrypt.Decrypt(encryptedData.Data);
    }

    private byte[] StringToByte(string packet)
    {
        // Encodes the text as UTF-8 bytes with no byte-order mark.
        return Encoding.UTF8.GetBytes(packet);
    }
    private string ByteToString(byte[] packet)
    {
        // Decodes the bytes as UTF-8 text.
        byte[] jsonDatas = Encoding.Convert(Encoding.GetEncoding("UTF-8"), Encoding.UTF8, packet);
        return Encoding.UTF8.GetString(jsonDatas);
    }
    private void LogMessage(string title, params string[] messages)
    {
        // Builds the title and then each message, each followed by "\n". For example,
        // LogMessage("A", "b", "c") produces "A\nb\nc\n". The string is built even when logging is
        // off.
        var sb = new StringBuilder();
        var sbr = "\n";

        sb.Append(title);
        sb.Append(sbr);
        for (int i = 0; i < messages.Length; ++i)
        {
            sb.Append(messages[i]);
            sb.Append(sbr);
        }

        // Output is written only when SelectServerSetting.m_ShowLog is set.
        if (SelectServerSetting.m_ShowLog)
            Debug.Log(sb.ToString());
    }
#endregion


	// 인트로씬에서 Xml버젼정보 요청
	public void RequestXMLVersion(System.Action pComplate)
	{
		// The version request carries no user id, token or protocol sequence. It is sent
		// immediately, with no wait and no click-once gate.
		Req_XMLVersion sendPacket = new Req_XMLVersion();

		GameSendPackets.RequestPacket(this, PROTODEF.GetXMLVersion, sendPacket, OnResultXMLVersion);
	}
	
    //Xml버전정보 FTP, 현재버전 데이터 가져오기
    private void OnResultXMLVersion(BaseEvent _event)
    {
        // Called with only the event name rather than a specific listener, unlike the other
        // handlers in this class.
        RemoveEventListener("common web send");

        string data = GetStringResultData(PROTODEF.GetXMLVersion);
		
        Res_XMLVersion pResultPacket = GameReceivePacket.ResponsePacketData<Res_XMLVersion>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }
		
		// Logs the current scene, the result code and whether bundle resource info is loaded,
		// before any scene check.
		Debug.LogFormat("OnResultXMLVersion--- NowScene: {0}, {1} , BundleResInfo Loaded {2}"
							, Single.Scene.GetCurrentScene().ToString()
							, pResultPacket.Result
							, Single.Table.IsLoadedBundlResInfo()
							);
		
		// Outside the Intro scene the handler returns without dispatching "common web complete"
		// and without reporting an error.
		if(Single.Scene.GetCurrentScene() != eSceneType.Intro)
		{
			Debug.LogWarningFormat("no intro pass!");
			return;
		}
			

        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:
	            // Clears m_bSendingMessage and announces completion first. Only then does it store
	            // the server version list and switch to the Patch scene.
	            m_bSendingMessage = false;
				DispatchEvent(new BaseEvent("common web complete", this.gameObject) );

				// 상대의 버전정보 저장
				Single.Table.SetServerVersion(pResultPacket.VersionList);
				
				// 상대의 버전정보에 따라 테이블 갱신
                Single.Scene.GoTo(eSceneType.Patch);
                break;

            default:
				// On failure, completion is still dispatched before the error is reported, so
				// listeners waiting on "common web complete" are released. There is no sequence
				// sync in either branch.
				DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
                Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                break;
        }
    }

	/// ==========================================
	/// 전 구간 튜토리얼 ===
	// 체크포인트 도달
    public void RequestTutorialSaveChapter(int _protocolSeq, int currentChapter)
	{
		//반복신청 가능 체크
		if ( CheckAddServerClickOnceList(PROTODEF.SaveTutorial) )
		{
			//반복클릭 상태가 아니면 패킷발송
			if(!m_dicServerClickOnce[PROTODEF.SaveTutorial])
			{
				// Sends only when CheckAddServerClickOnceList passes and this protocol's
				// click-once entry is false; otherwise nothing is sent and no handler runs. The
				// caller supplies _protocolSeq instead of GetProtocolSeq being read here, and
				// there is no wait for pending requests.
				Req_SaveTutorial savePacket = PacketFactory.CreateTutorialSavePacket(Single.User.AuthToken, Single.User.ID, _protocolSeq, currentChapter);
		        GameSendPackets.RequestPacket(this, PROTODEF.SaveTutorial, savePacket, OnResultTutorialSaveChapter);    
			}
		}
    }

    //체크포인트 도달 결과
    private void OnResultTutorialSaveChapter(BaseEvent _event)
    {
        // Both branches below sync the sequence and then dispatch "common web complete". A
        // non-zero result additionally goes to CheckNetworkError.
        EventListener pListener = new EventListener(OnResultTutorialSaveChapter);
        RemoveEventListener("common web send", pListener);

		
        string data = GetStringResultData(PROTODEF.SaveTutorial);
        Res_SaveTutorial pResultPacket = GameReceivePacket.ResponsePacketData<Res_SaveTutorial>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }
		
        int nResultCode = pResultPacket.Result;
        switch (nResultCode)
        {
            case 0:
				//마지막 체크포인트 도달 데이터 동기화
				ResultProtocolSeq(pResultPacket.ProtocolSeq);
				
				DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
                break;

            default:
				//마지막 체크포인트 도달 데이터 동기화
				ResultProtocolSeq(pResultPacket.ProtocolSeq);
				
				DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
                Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                break;
        }
    }

    /// <summary>
    /// 마을 튜토리얼에서만 사용합니다.
    /// </summary>
    public void RequestTutorialSaveChapter(Action<Res_SaveTutorial> onSuccess, int currentChapter )
    {
		// This overload shares PROTODEF.SaveTutorial with the checkpoint overload but routes its
		// response to onResultTutorialSaveChapter (lower-case o), not OnResultTutorialSaveChapter.
		StartCoroutine(CompleteTutorialSaveChapter(onSuccess , currentChapter));
    }

    // 마을튜토리얼의 진행 처리 : 대기 후 전송
    private IEnumerator CompleteTutorialSaveChapter(Action<Res_SaveTutorial> onSuccess, int currentChapter )
    {
        // Waits for pending requests to clear so that the GetProtocolSeq call below runs after any
        // earlier response has been handled.
        while (GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

		// Stored before sending. The village result handler calls it on success and also on
		// failure.
		m_pCallBackTutorialSaveChapter = onSuccess;

        Req_SaveTutorial sedPacket = new Req_SaveTutorial
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            Chapter = currentChapter
        };

		// Unlike the checkpoint overload, this send is not gated by the click-once dictionary.
		GameSendPackets.RequestPacket(this, PROTODEF.SaveTutorial, sedPacket, onResultTutorialSaveChapter);
    }
	
	/// <summary>
	/// 마을 전용 결과 처리.
	/// </summary>
	public void onResultTutorialSaveChapter(BaseEvent _event)
	{
		EventListener pListener = new EventListener(onResultTutorialSaveChapter);
		RemoveEventListener("common web send", pListener);
		
		// The sequence is synced right after a successful parse, before the result is examined, so
		// it happens for every code.
		string data = GetStringResultData(PROTODEF.SaveTutorial);
		Res_SaveTutorial	pResultPacket = GameReceivePacket.ResponsePacketData<Res_SaveTutorial>(data);
        if (string.IsNullOrEmpty(data) || pResultPacket == null)
        {
            Single.NetworkError.CheckNetworkError(6);
            return;
        }

        // 데이터 동기화 
        ResultProtocolSeq(pResultPacket.ProtocolSeq);
		
        // Any non-zero Result still reaches the callback when one is set, with the failing packet.
        // Callers must therefore check Result themselves. CheckNetworkError runs only when no
        // callback is stored.
        int nResultCode = pResultPacket.Result;
		
        switch (nResultCode)
        {
            case 0:
				
				if(m_pCallBackTutorialSaveChapter != null)
					m_pCallBackTutorialSaveChapter(pResultPacket);
                break;

            default:
				if(m_pCallBackTutorialSaveChapter != null)
					m_pCallBackTutorialSaveChapter(pResultPacket);
				else
					Single.NetworkError.CheckNetworkError(pResultPacket.Result);
                break;
        }
	}


	// 타이틀, 신데레라 핸드폰의 데이터를 가져옵니다.
	public void RequestMoveDataOnTitle(string strFriendCode, string strPassword)
	{
		//반복신청 가능 체크
		if ( CheckAddServerClickOnceList(PROTODEF.NoLoginTransferPhone) )
		{
			//반복클릭 상태가 아니면 패킷발송
			if(!m_dicServerClickOnce[PROTODEF.NoLoginTransferPhone])
			{
				// Sends the device's unique identifier with the friend code and password. No auth
				// token or user id is included, and the request is gated by the click-once
				// dictionary.
				Req_NoLoginTransferPhone requestPacket = PacketFactory.CreateMoveDataOnTitle(UnityEngine.SystemInfo.deviceUniqueIdentifier, strFriendCode, strPassword);
				GameSendPackets.RequestPacket(this, PROTODEF.NoLoginTransferPhone, requestPacket, OnResultMoveDataOnTitle);    
			}
		}

	}

	// 핸드폰간의 데이터 이전 콜락
	public void OnResultMoveDataOnTitle(BaseEvent _event)
	{
		// Detaches only this handler, identified by an equal delegate, from "common web send".
		EventListener pListener = new EventListener(OnResultMoveDataOnTitle);
		RemoveEventListener("common web send", pListener);

		string data = GetStringResultData(PROTODEF.NoLoginTransferPhone);
		Res_NoLoginTransferPhone pResultPacket = GameReceivePacket.ResponsePacketData<Res_NoLoginTransferPhone>(data);
		if (string.IsNullOrEmpty(data) || pResultPacket == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		
		// Both result branches do the same thing: they dispatch "common web complete". There is no
		// error report and no protocol-sequence sync here.
		int nResultCode = pResultPacket.Result;
		switch (nResultCode)
		{
			case 0:
				DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
				break;
				
			default:
				DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
				break;
		}

	}

	/// <summary>
	/// 유저코멘트 등록
	/// </summary>
	/// <param name="userComment"></param>
	public void RequestWriteUserComment(string userComment)
	{
		//반복신청 가능 체크
		if ( CheckAddServerClickOnceList(PROTODEF.WriteUserComment) )
		{
			//반복클릭 상태가 아니면 패킷발송
			if(!m_dicServerClickOnce[PROTODEF.WriteUserComment])
			{
				// The comment text is passed to PacketFactory unchanged, together with token, id
				// and a fresh protocol sequence.
				Req_WriteUserComment requestPacket = PacketFactory.CreateUserComment(Single.User.AuthToken, Single.User.ID, userComment , GetProtocolSeq());
				GameSendPackets.RequestPacket(this, PROTODEF.WriteUserComment, requestPacket, OnResultWriteUserComment);    
			}
		}

	}

	/// <summary>
	/// 유저코멘트 등록 결과
	/// </summary>
	/// <param name="_event"></param>
	public void OnResultWriteUserComment(BaseEvent _event)
	{
		EventListener pListener = new EventListener(OnResultWriteUserComment);
		RemoveEventListener("common web send", pListener);

		// An empty or unparsable response is reported with code 6, and "common web complete" is
		// not dispatched in that case.
		string data = GetStringResultData(PROTODEF.WriteUserComment);
		Res_WriteUserComment pResultPacket = GameReceivePacket.ResponsePacketData<Res_WriteUserComment>(data);
		if (string.IsNullOrEmpty(data) || pResultPacket == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		
		// Both branches sync the sequence and dispatch completion, in that order. Only the failure
		// branch then reports the code.
		int nResultCode = pResultPacket.Result;
		switch (nResultCode)
		{
		case 0:
			// 데이터 동기화 
			ResultProtocolSeq(pResultPacket.ProtocolSeq);
			
			DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
			break;
			
		default:
			ResultProtocolSeq(pResultPacket.ProtocolSeq);
			
			DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
			Single.NetworkError.CheckNetworkError(pResultPacket.Result);
			break;
		}

	}

	/// <summary>
	/// 트위터 정보 획득 요청
	/// </summary>
	/// <param name="_requestToken"></param>
	public void RequestGetTwitterInfo(string _requestToken)
	{
		//반복신청 가능 체크
		if ( CheckAddServerClickOnceList(PROTODEF.GetTwitterInfo) )
		{
			//반복클릭 상태가 아니면 패킷발송
			if(!m_dicServerClickOnce[PROTODEF.GetTwitterInfo])
			{
				// _requestToken is passed as the last factory argument, after the protocol
				// sequence.
				Req_GetTwitterInfo requestPacket = PacketFactory.CreateGetTwitterInfo(Single.User.AuthToken, Single.User.ID, GetProtocolSeq(),_requestToken);
				GameSendPackets.RequestPacket(this, PROTODEF.GetTwitterInfo, requestPacket, onResultGetTwitterInfo);    
			}
		}
		
	}

	/// <summary>
	/// 트위터 정보 획득 결과
	/// </summary>
	/// <param name="_event"></param>
	private void onResultGetTwitterInfo(BaseEvent _event)
	{
		EventListener pListener = new EventListener(onResultGetTwitterInfo);
		RemoveEventListener("common web send", pListener);

		// The read key must match PROTODEF.GetTwitterInfo used when sending.
		string data = GetStringResultData(PROTODEF.GetTwitterInfo);
		Res_GetTwitterInfo pResultPacket = GameReceivePacket.ResponsePacketData<Res_GetTwitterInfo>(data);
		if (string.IsNullOrEmpty(data) || pResultPacket == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		
		// Both branches sync and dispatch. A non-zero Result additionally raises CheckNetworkError
		// after listeners have been told the request finished.
		int nResultCode = pResultPacket.Result;
		switch (nResultCode)
		{
		case 0:
			// 데이터 동기화 
			ResultProtocolSeq(pResultPacket.ProtocolSeq);
			
			DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
			break;
			
		default:
			ResultProtocolSeq(pResultPacket.ProtocolSeq);
			
			DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
			Single.NetworkError.CheckNetworkError(pResultPacket.Result);
			break;
		}
		
	}

	/// <summary>
	/// SNS퀘스트 요청
	/// </summary>
	/// <param name="_type"></param>
	public void RequestSNSQuest( QuestType _type )
	{
		//반복신청 가능 체크
		if ( CheckAddServerClickOnceList(PROTODEF.SNSQuest) )
		{
			//반복클릭 상태가 아니면 패킷발송
			if(!m_dicServerClickOnce[PROTODEF.SNSQuest])
			{
				// Starts at 0, so any QuestType other than the two listed is sent as 0.
				int countValue = 0;

				// For the two SNS types the enum's own integer value is sent. For example,
				// SNSTwitterWriteCount sends (int)QuestType.SNSTwitterWriteCount, and any other
				// type sends 0.
				switch (_type) {
				case QuestType.SNSTwitterWriteCount:
					countValue = (int)_type;
					break;
				case QuestType.SNSLineInviteCount:
					countValue = (int)_type;
					break;
				default:
					break;
				}

				// countValue is the only quest-specific value in the packet.
				Req_SNSQuest requestPacket = PacketFactory.CreateSNSQuest(Single.User.AuthToken, Single.User.ID, countValue , GetProtocolSeq());
				GameSendPackets.RequestPacket(this, PROTODEF.SNSQuest, requestPacket, onResultSNSQuest);    
			}
		}
		
	}

	/// <summary>
	/// SNS퀘스트 결과
	/// </summary>
	/// <param name="_event"></param>
	private void onResultSNSQuest(BaseEvent _event)
	{
		EventListener pListener = new EventListener(onResultSNSQuest);
		RemoveEventListener("common web send", pListener);

		// The early return on empty data skips both the sequence sync and the completion event.
		string data = GetStringResultData(PROTODEF.SNSQuest);
		Res_SNSQuest pResultPacket = GameReceivePacket.ResponsePacketData<Res_SNSQuest>(data);
		if (string.IsNullOrEmpty(data) || pResultPacket == null)
		{
			Single.NetworkError.CheckNetworkError(6);
			return;
		}
		
		// Same tail as the other SNS and comment handlers: sync, dispatch completion, then report
		// the code when it is non-zero.
		int nResultCode = pResultPacket.Result;
		switch (nResultCode)
		{
		case 0:
			// 데이터 동기화 
			ResultProtocolSeq(pResultPacket.ProtocolSeq);
			
			DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
			break;
			
		default:
			ResultProtocolSeq(pResultPacket.ProtocolSeq);
			
			DispatchEvent(new BaseEvent("common web complete", this.gameObject) );
			Single.NetworkError.CheckNetworkError(pResultPacket.Result);
			break;
		}
	}

	/// <summary>
	/// ﾌｨーﾊﾞー値(SP)取得要求
	/// </summary>
	public void RequestGetFeverPoint()
	{
		//反復信申可能チェック
		if ( CheckAddServerClickOnceList(PROTODEF.GetFeverPoint) )
		{
			//反復クリック状況でなければパケット発送
			if(!m_dicServerClickOnce[PROTODEF.GetFeverPoint])
			{
				// Sends at once, with no coroutine wait, once the click-once gate allows it. The
				// response is handled by onResultGetFeverPoint.
				Req_GetFeverPoint requestPacket = PacketFactory.CreateGetFeverPoint(Single.User.AuthToken, Single.User.ID, GetProtocolSeq());
				GameSendPackets.RequestPacket(this, PROTODEF.GetFeverPoint, requestPacket, onResultGetFeverPoint);    
			}
		}
	}
}
