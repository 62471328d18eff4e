// Stands in for the Spine runtime's Spine.AnimationStateData: the skeleton data an AnimationState plays from.
namespace Spine
{
	public class AnimationStateData
	{
		SkeletonData skeletonData;

		public AnimationStateData(SkeletonData skeletonData)
		{
			this.skeletonData = skeletonData;
		}

		public SkeletonData SkeletonData
		{
			get { return skeletonData; }
		}
	}
}
