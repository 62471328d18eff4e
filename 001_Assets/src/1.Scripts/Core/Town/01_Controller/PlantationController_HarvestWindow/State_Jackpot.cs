/*
 * Jackpot ending: it flags the model as a jackpot, fades the guide text, plays the jackpot sound
 * and animation, then runs Exit when the animation finishes.
 */
using Cook2.Framework.UI;
using System;
using UnityEngine;

public class State_Jackpot : Cook2.Lib.ICoroutineState<HarvestView_FishingWindow>
{
    public override void OnEnter()
    {
        self._touchButton.onClick.RemoveAllListeners();
        Cook2.Town.PlantationModel model = self.model as Cook2.Town.PlantationModel;
        // Returns early only when the model is missing and the exception flag is set.
        if (model == null && SelectServerSetting.m_Exception)
        {
            Debug.LogException(new Exception("[HarvestController_FishingWindow - State_Jackpot] model not found!!"));
            return;
        }

        model.isJackpot = true;

        self.HideGuideText();

        Single.Audio.PlayFX("ef_ui_49.ogg"); // 낚시 대박일떄

        self._fishing.PlayAnimation("fl_action_Jackpot", null, () =>
        {
            self._stateMachine.Run(HarvestView_FishingWindow.State.Exit);
        }, false);

    }
}
