/*
 * Keeps a persistent countdown of the time held in Single.User.BuyFishingLodRemainTicks. Play
 * restarts the timer and hooks its per-second and completion callbacks. Update advances the timer
 * each frame while it runs, and the callbacks re-raise the public events. On completion, the
 * remaining ticks are zeroed, every fishing tool with a nonzero store ID gets quantity 0,
 * subscribers are notified, and the timer stops. DoDestroy is called from the town manager's
 * finalize step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cook2;
using Cook2.Town;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.Events;

public class FishingToolTimer : CKSingleton<FishingToolTimer>
{
	public class SecondChangeEvent : UnityEvent<Timer>
	{
	}

	public class TimerCompleteEvent : UnityEvent<Timer>
	{
	}

	[HideInInspector]
	public Timer _timer = new Timer();

	public SecondChangeEvent eventSecondChange = new SecondChangeEvent();

	public TimerCompleteEvent eventTimerComplete = new TimerCompleteEvent();

	public override void OnInitialize()
	{
		SetDontDestroy();
		if (_timer == null)
		{
			_timer = new Timer();
		}
	}

	public override void OnFinalize()
	{
		Stop();
	}

	// 타운을 나갈 때 : 타이머를 멈추고 (DontDestroy 인) 싱글톤 오브젝트를 없앰
	public void DoDestroy()
	{
		Stop();
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Update()
	{
		if (_timer != null && _timer.state != Timer.State.STOP && _timer.state != Timer.State.COMPLETE)
		{
			_timer.Update(0f);
		}
	}

	public void Play()
	{
		// Does nothing when no time remains.
		if (Single.User.BuyFishingLodRemainTicks <= 0L)
		{
			return;
		}
		// Stop runs first, so calling Play again does not attach the listeners twice.
		Stop();
		_timer.onSecondChanged.AddListener(OnChangedSecond);
		_timer.onComplete.AddListener(OnCompleteTimer);
		_timer.Start(Single.User.BuyFishingLodRemainTicks);
	}

	public void Stop()
	{
		if (_timer != null)
		{
			_timer.Stop();
			_timer.onSecondChanged.RemoveListener(OnChangedSecond);
			_timer.onComplete.RemoveListener(OnCompleteTimer);
		}
	}

	private void OnChangedSecond(Timer timer)
	{
		// The per-second event is suppressed once the remaining ticks reach zero.
		if (!(Single.User.BuyFishingLodRemainTicks <= 0) && eventSecondChange != null)
		{
			eventSecondChange.Invoke(timer);
		}
	}

	private void OnCompleteTimer(Timer timer)
	{
		Single.User.BuyFishingLodRemainTicks = 0L;
		List<Cook2.Town.ToolModel> toolModel = Single.User.GetToolModel(PlantationTag.Fishing);
		(from v in toolModel
			where v.GetStoreID() != 0
			select v).ToList().ForEach(delegate(Cook2.Town.ToolModel v)
		{
			v.SetQuantity(0);
		});
		if (eventTimerComplete != null)
		{
			eventTimerComplete.Invoke(timer);
		}
		Stop();
	}
}
