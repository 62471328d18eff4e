namespace Cook2.MVC
{
	//==============================================
	// comment : 다른 뷰 안에 들어가는 작은 뷰 (카드, 목록 항목)
	//==============================================
	public abstract class IViewComponent<T> : IView<T>
	{
	}
}
