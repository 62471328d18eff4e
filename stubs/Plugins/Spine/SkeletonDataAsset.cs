// Stands in for the Spine runtime's Spine.Unity.SkeletonDataAsset: the skeleton asset under its newer namespace. It derives from
// the global SkeletonDataAsset (the older name, which component fields hold), so either name takes an asset of this type.
namespace Spine.Unity
{
	public class SkeletonDataAsset : global::SkeletonDataAsset
	{
	}
}
