// Stands in for the Spine runtime's Spine.AnimationState: tracks of animations that advance on game time and raise
// Start/Complete/End when an animation starts, ends a period (each period, for a loop) and leaves its track.
using System.Collections.Generic;

namespace Spine
{
	public class AnimationState
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		public event StartEndDelegate Start;
		public event StartEndDelegate End;
		public event CompleteDelegate Complete;

		AnimationStateData data;
		readonly List<TrackEntry> tracks = new List<TrackEntry>();

		public AnimationState(AnimationStateData data)
		{
			this.data = data;
		}

		public AnimationStateData Data
		{
			get { return data; }
		}

		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < tracks.Count ? tracks[trackIndex] : null;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			return SetAnimation(trackIndex, data.SkeletonData.Named(animationName), loop);
		}

		public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
		{
			TrackEntry entry = NewEntry(animation, loop);
			SetCurrent(trackIndex, entry);
			return entry;
		}

		// Queues an animation after the last one on the track; delay <= 0 starts it when that one ends.
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			TrackEntry entry = NewEntry(data.SkeletonData.Named(animationName), loop);
			TrackEntry last = GetCurrent(trackIndex);
			if (last == null)
			{
				SetCurrent(trackIndex, entry);
				return entry;
			}
			while (last.next != null)
			{
				last = last.next;
			}
			last.next = entry;
			if (delay <= 0f)
			{
				delay += last.endTime;
			}
			entry.delay = delay;
			return entry;
		}

		public void ClearTracks()
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				ClearTrack(i);
			}
			tracks.Clear();
		}

		public void ClearTrack(int trackIndex)
		{
			TrackEntry current = GetCurrent(trackIndex);
			if (current == null)
			{
				return;
			}
			tracks[trackIndex] = null;
			if (End != null)
			{
				End(this, trackIndex);
			}
		}

		// Advances every track by delta seconds, then raises the events that fall in this step.
		public void Update(float delta)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null)
				{
					continue;
				}
				current.time += delta * current.timeScale;
				TrackEntry next = current.next;
				if (next != null)
				{
					next.time = current.lastTime - next.delay;
					if (next.time >= 0f)
					{
						SetCurrent(i, next);
					}
				}
				else if (!current.loop && current.lastTime >= current.endTime)
				{
					ClearTrack(i);
				}
			}
			Apply();
		}

		void Apply()
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null)
				{
					continue;
				}
				float time = current.time;
				float endTime = current.endTime;
				bool complete = endTime <= 0f
					? current.lastTime < 0f && time >= 0f
					: current.loop
						? current.lastTime % endTime > time % endTime
						: current.lastTime < endTime && time >= endTime;
				current.lastTime = time;
				if (complete && Complete != null)
				{
					Complete(this, i, endTime <= 0f ? 1 : (int)(time / endTime));
				}
			}
		}

		TrackEntry NewEntry(Animation animation, bool loop)
		{
			TrackEntry entry = new TrackEntry();
			entry.animation = animation;
			entry.loop = loop;
			entry.endTime = animation == null ? 0f : animation.duration;
			return entry;
		}

		void SetCurrent(int index, TrackEntry entry)
		{
			while (tracks.Count <= index)
			{
				tracks.Add(null);
			}
			TrackEntry current = tracks[index];
			if (current != null)
			{
				tracks[index] = null;
				if (End != null)
				{
					End(this, index);
				}
			}
			tracks[index] = entry;
			if (Start != null)
			{
				Start(this, index);
			}
		}
	}
}
