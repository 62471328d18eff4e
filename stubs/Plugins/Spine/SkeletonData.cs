// Stands in for the Spine runtime's Spine.SkeletonData. The art is not here: a blank skeleton lists no animations,
// and an animation asked for by name is made on demand with a fixed duration.
using System.Collections.Generic;

namespace Spine
{
	public class SkeletonData
	{
		// with no data, every animation lasts this long (seconds of game time)
		public const float PlainDuration = 1f;

		readonly List<Animation> animations = new List<Animation>();
		readonly Dictionary<string, Animation> byName = new Dictionary<string, Animation>();

		public List<Animation> Animations
		{
			get { return animations; }
		}

		// Only the animations the data holds; a blank skeleton holds none, so this answers null as for a missing name.
		public Animation FindAnimation(string animationName)
		{
			for (int i = 0; i < animations.Count; i++)
			{
				if (animations[i].name == animationName)
				{
					return animations[i];
				}
			}
			return null;
		}

		// The animation a caller plays by name: the one held, else one made for it (the same object each time).
		internal Animation Named(string animationName)
		{
			Animation animation = FindAnimation(animationName);
			if (animation == null && !byName.TryGetValue(animationName, out animation))
			{
				animation = new Animation(animationName, PlainDuration);
				byName[animationName] = animation;
			}
			return animation;
		}
	}
}
