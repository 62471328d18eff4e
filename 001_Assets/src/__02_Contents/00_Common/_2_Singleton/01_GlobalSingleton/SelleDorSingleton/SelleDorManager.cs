using System;
using System.Collections.Generic;
using UnityEngine;
using SelleDor.Unity;

//==============================================
// comment : SelleDor SDK(PPPlugController) 매니저
//           로그인(자동/게스트), 결제(구매/완료/미완료 재시도), 로컬 푸시, 푸시 알림, 권한
//==============================================
public class SelleDorManager : CKSingleton<SelleDorManager>
{
	/// <summary>고정 ID 로컬 푸시</summary>
	public enum GAME_LOCAL_PUSH_ID
	{
		LP_VITAL_COOKPOINT_CHARGE = (int)LOCAL_PUSH_TYPE.COOKPOINT_MAX,
	}

	/// <summary>결제 결과 (결과, developer_payload, purchase_token, transaction_id, product_id)</summary>
	public delegate void PurchaseResultCallBack(PURCHASE_RESULT_CODE result, string developer_payload, string purchase_token, string transaction_id, string product_id);

	// 스토어가 답하는 사용자 취소 코드
	private const long RESPONSE_CODE_USER_CANCELED = 1;

	#region variables
	/// <summary>SDK 로그인 토큰 (서버 로그인 응답의 BribevelToken). 없으면 빈 문자열 (호출하는 쪽이 Length 를 본다)</summary>
	public string SelleDorToken
	{
		get { return m_strSelleDorToken; }
		set { m_strSelleDorToken = value ?? string.Empty; }
	}
	private string m_strSelleDorToken = string.Empty;
	/// <summary>SDK 회원 ID</summary>
	public string SelleDorUserID = string.Empty;
	/// <summary>게스트 로그인으로 들어왔는가</summary>
	public bool bGuestLogin = false;

	/// <summary>받은 푸시 알림을 (웹뷰가 닫힌 뒤) 보여줘야 하는가</summary>
	public bool ShowPushNotification = false;
	public string TextPushMessage = string.Empty;

	/// <summary>완료되지 않은 결제 (transaction_id 별). 서버 영수증 확인 후 FinishPurchase 로 지운다</summary>
	public Dictionary<string, RetryPurchaseInfo> m_RetryPurchaseInfo = new Dictionary<string, RetryPurchaseInfo>();

	// 진행 중인 결제 (서버 영수증 확인 대기, transaction_id 별)
	private Dictionary<string, RetryPurchaseInfo> m_PendingPurchaseInfo = new Dictionary<string, RetryPurchaseInfo>();
	private PurchaseResultCallBack m_pPurchaseCallBack = null;
	private string m_strPurchaseProductID = string.Empty;

	// 등록한 로컬 푸시 (알람 ID 별)
	private Dictionary<int, LocalPushInfo> m_LocalPushInfo = new Dictionary<int, LocalPushInfo>();
	#endregion

	[Serializable]
	private class LoginResult
	{
		public long member_id = 0;
		public string access_token = string.Empty;
	}

	#region CKSingleton
	public override void OnInitialize()
	{
		SetDontDestroy();

		PPPlugController pp = PPPlugController.Instance;
		pp.OnRetryPurchase += OnRetryPurchase;
		pp.OnReceiveNotification += OnReceiveNotification;

		PropertyBuilder property = new PropertyBuilder(SelleDorSettings.BribevelAppId, SelleDorSettings.BribevelAppKey, SelleDorSettings.BribevelAppSecret)
			.TargetServer(SelleDorSettings.TargetServer)
			.LogLevel(SelleDorSettings.LogLevel)
			.AndroidGcmSenderId(SelleDorSettings.GcmSenderId)
			.AndroidMarket(SelleDorSettings.AndroidMarket)
			.AndroidScreenOrientation(SelleDorSettings.AndroidScreenOrientation)
			.AndroidCsboardOrientation(SelleDorSettings.AndroidCSBoardOrientation)
			.UseRetryUnfinishedPurchaseOnLogin(true);

		pp.Initialize(property.ToJSON());
	}

