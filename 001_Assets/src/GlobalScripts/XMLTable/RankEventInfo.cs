using System.Collections.Generic;

// XMLRankEventInfoDB 한 줄 (랭킹 이벤트)
public class RankEventInfo
{
	public uint                      RankEventID;
	public string                    StartTime;
	public string                    EndTime;
	public uint                      Kind;
	public uint                      HunterID;
	public uint                      Specialty;
	public uint                      Size;
	public uint                      HungryPoint;
	public uint                      Reward;
	public uint                      TeamReward;
	public uint                      AchieveReward;
	public float                     Hate_Main;
	public CKPair<uint, float>       MainLikeInfo;
	public CKPair<uint, float>       FoodLikeInfo;
	public List<CKPair<uint, float>> ThemeLikeInfo;
	public List<CKPair<uint, float>> RecipeLikeInfo;
	public uint                      StartScript;
	public uint                      EndScript;
}
