// Stands in for the older Spine-Unity runtime's SkeletonGraphic in the global namespace (before it moved to Spine.Unity);
// many client files name it without Spine.Unity, so it is the same graphic under its old name.
public class SkeletonGraphic : Spine.Unity.SkeletonGraphic
{
}
