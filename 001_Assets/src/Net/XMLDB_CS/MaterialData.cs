// XMLMaterialInfoDB 한 줄 (재료)
public class MaterialData
{
	public uint             id;
	public PlantationTag    tag;
	public bool             rareHarvest;
	public int              harvestTime;
	public Cook2.CGoodsType moneyType;
	public int              sellPrice;
	public int              minSize;
	public int              maxSize;
	public uint             nameStringID;
	public uint             descriptionStringID;
	public float            secondSize;
	public float            thirdSize;
	public string           resourceName;
}
