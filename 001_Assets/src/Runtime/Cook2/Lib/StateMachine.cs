using System.Collections.Generic;
using UnityEngine;

namespace Cook2.Lib
{
    //==============================================
    // comment : 상태 기계 (주인을 가진 상태들을 키로 등록하고 Run 으로 바꿈)
    //           Run : 지금 상태 OnExit -> 새 상태 OnEnter (같은 상태는 repeatable 일 때만 다시)
    //           Update : 지금 상태 OnUpdate,  Stop : 지금 상태 OnExit
    //==============================================
    public class StateMachine<T>
    {
        private object m_owner;
        private Dictionary<T, IState> m_states = new Dictionary<T, IState>();
        private IState m_current;

        public bool repeatable;

        public T currentState { get; private set; }

        public StateMachine(object owner)
        {
            m_owner = owner;
        }

        public void Register(T key, IState state)
        {
            m_states[key] = state;
            state.SetOwner(m_owner);
            state.Initialize();
        }

        public void Run(T key)
        {
            IState next;
            if (!m_states.TryGetValue(key, out next))
            {
                Debug.LogError(string.Format("[StateMachine] state {0} is not registered", key));
                return;
            }

            if (m_current != null && EqualityComparer<T>.Default.Equals(currentState, key) && !repeatable)
            {
                return;
            }

            if (m_current != null)
            {
                IState prev = m_current;
                m_current = null;
                prev.Exit();
            }

            currentState = key;
            m_current = next;
            next.SetOwner(m_owner);
            next.Enter();
        }

        public void Update(float deltaTime)
        {
            if (m_current != null)
            {
                m_current.Update(deltaTime);
            }
        }

        public void Stop()
        {
            if (m_current != null)
            {
                IState prev = m_current;
                m_current = null;
                prev.Exit();
            }
        }
    }
}
