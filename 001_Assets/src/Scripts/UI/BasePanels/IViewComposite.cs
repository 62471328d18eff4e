using System.Collections.Generic;

namespace Cook2.MVC
{
	//==============================================
	// comment : 작은 뷰들로 이루어진 뷰 (타운 오브젝트 : 밭, 목장 …) : 부모는 씬 단계
	//           GetChildren : SetParentView 로 이 뷰에 붙은 자식 뷰 중 T 인 것 (없어진 오브젝트는 뺌)
	//==============================================
	public abstract class IViewComposite<T> : IView<T>
	{
		public List<TChild> GetChildren<TChild>() where TChild : IView
		{
			List<TChild> listChild = new List<TChild>();
			for ( int i = childViews.Count - 1; i >= 0; --i )
			{
				if ( null == childViews[i] )
				{
					childViews.RemoveAt( i );
					continue;
				}

				TChild pChild = childViews[i] as TChild;
				if ( null != pChild )
					listChild.Insert( 0, pChild );
			}
			return listChild;
		}
	}
}
