// Stands in for the older Spine-Unity runtime's SkeletonAnimation in the global namespace (before it moved to Spine.Unity);
// many client files name it without Spine.Unity, so it is the same component under its old name.
public class SkeletonAnimation : Spine.Unity.SkeletonAnimation
{
}
