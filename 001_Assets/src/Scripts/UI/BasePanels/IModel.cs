using System.Collections.Generic;

namespace Cook2.MVC
{
	//==============================================
	// comment : 모델 (뷰가 보여주는 데이터 : 테이블 행, 유저 데이터)
	//           Notify : 이 모델을 보여주는 뷰(IObserver)들에 변경을 알림
	//           (뷰는 SetModel 때 붙고, ReleaseModel/Release 때 떨어짐)
	//==============================================
	public abstract class IModel
	{
		private List<IObserver> m_listObserver = null;

		public void AddObserver( IObserver pObserver )
		{
			if ( null == m_listObserver )
				m_listObserver = new List<IObserver>();

			if ( false == m_listObserver.Contains( pObserver ) )
				m_listObserver.Add( pObserver );
		}

		public void RemoveObserver( IObserver pObserver )
		{
			if ( null != m_listObserver )
				m_listObserver.Remove( pObserver );
		}

		public void Notify()
		{
			if ( null == m_listObserver )
				return;

			IObserver[] arrObserver = m_listObserver.ToArray();
			for ( int i = 0; i < arrObserver.Length; ++i )
				arrObserver[i].Notify();
		}
	}
}
