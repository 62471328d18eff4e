//==============================================
// comment : 테이블 매니저의 가챠 테이블 (새 가챠 알림은 유저 레벨을 본다)
//==============================================
public partial class CKTableData
{
	XMLGachaEggInfoDB	m_pGachaEggInfo	= new XMLGachaEggInfoDB();

	partial void AddGachaTable()
	{
		AddTable(m_pGachaEggInfo);
	}

	public GachaEggInfo GetGachaEggInfo(uint iKey)		{ return m_pGachaEggInfo.GetInfo(iKey); }
	public bool IsNewGacha()							{ return m_pGachaEggInfo.IsNewGacha(); }
	public void UpdateGachaAlarm()						{ m_pGachaEggInfo.UpdateGachaAlarm(); }
}
