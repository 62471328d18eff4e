// Stands in for the Spine runtime's Spine.Skeleton: a posed skeleton; nothing is drawn, so posing keeps no bones.
namespace Spine
{
	public class Skeleton
	{
		SkeletonData data;
		internal string skinName;

		public Skeleton(SkeletonData data)
		{
			this.data = data;
		}

		public SkeletonData Data
		{
			get { return data; }
		}

		public void SetToSetupPose()
		{
		}

		public void UpdateWorldTransform()
		{
		}
	}
}
