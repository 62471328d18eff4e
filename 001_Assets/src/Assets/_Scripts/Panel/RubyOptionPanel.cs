/*
 * Shows the player's ruby and free ruby balances, fetched from the server on every bring-in.
 * Initialize sets the labels and hides the number texts until data arrives. Bring-in opens the
 * loading panel and starts a coroutine that waits for pending server sends to reach zero, then
 * subscribes to "common web complete" and requests ruby info. The response handler closes the
 * loading panel, unsubscribes and, on success, shows both counts. The OK button dismisses the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Collections;
using Cook2Network;
using System.Timers;
using GameProtocol;

public class RubyOptionPanel : BasePanel
{
	public BaseUIButton Button_Ok;

	public Text Text_RubyString;
	public Text Text_Ruby;
	public Text Text_FreeRubyString;
	public Text Text_FreeRuby;
	public Text Text_Description1;
	public Text Text_Description2;
	
	protected override void Initialize()
	{
		base.Initialize();

		Text_RubyString.text = Single.Table.GetString (15050011); //ルビー
		Text_FreeRubyString.text = Single.Table.GetString (15050012); //無料ルビー
		Text_Description1.text = Single.Table.GetString (15050013); //バックアップしたルビーの量
		Text_Description2.text = Single.Table.GetString (15050014); //バックアップしていない無料ルビーの量
		Text_Ruby.gameObject.SetActive(false);
		Text_FreeRuby.gameObject.SetActive(false);

	}

	protected override void onStartBringIn()
	{
		RequestRubyInfo ();

		Button_Ok.AddEventListener (ComponentEventName.SELECTED, onSelectedBtn);

		base.onStartBringIn();
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
	}

	protected override void onStartDismiss()
	{
		Button_Ok.RemoveEventListener (ComponentEventName.SELECTED, onSelectedBtn);

		base.onStartDismiss();
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
	}

	private void onSelectedBtn(BaseEvent _event)
	{
		BaseUIButton dispatcher = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();

		if (dispatcher == Button_Ok) {
			Dismiss ();
		}
	}

	IEnumerator CheckRequestGetRubyInfo()
	{
		// Polls once per frame until no server requests are pending, so the ruby request and its
		// completion listener follow any earlier request.
		while (Single.Web.GetServerSendCount() > 0) {
			yield return null;
		}

		if (Single.Web.GetServerSendCount () == 0) {
			Single.Web.AddEventListener ("common web complete", OnCompleteGetRubyInfo);

			Single.Web.RequestGetRubyInfo (Single.Web.GetProtocolSeq ());
		}
	}


	/// <summary>
	/// The loading panel closes on every response. The listener is removed on both failure and
	/// success, so each request is handled once. On failure both numbers stay hidden.
	/// </summary>
	private void OnCompleteGetRubyInfo(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel ();

		string recvResult = Single.Web.GetStringResultData (Cook2Network.PROTODEF.GetRubyInfo);
		Res_GetRubyInfo data = GameReceivePacket.ResponsePacketData<Res_GetRubyInfo>(recvResult);

		if (data == null || data.Result != 0 || string.IsNullOrEmpty (recvResult))
		{
			Single.Web.RemoveEventListener("common web complete", OnCompleteGetRubyInfo );
			return;
		}

		Single.Web.RemoveEventListener("common web complete", OnCompleteGetRubyInfo );

		Text_Ruby.text =data.Ruby.ToString ();
		Text_FreeRuby.text = data.FreeRuby.ToString ();

		Text_Ruby.gameObject.SetActive(true);
		Text_FreeRuby.gameObject.SetActive(true);
	}

	public void RequestRubyInfo()
	{
		Single.UIGlobal.OpenLoadingPanel ();
		// ルビー情報取得要求
		StartCoroutine( CheckRequestGetRubyInfo() );
	}
}
