using System;
using UnityEngine;
using Cook2.MVC;

namespace Cook2.Town
{
	//==============================================
	// comment : 창 뷰 (UIPanelManager.OpenPopup/OpenPanel 로 여는 창)
	//           BringIn : 창(UGUIWindow)을 열고 OnOpen, 다 열리면 "opened"
	//           Dismiss/window.Close : 다 닫히면 OnClose, "close", 닫힘 콜백
	//==============================================
	[RequireComponent(typeof(UGUIWindow))]
	public abstract class IWindowView : IView, IBringIn, IDismiss
	{
		private UGUIWindow m_pWindow = null;
		private Action m_pOnClose = null;

		public UGUIWindow window
		{
			get
			{
				if ( null == m_pWindow )
				{
					m_pWindow = GetComponent<UGUIWindow>();
					if ( null == m_pWindow )
						m_pWindow = gameObject.AddComponent<UGUIWindow>();
				}

				return m_pWindow;
			}
		}

		public bool IsOpened()
		{
			return window.IsOpened();
		}

		public virtual void BringIn( Action onClose = null )
		{
			Initialize();

			m_pOnClose = onClose;

			SetActive( true );
			window.onOpeneEnded.RemoveListener( OnOpenEnded_Window );
			window.onOpeneEnded.AddListener( OnOpenEnded_Window );
			window.onCloseEnded.RemoveListener( OnCloseEnded_Window );
			window.onCloseEnded.AddListener( OnCloseEnded_Window );

			OnOpen();
			window.Open();
		}

		public virtual void Dismiss()
		{
			window.Close();
		}

		private void OnOpenEnded_Window( UGUIWindow pWindow )
		{
			DispatchEvent( new BaseEvent( BaseEvent.OPENED, this ) );
		}

		private void OnCloseEnded_Window( UGUIWindow pWindow )
		{
			window.onOpeneEnded.RemoveListener( OnOpenEnded_Window );
			window.onCloseEnded.RemoveListener( OnCloseEnded_Window );

			OnClose();
			DispatchEvent( new BaseEvent( BaseEvent.CLOSE, this ) );

			Action pOnClose = m_pOnClose;
			m_pOnClose = null;
			if ( null != pOnClose )
				pOnClose();
		}

		protected virtual void OnOpen() {}
		protected virtual void OnClose() {}
	}
}
