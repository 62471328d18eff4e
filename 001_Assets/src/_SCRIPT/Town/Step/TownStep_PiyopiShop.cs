using System;
using UnityEngine;

namespace Cook2.Town
{
    public class TownStep_PiyopiShop : ISceneStep
    {
        protected override void OnEnter()
        {
            (CKSingleton<TownStepManager>.GetInstance().GetStep(eTownStep.WorldMap) as TownStep_WorldMap).ReleaseIconInputEvent();
            (CKSingleton<TownStepManager>.GetInstance().GetStep(eTownStep.WorldMap) as TownStep_WorldMap).CameraMovement.enabled = false;
            Single.UIPanel.OpenPopup<PiyoShopView_MainWindow>(window =>
            {
                SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Town_PiyopiShop);
            },
            OnClose_Window);
        }

        private void OnClose_Window()
        {
            SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
            (CKSingleton<TownStepManager>.GetInstance().GetStep(eTownStep.WorldMap) as TownStep_WorldMap).RegistIconInputEvent();
            Single.TownStep.GoTo(eTownStep.WorldMap, CShopMenuTabType.Item);
        }
    }
}
