using System.Collections.Generic;

// XMLBasicChallengeInfoDB 한 줄 (기본 챌린지)
public class BasicChallengeInfo
{
	public uint							ID;
	public bool							IsActive;
	public uint							HunterID;
	public uint							HunterTitle;
	public int							StartLevel;
	public int							EndLevel;
	public Cook2.CGoodsType				MoneyType;
	public int							Price;
	public int							ClearPerDay;
	public int							RestrictionCount;
	public int							Exp;
	public int							HungryPoint;
	public float						ChallengeTime;
	public bool							IsHelpRequest;
	public bool							RegisterBoard;
	public Cook2.ContributeInfo		BasicContribute;
	public Cook2.ContributeInfo		HelpContribute;
	public Cook2.ContributeInfo		TopContribute;
	public Cook2.ContributeInfo		LastOrderContribute;
	public uint							ClearCountContribute;
	public float						LikeBlue;
	public float						LikeGreen;
	public float						LikeRed;
	public float						LikeFood1;
	public float						LikeFood2;
	public float						LikeFood3;
	public float						LikeFood4;
	public float						LikeFood5;
	public float						LikeFood6;
	public List<CKPair<uint, float>>	ThemeLikeInfoList;
	public List<CKPair<uint, float>>	RecipeLikeInfoList;
	public uint							EndDescription;
}
