/*
 * Steps through the scene list built by State_Shuffle. Each entry runs the state it names, and
 * reaching the end starts a new Shuffle.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.Town;
using Cook2;
using Cook2.Framework.UI;
using System.Collections.Generic;

public class State_Select : ICoroutineState<HarvestView_FishingWindow> {
	public System.Collections.IEnumerator _enumerator;
	
	public override void OnEnter()
	{
		// Does nothing until State_Shuffle has assigned the enumerator.
		if(_enumerator == null)
			return;
		
		if(_enumerator.MoveNext() == false)
		{
			self._stateMachine.Run(HarvestView_FishingWindow.State.Shuffle);
		}
		else
		{
			HarvestView_FishingWindow.FishingScene scene = _enumerator.Current as HarvestView_FishingWindow.FishingScene;
			if(scene == null)
				return;
			
			self._stateMachine.Run(scene.State);	
		}
	}
}
