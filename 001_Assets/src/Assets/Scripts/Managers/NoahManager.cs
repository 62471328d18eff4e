using UnityEngine;

//==============================================
// comment : Noah (배너, 오퍼월) SDK 매니저. 네이티브(Java) 쪽을 부른다
//==============================================
public class NoahManager : CKSingleton<NoahManager>
{
	private const string NOAH_CLASS = "jp.noahapps.sdk.Noah";
	private const string APP_ID = "YOUR_NOAH_APP_ID";
	private const string SECRET_KEY = "YOUR_NOAH_SECRET_KEY";

	/// <summary>오퍼월 보상을 받았는가 (오퍼월을 열 때 false)</summary>
	public static bool bReceived = false;
	/// <summary>배너를 보여주고 있는가</summary>
	public static bool bShow = false;

	private AndroidJavaClass m_pNoah = null;

	public override void OnInitialize()
	{
		SetDontDestroy();

		m_pNoah = new AndroidJavaClass(NOAH_CLASS);
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			m_pNoah.CallStatic("connect", activity, APP_ID, SECRET_KEY, gameObject.name);
		}
	}

	public override void OnFinalize()
	{
		m_pNoah = null;
	}

	/// <summary>Noah 회원 ID (연결 전이면 빈 문자열)</summary>
	public string GetNoahID()
	{
		string noahID = m_pNoah.CallStatic<string>("getNoahId");
		return noahID ?? string.Empty;
	}

	/// <summary>받을 수 있는 오퍼(무료 루비)가 있는가</summary>
	public bool CheckGetOfferFlag()
	{
		return m_pNoah.CallStatic<bool>("isConnect") && m_pNoah.CallStatic<bool>("getOfferFlag");
	}

	/// <summary>오퍼월을 연다 (화면 방향은 기기 설정)</summary>
	public void OfferGlobalOrientation()
	{
		m_pNoah.CallStatic("offer", "global", (int)Screen.orientation);
	}

	public void CloseBanner()
	{
		m_pNoah.CallStatic("closeBanner");
		bShow = false;
	}

	public void Suspend()
	{
		m_pNoah.CallStatic("onPause");
	}

	public void Resume()
	{
		m_pNoah.CallStatic("onResume");
	}
}
