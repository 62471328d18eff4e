// Stand-in for Unity's UnityEngine.Rendering.SortingGroup: the client imports the namespace; nothing is drawn.
namespace UnityEngine.Rendering
{
	public class SortingGroup : Behaviour
	{
	}
}
