// Stand-in for the namespace of the Unity UI Extensions plug-in (UnityEngine.UI.Extensions): the client imports it but calls none of its members.
namespace UnityEngine.UI.Extensions
{
	internal static class UIExtensionsNamespace
	{
	}
}
