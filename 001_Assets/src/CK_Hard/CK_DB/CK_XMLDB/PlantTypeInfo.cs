// XMLPlantTypeInfoDB 한 줄 (도구별 농장 모양)
public class PlantTypeInfo
{
	public uint          id;
	public PlantationTag type;
	public string        eventResourceName;
	public string        normalResourceName;
	public string        harvestResourceName;
	public string        toolIconName;
	public string        openSound;
}
