/*
 * Runs the cast and reel phase of fishing. One callback of the down animation arms the touch
 * button for a jackpot and schedules the up phase after the valid time. The other callback starts
 * the looping reel animation and sound. During the up phase a touch counts as a success, and if
 * the up animation ends untouched, the machine returns to Select.
 */
using System;
using Cook2.Framework.UI;
using UnityEngine;

public class State_Harvest : Cook2.Lib.ICoroutineState<HarvestView_FishingWindow>
{
	public override void OnEnter()
	{
		Single.Audio.PlayFX("ef_ui_47_1.ogg"); // 낚시 시작

		self._fishing.PlayAnimation("fl_action_down",
		() =>
		{
			self._touchButton.onClick.RemoveAllListeners();
			self._touchButton.onClick.AddListener(OnJackpot);
			// If the player touches before this delay elapses, OnJackpot cancels the pending call,
			// so the up phase never starts.
			self.InvokeAction(GetFishingValidTime(), InvokeActionUp);
		},()=>
		{
			Single.Audio.PlayFX("ef_ui_47_2.ogg", true); // 낚시 릴 감기

			self._fishing.PlayAnimation("fl_action_loop", null, null, true);
		}, false);
	}

	private void InvokeActionUp()
	{
		self._touchButton.onClick.RemoveAllListeners();
		// The same button now leads to Success instead of Jackpot.
		self._touchButton.onClick.AddListener(OnSuccess);
		Single.Audio.StopFX("ef_ui_47_2.ogg");
		Single.Audio.PlayFX("ef_ui_47_3.ogg"); // 낚시 성공, 실패 구분

		self._fishing.PlayAnimation("fl_action_up",null,() =>
		{
			self._touchButton.onClick.RemoveAllListeners();
			// No touch during the up animation sends the flow back to Select.
			self._stateMachine.Run(HarvestView_FishingWindow.State.Select);
		}, false);
	}

	private void OnSuccess(CKButton button)
	{
		Single.Audio.StopFX("ef_ui_47_2.ogg");
		self._touchButton.onClick.RemoveAllListeners();
		// Cancels the scheduled up phase so it cannot fire after the state has changed.
		self.CancelInvokeAction();
		self._stateMachine.Run(HarvestView_FishingWindow.State.Success);
	}

	private void OnJackpot(CKButton button)
	{
		Single.Audio.StopFX("ef_ui_47_2.ogg");
		self._touchButton.onClick.RemoveAllListeners();
		self.CancelInvokeAction();
		self._stateMachine.Run(HarvestView_FishingWindow.State.Jackpot);
	}

	/// <summary>
	/// Chefs whose specialty is fishing get FishingValidTime; every other chef gets
	/// NoneFishingValidTime. The null checks above only log.
	/// </summary>
	private float GetFishingValidTime()
	{
		Cook2.Town.PlantationModel model = self.model as Cook2.Town.PlantationModel;
		if (model == null && SelectServerSetting.m_Exception)
		{
			Debug.LogException(new Exception("[HarvestController_FishingWindow - State_Harvest] Plantation Model Is Null!!"));
		}
		if (model.chef == null && SelectServerSetting.m_Exception)
		{
			Debug.LogException(new Exception("[HarvestController_FishingWindow - State_Harvest] Chef Model Is Null!!"));
		}

		FishingValidTimeInfo fishingValidInfo = Single.Table.GetFishingValidTimeInfo();
		float validTime = fishingValidInfo.NoneFishingValidTime;
		if (model.chef.GetSpecialty() == PlantationTag.Fishing)
		{
			validTime = fishingValidInfo.FishingValidTime;
		}
		return validTime;
	}
}
