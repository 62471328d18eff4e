using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 이벤트 패널 랭킹 한 줄 (순위, 이름, 포인트, 메달)
/// </summary>
[Serializable]
public class RankInfo
{
	public GameObject game_object;
	public Text text_number;
	public Text user_name;
	public Text user_point;
	public Image ImageMedal;
}
