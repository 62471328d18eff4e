namespace Cook2.MVC
{
	//==============================================
	// comment : 모델과 뷰 형식이 정해진 컨트롤러 (모델은 뷰의 모델)
	//==============================================
	public abstract class IController<TModel, TView> : IController<TView> where TView : IView
	{
		public TModel model
		{
			get { return ( null != view && view.model is TModel ) ? (TModel)view.model : default(TModel); }
		}
	}
}
