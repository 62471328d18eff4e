//==============================================
// comment : 테이블 매니저의 웨이터칸 제한 테이블 (표에 없으면 기본 20칸)
//==============================================
public partial class CKTableData
{
	XMLWaiterSlotLimitInfoDB	m_pWaiterSlotLimitInfo	= new XMLWaiterSlotLimitInfoDB();

	public int GetMaxWaiterSlotCount()					{ return m_pWaiterSlotLimitInfo.GetMaxWaiterSlotCount(); }
}
