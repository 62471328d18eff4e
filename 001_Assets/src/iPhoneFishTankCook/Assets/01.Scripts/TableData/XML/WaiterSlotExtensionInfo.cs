/*
 * Holds waiter slot extension cost rows (Ruby, AddRuby) in a dictionary, filled per XML node or
 * from a count-prefixed byte blob and serialized back in that same layout. Accessors load the byte
 * file on demand when the dictionary is empty. The two "first" helpers return whatever entry the
 * dictionary enumeration yields first.
 */
using System;
using System.Collections.Generic;
using System.Xml;


// ----------------------------------------------------------
// 웨이터 칸 확장 비용 정보
// ----------------------------------------------------------
public class WaiterSlotExtensionInfo {
	public int m_Ruby;
	public int m_AddRuby;

}

public class XMLWaiterSlotExtensionInfoDB : CKBaseTable
{
	/// <summary>
	/// An empty dictionary is treated as not loaded by IsLoadTable.
	/// </summary>
	Dictionary<int, WaiterSlotExtensionInfo>		m_pData = new Dictionary<int, WaiterSlotExtensionInfo>();

	public enum eColumList
	{
		Ruby, // 웨이터 슬롯 구입 비용
		AddRuby // 웨이터 슬롯 추가 비용
	}

	public XMLWaiterSlotExtensionInfoDB()
	{
		m_strFileName = "XMLWaiterSlotExtensionInfoDB";
		m_strByteFileName = "ByteWaiterSlotExtensionInfoDB";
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

		WaiterSlotExtensionInfo pData = new WaiterSlotExtensionInfo();			
		
		pData.m_Ruby = GetInt(pNode, eColumList.Ruby.ToString());
		pData.m_AddRuby = GetInt(pNode, eColumList.AddRuby.ToString());

		// Rows are keyed by their Ruby cost. Two rows sharing a cost collide, so (100, 10)
		// followed by (100, 20) keeps only (100, 10).
		AddData(pData.m_Ruby, pData);

		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte)
			return false;

		// Clearing first makes this load replace any earlier contents instead of merging with
		// them.
		Initialize();

		CKSerializer cCK = new CKSerializer(pByte);

		int iCount = cCK.DeserializeInt();

		for(int i = 0; i < iCount; ++i)
		{
			// The stored key is read separately and is not checked against the m_Ruby value that
			// follows.
			int Key = cCK.DeserializeInt();

			WaiterSlotExtensionInfo pData = new WaiterSlotExtensionInfo();

			pData.m_Ruby = cCK.DeserializeInt();
			pData.m_AddRuby = cCK.DeserializeInt();
			
			AddData(Key, pData);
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

		// The layout is the count, then key, Ruby and AddRuby for each row, matching
		// LoadBytesTable.
		cCK.Serialize(m_pData.Count);
		foreach (KeyValuePair<int, WaiterSlotExtensionInfo> Pair in m_pData)
		{
			cCK.Serialize(Pair.Key);
			cCK.Serialize(Pair.Value.m_Ruby);
			cCK.Serialize(Pair.Value.m_AddRuby);
		}

		return cCK.ByteArray;
	}

	void AddData(int iKey, WaiterSlotExtensionInfo pData)
	{
		if(m_pData.ContainsKey(iKey) == true)
		{
			// Duplicates are skipped, and the message appears only when m_ShowLog is on.
			if( SelectServerSetting.m_ShowLog ) {
				UnityEngine.Debug.LogError("XML중복키 발견!!! (XML : " + m_strFileName + ", iKey : " + iKey + ")");
			}
			return;
		}

		m_pData.Add(iKey, pData);
	}

	public override System.Collections.ICollection GetData()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		return m_pData;
	}


	public WaiterSlotExtensionInfo GetInfo(int iKey)
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		if( false == m_pData.ContainsKey(iKey) )
			return new WaiterSlotExtensionInfo();

		return m_pData[iKey];
	}

	public Dictionary<int, WaiterSlotExtensionInfo> GetContainer()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		return m_pData;
	}

	//---------------------------
	// 처음슬롯 확장 비용
	//---------------------------
	public WaiterSlotExtensionInfo GetFirstWaiterSlotExtensionInfo()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		if( m_pData != null && m_pData.Count > 0)
		{
			// The loop returns on its first pass, so the result is the first value in dictionary
			// enumeration order.
			foreach(WaiterSlotExtensionInfo SlotExtensionInfo in m_pData.Values)
			{
				return SlotExtensionInfo;
			}
		}
		
		// Reached only when the table is still empty after the load attempt.
		return null;
	}

	public int GetFirstWaiterSlotExtensionCost()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		
		if( m_pData != null && m_pData.Count > 0)
		{
			foreach(WaiterSlotExtensionInfo SlotExtensionInfo in m_pData.Values)
			{
				return SlotExtensionInfo.m_Ruby;
			}
		}
		
		// An empty table gives a cost of 0 here, while GetFirstWaiterSlotExtensionInfo gives null.
		return 0;
	}
}
