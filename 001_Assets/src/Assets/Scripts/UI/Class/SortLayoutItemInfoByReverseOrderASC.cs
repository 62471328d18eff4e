using System.Collections.Generic;

namespace Sorter
{
	// 레이아웃 상점 순서(LayoutStoreIndex)의 반대 (목록 정렬 버튼의 역순)
	public class SortLayoutItemInfoByReverseOrderASC : IComparer<LayoutItemInfo>
	{
		public int Compare(LayoutItemInfo _a, LayoutItemInfo _b)
		{
			return _b.LayoutStoreIndex.CompareTo(_a.LayoutStoreIndex);
		}
	}
}
