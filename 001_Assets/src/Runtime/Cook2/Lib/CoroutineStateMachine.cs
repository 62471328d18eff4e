using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Cook2.Lib
{
    //==============================================
    // comment : 코루틴 상태 머신 (상태는 enum TState 로 등록)
    //           Initialize(주인) -> Register(상태, 상태 객체) -> Run(상태) : 이전 상태 OnExit, 새 상태 OnEnter 후 OnRun 코루틴
    //==============================================
    [Serializable]
    public class CoroutineStateMachine<TState>
    {
        private object m_pOwner = null;
        private Dictionary<TState, ICoroutineState> m_dicState = new Dictionary<TState, ICoroutineState>();
        private ICoroutineState m_pCurrent = null;
        private Coroutine m_pRoutine = null;
        private MonoBehaviour m_pRunner = null;
        private int m_iRunCount = 0;

        public TState current { get; private set; }
        public TState prev { get; private set; }

        public void Initialize(object pOwner)
        {
            m_pOwner = pOwner;
            if (null == m_dicState)
                m_dicState = new Dictionary<TState, ICoroutineState>();
        }

        public void Register(TState eState, ICoroutineState pState)
        {
            if (null == pState)
                return;

            if (null == m_dicState)
                m_dicState = new Dictionary<TState, ICoroutineState>();

            pState.SetOwner(m_pOwner);
            m_dicState[eState] = pState;
        }

        public T GetState<T>() where T : ICoroutineState
        {
            foreach (ICoroutineState pState in m_dicState.Values)
            {
                if (pState is T)
                    return (T)pState;
            }

            return null;
        }

        public void Run(TState eState)
        {
            ICoroutineState pState;
            if (null == m_dicState || false == m_dicState.TryGetValue(eState, out pState))
            {
                Debug.LogWarningFormat("[CoroutineStateMachine] not registered state : {0}", eState);
                return;
            }

            ExitCurrent();

            int iRun = ++m_iRunCount;
            prev = current;
            current = eState;
            m_pCurrent = pState;

            pState.OnEnter();

            // OnEnter 안에서 다른 상태로 넘어갔으면 이 상태는 돌지 않는다
            if (iRun != m_iRunCount)
                return;

            m_pRunner = m_pOwner as MonoBehaviour;
            if (null == m_pRunner || false == m_pRunner.isActiveAndEnabled)
                m_pRunner = Single.Coroutine;

            m_pRoutine = m_pRunner.StartCoroutine(pState.OnRun());
        }

        public void Stop()
        {
            ++m_iRunCount;
            ExitCurrent();
        }

        public void Release()
        {
            Stop();

            if (null == m_dicState)
                return;

            foreach (ICoroutineState pState in m_dicState.Values)
            {
                pState.OnRelease();
            }

            m_dicState.Clear();
        }

        private void ExitCurrent()
        {
            if (null != m_pRoutine && null != m_pRunner)
                m_pRunner.StopCoroutine(m_pRoutine);

            m_pRoutine = null;
            m_pRunner = null;

            ICoroutineState pState = m_pCurrent;
            m_pCurrent = null;

            if (null != pState)
                pState.OnExit();
        }
    }
}
