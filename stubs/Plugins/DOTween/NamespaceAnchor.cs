// Stands in for DOTween (namespace DG.Tweening): the client's six files only import the namespace and call none of it, and a namespace needs one type.
namespace DG.Tweening
{
	internal static class NamespaceAnchor
	{
	}
}
