using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Cook2.Lib
{
    //==============================================
    // comment : 코루틴 상태 기계 (Initialize 로 주인을 정하고, 상태를 키로 등록)
    //           Run : 지금 상태의 코루틴을 멈추고 OnExit -> prev 에 남기고 새 상태 OnEnter -> OnRun 코루틴 시작
    //           (OnEnter 안에서 다른 상태를 Run 하면 그 상태가 이어받음)
    //           Stop : 지금 상태를 끝냄,  Release : 끝내고 상태들과 주인을 놓음
    //==============================================
    [Serializable]
    public class CoroutineStateMachine<T>
    {
        private object m_owner;
        private Dictionary<T, ICoroutineState> m_states = new Dictionary<T, ICoroutineState>();
        private ICoroutineState m_state;
        private Coroutine m_routine;
        private int m_runCount;

        public T current { get; set; }
        public T prev { get; private set; }

        public void Initialize(object owner)
        {
            m_owner = owner;
            foreach (ICoroutineState state in m_states.Values)
            {
                state.SetOwner(owner);
            }
        }

        public void Register(T key, ICoroutineState state)
        {
            state.SetOwner(m_owner);
            m_states[key] = state;
        }

        public S GetState<S>() where S : ICoroutineState
        {
            foreach (ICoroutineState state in m_states.Values)
            {
                if (state is S)
                {
                    return (S)state;
                }
            }
            return null;
        }

        public void Run(T key)
        {
            ICoroutineState next;
            if (!m_states.TryGetValue(key, out next))
            {
                Debug.LogError(string.Format("[CoroutineStateMachine] state {0} is not registered", key));
                return;
            }

            ExitState();

            prev = current;
            current = key;
            m_state = next;

            int run = ++m_runCount;
            next.OnEnter();
            if (run != m_runCount)
            {
                return;
            }

            IEnumerator routine = next.OnRun();
            MonoBehaviour owner = m_owner as MonoBehaviour;
            if (routine != null && owner != null)
            {
                m_routine = owner.StartCoroutine(RunState(routine, run));
            }
        }

        public void Stop()
        {
            ++m_runCount;
            ExitState();
        }

        public void Release()
        {
            Stop();
            m_states.Clear();
            m_owner = null;
        }

        private void ExitState()
        {
            ICoroutineState state = m_state;
            m_state = null;

            if (m_routine != null)
            {
                MonoBehaviour owner = m_owner as MonoBehaviour;
                if (owner != null)
                {
                    owner.StopCoroutine(m_routine);
                }
                m_routine = null;
            }

            if (state != null)
            {
                state.OnExit();
            }
        }

        private IEnumerator RunState(IEnumerator routine, int run)
        {
            yield return routine;

            if (run == m_runCount)
            {
                m_routine = null;
            }
        }
    }
}
