// Stands in for the Spine runtime's Spine.Unity.SkeletonAnimation: a scene object that plays a skeleton. Nothing is drawn;
// it keeps its skeleton and animation state (AnimationName/loop play on track 0) and advances it on game time while active.
using UnityEngine;

namespace Spine.Unity
{
	// a skeleton draws through the mesh renderer beside it (callers set its sorting order)
	[RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
	public class SkeletonAnimation : MonoBehaviour
	{
		// typed by the older global name: it takes an asset of either name and reads back into the older name
		public global::SkeletonDataAsset skeletonDataAsset;
		public bool loop;

		[SerializeField]
		string _animationName;

		public Skeleton skeleton;
		public AnimationState state;

		public Skeleton Skeleton
		{
			get
			{
				Initialize(false);
				return skeleton;
			}
		}

		public AnimationState AnimationState
		{
			get
			{
				Initialize(false);
				return state;
			}
		}

		// The animation on track 0; setting it plays that animation (looping as loop says), empty clears the track.
		public string AnimationName
		{
			get
			{
				if (state == null)
				{
					return _animationName;
				}
				TrackEntry entry = state.GetCurrent(0);
				return entry == null || entry.Animation == null ? null : entry.Animation.Name;
			}
			set
			{
				_animationName = value;
				if (AnimationState == null)
				{
					return;
				}
				if (string.IsNullOrEmpty(value))
				{
					state.ClearTrack(0);
				}
				else
				{
					state.SetAnimation(0, value, loop);
				}
			}
		}

		void Awake()
		{
			Initialize(false);
		}

		// Builds the skeleton and state from skeletonDataAsset (again when overwrite) and starts AnimationName.
		public void Initialize(bool overwrite)
		{
			if (skeleton != null && !overwrite)
			{
				return;
			}
			skeleton = null;
			state = null;
			if (skeletonDataAsset == null)
			{
				return;
			}
			skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(false));
			state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
			if (!string.IsNullOrEmpty(_animationName))
			{
				state.SetAnimation(0, _animationName, loop);
			}
		}

		void Update()
		{
			if (state != null)
			{
				state.Update(Time.deltaTime);
			}
		}
	}
}
