/*
 * Polls the server for a notice each time the timer reports a minute change, and passes each good
 * reply to subscribers. OnInitialize hooks the timer's minute event and leaves the timer stopped.
 * Resume restarts it, and Update advances it each frame while it is neither stopped nor complete.
 * On each minute change a coroutine waits until the web layer has no requests pending, then
 * listens for the shared "common web complete" event and sends the notice request. The reply
 * handler unhooks itself, drops failed or empty replies, counts the good ones and invokes
 * onReceiveNotice.
 */
using UnityEngine;
using System.Collections;
using Cook2Network;
using Mathf = UnityEngine.Mathf;
using GameProtocol;
using System;

//==================================================================================================
// comment	: 서버 점검 공지 기능 (분 마다 체크)
//==================================================================================================
public class SendNoticePacketManager : CKSingleton<SendNoticePacketManager>
{
	Timer _timer = new Timer();
	public class ReceiveNotice : UnityEngine.Events.UnityEvent<Res_Notice>
	{

	};
	public ReceiveNotice onReceiveNotice = new ReceiveNotice();

	// 서버 공지 받은 횟수
	public int ServerNoticeCount { get; set; }

	public override void OnInitialize()
	{
		SetDontDestroy();

		if (_timer == null)
			return;
		
		ServerNoticeCount = 0;

		_timer.onMinuteChanged.AddListener(OnMinuteChanged);
		
		// Polling does not begin until Resume is called.
		Stop();
	}

	public override void OnFinalize()
	{
		Stop();
	}

	public void Resume()
	{
		if (_timer == null)
			return;

		_timer.Stop();
		_timer.Start(new DateTime(9999, 2, 8).Ticks);
	}

	public void Stop()
	{
		if (_timer == null)
			return;

		_timer.Stop();
		// Stop also clears every onReceiveNotice subscriber, and it runs in both OnInitialize and
		// OnFinalize, so listeners must be added again after each Stop.
		onReceiveNotice.RemoveAllListeners();
	}

	void Update()
	{
		if (_timer == null)
			return;

		if (_timer.state == Timer.State.STOP || _timer.state == Timer.State.COMPLETE)
			return;

		_timer.Update(0.0f);
	}

	void OnMinuteChanged(Timer timer)
	{
		// 공지 체크
		OnSendServerNotice();
	}

	void OnSendServerNotice()
	{
		StartCoroutine(CheckRequestServerNotice());
	}

	public IEnumerator CheckRequestServerNotice()
	{
		// 대기
		while (Single.Web.GetServerSendCount() > 0)
			yield return null;

		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", OnCompleteNotice);
			Single.Web.RequestNotice(Single.Web.GetProtocolSeq());
		}
	}

	void OnCompleteNotice(BaseEvent _event)
	{
		string netData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.Notice);
		Res_Notice notice = GameReceivePacket.ResponsePacketData<Res_Notice>(netData);

		// The handler is unhooked before the result checks, so a failed or empty reply does not
		// leave it registered for the next completion.
		Single.Web.RemoveEventListener("common web complete", OnCompleteNotice);

		// 예외 처리
		if (notice == null || notice.Result != 0 || string.IsNullOrEmpty(netData))
			return;

		ServerNoticeCount++;
		onReceiveNotice.Invoke(notice);
	}
}
