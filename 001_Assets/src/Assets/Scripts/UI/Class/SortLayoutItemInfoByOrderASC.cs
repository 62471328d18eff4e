using System.Collections.Generic;

namespace Sorter
{
	// 레이아웃 상점 순서(LayoutStoreIndex) 오름차순
	public class SortLayoutItemInfoByOrderASC : IComparer<LayoutItemInfo>
	{
		public int Compare(LayoutItemInfo _a, LayoutItemInfo _b)
		{
			return _a.LayoutStoreIndex.CompareTo(_b.LayoutStoreIndex);
		}
	}
}
