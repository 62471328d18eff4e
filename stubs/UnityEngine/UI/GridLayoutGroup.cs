// Stand-in for Unity's UnityEngine.UI.GridLayoutGroup and its base LayoutGroup: no layout is computed.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class LayoutGroup : UIBehaviour
	{
	}

	public class GridLayoutGroup : LayoutGroup
	{
	}
}
