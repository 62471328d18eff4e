// Stands in for the Spine runtime's Spine.SkeletonBounds: the box around a skeleton's bounding polygons;
// a blank skeleton has none, so its box is the point at the origin.
namespace Spine
{
	public class SkeletonBounds
	{
		public float MinX { get; set; }
		public float MinY { get; set; }
		public float MaxX { get; set; }
		public float MaxY { get; set; }

		public void Update(Skeleton skeleton, bool updateAabb)
		{
			MinX = 0f;
			MinY = 0f;
			MaxX = 0f;
			MaxY = 0f;
		}

		public bool AabbContainsPoint(float x, float y)
		{
			return x >= MinX && x <= MaxX && y >= MinY && y <= MaxY;
		}
	}
}
