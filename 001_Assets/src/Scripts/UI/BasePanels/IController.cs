namespace Cook2.MVC
{
	//==============================================
	// comment : 컨트롤러 (뷰의 입력과 갱신)
	//           IView.SetController 로 붙으면 OnInitialize,  Notify : OnNotify,  Release : OnRelease
	//           창 뷰가 열리고 닫힐 때 Open/Close, 뷰의 Update 마다 OnUpdate
	//==============================================
	public abstract class IController
	{
		protected IView m_pView = null;
		private bool m_bInitialized = false;

		internal void Attach( IView pView )
		{
			m_pView = pView;
			m_bInitialized = true;
			OnInitialize();
		}

		public void Notify()
		{
			OnNotify();
		}

		public void Update()
		{
			OnUpdate();
		}

		public void Release()
		{
			if ( false == m_bInitialized )
				return;

			m_bInitialized = false;
			OnRelease();
		}

		public virtual void Open() {}
		public virtual void Close() {}

		protected virtual void OnInitialize() {}
		protected virtual void OnNotify() {}
		protected virtual void OnUpdate() {}
		protected virtual void OnRelease() {}
	}
}
