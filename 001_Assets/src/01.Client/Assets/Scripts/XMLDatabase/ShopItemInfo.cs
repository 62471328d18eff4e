// XMLShopItemInfoDB 한 줄 (상점 아이템)
public class ShopItemInfo
{
	public uint   ID;
	public uint   NameIndex;
	public string ResourcePath;
}
