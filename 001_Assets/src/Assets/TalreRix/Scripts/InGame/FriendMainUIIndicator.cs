using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Cook2;
using Cook2Network;

/// <summary>
/// 친구 가게 방문 중의 메인 UI : 방문한 친구의 레벨/이름/좋아요/경험치와 즐겨찾기, 좋아요, 집으로, 타기(ride), 매칭 버튼.
/// 버튼을 누르면 UIManager.onEventFriendMainUI 가 받는 "friend ..." 이벤트를 보낸다.
/// </summary>
public class FriendMainUIIndicator : BaseUIObject
{
	public BaseUIButton Button_GoToHome;
	public BaseUIButton Button_Profile;
	public BaseUIButton Button_FriendBookmark;
	public BaseUIButton Button_FriendLike;
	public BaseUIButton Button_FriendMatch;
	public BaseUIButton Button_NewLeafMatch;
	public BaseUIButton Button_FriendRide;
	public BaseUIButton Button_NewLeafRide;
	public BaseUIButton Button_RandomRide;
	public BaseUIButton Button_OpenFriendUI;
	public BaseUIButton Button_Theme;
	public BaseUIButton Button_Up;

	public Image Image_Favorite;
	public Image Image_Exp;

	public Text Text_Level;
	public Text Text_Name;
	public Text Text_Like;

	// 집으로 버튼을 눌렀음 : 셰프 메뉴가 돌아오는 길에 셰프 버튼을 띄우지 않는다 (ChefMenu가 보고 끈다)
	public static bool bGotoHomeClick = false;

	// 친구 버튼들이 GM 방에서 옆으로 비켜나는 거리
	public float m_MoveFriendBtnX = 120f;

	private Dictionary<BaseUIButton, string> m_dicButtonEvent = new Dictionary<BaseUIButton, string>();
	private Dictionary<BaseUIButton, float> m_dicOriginX = new Dictionary<BaseUIButton, float>();

	public override void Awake()
	{
		base.Awake();

		m_dicButtonEvent.Clear();
		addButtonEvent(Button_FriendBookmark, "friend bookmark");
		addButtonEvent(Button_GoToHome, "friend gotohome");
		addButtonEvent(Button_FriendLike, "friend like");
		addButtonEvent(Button_Profile, "friend main profile");
		addButtonEvent(Button_FriendMatch, "friend match");
		addButtonEvent(Button_NewLeafMatch, "friend newleaf");
		addButtonEvent(Button_NewLeafRide, "friend newleaf ride");
		addButtonEvent(Button_OpenFriendUI, "friend open friend ui");
		addButtonEvent(Button_RandomRide, "friend random ride");
		addButtonEvent(Button_FriendRide, "friend ride");
		addButtonEvent(Button_Theme, "friend theme");

		rememberOriginX(Button_FriendMatch);
		rememberOriginX(Button_NewLeafMatch);
	}

	private void addButtonEvent(BaseUIButton _button, string _event)
	{
		if (_button != null)
			m_dicButtonEvent[_button] = _event;
	}

	private void rememberOriginX(BaseUIButton _button)
	{
		if (_button != null)
			m_dicOriginX[_button] = _button.transform.localPosition.x;
	}

	public override void SetVisible(bool _visible)
	{
		base.SetVisible(_visible);
		EnableBtn(_visible);
	}

	/// <summary>
	/// 버튼 이벤트를 켜고 끈다 (연타 방지로 잠시 끈 뒤 UIManager가 다시 켠다)
	/// </summary>
	public void EnableBtn(bool _enable)
	{
		foreach (KeyValuePair<BaseUIButton, string> pair in m_dicButtonEvent)
		{
			pair.Key.RemoveEventListener("selected", onEventButtons);
			if (_enable)
				pair.Key.AddEventListener("selected", onEventButtons);
		}
	}

	private void onEventButtons(BaseEvent _event)
	{
		GameObject target = _event.GetTarget() as GameObject;
		if (target == null)
			return;

		BaseUIButton button = target.GetComponent<BaseUIButton>();
		string eventType;
		if (button == null || !m_dicButtonEvent.TryGetValue(button, out eventType))
			return;

		if (button == Button_GoToHome)
			bGotoHomeClick = true;

		// 연타 방지 : UIManager가 0.5초 뒤 EnableBtn(true)
		EnableBtn(false);
		DispatchEvent(new BaseEvent(eventType, gameObject));
	}

	public void SetUserLevel(int _level)
	{
		if (Text_Level != null)
			Text_Level.text = _level.ToString();
	}

	public void SetUserName(string _name)
	{
		if (Text_Name != null)
			Text_Name.text = _name;
	}

	public void SetUserLike(string _like)
	{
		if (Text_Like != null)
			Text_Like.text = _like;
	}

	/// <summary>
	/// 레벨 안에서의 경험치 비율 (이전 레벨 누적 경험치부터 이번 레벨 누적 경험치까지)
	/// </summary>
	public void SetUserExp(int _level, int _exp)
	{
		if (Image_Exp == null)
			return;

		RestaurantExperienceData prev = Single.Table.GetRestaurantExpData(_level - 1);
		RestaurantExperienceData cur = Single.Table.GetRestaurantExpData(_level);
		float begin = (prev != null) ? Mathf.Max(0f, prev.exp) : 0f;
		float end = (cur != null) ? cur.exp : begin;

		Image_Exp.fillAmount = (end > begin) ? Mathf.Clamp01((_exp - begin) / (end - begin)) : 1f;
	}

	/// <summary>
	/// 방문 중인 가게의 층에 따라 타기 버튼과 위층 버튼을 보인다 : 지하(마이룸)에서는 위로 버튼만
	/// </summary>
	public void UpdateRideUIsByVisitFriendState()
	{
		bool underFloor = Single.User.m_eCurFriendFloor == CobjectLocation.BFloor1;

		if (Button_Up != null) Button_Up.SetVisible(underFloor);
		if (Button_FriendRide != null) Button_FriendRide.SetVisible(!underFloor);
		if (Button_NewLeafRide != null) Button_NewLeafRide.SetVisible(!underFloor);
		if (Button_RandomRide != null) Button_RandomRide.SetVisible(!underFloor);
	}

	/// <summary>
	/// 매칭 버튼들을 원래 자리로
	/// </summary>
	public void SetXOriginFriendBtn()
	{
		foreach (KeyValuePair<BaseUIButton, float> pair in m_dicOriginX)
		{
			Vector3 pos = pair.Key.transform.localPosition;
			pos.x = pair.Value;
			pair.Key.transform.localPosition = pos;
		}
	}

	/// <summary>
	/// GM 방처럼 친구 매칭 버튼이 숨으면 남은 버튼을 그 자리로 옮긴다
	/// </summary>
	public void SetXMoveFriendBtn()
	{
		if (Button_NewLeafMatch == null || !m_dicOriginX.ContainsKey(Button_NewLeafMatch))
			return;

		Vector3 pos = Button_NewLeafMatch.transform.localPosition;
		pos.x = m_dicOriginX[Button_NewLeafMatch] - m_MoveFriendBtnX;
		Button_NewLeafMatch.transform.localPosition = pos;
	}
}
