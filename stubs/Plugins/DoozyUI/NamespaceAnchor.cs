// Stands in for the Doozy UI plug-in (imported by WebManager): the client only imports the namespace DoozyUI (no type of it is used), and a namespace needs one type.
namespace DoozyUI
{
	internal static class NamespaceAnchor
	{
	}
}
