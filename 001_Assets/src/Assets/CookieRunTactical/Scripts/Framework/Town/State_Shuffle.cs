/*
 * Builds one round of fishing scenes and hands it to State_Select. It clears the scene list and
 * draws five scenes from a RateCalculator holding a Normal entry of rate 70 and a Fake entry of
 * rate 30. It adds one Harvest scene, shuffles, and inserts a Normal scene at the front and at
 * index 3. Then it points State_Select at the list and runs it.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.Town;
using Cook2;
using Cook2.Framework.UI;
using System.Collections.Generic;

public class State_Shuffle : ICoroutineState<HarvestView_FishingWindow> {
	
	public override void OnEnter()
	{
		self._sceneList.Clear();
		
		// Only logs when the model is missing and exceptions are enabled; the round is built
		// either way.
		if(self.model == null && SelectServerSetting.m_Exception == true)
		{
			Debug.LogException(new System.Exception("[HarvestController_FishingWindow - State_Start] Plantation Model Is Null!!"));
		}
		
		// 타입을 만든다.
		List<IRate> rateList = new List<IRate>();
		rateList.Clear();
		
		HarvestView_FishingWindow.FishingScene fakeScene = new HarvestView_FishingWindow.FishingScene();
		fakeScene.State = HarvestView_FishingWindow.State.Normal;
		fakeScene.Rate = 70;

		rateList.Add(fakeScene);
		
		HarvestView_FishingWindow.FishingScene missingScene = new HarvestView_FishingWindow.FishingScene();
		missingScene.State = HarvestView_FishingWindow.State.Fake;
		missingScene.Rate = 30;

		rateList.Add(missingScene);
		
		RateCalculator rateCalculator = new RateCalculator(rateList);
		
		// Null draws are skipped, so the list can hold fewer than five drawn scenes.
		for(int i= 0 ; i < 5; i++)
		{
			HarvestView_FishingWindow.FishingScene scene = rateCalculator.Get() as HarvestView_FishingWindow.FishingScene;
			if(scene != null)
				self._sceneList.Add(scene);
		}
		
		HarvestView_FishingWindow.FishingScene harvestScene = new HarvestView_FishingWindow.FishingScene();
		harvestScene.State = HarvestView_FishingWindow.State.Harvest;

		self._sceneList.Add(harvestScene);
		
		ShuffleList(self._sceneList);
		
		// 첫 장을 Normal 로 넣는다.
		HarvestView_FishingWindow.FishingScene firstScene = new HarvestView_FishingWindow.FishingScene();
		fakeScene.State = HarvestView_FishingWindow.State.Normal;
		self._sceneList.Insert(0, fakeScene);
		
		// 그 후에 Normal 한방을 넣어준다.
		HarvestView_FishingWindow.FishingScene lastScene = new HarvestView_FishingWindow.FishingScene();
		fakeScene.State = HarvestView_FishingWindow.State.Normal;
		// rateList.Count is 2, so this insert lands at index 3. If all five draws are kept, the
		// list grows from 6 to 7 to 8.
		self._sceneList.Insert(rateList.Count+1, fakeScene);
	
		// A new enumerator is needed because the Clear above changed the list.
		self._stateMachine.GetState<State_Select>()._enumerator = self._sceneList.GetEnumerator();
		self._stateMachine.Run(HarvestView_FishingWindow.State.Select);
	}
	
	private void ShuffleArray<T>(T[] array) {
		for (int i = 0; i < array.Length; ++i) {
			int source = Random.Range(0, array.Length);
			int target = Random.Range(0, array.Length);
			T temp = array[source];
			array[source] = array[target];
			array[target] = temp;
		}
	}
	
	private void ShuffleList<T>(List<T> list) {
		for (int i = 0; i < list.Count; ++i) {
			int source = Random.Range(0, list.Count);
			int target = Random.Range(0, list.Count);
			T temp = list[source];
			list[source] = list[target];
			list[target] = temp;
		}
	}
}
