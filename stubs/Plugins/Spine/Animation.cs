// Stands in for the Spine runtime's Spine.Animation: a named animation; with no skeleton data each lasts a fixed 1 s of game time.
namespace Spine
{
	public class Animation
	{
		// the runtime's sources sat in the game's assembly, where its callers read these internal fields
		public string name;
		public float duration;

		internal Animation(string name, float duration)
		{
			this.name = name;
			this.duration = duration;
		}

		public string Name
		{
			get { return name; }
		}

		public float Duration
		{
			get { return duration; }
			set { duration = value; }
		}

		public override string ToString()
		{
			return name;
		}
	}
}