	public override void OnFinalize()
	{
		PPPlugController pp = PPPlugController.Instance;
		pp.OnRetryPurchase -= OnRetryPurchase;
		pp.OnReceiveNotification -= OnReceiveNotification;
	}
	#endregion

	#region Login
	/// <summary>
	/// 저장된 토큰으로 자동 로그인. 토큰이 없으면 실패로 답한다.
	/// </summary>
	public void AutoLogin(Action<bool, string, string> callback)
	{
		bGuestLogin = false;

		if (string.IsNullOrEmpty(SelleDorToken))
		{
			AnswerLogin(callback, false, null);
			return;
		}

		PPPlugController.Instance.LoginByAccessToken(SelleDorToken, MakeLoginHandler(callback));
	}

	/// <summary>
	/// SDK 로그인 (토큰은 로그 용)
	/// </summary>
	public void Login(string token, Action<bool, string, string> callback)
	{
		if (SelectServerSetting.m_ShowLog)
			Debug.Log("SelleDorManager.Login() -> has token : " + (false == string.IsNullOrEmpty(token)));

		bGuestLogin = false;
		PPPlugController.Instance.Login(MakeLoginHandler(callback));
	}

	/// <summary>
	/// 게스트 로그인
	/// </summary>
	public void LoginByGuest(Action<bool, string, string> callback)
	{
		bGuestLogin = true;
		PPPlugController.Instance.LoginByGuest(MakeLoginHandler(callback));
	}

	private PPEventHandler MakeLoginHandler(Action<bool, string, string> callback)
	{
		return new PPEventHandler(
			(msg) => { AnswerLogin(callback, true, msg); },
			(msg) => { AnswerLogin(callback, false, msg); });
	}

	// SDK 로그인 응답: 회원 ID 와 토큰이 있어야 성공
	private void AnswerLogin(Action<bool, string, string> callback, bool success, string msg)
	{
		LoginResult login = null;
		if (success)
		{
			try
			{
				login = JsonUtility.FromJson<LoginResult>(msg);
			}
			catch (Exception e)
			{
				Debug.LogWarning("SelleDorManager : login answer unreadable - " + e.Message);
				login = null;
			}

			if (login == null || login.member_id <= 0 || string.IsNullOrEmpty(login.access_token))
				success = false;
		}

		string userID = success ? login.member_id.ToString() : string.Empty;
		string token = success ? login.access_token : string.Empty;

		if (SelectServerSetting.m_ShowLog)
			Debug.Log("SelleDorManager login result : " + success + ", guest : " + bGuestLogin + ", user_id : " + userID);

		if (callback != null)
			callback(success, userID, token);
	}
	#endregion

	#region Purchase
	/// <summary>
	/// 스토어 결제. 결과는 callback 으로 (성공이면 서버 영수증 확인 후 FinishPurchase)
	/// </summary>
	public void Purchase(string productID, PurchaseResultCallBack callback)
	{
		m_pPurchaseCallBack = callback;
		m_strPurchaseProductID = productID;

		bool bStarted = PPPlugController.Instance.Purchase(productID, new PPEventHandler(OnPurchaseSuccess, OnPurchaseFail));
		if (false == bStarted)
		{
			AnswerPurchase(PURCHASE_RESULT_CODE.ERROR, null);
		}
	}

	private void OnPurchaseSuccess(string msg)
	{
		RetryPurchaseInfo info = ReadPurchaseInfo(msg);

		// 요청한 상품의 영수증이 아니면 결제 실패
		if (info == null || info.product_id != m_strPurchaseProductID || string.IsNullOrEmpty(info.purchase_token) || string.IsNullOrEmpty(info.transaction_id))
		{
			AnswerPurchase(PURCHASE_RESULT_CODE.ERROR, null);
			return;
		}

		m_PendingPurchaseInfo[info.transaction_id] = info;
		AnswerPurchase(PURCHASE_RESULT_CODE.OK, info);
	}

