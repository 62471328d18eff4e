/*
 * Drives the challenge board window: on open it binds the count labels, timers and renewal button
 * to the shared Single.SinglePlay state, and on close it unbinds them. Server data lands in
 * Single.SinglePlay. InitializeNotes then binds each note model to a pooled note view and
 * re-clicks the selected one, whose click fills the detail board. Each refresh stops the timers,
 * requests board info (plus the list when notes may change), then restarts the timers and redraws.
 */
using System;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using GameProtocol;
using Cook2.MVC;
using Cook2.Framework.UI;
using Cook2.Town;
using Cook2Network;

public class ChallengeBoardController_MainWindow : IController<ChallengeBoardView_MainWindow>
{
	/// <summary>
	/// Index of the selected note in both view.notes and NoteModels; it is kept across redraws and
	/// reset to 0 when the list shrinks below it.
	/// </summary>
	private int _selectedIndex;

	public ChallengeBoardController_MainWindow()
	{

	}

	protected override void OnInitialize()
	{
		// Both handlers remove themselves when they fire, so each runs once per OnInitialize.
		view.window.onOpenStarted.AddListener(OnOpenWindow);
		view.window.onCloseEnded.AddListener(OnCloseWindow);

		base.OnInitialize();
	}


	protected override void OnRelease()
	{
		base.OnRelease();
	}
	private void OnOpenWindow(UGUIWindow window)
	{
		view.window.onOpenStarted.RemoveListener(OnOpenWindow);
		view.animationParticipationCount.SetVisible(false);

		//Register
		RegisterTimer();
		Single.SinglePlay.ChangeRemainRewardCount.AddListener(OnChangedRemainRewardCount);
		Single.SinglePlay.ChangeParticipationCount.AddListener(OnChangeParticipationCount);

		//Notify change
		Single.SinglePlay.ChangeRemainRewardCount.Invoke();
		Single.SinglePlay.ChangeParticipationCount.Invoke();

		view.renewalButton.onClick.AddListener(OnClickRenewalButton);

		SettingParticipationResetTime();
		InitializeNotes();
	}

	private void OnCloseWindow(UGUIWindow window)
	{
		view.window.onCloseEnded.RemoveListener(OnCloseWindow);

		//UnRegister
		UnRegisterTimer();
		Single.SinglePlay.ChangeRemainRewardCount.RemoveListener(OnChangedRemainRewardCount);
		Single.SinglePlay.ChangeParticipationCount.RemoveListener(OnChangeParticipationCount);

		view.renewalButton.onClick.RemoveListener(OnClickRenewalButton);
	}

	/// <summary>
	/// Shows the end time only when start &lt; now &lt; end, the same window in which RegisterTimer
	/// arms participationTimer; otherwise the label gets table string 7010056. The text is
	/// "(YYYY/MM/DD hh:mm:ss " plus resetString and ")", built from raw ticks with no time zone
	/// conversion.
	/// </summary>
	private void SettingParticipationResetTime()
	{
		//참여기간
		if (ServerTime.Now.Ticks <= Single.SinglePlay.ParticipationStartTicks || ServerTime.Now.Ticks >= Single.SinglePlay.ParticipationEndTicks)
		{
			view.participationResetTime.text = Single.Table.GetString(7010056);
		}
		else
		{
			var endTime = new DateTime(Single.SinglePlay.ParticipationEndTicks);
			var timerTextBuilder = new System.Text.StringBuilder();
			timerTextBuilder.Append(string.Format("({0:0000}/", endTime.Year));
			timerTextBuilder.Append(string.Format("{0:00}/", endTime.Month));
			timerTextBuilder.Append(string.Format("{0:00} ", endTime.Day));
			timerTextBuilder.Append(string.Format("{0:00}:", endTime.Hour));
			timerTextBuilder.Append(string.Format("{0:00}:", endTime.Minute));
			timerTextBuilder.Append(string.Format("{0:00} ", endTime.Second));
			timerTextBuilder.Append(string.Format("{0})", view.resetString));
			view.participationResetTime.text = timerTextBuilder.ToString();
		}
	}

