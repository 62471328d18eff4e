// Stands in for the Spine runtime's Spine.Unity.SkeletonDataAsset: the skeleton asset; the art is not here, so it is blank data.
using UnityEngine;

namespace Spine.Unity
{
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
}
