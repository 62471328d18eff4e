using UnityEngine;
using Cook2;
using Cook2Network;

/// <summary>
/// 페코리 메뉴의 헌터(챌린지를 가져오는 손님) Spine : 등장 애니메이션이 끝나면 말풍선을 띄우고,
/// 페코리의 말이 끝나면(HunterOpenEvent) 데려온 챌린지(ChallengeUniqueId)의 상세를 받아 챌린지 창을 연다.
/// CharacterManager 가 데려올 챌린지와 헌터 종류를 정적 값으로 정한다.
/// </summary>
public class SpineHunterPanel : BaseUIObject
{
	public static ulong ChallengeUniqueId = 0;
	public static ChallengeType HunterType = ChallengeType.StartCooking;
	public static HunterKind m_HunterKind = HunterKind.RANDOM;

	public SkeletonGraphic m_SpineHunter;

	private GameObject m_Balloon = null;
	private bool m_Initialized = false;

	public void Init()
	{
		m_Balloon = null;
		if (m_SpineHunter != null && !m_Initialized)
		{
			m_SpineHunter.Initialize(true);
			m_SpineHunter.AnimationState.Complete += onCompleteAnimation;
			m_Initialized = true;
		}
	}

	public void PlayAnimation(string _animation, GameObject _balloon, bool _loop)
	{
		Init();

		m_Balloon = _balloon;
		if (m_Balloon != null)
			m_Balloon.SetActive(false);

		gameObject.SetActive(true);
		if (m_SpineHunter != null)
			m_SpineHunter.AnimationState.SetAnimation(0, _animation, _loop);
		else
			showBalloon();
	}

	private void onCompleteAnimation(Spine.AnimationState _state, int _trackIndex, int _loopCount)
	{
		showBalloon();
	}

	private void showBalloon()
	{
		if (m_Balloon != null)
		{
			m_Balloon.SetActive(true);
			m_Balloon = null;
		}
	}

	/// <summary>
	/// 데려온 챌린지의 상세를 받아 챌린지 창을 연다 (헌터 종류에 맞는 연출)
	/// </summary>
	public void HunterOpenEvent()
	{
		if (ChallengeUniqueId == 0)
			return;

		ulong challengeUniqueId = ChallengeUniqueId;
		ChallengeUniqueId = 0;

		ChallengePanel._tempChallengeUniqueId = challengeUniqueId;
		Single.UIGlobal.OpenLoadingPanel();
		Single.SinglePlay.RequestDetailChallenge(challengeUniqueId, Single.User.ID, (packet) =>
		{
			Single.UIGlobal.CloseLoadingPanel();
			if (packet == null || packet.Result != 0)
				return;

			ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
			challengePanel.m_HunterKind = m_HunterKind;
			challengePanel.ProcessChallengeDetail(packet, false);
		});
	}
}
