// XMLLevelDataInfoDB 한 줄 (레스토랑 레벨)
public class LevelDataInfo
{
	public uint Level;
	public int  MaxVital;
	public int  MaxCooking;
	public int  MaxStoveCount;
	public uint StringIndex;
	public uint StringIndex2;
}
