// XMLQuestInfoDB 한 줄 (퀘스트)
public class CQuestData
{
	public uint   Id;
	public int    Active;
	public string StartTime;
	public string EndTime;
	public uint   Day;
	public uint   StartLevel;
	public uint   EndLevel;
	public uint   RequireQuest;
	public uint   Order;
	public uint   Rate;
	public uint   Kind;
	public uint   NameIndex;
	public int    TimeLimit;
	public int    QuestType;
	public int    Data;
	public int    Count;
	public uint   StartWord;
	public uint   EndWord;
	public uint   FailWord;
	public uint   CompleteMoneyType;
	public uint   Price;
	public uint   ChanceId;
	public uint   NextQuest;
	public bool   KeyQuest;
	public int    IsEvent;
}
