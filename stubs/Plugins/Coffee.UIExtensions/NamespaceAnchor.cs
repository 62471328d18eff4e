// Stands in for the Coffee UIExtensions plug-in (imported by CharacterManager): the client only imports the namespace Coffee.UIExtensions (no type of it is used), and a namespace needs one type.
namespace Coffee.UIExtensions
{
	internal static class NamespaceAnchor
	{
	}
}
