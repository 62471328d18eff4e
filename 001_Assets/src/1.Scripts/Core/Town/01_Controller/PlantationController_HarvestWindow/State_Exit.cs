/*
 * Final fishing state: it drops every touch listener, then dismisses the window.
 */
using Cook2.Framework.UI;
using UnityEngine;


public class State_Exit : Cook2.Lib.ICoroutineState<HarvestView_FishingWindow>
{
    public override void OnEnter()
    {
        self._touchButton.onClick.RemoveAllListeners();
        self.Dismiss();
    }
}
