// Stands in for the AssetBundleManager package (imported by WebManager_Restaurant): the client only imports the namespace AssetBundles (no type of it is used), and a namespace needs one type.
namespace AssetBundles
{
	internal static class NamespaceAnchor
	{
	}
}
