namespace Cook2.MVC
{
	//==============================================
	// comment : 뷰 형식이 정해진 컨트롤러
	//==============================================
	public abstract class IController<TView> : IController where TView : IView
	{
		public TView view
		{
			get { return m_pView as TView; }
		}
	}
}
