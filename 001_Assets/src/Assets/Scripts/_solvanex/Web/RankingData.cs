using Cook2Network;

/// <summary>
/// 랭킹 이벤트 하나 (서버 TRankingData 를 WebGlobal 이 옮겨 담는다; CKUserData.m_pRankingData)
/// </summary>
public class RankingData
{
	public int List_Index;							// 받은 목록 안의 순서
	public ulong RankingUniqueId;
	public RankingType RankingType;
	public RankingSizeType RankingSizeType;
	public PlantSpecialtyType Specialty;
	public long StartDateTicks;
	public long EndDateTicks;
	public string DelegateResourceName;
	public string DescriptionResourceName;
	public string DecoResourceName;
	public string DescriptionURL;
	public string PointRewardURL;
	public string RankRewardURL;
	public string PopupRUL;							// 팝업 UI URL
	public int PlantationType;
}
