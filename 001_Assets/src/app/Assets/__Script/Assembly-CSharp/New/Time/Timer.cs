using System;
using UnityEngine.Events;

//==================================================================================================
// comment	: 서버 시간(ServerTime) 기준 남은 시간 타이머. 가진 쪽이 Update 를 부르면 시작/초/분/완료 이벤트
//==================================================================================================
public class Timer
{
	public class TimerEvent : UnityEvent<Timer>
	{
	}

	public enum State
	{
		STOP,		// 멈춤 (시작 전)
		READY,		// 시작 시각을 기다리는 중
		RUNNING,	// 도는 중
		COMPLETE,	// 끝남
	}

	// 초를 일/시/분/초로 나눈 것 (레시피 조리 시간 표시)
	public struct Time
	{
		public int day;
		public int hour;
		public int minute;
		public int second;

		public Time(int _totalSecond)
		{
			int total = Math.Max(0, _totalSecond);
			day = total / 86400;
			hour = (total % 86400) / 3600;
			minute = (total % 3600) / 60;
			second = total % 60;
		}
	}

	public State state { get; private set; }

	public TimerEvent onStart = new TimerEvent();
	public TimerEvent onSecondChanged = new TimerEvent();
	public TimerEvent onMinuteChanged = new TimerEvent();
	public TimerEvent onComplete = new TimerEvent();

	public int remainedDay { get; private set; }
	public int remainedHour { get; private set; }
	public int remainedMinute { get; private set; }
	public int remainedSecond { get; private set; }
	public int remainedTotalSecond { get; private set; }

	private long m_lStartTicks = 0;
	private long m_lEndTicks = 0;

	// 시작한 뒤 지난 초 (시작 전이나 멈춘 뒤는 0)
	public float elapsedTime
	{
		get
		{
			if (state != State.RUNNING && state != State.COMPLETE)
				return 0f;
			long ticks = System.Math.Min(ServerTime.Now.Ticks, m_lEndTicks) - m_lStartTicks;
			return (ticks > 0) ? (float)((double)ticks / System.TimeSpan.TicksPerSecond) : 0f;
		}
	}

	// 지금부터 _endTicks 까지
	public void Start(long _endTicks)
	{
		Start(ServerTime.Now.Ticks, _endTicks);
	}

	// _startTicks 가 되면 onStart, _endTicks 가 되면 onComplete
	public void Start(long _startTicks, long _endTicks)
	{
		m_lStartTicks = _startTicks;
		m_lEndTicks = _endTicks;
		state = State.READY;
		Update(0f);
	}

	public void Stop()
	{
		state = State.STOP;
	}

	// 남은 시간을 0 으로 하고 완료 이벤트
	public void Complete()
	{
		state = State.COMPLETE;
		SetRemained(0);
		onComplete.Invoke(this);
	}

	public void Update(float _deltaTime)
	{
		if (state != State.READY && state != State.RUNNING)
			return;

		long now = ServerTime.Now.Ticks;
		if (state == State.READY)
		{
			if (now < m_lStartTicks)
				return;

			state = State.RUNNING;
			onStart.Invoke(this);
			if (state != State.RUNNING)
				return;
		}

		long remainTicks = m_lEndTicks - now;
		if (remainTicks <= 0)
		{
			Complete();
			return;
		}

		long totalSecond = (remainTicks + System.TimeSpan.TicksPerSecond - 1) / System.TimeSpan.TicksPerSecond;
		int total = (int)Math.Min(totalSecond, int.MaxValue);
		if (total == remainedTotalSecond)
			return;

		int prevMinute = remainedTotalSecond / 60;
		SetRemained(total);
		onSecondChanged.Invoke(this);
		if (prevMinute != total / 60)
			onMinuteChanged.Invoke(this);
	}

	private void SetRemained(int _totalSecond)
	{
		remainedTotalSecond = _totalSecond;
		remainedDay = _totalSecond / 86400;
		remainedHour = (_totalSecond / 3600) % 24;
		remainedMinute = (_totalSecond / 60) % 60;
		remainedSecond = _totalSecond % 60;
	}
}
