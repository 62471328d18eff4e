using System.Collections.Generic;

// 가이드 분류 (분류 이름과 그 항목들)
public class GuideCategory
{
	public int					CategoryIndex;
	public string				Category	= string.Empty;
	public List<GuideContent>	Content		= new List<GuideContent>();
}
