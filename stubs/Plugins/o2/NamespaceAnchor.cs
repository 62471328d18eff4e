// Stands in for the o2 library (imported by three PackageCache gacha panels): the client only imports the namespace o2 (no type of it is used), and a namespace needs one type.
namespace o2
{
	internal static class NamespaceAnchor
	{
	}
}
