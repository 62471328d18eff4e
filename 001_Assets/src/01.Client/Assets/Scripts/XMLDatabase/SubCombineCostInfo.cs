// XMLSubCombineCostInfoDB 한 줄 (레어 별 보조 합성 비용)
public class SubCombineCostInfo
{
	public uint uiRareStar;
	public uint uiCoin;
}
