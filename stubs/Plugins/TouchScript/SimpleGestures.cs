// Stands in for the TouchScript simple gestures (imported by MaterialController_BalanceWindow): the client only imports the namespace TouchScript.Gestures.Simple (no type of it is used), and a namespace needs one type.
namespace TouchScript.Gestures.Simple
{
	internal static class NamespaceAnchor
	{
	}
}
