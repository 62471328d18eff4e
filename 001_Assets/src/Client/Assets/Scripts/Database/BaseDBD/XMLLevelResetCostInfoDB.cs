/*
 * Keeps a list of chef level reset costs read from a single Coin column, loaded from XML rows or a
 * packed byte table, and exposes only the first value as the cost.
 */
using System.Collections.Generic;
using System.Xml;

public class XMLLevelResetCostInfoDB : CKBaseTable 
{
    public enum eColumList
    {
        Coin
    }

	public const uint DEFAULT_CHEF_LEVEL_RESET_COST = 100000;


	/// <summary>
	/// Rows are appended in load order with no duplicate check, and only index 0 is read by
	/// GetChefLevelResetCost.
	/// </summary>
	List<uint> m_pData = new List<uint>();

	public XMLLevelResetCostInfoDB()
	{
		m_strFileName = "XMLLevelResetCostInfoDB";
		m_strByteFileName = "ByteLevelResetCostInfoDB";
	}

	public override void        Initialize() 
	{
		m_pData.Clear();
	}

	public override bool        IsLoadTable()
	{
		if (0 == m_pData.Count)
			return false;
		else
			return true;
	}

	public override bool?      LoadXMLTable(XmlNode pNode) 
	{
		if (null == pNode)
			return false;

		AddData(GetuInt(pNode, eColumList.Coin.ToString()));
		return true;
	}

	public override bool?      LoadBytesTable(byte[] pByte)
	{
		if (null == pByte)
			return false;

		Initialize();

		CKSerializer pSerializer = new CKSerializer(pByte);

		// The layout is a count followed by that many uint values, matching what GetBytesTable
		// writes.
		int iKeyCount = pSerializer.DeserializeInt();
		for (int i=0; i<iKeyCount; ++i)
		{
			AddData(pSerializer.DeserializeuInt());
		}

		return true;
	}

	public override byte[]      GetBytesTable()
	{
		if (false == IsLoadTable())
			LoadXML(m_strFileName);
		if (false == IsLoadTable())
			return null;

		CKSerializer pSerializer = new CKSerializer();

		pSerializer.Serialize(m_pData.Count);
		foreach (var pData in m_pData)
		{
			pSerializer.Serialize(pData);
		}

		return pSerializer.ByteArray;
	}

	void AddData(uint iValue)
	{
		m_pData.Add(iValue);
	}

	public override System.Collections.ICollection GetData()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		return m_pData;
	}

	public uint       GetChefLevelResetCost()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		// If the table is still empty after the byte load attempt, DEFAULT_CHEF_LEVEL_RESET_COST
		// is returned instead.
		if (0 < m_pData.Count)
			return m_pData[0];

		return DEFAULT_CHEF_LEVEL_RESET_COST;
	}
}
