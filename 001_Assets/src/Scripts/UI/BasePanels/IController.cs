namespace Cook2.MVC
{
	//==============================================
	// comment : 컨트롤러 (뷰의 입력을 받아 모델/게임을 움직임)
	//           뷰.SetController / 뷰.Initialize( 모델, 컨트롤러 ) : Initialize -> OnInitialize
	//           뷰.OpenController / CloseController : Open / Close (창이 열릴 때, 닫힐 때)
	//           뷰.Notify 로 부르는 Notify : OnNotify,  뷰가 켜질 때 : OnEnable,  뷰의 매 프레임 : OnUpdate
	//           뷰.Release / ReleaseController / 다른 컨트롤러 설정 : Release -> OnRelease
	//==============================================
	public abstract class IController
	{
		private IView m_pView = null;

		public IView view
		{
			get { return m_pView; }
		}

		public object model
		{
			get { return ( null != m_pView ) ? m_pView.model : null; }
		}

		public void Initialize( IView pView )
		{
			m_pView = pView;
			OnInitialize();
		}

		public void Release()
		{
			OnRelease();
		}

		public void Notify()
		{
			OnNotify();
		}

		public void Enable()
		{
			OnEnable();
		}

		public void Update()
		{
			OnUpdate();
		}

		public virtual void Open() {}
		public virtual void Close() {}

		protected virtual void OnInitialize() {}
		protected virtual void OnRelease() {}
		protected virtual void OnNotify() {}
		protected virtual void OnEnable() {}
		protected virtual void OnUpdate() {}
	}
}
