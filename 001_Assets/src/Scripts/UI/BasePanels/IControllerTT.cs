namespace Cook2.MVC
{
	//==============================================
	// comment : 모델, 뷰 형식이 정해진 컨트롤러 (모델은 뷰가 가진 모델)
	//==============================================
	public abstract class IController<TModel, TView> : IController<TView> where TView : IView
	{
		public new TModel model
		{
			get
			{
				if ( null == view )
					return default(TModel);

				object pModel = ( (IView)view ).model;
				return ( pModel is TModel ) ? (TModel)pModel : default(TModel);
			}
		}
	}
}
