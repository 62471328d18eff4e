/*
 * Tracks time-limited plantation events taken from ranking data and updates plantation state when
 * each event starts and ends. StartTimer replaces all models with one per collection ranking that
 * has not yet ended, and Update drives their timers each frame. When an event starts, matching
 * plots get the event info, and uncultivated event plots are cultivated. When it ends, after a
 * delay the plantation list is fetched again from the server, each plot's planting state is
 * rebuilt, event plots are uncultivated, event info is cleared, and onComplete is raised. In the
 * town scene, the world map refreshes its harvest event icon at both points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.Events;

public class EventPlantationTimer : CKSingleton<EventPlantationTimer>
{
	public class CompleteEventPlantationTimerEvent : UnityEvent
	{
	}

	private List<EventPlantationTimerModel> _models = new List<EventPlantationTimerModel>();

	public CompleteEventPlantationTimerEvent onComplete = new CompleteEventPlantationTimerEvent();

	public override void OnInitialize()
	{
		SetDontDestroy();
		_models.Clear();
	}

	public override void OnFinalize()
	{
		StopTimer();
	}

	public void StartTimer(List<RankingData> rankingDatas)
	{
		// Existing models are released and cleared first, so repeated calls do not stack timers.
		StopTimer();
		for (int i = 0; i < rankingDatas.Count; i++)
		{
			if (rankingDatas[i].RankingType != RankingType.Collection)
			{
				continue;
			}
			// Events that have already ended (end ≤ now) are skipped. Events not yet started still
			// get a model, and their timer raises start later.
			if (rankingDatas[i].EndDateTicks <= ServerTime.Now.Ticks)
			{
				continue;
			}
			EventPlantationTimerModel eventPlantationTimerModel = new EventPlantationTimerModel(rankingDatas[i]);
			eventPlantationTimerModel._onStart.AddListener(OnTimerStart);
			eventPlantationTimerModel._onComplete.AddListener(OnTimerComplete);
			_models.Add(eventPlantationTimerModel);
		}
	}

	public void StopTimer()
	{
		for (int i = 0; i < _models.Count; i++)
		{
			_models[i].Release();
		}
		_models.Clear();
	}

	private void Update()
	{
		for (int i = 0; i < _models.Count; i++)
		{
			if (_models[i]._timer != null && _models[i]._timer.state != Timer.State.STOP && _models[i]._timer.state != Timer.State.COMPLETE)
			{
				_models[i]._timer.Update(0f);
			}
		}
	}

	private void OnTimerStart(EventPlantationTimerModel model)
	{
		// Matches plots whose tag equals the specialty as an integer, or every plot when the
		// specialty is All.
		List<Cook2.Town.PlantationModel> list = (from v in Single.User.m_pPlantationInven.ToList()
			where (int)v.GetTag() == (int)model._specialty || model._specialty == PlantSpecialtyType.All
			select v).ToList();
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] == null)
			{
				continue;
			}
			// Only uncultivated event-type plots are cultivated, and only when the event's
			// plantation type is Event or None. Every matched plot gets the event info.
			if (list[i].plantationType == PlantationType.Event && (model._plantationType == PlantationType.Event || model._plantationType == PlantationType.None) && list[i].state == PlantationState.Uncultivate)
			{
				list[i].SetCultivate();
			}
			list[i].SetCurrentEventInfo(model._specialty, model._plantationType);
		}
		if (Single.Scene.GetCurrentScene() != eSceneType.Town)
		{
			return;
		}
		Cook2.Town.TownStep_WorldMap townStep_WorldMap = Single.TownStep.GetStep(eTownStep.WorldMap) as Cook2.Town.TownStep_WorldMap;
		if (!(townStep_WorldMap == null))
		{
			townStep_WorldMap.ProcessHarvestEventIcon(model);
		}
	}

	private void OnTimerComplete(EventPlantationTimerModel model)
	{
		// Release nulls the model's timer, so Update skips it from now on. The model's fields stay
		// readable for the closure below.
		model.Release();
		Single.Coroutine.WaitTime(delegate
		{
			Single.Web.GetPlantationList(PlantationTag.All, delegate(Res_GetPlantationList result)
			{
				for (int i = 0; i < result.PlantationList.Count; i++)
				{
					NPlantationInfo nPlantationInfo = result.PlantationList[i];
					Cook2.Town.PlantationModel item = Single.User.m_pPlantationInven.GetItem(nPlantationInfo.PlantationId);
					if (item != null)
					{
						if (nPlantationInfo.IsPlanting)
						{
							// Remaining time is end minus now. If positive, the plot is still
							// planting; if zero or negative, it is set complete.
							TimeSpan timeSpan = TimeSpan.FromTicks(nPlantationInfo.PlantingEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
							if (timeSpan.TotalSeconds > 0.0)
							{
								item.SetPlantingState(nPlantationInfo.CharacterUniqueId, nPlantationInfo.ToolId, nPlantationInfo.PlantingEndTimeTicks);
							}
							else
							{
								item.SetCompleteState(nPlantationInfo.CharacterUniqueId, nPlantationInfo.ToolId);
							}
						}
						else
						{
							item.SetCultivate();
						}
						if (item.onEndPlantationEvent != null)
						{
							item.onEndPlantationEvent.Invoke();
						}
					}
				}
				// After the server state is applied, event plots for this specialty go back to
				// uncultivated and their event info is cleared.
				List<Cook2.Town.PlantationModel> list = (from v in Single.User.m_pPlantationInven.ToList()
					where (int)v.GetTag() == (int)model._specialty || model._specialty == PlantSpecialtyType.All
					select v).ToList();
				for (int j = 0; j < list.Count; j++)
				{
					if (!(list[j] == null))
					{
						if (list[j].plantationType == PlantationType.Event)
						{
							list[j].SetUnCultivate();
						}
						list[j].SetCurrentEventInfo(PlantSpecialtyType.Unknown, PlantationType.None);
					}
				}
				onComplete.Invoke();
				if (Single.Scene.GetCurrentScene() != eSceneType.Town)
				{
					return;
				}
				Cook2.Town.TownStep_WorldMap townStep_WorldMap = Single.TownStep.GetStep(eTownStep.WorldMap) as Cook2.Town.TownStep_WorldMap;
				if (!(townStep_WorldMap == null))
				{
					townStep_WorldMap.ProcessHarvestEventIcon(model);
				}
			});
		}, 1f);
	}
}
