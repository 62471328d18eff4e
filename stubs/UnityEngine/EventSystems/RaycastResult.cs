// Stand-in for Unity's UnityEngine.EventSystems.RaycastResult: one object under the pointer.
namespace UnityEngine.EventSystems
{
	public struct RaycastResult
	{
		public GameObject gameObject;
	}
}
