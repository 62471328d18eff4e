// Stands in for the TouchScript gestures (imported by MaterialController_BalanceWindow): the client only imports the namespace TouchScript.Gestures (no type of it is used), and a namespace needs one type.
namespace TouchScript.Gestures
{
	internal static class NamespaceAnchor
	{
	}
}
