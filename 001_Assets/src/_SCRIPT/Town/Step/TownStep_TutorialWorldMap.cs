/*
 * Tutorial world map step. Entering plays the main BGM and then invokes `OnCompleteEnter` if one
 * is assigned. The farm and academy click handlers play the click sound and go to their steps, and
 * exit removes the listeners for those two icons.
 */
using System;

namespace Cook2.Town
{
    public class TownStep_TutorialWorldMap : ISceneStep
    {
        public UnityEngine.Transform farmIcon;
        public UnityEngine.Transform academyIcon;
        public UnityEngine.Transform RestaurantIcon;


        /// <summary>
        /// Optional hook, invoked at the end of `OnEnter`. When it is null, the call is skipped.
        /// </summary>
        public System.Action OnCompleteEnter;

        protected override void OnEnter()
        {
            Single.TownSound.PlayMainBGM();

            if (OnCompleteEnter != null)
            {
                OnCompleteEnter();
            }
        }

        protected override void OnExit()
        {
            InputEvent_Click.RemoveListener(farmIcon, OnClick_Farm);
            InputEvent_Click.RemoveListener(academyIcon, OnClick_Academy);
        }

        public void OnClick_Farm()
        {
            Single.TownSound.PlaySFX_ButtonClick();

            Single.TownStep.GoTo(eTownStep.Farm, CShopMenuTabType.Item);
        }

        public void OnClick_Academy()
        {
            Single.TownSound.PlaySFX_ButtonClick();
            Single.TownStep.GoTo(eTownStep.Academy, CShopMenuTabType.Item);
        }
    }
}
