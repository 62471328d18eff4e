// XMLThemeInfoDB 한 줄 (인테리어 테마)
public class ThemeInfo
{
	public uint ThemeID;
	public uint NameIndex;
	public int  GMUserID;
}
