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
		private bool m_bInitialized = false;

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
			m_bInitialized = true;
			OnInitialize();
		}

		// 초기화된 컨트롤러만 한 번 OnRelease (뷰가 먼저 Release 해도 다시 부르지 않음)
		public void Release()
		{
			if ( false == m_bInitialized )
				return;

			m_bInitialized = false;
			OnRelease();
		}

		public void Notify()
		{
			OnNotify();
		}

		public void Enable()
		{
			if ( m_bInitialized )
				OnEnable();
		}

		public void Update()
		{
			if ( m_bInitialized )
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
