using UnityEngine;

namespace Cook2.MVC
{
	//==============================================
	// comment : 뷰 (모델을 보여주는 UI 오브젝트)
	//           Initialize : 한 번 OnInitialize,  SetModel : 모델 설정 후 OnSetModel, Notify
	//           Notify : OnNotify (모델을 화면에 반영),  Release : OnRelease
	//==============================================
	public abstract class IView : BaseUIObject, IObserver
	{
		protected object m_pModel = null;
		private bool m_bInitialized = false;

		public object model
		{
			get { return m_pModel; }
			set { m_pModel = value; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		public Vector3 localPosition
		{
			get { return transform.localPosition; }
			set { transform.localPosition = value; }
		}

		public Vector3 localScale
		{
			get { return transform.localScale; }
			set { transform.localScale = value; }
		}

		public IController controller { get; private set; }

		public void Initialize()
		{
			if ( m_bInitialized )
				return;

			m_bInitialized = true;
			OnInitialize();
		}

		/// <summary>모델과 컨트롤러를 함께 설정</summary>
		public void Initialize( object pModel, IController pController )
		{
			Initialize();

			m_pModel = pModel;
			SetController( pController );
			OnSetModel();
			Notify();
		}

		/// <summary>컨트롤러 교체 (이전 컨트롤러는 Release)</summary>
		public void SetController( IController pController )
		{
			Initialize();

			if ( null != controller && controller != pController )
				controller.Release();

			controller = pController;
			if ( null != controller )
				controller.Attach( this );
		}

		/// <summary>컨트롤러를 떼어낸다 (Release)</summary>
		public void ReleaseController()
		{
			if ( null == controller )
				return;

			controller.Release();
			controller = null;
		}

		public void SetController<T>( T pController ) where T : IController
		{
			SetController( (IController)pController );
		}

		public void SetModel( object pModel )
		{
			Initialize();

			m_pModel = pModel;
			OnSetModel();
			Notify();
		}

		public void Notify()
		{
			OnNotify();
		}

		public void Release()
		{
			if ( null != controller )
			{
				controller.Release();
				controller = null;
			}

			OnRelease();
			m_pModel = null;
		}

		public override void SetVisible( bool _visible )
		{
			base.SetVisible( _visible );

			if ( false == _visible )
				OnInvisible();
		}

		public virtual void Update()
		{
			OnUpdate();

			if ( null != controller )
				controller.Update();
		}

		protected virtual void OnInitialize() {}
		protected virtual void OnSetModel() {}
		protected virtual void OnNotify() {}
		protected virtual void OnRelease() {}
		protected virtual void OnUpdate() {}
		protected virtual void OnInvisible() {}
	}
}
