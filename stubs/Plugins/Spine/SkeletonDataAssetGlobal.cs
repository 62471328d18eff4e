// Stands in for the older Spine-Unity runtime's SkeletonDataAsset in the global namespace (before it moved to Spine.Unity):
// the skeleton asset; the art is not here, so it is blank data, holding only the animations the host says it holds. Spine.Unity.SkeletonDataAsset is the same asset under its new name.
using Spine;
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
	SkeletonData skeletonData;
	AnimationStateData stateData;

	static readonly System.Collections.Generic.Dictionary<string, string> s_Animations = new System.Collections.Generic.Dictionary<string, string>();

	/// <summary>Host-facing (not Spine's API): the animations the skeleton asset of that name holds and their lengths, as its
	/// data says ("name seconds name seconds ..."); any other animation played on it lasts SkeletonData.PlainDuration.</summary>
	public static void RegisterAnimations(string assetName, string animations)
	{
		s_Animations[assetName] = animations;
	}

	public SkeletonData GetSkeletonData(bool quiet)
	{
		if (skeletonData == null)
		{
			skeletonData = new SkeletonData();
			string animations;
			if (s_Animations.TryGetValue(name ?? "", out animations))
			{
				string[] parts = animations.Split(' ');
				for (int i = 0; i + 1 < parts.Length; i += 2)
				{
					skeletonData.Animations.Add(new Spine.Animation(parts[i], float.Parse(parts[i + 1], System.Globalization.CultureInfo.InvariantCulture)));
				}
			}
		}
		return skeletonData;
	}

	public AnimationStateData GetAnimationStateData()
	{
		if (stateData == null)
		{
			stateData = new AnimationStateData(GetSkeletonData(true));
		}
		return stateData;
	}
}
