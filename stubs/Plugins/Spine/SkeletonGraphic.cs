// Stands in for the Spine runtime's Spine.Unity.SkeletonGraphic: a UI graphic that plays a skeleton. Nothing is drawn;
// it keeps its skeleton, skin and animation state and advances the state on game time while active.
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
	public class SkeletonGraphic : MaskableGraphic
	{
		// typed by the older global name: it takes an asset of either name and reads back into the older name
		public global::SkeletonDataAsset skeletonDataAsset;
		public string initialSkinName;
		public bool freeze;

		Skeleton skeleton;
		AnimationState state;

		public Skeleton Skeleton
		{
			get
			{
				Initialize(false);
				return skeleton;
			}
		}

		// the skeleton's data (none without data)
		public SkeletonData SkeletonData
		{
			get
			{
				Initialize(false);
				return skeleton == null ? null : skeleton.Data;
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

		protected override void Awake()
		{
			base.Awake();
			Initialize(false);
		}

		// Builds the skeleton and state from skeletonDataAsset (again when overwrite); none without data.
		public void Initialize(bool overwrite)
		{
			if (skeleton != null && !overwrite)
			{
				return;
			}
			Clear();
			if (skeletonDataAsset == null)
			{
				return;
			}
			skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(false));
			skeleton.skinName = initialSkinName;
			state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
		}

		public void Clear()
		{
			skeleton = null;
			state = null;
		}

		void Update()
		{
			if (freeze || state == null)
			{
				return;
			}
			state.Update(Time.deltaTime);
		}
	}
}
