using UnityEngine;

namespace Cook2.Lib
{
    //==============================================
    // comment : 주인(self)이 정해진 상태
    //==============================================
    public abstract class ICoroutineState<T> : ICoroutineState where T : class
    {
        public T self { get; private set; }

        public GameObject gameObject
        {
            get
            {
                Component pComponent = self as Component;
                return (null != pComponent) ? pComponent.gameObject : null;
            }
        }

        internal override void SetOwner(object pOwner)
        {
            self = pOwner as T;
        }
    }
}
