// Stands in for DOTween (namespace DG.Tweening): the client's six files only import the namespace and call none of it.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}
