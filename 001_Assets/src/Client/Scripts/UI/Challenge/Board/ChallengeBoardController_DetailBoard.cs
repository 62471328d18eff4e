/*
 * Shows one challenge note on a detail board and starts that challenge from it. OnNotify fills the
 * view: a paused hunter spine, a level only for level-up challenges, the hunter, requester and
 * friend names, and a requester badge chosen by open type. The catalog button opens a reward popup
 * listing the note's reward groups. The help and board buttons both run the participation and
 * reward checks, then request the challenge detail from the server and hand the reply to
 * ChallengePanel. When the ChallengeHunterPanel opened that way is dismissed, the user's stored
 * entry for the challenge is removed and the constructor callback receives its unique id.
 */
using UnityEngine.Events;
using Cook2;
using Cook2.Framework.UI;
using Cook2.MVC;
using Cook2Network;
using GameProtocol;

public class ChallengeBoardController_DetailBoard : IController<ChallengeNoteModel, ChallengeBoardView_DetailBoard>
{
	/// <summary>
	/// Invoked with the challenge unique id after the hunter panel opened from this board is
	/// dismissed; it is set to null in OnRelease, so a dismissal after release reaches no one.
	/// </summary>
	private System.Action<ulong> OnCloseChallengeHunterPanel;

	public ChallengeBoardController_DetailBoard(System.Action<ulong> onCloseChallengeHunterPanel)
	{
		OnCloseChallengeHunterPanel = onCloseChallengeHunterPanel;
	}

	protected override void OnInitialize()
	{
		view.catalogButton.onClick.AddListener(new UnityAction<CKButton>(OnClickCatalogButton));
		// The help and board buttons share one handler, so both go through the same checks before
		// the request.
		view.helpButton.onClick.AddListener(new UnityAction<CKButton>(OnClickDoChallenge));
		view.boardButton.onClick.AddListener(new UnityAction<CKButton>(OnClickDoChallenge));

		base.OnInitialize();
	}

	protected override void OnRelease()
	{
		// A new delegate over the same target and method compares equal to the one added in
		// OnInitialize, so this removes that listener.
		view.catalogButton.onClick.RemoveListener(new UnityAction<CKButton>(OnClickCatalogButton));
		view.helpButton.onClick.RemoveListener(new UnityAction<CKButton>(OnClickDoChallenge));
		view.boardButton.onClick.RemoveListener(new UnityAction<CKButton>(OnClickDoChallenge));

		OnCloseChallengeHunterPanel = null;

		base.OnRelease();
	}

	protected override void OnNotify()
	{
		if (model == null)
		{
			return;
		}

		// The table entry supplies both the spine resource and the name index used below.
		HunterInfo hunterInfo = Single.Table.GetHunterInfo(model.HunterId);


		if (view != null && view.hunter != null)
		{
			// The spine stays on its "pause" animation with raycasts off, so it does not take
			// touches meant for the buttons.
			view.hunter.SetSpineObject(Single.Resource.GetSkeleton(hunterInfo.ResourcePathOfStart), 0.01f);
			view.hunter.PlayAnimation("pause", null, null, false);
			view.hunter.graphic.raycastTarget = false;
		}

		// The level object is hidden first so a reused view keeps no level from an earlier note;
		// only LevelUp shows it again.
		view.levelObject.SetActive(false);
		if (model.ChallengeType == ChallengeType.LevelUp)
		{
			view.level.text = model.HunterLevel.ToString();
			view.levelObject.SetActive(true);
		}

		view.hunterName.text = Single.Table.GetString(hunterInfo.NameIndex);
		view.requesterName.text = Single.Table.GetString(4070016);
		view.friendName.text = model.UserName;

		// All three badges are cleared, then at most one is shown: Session or Board shows the
		// single badge, Friend shows the friend badge, and any other type shows none. The gm badge
		// stays hidden in every case here.
		UGUIExpansion.SetVisible(view.requesterTypeIcon.friendBadge, false);
		UGUIExpansion.SetVisible(view.requesterTypeIcon.gmBadge, false);
		UGUIExpansion.SetVisible(view.requesterTypeIcon.singleBadge, false);

		if (model.OpenType == ChallengeOpenType.Session || model.OpenType == ChallengeOpenType.Board)
		{
			UGUIExpansion.SetVisible(view.requesterTypeIcon.singleBadge, true);
		}
		else if (model.OpenType == ChallengeOpenType.Friend)
		{
			UGUIExpansion.SetVisible(view.requesterTypeIcon.friendBadge, true);
		}

		base.OnNotify();
	}

