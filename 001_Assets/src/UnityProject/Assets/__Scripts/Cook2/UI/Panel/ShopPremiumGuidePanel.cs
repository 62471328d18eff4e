using System.Text;
using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 상점 프리미엄 탭의 안내 (프리미엄 중인지, 남은 시간)
//           InitializeRemainTime : 남은 시간을 다시 읽고 1초마다 갱신 (ShopPanel 구매/열기, ChefMenu 가 글을 빌려 씀)
//==============================================
public class ShopPremiumGuidePanel : BaseUIObject
{
	private const uint STRING_INDEX_REMAIN_DAY = 1010013;		// {0}일
	private const uint STRING_INDEX_FIXED_REMAIN_TIME = 1010017;	// 남은 시간

	public Image TitleOnImage;
	public Image TitleOffImage;
	public Image TimeOnImage;
	public Image TimeOffImage;
	public Text FixedRemainTimeText;
	public Text RemainDateText;

	/// <summary>프리미엄 남은 시간 표시를 새로 시작</summary>
	public void InitializeRemainTime()
	{
		CancelInvoke("UpdateRemainTime");

		if (null != FixedRemainTimeText)
			FixedRemainTimeText.text = Single.Table.GetString(STRING_INDEX_FIXED_REMAIN_TIME);

		UpdateRemainTime();

		if (0 < Single.User.GetPremiumRemainTimeForSec())
			InvokeRepeating("UpdateRemainTime", 1f, 1f);
	}

	private void UpdateRemainTime()
	{
		uint remainTimeForSec = Single.User.GetPremiumRemainTimeForSec();
		bool isPremium = (0 < remainTimeForSec);

		SetImageVisible(TitleOnImage, isPremium);
		SetImageVisible(TimeOnImage, isPremium);
		SetImageVisible(TitleOffImage, !isPremium);
		SetImageVisible(TimeOffImage, !isPremium);
		if (null != FixedRemainTimeText)
			FixedRemainTimeText.gameObject.SetActive(isPremium);

		if (null == RemainDateText)
			return;

		if (false == isPremium)
		{
			RemainDateText.text = string.Empty;
			CancelInvoke("UpdateRemainTime");
			return;
		}

		RemainDateText.text = GetRemainTimeText(remainTimeForSec, Single.Table.GetString(STRING_INDEX_REMAIN_DAY));
	}

	/// <summary>남은 시간 글 : "{일} HH:MM" (일은 1일 이상일 때만)</summary>
	public static string GetRemainTimeText(uint remainTimeForSec, string strDayFormat)
	{
		System.TimeSpan remainTimeSpan = System.TimeSpan.FromSeconds(remainTimeForSec);
		StringBuilder remainTime = new StringBuilder();
		if (remainTimeSpan.Days > 0)
			remainTime.Append(StringUtility.ReplaceByParameter(strDayFormat, new string[] { remainTimeSpan.Days.ToString() }));
		remainTime.Append(string.Format(" {0:00}", remainTimeSpan.Hours));
		remainTime.Append(":");
		remainTime.Append(string.Format("{0:00}", remainTimeSpan.Minutes));
		return remainTime.ToString();
	}

	private static void SetImageVisible(Image pImage, bool bVisible)
	{
		if (null != pImage)
			pImage.gameObject.SetActive(bVisible);
	}
}
