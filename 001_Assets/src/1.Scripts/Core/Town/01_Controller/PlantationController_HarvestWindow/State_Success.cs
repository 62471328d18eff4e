/*
 * Normal success ending: it clears the jackpot flag, fades the guide text, plays the success sound
 * and animation, then moves to Exit.
 */
using Cook2.Framework.UI;
using System;
using UnityEngine;

public class State_Success : Cook2.Lib.ICoroutineState<HarvestView_FishingWindow>
{
	public override void OnEnter()
	{
        self._touchButton.onClick.RemoveAllListeners();
        Cook2.Town.PlantationModel model = self.model as Cook2.Town.PlantationModel;
        // Returns early only when the model is missing and the exception flag is set.
        if (model == null && SelectServerSetting.m_Exception)
        {
            Debug.LogException(new Exception("[HarvestController_FishingWindow - State_Success] model not found!!"));
            return;
        }

        model.isJackpot = false;

        self.HideGuideText();

        Single.Audio.PlayFX("ef_ui_48.ogg"); // 낚시 성공일때

        self._fishing.PlayAnimation("fl_action_success", null,() =>
        {
            self._stateMachine.Run(HarvestView_FishingWindow.State.Exit);
        }, false);
    }
}
