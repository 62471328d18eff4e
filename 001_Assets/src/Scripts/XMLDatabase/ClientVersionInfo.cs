// XMLClientVersionInfoDB 한 줄 (클라이언트 버전, 빌드 번호, 서비스 모드, 공지 레벨)
public class ClientVersionInfo
{
	public string	ClientVersion	= string.Empty;
	public int		BuildStamp;
	public string	ServiceMode		= string.Empty;
	public int		ShowNoticeLevel;
}
