/*
 * On entering, pops the state manager's top state only when the current state is `Town`.
 */
using System;

namespace Cook2.Town
{
    public class TownStep_Restaurant : ISceneStep
    {
        protected override void OnEnter()
        {
            if (SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town))
            {
                SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
            }
        }
    }
}