	private void OnPurchaseFail(string msg)
	{
		RetryPurchaseInfo info = ReadPurchaseInfo(msg);
		if (info != null && info.response_code == RESPONSE_CODE_USER_CANCELED)
			AnswerPurchase(PURCHASE_RESULT_CODE.CANCEL, null);
		else
			AnswerPurchase(PURCHASE_RESULT_CODE.ERROR, null);
	}

	private void AnswerPurchase(PURCHASE_RESULT_CODE result, RetryPurchaseInfo info)
	{
		PurchaseResultCallBack callback = m_pPurchaseCallBack;
		string productID = m_strPurchaseProductID;
		m_pPurchaseCallBack = null;
		m_strPurchaseProductID = string.Empty;

		if (callback == null)
			return;

		if (info != null)
			callback(result, info.developer_payload, info.purchase_token, info.transaction_id, info.product_id);
		else
			callback(result, string.Empty, string.Empty, string.Empty, productID);
	}

	/// <summary>
	/// 서버가 영수증을 확인한 결제를 스토어에서 완료한다 (미완료 목록에서도 지운다)
	/// </summary>
	public void FinishPurchase(string productID, PPEventHandler callback)
	{
		RetryPurchaseInfo info = TakePurchaseInfo(m_PendingPurchaseInfo, productID);
		if (info == null)
			info = TakePurchaseInfo(m_RetryPurchaseInfo, productID);

		if (info == null)
		{
			Debug.LogWarning("SelleDorManager.FinishPurchase() -> no purchase of " + productID);
			return;
		}

		PPPlugController.Instance.FinishPurchase(info.transaction_id, info.pay_id, callback);
	}

	private RetryPurchaseInfo TakePurchaseInfo(Dictionary<string, RetryPurchaseInfo> list, string productID)
	{
		foreach (KeyValuePair<string, RetryPurchaseInfo> pair in list)
		{
			if (pair.Value.product_id == productID)
			{
				list.Remove(pair.Key);
				return pair.Value;
			}
		}
		return null;
	}

	// SDK 가 로그인 때 찾아낸 미완료 결제
	private void OnRetryPurchase(string msg)
	{
		RetryPurchaseInfo info = ReadPurchaseInfo(msg);
		if (info == null || string.IsNullOrEmpty(info.product_id) || string.IsNullOrEmpty(info.purchase_token) || string.IsNullOrEmpty(info.transaction_id))
		{
			Debug.LogWarning("SelleDorManager : retry purchase without receipt - " + msg);
			return;
		}

		m_RetryPurchaseInfo[info.transaction_id] = info;
	}

	private RetryPurchaseInfo ReadPurchaseInfo(string msg)
	{
		if (string.IsNullOrEmpty(msg))
			return null;

		try
		{
			return JsonUtility.FromJson<RetryPurchaseInfo>(msg);
		}
		catch (Exception e)
		{
			Debug.LogWarning("SelleDorManager : purchase answer unreadable - " + e.Message);
			return null;
		}
	}
	#endregion

	#region Local Push
	/// <summary>
	/// seconds 뒤에 알릴 로컬 푸시를 등록한다 (같은 ID 는 바꾼다)
	/// </summary>
	public void SetLocalPush(int alarmID, long seconds, string message, ulong gameData = 0, LOCAL_PUSH_TYPE pushType = LOCAL_PUSH_TYPE.NONE)
	{
		if (seconds <= 0)
		{
			DeleteLocalPushByID(alarmID);
			return;
		}

		LocalPushInfo info = new LocalPushInfo();
		info.alarmId = alarmID;
		info.title = Application.productName;
		info.message = message;
		info.game_data = gameData;
		info.m_PushType = pushType;
		info.popup_date_time = ServerTime.Now.Ticks + seconds * TimeSpan.TicksPerSecond;
		info.intervalTime = seconds * 1000;
		info.is_set_local_push = true;

		m_LocalPushInfo[alarmID] = info;

		string jsonMessage = "{\"title\":\"" + EscapeJson(info.title) + "\",\"message\":\"" + EscapeJson(message) + "\",\"game_data\":" + gameData + "}";
		PPPlugController.Instance.RegisterAlarm(alarmID, info.intervalTime, jsonMessage);

		if (SelectServerSetting.m_ShowLog)
			Debug.Log("SetLocalPush() -> " + info.toString());
	}

