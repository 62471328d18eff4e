using System.Collections.Generic;
using UnityEngine;

namespace Cook2.MVC
{
	//==============================================
	// comment : 뷰 (모델을 보여주는 UI 오브젝트)
	//           Initialize : 한 번 OnInitialize,  SetModel : 모델 설정 후 OnSetModel, Notify
	//           Notify : OnNotify (모델을 화면에 반영),  Release : 컨트롤러 해제, OnRelease
	//           Initialize( 모델, 컨트롤러 ) : 모델과 컨트롤러를 함께 설정
	//           parent : 이 뷰를 가진 뷰 (SetParentView),  messenger : 이름으로 주고받는 메시지
	//==============================================
	public abstract class IView : BaseUIObject, IObserver
	{
		protected object m_pModel = null;
		private bool m_bInitialized = false;
		private IController m_pController = null;
		private Messenger m_pMessenger = null;
		private IView m_pParent = null;
		private List<IView> m_listChild = null;

		public object model
		{
			get { return m_pModel; }
			set { SetObserveModel( value ); }
		}

		public IController controller
		{
			get { return m_pController; }
		}

		public IView parent
		{
			get { return m_pParent; }
			set { SetParentView( value ); }
		}

		// SetParentView 로 이 뷰를 부모로 삼은 뷰들
		protected List<IView> childViews
		{
			get
			{
				if ( null == m_listChild )
					m_listChild = new List<IView>();

				return m_listChild;
			}
		}

		public Messenger messenger
		{
			get
			{
				if ( null == m_pMessenger )
					m_pMessenger = new Messenger();

				return m_pMessenger;
			}
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		public virtual Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public Vector3 right
		{
			get { return transform.right; }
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

		public void Initialize()
		{
			if ( m_bInitialized )
				return;

			m_bInitialized = true;
			OnInitialize();
		}

		public void Initialize( object pModel, IController pController )
		{
			// 모델을 먼저 : OnInitialize 가 모델을 읽는다 (MaterialView_HarvestUI, PlantationView_CropObject)
			if ( false == m_bInitialized && null != pModel )
				m_pModel = pModel;

			Initialize();

			if ( null != pModel )
				SetModel( pModel );
			else
				ReleaseModel();

			SetController( pController );
		}

		public void SetModel( object pModel )
		{
			Initialize();

			SetObserveModel( pModel );
			OnSetModel();
			Notify();
		}

		public void ReleaseModel()
		{
			SetObserveModel( null );
		}

		public T SetController<T>( T pController ) where T : IController
		{
			Initialize();

			if ( null != m_pController )
				m_pController.Release();

			m_pController = pController;
			if ( null != m_pController )
				m_pController.Initialize( this );

			return pController;
		}

		public void OpenController()
		{
			if ( null != m_pController )
				m_pController.Open();
		}

		public void CloseController()
		{
			if ( null != m_pController )
				m_pController.Close();
		}

		public void ReleaseController()
		{
			IController pController = m_pController;
			m_pController = null;
			if ( null != pController )
				pController.Release();
		}

		// 이 뷰 오브젝트의 충돌체(터치 영역)를 켜고 끔
		public virtual void EnableCollider( bool enabled )
		{
			Collider[] arrCollider = GetComponentsInChildren<Collider>( true );
			for ( int i = 0; i < arrCollider.Length; ++i )
				arrCollider[i].enabled = enabled;

			Collider2D[] arrCollider2D = GetComponentsInChildren<Collider2D>( true );
			for ( int i = 0; i < arrCollider2D.Length; ++i )
				arrCollider2D[i].enabled = enabled;
		}

		public void SetParentView( IView pParent )
		{
			if ( null != m_pParent )
				m_pParent.childViews.Remove( this );

			m_pParent = pParent;

			if ( null != m_pParent )
				m_pParent.childViews.Add( this );
		}

		// a message to a view also reaches the views under it (the harvest tool's "Harvest" reaches each crop)
		public Message Send( Message msg )
		{
			Message pResult = messenger.Send( msg );

			List<IView> listChild = new List<IView>( childViews );
			for ( int i = 0; i < listChild.Count; ++i )
			{
				if ( null != listChild[i] && null != listChild[i].Send( msg ) )
					pResult = msg;
			}
			return pResult;
		}

		public void Notify()
		{
			OnNotify();
		}

		public void Release()
		{
			ReleaseController();
			OnRelease();
			SetObserveModel( null );
		}

		public override void SetVisible( bool _visible )
		{
			base.SetVisible( _visible );

			if ( false == _visible )
				OnInvisible();
		}

		public virtual void OnEnable()
		{
			if ( null != m_pController )
				m_pController.Enable();
		}

		public virtual void Update()
		{
			OnUpdate();

			if ( null != m_pController )
				m_pController.Update();
		}

		// 모델을 바꾸며, 모델이 IModel 이면 그 Notify 를 받도록 붙고 뗌
		private void SetObserveModel( object pModel )
		{
			IModel pOld = m_pModel as IModel;
			if ( null != pOld && false == object.ReferenceEquals( pOld, pModel ) )
				pOld.RemoveObserver( this );

			m_pModel = pModel;

			IModel pNew = pModel as IModel;
			if ( null != pNew )
				pNew.AddObserver( this );
		}

		protected virtual void OnInitialize() {}
		protected virtual void OnSetModel() {}
		protected virtual void OnNotify() {}
		protected virtual void OnRelease() {}
		protected virtual void OnUpdate() {}
		protected virtual void OnInvisible() {}
	}
}
