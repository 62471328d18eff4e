/*
 * Singleton that caches challenge board state from web responses: reward counts, the participation
 * window and the note model list. UI code subscribes to its two UnityEvents and calls its request
 * methods. Each request method runs the given callback, when not null, from inside the response
 * handler.
 */
using Cook2Network;
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class SinglePlayService : CKSingleton<SinglePlayService>
{
    private int _remainRewardCount = 0;
	private int _maxRewardCount = 0;
	private int _participationCount = 0;
	private int _dailyParticipationCount = 0;
	private long _participationEndTicks = 0;
	private bool _isBoardHelped = false;

	public UnityEvent ChangeRemainRewardCount = new UnityEvent();
	public UnityEvent ChangeParticipationCount = new UnityEvent();

	/// <summary>
	/// The NoteModels setter can replace it outright; RequestChallengeBoardList clears and refills
	/// it in place.
	/// </summary>
	private List<ChallengeNoteModel> noteModels = new List<ChallengeNoteModel>();

	public int RemainRewardCount
	{
		get { return _remainRewardCount; }
		set
		{
			_remainRewardCount = value;
			// Fires on every assignment, even when the value is unchanged, unlike
			// ParticipationCount.
			ChangeRemainRewardCount.Invoke();
		}
	}

	public int MaxRewardCount
	{
		get { return _maxRewardCount; }
		set
		{
			_maxRewardCount = value;
		}
	}

	public int ParticipationCount
	{
		get { return _participationCount; }
		set
        {
            // Equal values are ignored, so listeners hear only real changes.
            if (_participationCount == value)
            {
                return;
            }
            _participationCount = value;
			ChangeParticipationCount.Invoke();
		}
	}

	public int DailyParticipationCount
	{
		get { return _dailyParticipationCount; }
		set { _dailyParticipationCount = value; }
	}

	public long ResetRewardCountTicks { get; set; }

	public long ParticipationStartTicks { get; set; }

	public long ParticipationEndTicks
	{
		get { return _participationEndTicks; }
		set { _participationEndTicks = value; }
	}

	public List<ChallengeNoteModel> NoteModels
	{
		get { return noteModels; }
		set { noteModels = value; }
	}

	public bool IsRegisterBoard { get; set; }

	public bool IsBoardHelped
	{
		get { return _isBoardHelped; }
		set { _isBoardHelped = value; }
	}

	public int BoardRewardCount { get; set; }

    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
    }

    public void RequestChallengeBoardInfo(Action onComplete)
	{
		Single.Web.RequestGetChallengeBoardInfo((result) =>
		{
			// MaxRewardCount raises no event, so it is set before RemainRewardCount, whose event
			// listener reads both values.
			MaxRewardCount = result.MaxRewardCount;
			ResetRewardCountTicks = result.RewardCountResetTicks;
			RemainRewardCount = result.RemainedRewardCount;

			ParticipationStartTicks = result.JoinCountStartTicks;
			ParticipationEndTicks = result.JoinCountEndTicks;
			ParticipationCount = result.ChallengeJoinCount;
			DailyParticipationCount = result.DailyJoinCount;

			if (onComplete != null)
			{
				onComplete();
			}
		});
	}

	public void RequestChallengeBoardList(bool isRefresh, Action onComplete)
	{
		// The list is emptied at request time, not on response, so between the call and the
		// callback NoteModels is empty and the old model instances are no longer in it.
		NoteModels.Clear();

		Single.Web.RequestGetChallengeBoardList(isRefresh, (result) =>
		{
			for (int i = 0; i < result.ChallengeBoardList.Count; i++)
			{
				if (result.ChallengeBoardList[i] == null)
				{
					continue;
				}

				var model = new ChallengeNoteModel(result.ChallengeBoardList[i]);
				NoteModels.Add(model);
			}

			if (onComplete != null)
			{
				onComplete();
			}
		});
	}

	/// <summary>
	/// The response content is not read; only completion is reported.
	/// </summary>
	public void RegisterChallengeBoard(ulong challengeUniqueId, Action onComplete)
	{
		Single.Web.RequestRegisterChallengeBoard(challengeUniqueId, (result) =>
		{
			if (onComplete != null)
			{
				onComplete();
			}
		});
	}

	public void RequestDetailChallenge(ulong challengeUniqueId, int ownerUserId, Action<Res_GetDetailChallenge> onComplete)
	{
		Single.Web.RequestGetDetailChallenge(challengeUniqueId, ownerUserId, (result) =>
		{
			if(onComplete != null)
			{
				onComplete(result);
			}
		});
	}
}
