// Stands in for OneP's InfinityBaseItem: a row of the recycling scroll list; the list tells it which row index it shows.
using UnityEngine;

namespace OneP.InfinityScrollView
{
	public class InfinityBaseItem : MonoBehaviour
	{
		// Shows the item at that row index (a row the list recycles is told again).
		public virtual void Reload(InfinityScrollView infinity, int _index)
		{
		}
	}
}
