/*
 * Normal round. fl_loop plays once, and a tap before it ends goes to Success. When it ends without
 * a tap, the listener is removed and Select picks the next scene.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.Town;
using Cook2;
using Cook2.Framework.UI;

public class State_Normal : ICoroutineState<HarvestView_FishingWindow> {
	
	public override void OnEnter()
	{
		self._touchButton.onClick.AddListener(OnSuccess);
		Single.Audio.PlayFX ("ef_ui_46.ogg", false);
		
		self._fishing.PlayAnimation("fl_loop", null, delegate() 
		{	
			self._touchButton.onClick.RemoveListener(OnSuccess);
			
			// 낚이지 않아서 다음문제
			self._stateMachine.Run(HarvestView_FishingWindow.State.Select);
		}, false); 
	}
	
	private void OnSuccess(CKButton button)
	{
		
		self._stateMachine.Run(HarvestView_FishingWindow.State.Success);
	}
}
