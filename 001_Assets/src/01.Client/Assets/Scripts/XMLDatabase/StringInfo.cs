// XMLStringInfoDB 한 줄 (문자열)
public class StringInfo
{
	public uint   Index;
	public string DataToJP;
	public string DataToKR;
}
