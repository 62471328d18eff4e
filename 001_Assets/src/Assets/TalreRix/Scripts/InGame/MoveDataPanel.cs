using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 게임 안(기타 메뉴)에서 다른 기기의 데이터를 이 기기로 옮기는 창 : 친구 코드와 비밀번호로 TransferPhone 요청.
/// 타이틀의 MoveDataOnTitlePanel 과 같은 흐름이고, 성공하면 처음(Intro)부터 다시 시작한다.
/// </summary>
public class MoveDataPanel : BasePanel
{
	private const int m_TextMinLength = 7;
	private const int m_TextMaxLength = 16;

	private const uint INVALID_PASSWORD = 15050006;
	private const uint INVALID_FRIENDCODE = 15050007;
	private const uint CONFIRM_MOVEDATA = 15050009;
	private const uint SUCCESS_MOVEDATA = 15050024;

	public InputField m_PrevFriendCode;
	public InputField m_PrevPassword;

	public GameObject m_MoveDataConfirmPopup;
	public GameObject m_MoveDataResultPopup;

	public Text m_ConfirmMessage;
	public Text m_ResultMessage;

	private bool m_Network = false;
	private bool m_ClickedConfirm = false;
	private bool m_ResultSuccess = false;

	protected override void onStartBringIn()
	{
		m_MoveDataConfirmPopup.transform.localScale = new Vector3(0f, 0f, 1f);
		m_MoveDataResultPopup.transform.localScale = new Vector3(0f, 0f, 1f);
		m_MoveDataConfirmPopup.SetActive(false);
		m_MoveDataResultPopup.SetActive(false);

		base.onStartBringIn();
	}

	public void OnClickOKButton()
	{
		m_MoveDataConfirmPopup.SetActive(true);
		m_ConfirmMessage.text = Single.Table.GetString(CONFIRM_MOVEDATA);
		LeanTween.scale(m_MoveDataConfirmPopup, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);
		m_ClickedConfirm = false;
	}

	public void OnClickConfirmMoveData()
	{
		if (m_ClickedConfirm)
			return;

		m_ClickedConfirm = true;
		CloseMoveDataConfirmPopup();

		string friendCode = m_PrevFriendCode.text;
		string password = m_PrevPassword.text;

		if (string.IsNullOrEmpty(friendCode))
		{
			showResult(false, Single.Table.GetString(INVALID_FRIENDCODE));
			m_ClickedConfirm = false;
			return;
		}

		if (password.Length < m_TextMinLength || password.Length > m_TextMaxLength)
		{
			showResult(false, Single.Table.GetString(INVALID_PASSWORD));
			m_ClickedConfirm = false;
			return;
		}

		Single.Web.AddEventListener("common web complete", onCompleteMoveData);
		Single.Web.RequestMoveData(friendCode, password);
	}

	private void onCompleteMoveData(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteMoveData);

		string resultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.TransferPhone);
		GameProtocol.Res_TransferPhone response = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_TransferPhone>(resultData);

		m_ResultSuccess = response != null && response.Result == 0;
		if (m_ResultSuccess)
		{
			OptionManager.DeleteAllLocalPush();
			PushListManager.DeletePushCook();
			PushListManager.DeletePushHarvest();
			Single.User.ClearPlayerPrefsQuest();
			showResult(true, Single.Table.GetString(SUCCESS_MOVEDATA));
		}
		else
		{
			showResult(true, (response != null) ? Single.Table.GetString((uint)response.Result) : string.Empty);
		}

		m_ClickedConfirm = false;
	}

	private void showResult(bool _network, string _message)
	{
		m_Network = _network;
		m_MoveDataResultPopup.SetActive(true);
		LeanTween.scale(m_MoveDataResultPopup, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);
		m_ResultMessage.text = _message;
	}

	public void CloseMoveDataConfirmPopup()
	{
		LeanTween.scale(m_MoveDataConfirmPopup, new Vector3(0f, 0f, 1f), 0.2f).setEase(LeanTweenType.easeInBack);
	}

	public void CloseMoveDataResultPopup()
	{
		if (m_Network)
		{
			m_Network = false;
			Dismiss();
		}
		else
		{
			LeanTween.scale(m_MoveDataResultPopup, new Vector3(0f, 0f, 1f), 0.2f).setEase(LeanTweenType.easeInBack);
		}

		if (m_ResultSuccess)
		{
			m_ResultSuccess = false;
			if (Single.Web != null)
				Single.Web.Reset();

			Single.Scene.GoTo(eSceneType.Intro);
		}
	}
}