	private void OnClickCatalogButton(CKButton button)
	{
		// 도감
		Single.UIPanel.OpenPopup<ChallengeRewardConfirmPanel>((w) =>
		{
			// The list is cleared before copying so the popup lists only this note's reward
			// groups, not ones left from an earlier opening.
			w.selectedRewardgrupIDList.Clear();
			for (int cnt = 0; cnt < model.RewardGroupIdList.Count; ++cnt)
			{
				w.selectedRewardgrupIDList.Add(model.RewardGroupIdList[cnt]);
			}
		});
	}

	/// <summary>
	/// A Supporter note with a daily participation count of 0 or less stops at an OK window, even
	/// if rewards remain. Otherwise, with a remaining reward count of 0 or less, the request goes
	/// out only after Yes is chosen; with rewards left, it goes out at once.
	/// </summary>
	private void OnClickDoChallenge(CKButton button)
	{
		// 참여횟수 체크
		if (model.ChallengeBoardState == ChallengeBoardState.Supporter && Single.SinglePlay.DailyParticipationCount <= 0)
		{
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(7010054), null, 18);
			return;
		}

		// 보상 가능 횟수 체크
		if (Single.SinglePlay.RemainRewardCount <= 0)
		{
			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(7010049), () =>
			{
				RequestDetailChallenge();
			});
		}
		else
		{
			RequestDetailChallenge();
		}
	}

	private void RequestDetailChallenge()
	{
		// The loading panel closes only at the end of the server callback.
		Single.UIGlobal.OpenLoadingPanel();

		ChallengePanel._tempChallengeUniqueId = model.ChallengeUniqueId;
		ChallengePanel._tempUserId = (uint)model.UserId;

		Single.SinglePlay.RequestDetailChallenge(model.ChallengeUniqueId, model.UserId, (packet) =>
		{
			var controller = Single.UIPanel.Get<ChallengeHunterPanel>();
			controller.Image_LeftTime.gameObject.SetActive(false);

			// One dismiss listener is added per request, and OnDismissChallengeHunterPanel removes
			// it again, so each opening runs that handler once.
			controller.onDismiss.AddListener(OnDismissChallengeHunterPanel);

			// The copy is written into the user's challenge data under its unique id; the dismiss
			// handler removes that id again.
			CUserChallengeInfo temp = model.Copy();
			Single.User.ChangeChallengeInfoByUniqueID(temp, temp.ChallengeUniqueID);

			var challengePanel = Single.UIPanel.Get<ChallengePanel>();

			// 일반 챌린지
			if (model.ChallengeType == ChallengeType.Normal || model.ChallengeType == ChallengeType.Week || model.ChallengeType == ChallengeType.LevelUp)
			{
				challengePanel.m_HunterKind = HunterKind.COIN;
			}
			// 랜덤 챌린지
			else if (model.ChallengeType == ChallengeType.StartCooking)
			{
				challengePanel.m_HunterKind = HunterKind.RANDOM;
			}
			// 주재료
			else
			{
				challengePanel.m_HunterKind = HunterKind.EVENT;
			}

			challengePanel.ProcessChallengeDetail(packet, true);

			controller.UpdateRemainTime();
			Single.UIGlobal.CloseLoadingPanel();
		});
	}

	/// <summary>
	/// Takes the id the panel reports, detaches itself, drops the user's entry for it, then
	/// forwards the id if the callback is still set.
	/// </summary>
	private void OnDismissChallengeHunterPanel(ulong challengeUniqueId)
	{
		var controller = Single.UIPanel.Get<ChallengeHunterPanel>();
		controller.onDismiss.RemoveListener(OnDismissChallengeHunterPanel);

		Single.User.RemoveChallengeInfoByUniqueID(challengeUniqueId);

		if (OnCloseChallengeHunterPanel != null)
			OnCloseChallengeHunterPanel(challengeUniqueId);
	}
}
