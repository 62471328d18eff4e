/*
 * A Farm step subclass whose initialize, enter and exit overrides all have empty bodies.
 */
using UnityEngine;

namespace Cook2.Town
{
    public class TownStep_Ranch : TownStep_Farm
    {
        protected override void OnInitialize()
        {
        }

        protected override void OnEnter()
        {
        }

        protected override void OnExit()
        {
        }
    }
}
