// Stands in for UniRx's FrameCountType: which frame step a frame-based stream counts.
namespace UniRx
{
	public enum FrameCountType
	{
		Update,
		FixedUpdate,
		EndOfFrame,
	}
}
