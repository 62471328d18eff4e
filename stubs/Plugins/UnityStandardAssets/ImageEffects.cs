// Stands in for Unity's Standard Assets image effects (imported by MaterialView_FishHarvest): the client only imports the namespace UnityStandardAssets.ImageEffects (no type of it is used), and a namespace needs one type.
namespace UnityStandardAssets.ImageEffects
{
	internal static class NamespaceAnchor
	{
	}
}
