namespace Cook2.Lib
{
    //==============================================
    // comment : 주인(self) 형식이 정해진 상태
    //==============================================
    public abstract class IState<T> : IState
    {
        public T self
        {
            get { return (m_owner is T) ? (T)m_owner : default(T); }
        }
    }
}
