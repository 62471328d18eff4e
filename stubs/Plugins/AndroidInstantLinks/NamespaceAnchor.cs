// Stands in for the Android Instant Links plug-in (imported by WebManager): the client only imports the namespace AndroidInstantLinks (no type of it is used), and a namespace needs one type.
namespace AndroidInstantLinks
{
	internal static class NamespaceAnchor
	{
	}
}
