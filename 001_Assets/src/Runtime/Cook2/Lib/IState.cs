namespace Cook2.Lib
{
    //==============================================
    // comment : StateMachine 의 상태 (등록 때 OnInitialize, OnEnter, 매 프레임 OnUpdate, OnExit)
    //           none : 아무 일도 하지 않는 상태
    //==============================================
    public abstract class IState
    {
        public static readonly IState none = new NoneState();

        protected object m_owner;

        internal void SetOwner(object owner)
        {
            m_owner = owner;
        }

        internal void Initialize()
        {
            OnInitialize();
        }

        internal void Enter()
        {
            OnEnter();
        }

        internal void Exit()
        {
            OnExit();
        }

        internal void Update(float deltaTime)
        {
            OnUpdate(deltaTime);
        }

        protected virtual void OnInitialize() { }
        protected virtual void OnEnter() { }
        protected virtual void OnExit() { }
        protected virtual void OnUpdate(float deltaTime) { }

        private class NoneState : IState
        {
        }
    }
}
