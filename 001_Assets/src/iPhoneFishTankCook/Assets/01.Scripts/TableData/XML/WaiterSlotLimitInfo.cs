using System;
using System.Collections.Generic;
using System.Xml;

// ----------------------------------------------------------
// 웨이터칸 제한 정보
// 웨이터칸 확장은 아래 제한 칸을 충족시키지 못할 경우 확장이
// 불가능 하다.
//
// 웨이터칸 확장 경우는 총 2가지가 있다.
// 1. 제한칸 충족 후 칸 구입.
// 2. 구입한 칸이 20칸 이상일때 구입 칸은 자동으로 늘어난다.
// ----------------------------------------------------------

public class XMLWaiterSlotLimitInfoDB : CKBaseTable
{
	public const int DEFAULT_MAX_WAITER_SLOT_COUNT = 20;
 
	/// <summary>
	/// Slot limits are kept in row order, and duplicates stay because rows are added without a key
	/// check.
	/// </summary>
	List<int>		m_pData = new List<int>();
	
	public enum eColumList
	{
		Slot
	}
	
	public XMLWaiterSlotLimitInfoDB()
	{
		m_strFileName = "XMLWaiterSlotLimitInfoDB";
		m_strByteFileName = "ByteWaiterSlotLimitInfoDB";
	}
	
	public override void Initialize()
	{
		m_pData.Clear();
	}
	
	public override bool IsLoadTable()
	{
		if(0 == m_pData.Count)
			return false;
		
		return true;
	}
	
	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if(null == pNode)
			return false;

		m_pData.Add(GetInt(pNode, eColumList.Slot.ToString()));

		return true;
	}
	
	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte)
			return false;
		
		// Clears earlier rows so a reload replaces them rather than appending.
		Initialize();
		
		CKSerializer cCK = new CKSerializer(pByte);
		
		// Layout mirrors GetBytesTable: a count followed by one int per row.
		int iCount = cCK.DeserializeInt();
		
		for(int i = 0; i < iCount; ++i)
		{
			m_pData.Add(cCK.DeserializeInt());
		}
		
		return true;
	}
	
	public override byte[] GetBytesTable()
	{
		if(false == IsLoadTable())
			LoadXML(m_strFileName);
		
		if(false == IsLoadTable())
			return null;
		
		CKSerializer cCK = new CKSerializer();
		
		cCK.Serialize(m_pData.Count);
		foreach (int Slot in m_pData)
		{
			cCK.Serialize(Slot);
		}
		
		return cCK.ByteArray;
	}


	public override System.Collections.ICollection GetData()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		return m_pData;
	}

	// 최대 웨이터칸 수를 리턴.
	public int GetMaxWaiterSlotCount()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		
		// With no rows the result is 20. Otherwise the last row is the maximum whatever its size,
		// so rows 5, 10, 15 give 15 and rows 15, 5 give 5.
		if( m_pData.Count == 0)
			return DEFAULT_MAX_WAITER_SLOT_COUNT;

		// 마지막 슬롯.
		return m_pData[m_pData.Count - 1];
	}
}
