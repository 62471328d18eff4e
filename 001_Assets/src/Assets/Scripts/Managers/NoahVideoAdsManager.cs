using UnityEngine;

using NoahVideoAdsUnity;

//==============================================
// comment : Noah 동영상 광고 매니저 (NoahVideoAdsAndroid). 보상 동영상을 준비되었을 때만 보여준다
//==============================================
public class NoahVideoAdsManager : CKSingleton<NoahVideoAdsManager>
{
	private const string CONSUMER_KEY = "YOUR_NOAH_VIDEO_CONSUMER_KEY";
	private const string SECRET_KEY = "YOUR_NOAH_VIDEO_SECRET_KEY";
	public const string ZONE_REWARD = "YOUR_NOAH_VIDEO_REWARD_ZONE";

	private NoahVideoAdsPlugin m_pPlugin = null;

	public override void OnInitialize()
	{
		SetDontDestroy();

		m_pPlugin = new NoahVideoAdsAndroid();
		m_pPlugin.Connect(CONSUMER_KEY, SECRET_KEY, new string[] { ZONE_REWARD });
	}

	public override void OnFinalize()
	{
		m_pPlugin = null;
	}

	/// <summary>
	/// 보상 동영상. 연결되지 않았거나 준비되지 않았으면 보여주지 않는다
	/// </summary>
	public void NoahGlossomShowRewardVideo()
	{
		if (false == m_pPlugin.IsConnecting())
		{
			Debug.LogWarning("NoahVideoAds : not connected - " + m_pPlugin.GetLastErrorMessage());
			return;
		}

		if (false == m_pPlugin.IsReady(ZONE_REWARD))
		{
			Debug.LogWarning("NoahVideoAds : reward video is not ready");
			return;
		}

		m_pPlugin.ShowRewardVideo(ZONE_REWARD);
	}
}
