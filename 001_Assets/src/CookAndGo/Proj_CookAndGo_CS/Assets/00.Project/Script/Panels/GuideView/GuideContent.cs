// 가이드 항목 (제목, 설명) : XMLGuideCategoryInfoDB 한 줄
public class GuideContent : Cook2.MVC.IModel
{
	public int		ContentID;
	public string	Subject		= string.Empty;
	public string	Description	= string.Empty;
	public bool		UISelected;		// 목록에서 선택된 항목인가
}
