// XMLUrlInfoDB 한 줄 (약관, 상점, FAQ, 시리얼, 채팅 주소)
public class URLInfo
{
	public string m_URLProvision1;
	public string m_URLProvision2;
	public string m_URLShop1;
	public string m_URLShop2;
	public string m_URLShop3;
	public string m_URLFAQ;
	public string m_URLSerial;
	public string m_URLChat;
}
