// Stands in for the older Spine-Unity runtime's SkeletonDataAsset in the global namespace (before it moved to Spine.Unity):
// the skeleton asset; the art is not here, so it is blank data. Spine.Unity.SkeletonDataAsset is the same asset under its new name.
using Spine;
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
	SkeletonData skeletonData;
	AnimationStateData stateData;

	public SkeletonData GetSkeletonData(bool quiet)
	{
		if (skeletonData == null)
		{
			skeletonData = new SkeletonData();
		}
		return skeletonData;
	}

	public AnimationStateData GetAnimationStateData()
	{
		if (stateData == null)
		{
			stateData = new AnimationStateData(GetSkeletonData(true));
		}
		return stateData;
	}
}
