// Stands in for the Spine runtime's Spine.SkeletonBounds: the box around a skeleton's bounding polygons;
// a blank skeleton has none, so its box is the plain art's: PlainWidth wide, PlainHeight high, standing on its origin.
namespace Spine
{
	public class SkeletonBounds
	{
		public const float PlainWidth = 100f, PlainHeight = 100f;

		public float MinX { get; set; }
		public float MinY { get; set; }
		public float MaxX { get; set; }
		public float MaxY { get; set; }

		public void Update(Skeleton skeleton, bool updateAabb)
		{
			MinX = -PlainWidth * 0.5f;
			MinY = 0f;
			MaxX = PlainWidth * 0.5f;
			MaxY = PlainHeight;
		}

		public bool AabbContainsPoint(float x, float y)
		{
			return x >= MinX && x <= MaxX && y >= MinY && y <= MaxY;
		}
	}
}
