using System.Collections.Generic;

namespace Sorter
{
	// 지금 그려지는 순서(형제 순서) 오름차순
	public class SortObjectBySiblingIndexASC : IComparer<BaseObject>
	{
		public int Compare(BaseObject _a, BaseObject _b)
		{
			return _a.transform.GetSiblingIndex().CompareTo(_b.transform.GetSiblingIndex());
		}
	}
}
