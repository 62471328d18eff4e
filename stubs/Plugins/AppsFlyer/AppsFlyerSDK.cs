// Stands in for the namespace AppsFlyerSDK, which two files import while calling the global AppsFlyer: the client uses
// no type of it, and a namespace needs one type.
namespace AppsFlyerSDK
{
	internal static class NamespaceAnchor
	{
	}
}
