/*
 * Asks the player for a nickname during the tutorial and reports to the caller whether the
 * server's name filter accepted it. BringIn stores the callback and resets FilterSuccess; once the
 * panel arrives, the mask fades in, the panel scales up, and only then is the confirm button
 * hooked. The server steps form a chain: a filter reply leads, once no sends are pending, to a
 * name update, and a successful update leads to a tutorial chapter save, whose success dismisses
 * the panel. Dismissal fades the mask back before the base dismiss, then hands FilterSuccess to
 * the callback and unhooks the button.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

using Cook2.Town;

namespace Cook2.Tutorial
{	public class InputMessagePanel : BasePanel
	{
		private const int INPUT_USER_NAME_TEXT_INDEX = 1010034;
		
		public UIInputMessagePanel Panel;
		public Image ScreenMask;
		
		private Action<bool> CompleteCallBack;
		private bool FilterSuccess;
		
		public void BringIn(Action<bool> callBack)
		{
			CompleteCallBack = callBack;
			FilterSuccess = false;
			// The panel is initialized with string table entry 1010034 and an empty string.
			Panel.Initialize(Single.Table.GetString(INPUT_USER_NAME_TEXT_INDEX), string.Empty);
			base.BringIn(null);
		}
		
		protected override void onEndedBringIn()
		{
			base.onEndedBringIn();

			ScreenMask.color = Registry.START_MASK_COLOR;

			LeanTween.value(ScreenMask.gameObject, delegate(Color c) {
				ScreenMask.color = c;
			}, 
			Registry.START_MASK_COLOR, 
			Registry.END_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeInQuad).setOnComplete(delegate() {
				LeanTween.scale(Panel.GameObject, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack).setOnComplete(delegate() {
					// Hooking the confirm button only after both tweens finish keeps it from
					// firing while the panel is still animating in.
					Panel.ConfirmButton.AddEventListener("selected", OnCompleteInputName);
				});
			});
		}

		protected override void onStartDismiss()
		{
			ScreenMask.color = Registry.END_MASK_COLOR;

			LeanTween.value(ScreenMask.gameObject, delegate(Color c) {
				ScreenMask.color = c;
			}, 
			Registry.END_MASK_COLOR, 
			Registry.START_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(delegate() {
				// The base dismiss waits until the 0.5 s mask fade-out completes.
				base.onStartDismiss();
			});
		}

		protected override void onEndedDismiss()
		{
			base.onEndedDismiss();
			
			// This needs a callback set by BringIn; clearing it afterwards ties each callback to a
			// single bring-in.
			CompleteCallBack(FilterSuccess);
			CompleteCallBack = null;
			
			Panel.ConfirmButton.RemoveEventListener("selected", OnCompleteInputName);
		}
			
		private void OnCompleteInputName(BaseEvent _event)
		{
			DispatcherObject SelectedButton = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
			
			// The handler returns early if the event target has no DispatcherObject or the input
			// field is empty.
			if(null == SelectedButton)
			{
				return;
			}
			
			if(string.IsNullOrEmpty(Panel.InputField.text))
			{
				return;
			}
		}

		private void OnCompleteFilterPlayerName(BaseEvent _event)
		{
			string result = Single.Web.GetStringResultData(Cook2Network.PROTODEF.FilterPlayerName);
			GameProtocol.Res_FilterPlayerName data = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_FilterPlayerName>(result);

			// A failed or unparsable reply closes the loading panel and unhooks the listener,
			// leaving the name panel open with FilterSuccess still false.
			if(data == null || data.Result != 0 || string.IsNullOrEmpty(result))
			{
				Single.UIGlobal.CloseLoadingPanel();
				Single.Web.RemoveEventListener("common web complete", OnCompleteFilterPlayerName);
				return;
			}

			Single.Web.RemoveEventListener("common web complete", OnCompleteFilterPlayerName);
			
			FilterSuccess = data.IsSuccess;
			
			// A rejected name dismisses the panel, so the callback receives false.
			if(FilterSuccess == false)
			{	
				Single.UIGlobal.CloseLoadingPanel();
				
				Dismiss();
				
				return;
			}
			
			StartCoroutine(CheckUpdatePlayerName());
		}

		private IEnumerator CheckUpdatePlayerName()
		{
			// Waits one frame at a time until the send count reaches zero.
			while(Single.Web.GetServerSendCount() > 0)
			{
				yield return null;
			}

			//튜토리얼에서는 닉네임 설정이 한번만 호출되므로 락을 걸지 않습니다.
			if(Single.Web.GetServerSendCount() == 0)
			{
				Single.Web.AddEventListener("common web complete", OnCompleteUpdatePlayerName);
				Single.Web.RequestUpdatePlayerName(Single.Web.GetProtocolSeq(), Panel.InputField.text);
			}
		}

		private void OnCompleteUpdatePlayerName(BaseEvent _event)
		{
			Single.UIGlobal.CloseLoadingPanel();
			
			string result = Single.Web.GetStringResultData(Cook2Network.PROTODEF.UpdatePlayerName);
			GameProtocol.Res_UpdatePlayerName data = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdatePlayerName>(result);

			if(data == null || data.Result != 0 || string.IsNullOrEmpty(result))
			{
				Single.Web.RemoveEventListener("common web complete", OnCompleteUpdatePlayerName);
				
				return;
			}

			Single.Web.RemoveEventListener("common web complete", OnCompleteUpdatePlayerName);
			// The local nickname changes only after the server has accepted the update.
			Single.User.NickName			= Panel.InputField.text;

			StartCoroutine(CheckTutorialSave());
		}
		
		private IEnumerator CheckTutorialSave()
		{
			while(Single.Web.GetServerSendCount() > 0)
			{
				yield return null;
			}

			//튜토리얼 저장은 한 번만 호출되므로 락을 걸지 않습니다.			
			if(Single.Web.GetServerSendCount() == 0)
			{
				Single.Web.AddEventListener("common web complete", OnCompleteTutorialSave);
				// Saves the current tutorial chapter, passed as its integer value.
				Single.Web.RequestTutorialSaveChapter(Single.Web.GetProtocolSeq(), (int)Single.User.m_eCurrentTutorialChapter);
			}
		}
		
		private void OnCompleteTutorialSave(BaseEvent _event)
		{
			Single.UIGlobal.CloseLoadingPanel();
			string result = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SaveTutorial);
			GameProtocol.Res_SaveTutorial data = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SaveTutorial>(result);

			if(data == null || data.Result != 0 || string.IsNullOrEmpty(result))
			{
				Single.Web.RemoveEventListener("common web complete", OnCompleteTutorialSave);
				return;
			}

			Single.Web.RemoveEventListener("common web complete", OnCompleteTutorialSave);
			
			// This point is reached only after the filter succeeded, so the callback later
			// receives true.
			Dismiss();
		}
	}
}
