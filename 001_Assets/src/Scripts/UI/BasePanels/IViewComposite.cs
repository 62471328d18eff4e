namespace Cook2.MVC
{
	//==============================================
	// comment : 작은 뷰들로 이루어진 뷰 (타운 오브젝트 : 밭, 목장 …) : 부모는 씬 단계, 자식 뷰들의 parent 는 이 뷰
	//==============================================
	public abstract class IViewComposite<T> : IView<T>
	{
	}
}
