using System.Collections;
using UnityEngine;

namespace Cook2.Lib
{
    //==============================================
    // comment : 코루틴 상태 머신(CoroutineStateMachine)의 상태
    //           OnEnter : 들어올 때,  OnRun : 들어온 뒤 주인의 코루틴으로 돈다,  OnExit : 나갈 때
    //==============================================
    public abstract class ICoroutineState
    {
        internal abstract void SetOwner(object pOwner);

        public virtual void OnEnter() {}
        public virtual IEnumerator OnRun() { yield break; }
        public virtual void OnExit() {}
        public virtual void OnRelease() {}
    }
}
