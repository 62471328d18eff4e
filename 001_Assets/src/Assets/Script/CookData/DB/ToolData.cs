// XMLToolInfoDB 한 줄 (농장 도구)
public class ToolData
{
	public uint          id;
	public bool          isActive;
	public PlantationTag plantationType;
	public int           order;
	public bool          permanent;
	public float         applyTime;
	public int           addQuantity;
	public float         addRareRate;
	public float         applySizeMin;
	public int           editHarvestGroup;
	public int           editQuantity;
	public uint          nameStringID;
	public uint          descriptionStringID;
	public string        resourceName;
}
