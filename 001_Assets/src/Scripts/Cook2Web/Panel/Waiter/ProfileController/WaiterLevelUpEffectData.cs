using UnityEngine;


/// <summary>
/// Serializable so entries appear in the Inspector. set_active chooses on or off.
/// </summary>
[System.Serializable]
public class WaiterLevelUpEffectData
{
	public SkeletonGraphic target = null;        // On/Off 할 개체
	public GameObject game_object = null;		// game_object on/off
	public bool set_active = false;			// 켤지 끌지 
	public string ani_name = null;            // 애니이름
	public float ani_play_time = 0.0f;        // 이애니의 재생 시간
}
