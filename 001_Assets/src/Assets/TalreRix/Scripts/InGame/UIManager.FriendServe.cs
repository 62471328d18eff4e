using UnityEngine;
using Cook2;

/// <summary>
/// 친구 레스토랑의 배식대 음식 대접(먹기) 중의 UI
/// </summary>
public partial class UIManager
{
	// 친구 배식대의 음식을 골라 대접을 시작했는가
	private bool m_isFriendServeStartByFood = false;

	public bool IsFriendServeStartByFood
	{
		get { return m_isFriendServeStartByFood; }
		set { m_isFriendServeStartByFood = value; }
	}

	/// <summary>
	/// 대접 메뉴(배식대 메뉴)를 숨긴다
	/// </summary>
	public void HideServe()
	{
		if (Menu_Distribution != null && IsOpenedDistributionMenu())
		{
			CloseDistributionMenu();
		}
	}

	/// <summary>
	/// 레이어 작업 모드로 돌아올 때 아래쪽 공용 버튼(내 가게: 메인 UI, 친구 가게: 친구 메인 UI)을 다시 보여 주고 "opened" 를 보낸다
	/// </summary>
	public void OpenCommonButtons()
	{
		if (Single.User.IsVisitFriend())
		{
			if (Indicator_FriendMainUI != null)
			{
				Indicator_FriendMainUI.gameObject.SetActive(true);
			}
		}
		else if (Indicator_MainUI != null)
		{
			Indicator_MainUI.SetVisible(true);
		}

		DispatchEvent(new BaseEvent("opened", gameObject));
	}
}