	/// <summary>
	/// Handles either timer expiring; it refetches only board info, not the note list, then rearms
	/// both timers from the new ticks.
	/// </summary>
	private void OnTimerComplete(Timer timer)
	{
		//UnRegister
		UnRegisterTimer();
		Single.UIGlobal.OpenLoadingPanel();
		Single.SinglePlay.RequestChallengeBoardInfo(() =>
		{
			Single.UIGlobal.CloseLoadingPanel();
			//Register timer
			RegisterTimer();
			SettingParticipationResetTime();
		});
	}

	private void OnChangedRemainRewardCount()
	{
		// Shows the rewards used so far: MaxRewardCount 5 and RemainRewardCount 3 give "2 / 5".
		var todayRemainRewardCount = Single.SinglePlay.MaxRewardCount - Single.SinglePlay.RemainRewardCount;
		view.todayRemainRewardCount.text = todayRemainRewardCount.ToString() + " / " + Single.SinglePlay.MaxRewardCount.ToString();
	}

	private void OnChangeParticipationCount()
	{
		view.participationCount.text = Single.SinglePlay.ParticipationCount.ToString();
	}

	private void OnClickRenewalButton(CKButton button)
	{
		Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(7010050), () =>
		{
			//UnRegister
			UnRegisterTimer();
			Single.UIGlobal.OpenLoadingPanel();
			Single.SinglePlay.RequestChallengeBoardInfo(() =>
			{
				Single.SinglePlay.RequestChallengeBoardList(true, () =>
				{
					//Register timer
					RegisterTimer();
					SettingParticipationResetTime();
					InitializeNotes();
					Single.UIGlobal.CloseLoadingPanel();
				});
			});
		}, null, null);
	}

	/// <summary>
	/// Hides all slots, then binds one slot per model in order; models beyond the nine pooled slots
	/// are skipped. The selected slot is clicked in code, which routes through the note controller
	/// into OnClickNoteButton to fill the detail board.
	/// </summary>
	public void InitializeNotes()
	{
		if (view == null || view.notes == null)
		{
			return;
		}

		for (int i = 0; i < view.notes.Count; i++)
		{
			if (view.notes[i] == null)
			{
				continue;
			}

			view.notes[i].SetVisible(false);
		}

		view.boardNotice.text = string.Empty;

		if (Single.SinglePlay.NoteModels.Count <= 0)
		{
			view.detailBoard.SetVisible(false);
			view.boardNotice.text = Single.Table.GetString(1010035);
			return;
		}

		view.detailBoard.SetVisible(true);

		if (_selectedIndex > Single.SinglePlay.NoteModels.Count - 1)
		{
			_selectedIndex = 0;
		}

		for (int i = 0; i < Single.SinglePlay.NoteModels.Count; i++)
		{
			if (i >= view.notes.Count)
			{
				continue;
			}

			if (view.notes[i] == null)
			{
				continue;
			}

			view.notes[i].SetVisible(true);
			view.notes[i].Release();
			view.notes[i].Initialize(Single.SinglePlay.NoteModels[i], new ChallengeBoardController_Note(OnClickNoteButton));
			// Must be false before the click below, because the note controller ignores clicks on
			// a note already marked clicked.
			view.notes[i].IsClicked = false;
			view.notes[i].Notify();

			if (i == _selectedIndex)
			{
				view.notes[i].button.onClick.Invoke(view.notes[i].button);
			}
		}
	}

	/// <summary>
	/// Marks only the clicked active note and stores its index. A Complete note stays unmarked, so
	/// it can be clicked again, and shows string 7010051 instead of details. Other states rebind
	/// the detail board with a callback into OnCloseChallengeHunterPanel.
	/// </summary>
	private void OnClickNoteButton(ChallengeBoardView_Note note, ChallengeNoteModel model)
	{
		for (int i = 0; i < view.notes.Count; i++)
		{
			if (view.notes[i] == null)
			{
				continue;
			}

			if (!view.notes[i].gameObject.activeInHierarchy)
			{
				continue;
			}

			if (view.notes[i] == note)
			{
				_selectedIndex = i;

				if (model.ChallengeBoardState == ChallengeBoardState.Complete)
				{
					view.notes[i].IsClicked = false;
				}
				else
				{
					view.notes[i].IsClicked = true;
				}
			}
			else
			{
				view.notes[i].IsClicked = false;
			}
		}

		if (model.ChallengeBoardState == ChallengeBoardState.Complete)
		{
			view.detailBoard.SetVisible(false);
			view.boardNotice.text = Single.Table.GetString(7010051);
		}
		else
		{
			view.detailBoard.SetVisible(true);
			view.detailBoard.Release();
			view.detailBoard.Initialize(model, new ChallengeBoardController_DetailBoard(result =>
			{
				OnCloseChallengeHunterPanel(result);
			}));

			view.detailBoard.Notify();
		}
	}

	/// <summary>
	/// The pre-refresh model is cloned because RequestChallengeBoardList empties NoteModels and
	/// refills it with new instances. The count animation plays only if all of these hold: the
	/// refreshed list still has the id, the user's supporter list has an entry with their own ID,
	/// the cloned state was Register, and now lies in the participation window, inclusive of both
	/// ends. The board is redrawn either way.
	/// </summary>
	private void OnCloseChallengeHunterPanel(ulong challengeUniqueId)
	{
		//UnRegister
		UnRegisterTimer();

		//현재 보드 캐쉬
		var origModel = Single.SinglePlay.NoteModels.Where(v => v.ChallengeUniqueId == challengeUniqueId).FirstOrDefault().Clone();
		Single.UIGlobal.OpenLoadingPanel();
		Single.SinglePlay.RequestChallengeBoardInfo(() =>
		{
			Single.SinglePlay.RequestChallengeBoardList(false, () =>
			{
				//Register timer
				RegisterTimer();
				SettingParticipationResetTime();

				var model = Single.SinglePlay.NoteModels.Where(v => v.ChallengeUniqueId == challengeUniqueId).FirstOrDefault();
				if (model != null && model.ChallengeUniqueId > 0)
				{
					var userSupporterList = Single.User.GetSupporterList();
					userSupporterList = userSupporterList.Where(v => v.supporterUserId == Single.User.ID).ToList();
					if (userSupporterList.Count > 0)
					{
						//올린 보드인지 체크
						if (origModel != null && origModel.ChallengeBoardState == ChallengeBoardState.Register)
						{
							if (ServerTime.Now.Ticks >= Single.SinglePlay.ParticipationStartTicks)
							{
								if (ServerTime.Now.Ticks <= Single.SinglePlay.ParticipationEndTicks)
								{
									//애니메이션
									view.AnimationParticipationCount();
								}
							}
						}
					}

				}

				//보드 새로고침
				InitializeNotes();
				Single.UIGlobal.CloseLoadingPanel();
			});
		});
	}

	/// <summary>
	/// participationTimer is armed only strictly inside the participation window; rewardTimer is
	/// armed every time. Pair this with UnRegisterTimer so OnTimerComplete is not added twice.
	/// </summary>
	private void RegisterTimer()
	{
		//참여기간
		var now = ServerTime.Now;
		if (now.Ticks > Single.SinglePlay.ParticipationStartTicks)
		{
			if (ServerTime.Now.Ticks < Single.SinglePlay.ParticipationEndTicks)
			{
				view.participationTimer.onComplete.AddListener(OnTimerComplete);
				view.participationTimer.Start(Single.SinglePlay.ParticipationEndTicks);
			}
		}

		//리워드 횟수 리셋시간
		view.rewardTimer.onComplete.AddListener(OnTimerComplete);
		view.rewardTimer.Start(Single.SinglePlay.ResetRewardCountTicks);
	}

	private void UnRegisterTimer()
	{
		view.participationTimer.Stop();
		view.participationTimer.onComplete.RemoveListener(OnTimerComplete);

		view.rewardTimer.Stop();
		view.rewardTimer.onComplete.RemoveListener(OnTimerComplete);
	}
}
