// Stands in for the Spine runtime's Spine.TrackEntry: one animation playing (or queued) on a track of an AnimationState.
namespace Spine
{
	public class TrackEntry
	{
		internal TrackEntry next;
		internal float delay;
		internal float time;
		internal float lastTime = -1f;
		internal float endTime;
		internal float timeScale = 1f;
		internal bool loop;
		internal Animation animation;

		public Animation Animation
		{
			get { return animation; }
		}

		public float Time
		{
			get { return time; }
			set { time = value; }
		}

		public float EndTime
		{
			get { return endTime; }
			set { endTime = value; }
		}

		public bool Loop
		{
			get { return loop; }
			set { loop = value; }
		}

		public override string ToString()
		{
			return animation == null ? "<none>" : animation.name;
		}
	}
}
