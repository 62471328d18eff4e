/*
 * Serializable container for one ranking's details: the player's rank, points and team, reward and
 * material ids, total and max points, a reward flag, and lists of detail rows, delivery event
 * parts and point-reward entries.
 */
using System.Collections.Generic;
using Cook2Network;
using GameProtocol;


[System.Serializable]
public class RankingDetailData
{
    public uint HunterId;
    public PlantSpecialtyType Specialty;
    public RankingSizeType SizeType;
    public int MyRanking;
    public long MyPoint;
    public int MyTeam;
    public uint AchieveRewardPointId;
    public uint RewardRankId;
    public uint TeamRewardRankId;
    public uint MaterialId;
    public long TotalPoint;
    public long MaxPoint;
    public bool IsReward;
    /// <summary>
    /// The lists start empty rather than null, so a new instance can be iterated before it is
    /// filled.
    /// </summary>
    public List<TRankingDetailData> RankingDetailDataList = new List<TRankingDetailData>();
    public List<DeliveryEventPart> DeliveryEventPartList = new List<DeliveryEventPart>();
    public List<int> m_IsPointRewardList = new List<int>();
}
