using System.Collections;
using UnityEngine;

namespace Cook2.Lib
{
    //==============================================
    // comment : CoroutineStateMachine 의 상태
    //           OnEnter 후 OnRun 이 주는 코루틴을 주인(MonoBehaviour) 위에서 돌리고, 상태가 바뀌면 멈추고 OnExit
    //==============================================
    public abstract class ICoroutineState
    {
        protected object m_owner;

        public GameObject gameObject
        {
            get
            {
                Component component = m_owner as Component;
                return (component != null) ? component.gameObject : null;
            }
        }

        internal void SetOwner(object owner)
        {
            m_owner = owner;
        }

        public virtual void OnEnter() { }
        public virtual void OnExit() { }

        public virtual IEnumerator OnRun()
        {
            return null;
        }
    }
}