	/// <summary>ID 의 로컬 푸시를 지운다</summary>
	public void DeleteLocalPush(int alarmID)
	{
		DeleteLocalPushByID(alarmID);
	}

	/// <summary>ID 의 로컬 푸시가 gameData 의 것일 때만 지운다</summary>
	public void DeleteLocalPush(int alarmID, ulong gameData)
	{
		LocalPushInfo info;
		if (m_LocalPushInfo.TryGetValue(alarmID, out info) && info.game_data != gameData)
			return;

		DeleteLocalPushByID(alarmID);
	}

	public void DeleteLocalPushByID(int alarmID)
	{
		LocalPushInfo info;
		if (m_LocalPushInfo.TryGetValue(alarmID, out info))
		{
			info.is_delete = true;
			m_LocalPushInfo.Remove(alarmID);
		}

		PPPlugController.Instance.CancelAlarm(alarmID);
	}

	/// <summary>종류로 등록한 로컬 푸시를 모두 지운다</summary>
	public void DeleteLocalPushByType(LOCAL_PUSH_TYPE pushType)
	{
		List<int> ids = new List<int>();
		foreach (KeyValuePair<int, LocalPushInfo> pair in m_LocalPushInfo)
		{
			if (pair.Value.m_PushType == pushType)
				ids.Add(pair.Key);
		}

		for (int i = 0; i < ids.Count; i++)
			DeleteLocalPushByID(ids[i]);
	}

	/// <summary>요리 완료 푸시 중 이전 실행에서 등록해 둔 것(PushListManager)까지 지운다</summary>
	public void DeleteLocalPushCook()
	{
		if (PushListManager.m_ListPushCook.Count == 0)
			PushListManager.InitPushInfoCook();

		PushListManager.DeletePushCook();
	}

	private static string EscapeJson(string text)
	{
		if (string.IsNullOrEmpty(text))
			return string.Empty;

		return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r");
	}
	#endregion

	#region Push Notification
	private void OnReceiveNotification(string msg)
	{
		string text = msg;
		PushNotification notification = null;
		try
		{
			notification = JsonUtility.FromJson<PushNotification>(msg);
		}
		catch (Exception)
		{
			notification = null;
		}

		if (notification != null && false == string.IsNullOrEmpty(notification.message))
			text = notification.message;

		// 웹뷰가 열려 있으면 닫힐 때 보여준다 (WebViewPanel.OnClose)
		if (Single.Audio.m_WebViewOpend)
		{
			ShowPushNotification = true;
			TextPushMessage = text;
		}
		else
		{
			Single.UIGlobal.OpenPushNotificationPanel(text);
		}
	}

	[Serializable]
	private class PushNotification
	{
		public string message = string.Empty;
	}
	#endregion

	#region Permission
	/// <summary>
	/// 스크린샷 저장에 필요한 외부 저장소 쓰기 권한을 (없으면) 요청한다
	/// </summary>
	public void ProcessGrantPermissionForExternalWrite()
	{
		Constants.Android.Permission[] denied = PPPlugController.Instance.HasPermissions(new Constants.Android.Permission[] { Constants.Android.Permission.WRITE_EXTERNAL_STORAGE });
		if (denied.Length == 0)
			return;

		PPPlugController.Instance.GrantPermissions(denied, new PPEventHandler(
			(msg) => { if (SelectServerSetting.m_ShowLog) Debug.Log("GrantPermissions success : " + msg); },
			(msg) => { Debug.LogWarning("GrantPermissions fail : " + msg); }));
	}
	#endregion

	#region Terms
	/// <summary>광고 수신 동의 (기기 안에만 기록)</summary>
	public void SetAdvertisePolicyLocal(bool agree)
	{
		PPPlugController.Instance.SetAdvertisePolicyLocal(agree, agree);
	}
	#endregion
}
