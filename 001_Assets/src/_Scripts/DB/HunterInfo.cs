// XMLHunterInfoDB 한 줄 (챌린지 손님)
public class HunterInfo
{
	public uint   HunterID;
	public uint   NameIndex;
	public string ResourcePathOfStart;
	public string ResourcePathOfFinish;
	public string ResourceNameSpeechBubble;
}
