namespace Cook2.MVC
{
	//==============================================
	// comment : 모델 형식이 정해진 뷰
	//==============================================
	public abstract class IView<T> : IView
	{
		public new T model
		{
			get { return ( m_pModel is T ) ? (T)m_pModel : default(T); }
			set { base.model = value; }
		}

		public void SetModel( T pModel )
		{
			base.SetModel( pModel );
		}

		public void Initialize( T pModel, IController pController = null )
		{
			base.Initialize( pModel, pController );
		}
	}
}
