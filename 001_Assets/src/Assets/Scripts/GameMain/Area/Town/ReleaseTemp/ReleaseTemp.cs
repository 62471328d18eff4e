using UnityEngine;

namespace Cook2.Town
{
	/// <summary>
	/// イベントアイコンの種類
	/// </summary>
	public enum EventIcon
	{
		Mine,		// 鉱山
		Ranch,		// 牧場
		Farm,		// 農場
		Forest,		// 森
		Fishing,	// 釣り
	}

	public enum SynthesisCategory
	{
		/// <summary>
		/// None is minus one, so a default-initialised field reads as Event rather than None.
		/// </summary>
		None = -1,		// 未選択

		Event,
		Jackpot,
		Success,
		Fail,
	}
}
