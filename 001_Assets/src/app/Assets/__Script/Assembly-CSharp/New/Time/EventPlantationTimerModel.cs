/*
 * Holds one event's time window from a ranking entry and owns a Timer that runs from the start
 * ticks to the end ticks. The timer's start and completion are re-raised as events carrying this
 * model. Release stops the timer, removes every listener and sets the timer and both events to
 * null. After that the model raises nothing, and owners must check _timer for null.
 */
using Cook2Network;
using GameProtocol;
using UnityEngine.Events;

public class EventPlantationTimerModel
{
	public class CompleteTimerEvent : UnityEvent<EventPlantationTimerModel>
	{
	}

	public RankingSizeType _sizeType;

	public PlantSpecialtyType _specialty;

	public PlantationType _plantationType;

	public long _startTicks;

	public long _endTicks;

	public Timer _timer = new Timer();

	public CompleteTimerEvent _onStart = new CompleteTimerEvent();

	public CompleteTimerEvent _onComplete = new CompleteTimerEvent();

	public EventPlantationTimerModel(RankingData rankingData)
	{
		_sizeType = rankingData.RankingSizeType;
		_specialty = rankingData.Specialty;
		_startTicks = rankingData.StartDateTicks;
		_endTicks = rankingData.EndDateTicks;
		// The plantation type is the raw ranking value cast to PlantationType.
		_plantationType = (PlantationType)rankingData.PlantationType;
		_timer.Stop();
		_timer.Start(_startTicks, _endTicks);
		_timer.onStart.AddListener(OnTimerStart);
		_timer.onComplete.AddListener(OnTimerComplete);
	}

	private void OnTimerStart(Timer t)
	{
		if (_onStart != null)
		{
			_onStart.Invoke(this);
		}
	}

	private void OnTimerComplete(Timer t)
	{
		if (_onComplete != null)
		{
			_onComplete.Invoke(this);
		}
	}

	/// <summary>
	/// Safe to call again: every step checks for null first, and the fields end up null.
	/// </summary>
	public void Release()
	{
		if (_timer != null)
		{
			_timer.Stop();
			_timer.onStart.RemoveAllListeners();
			_timer.onComplete.RemoveAllListeners();
		}
		if (_onStart != null)
		{
			_onStart.RemoveAllListeners();
		}
		if (_onComplete != null)
		{
			_onComplete.RemoveAllListeners();
		}
		_timer = null;
		_onStart = null;
		_onComplete = null;
	}
}
