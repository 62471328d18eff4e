/*
 * Groups package rows by PackageGroupID, with each ID owning a list of unit entries. Unlike the
 * other tables, repeated IDs are collected, not rejected. Byte data nests a row list under each
 * group key, and lookups load the byte file on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class PackageGroupInfo
{
	public uint m_PackageGroupID;
	public int m_UnitType;
	public uint m_UnitID;
	public int m_UnitCount;
}

public class XMLPackageGroupInfoDB : CKBaseTable
{
	public enum eColumList
	{
		PackageGroupID=0, 
		Unit_Type, 
		Unit_ID, 
		Unit_Count, 
	}

	/// <summary>
	/// Each list keeps its rows in insertion order.
	/// </summary>
	Dictionary<uint, List<PackageGroupInfo>> m_pData = new Dictionary<uint, List<PackageGroupInfo>>();

	public XMLPackageGroupInfoDB()
	{
		m_strFileName		= "XMLPackageGroupInfoDB";
		m_strByteFileName 	= "BytePackageGroupInfoDB";
	}

	public override void Initialize()
	{
		m_pData.Clear();
	}

	public override bool IsLoadTable()
	{
		return (0 != m_pData.Count);
	}
	
	/// <summary>
	/// Appends one row to its group's list; two nodes with ID 5 leave m_pData[5] holding both.
	/// </summary>
	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if(null == pNode) return false;
		PackageGroupInfo pData = new PackageGroupInfo();

		pData.m_PackageGroupID = GetuInt(pNode, eColumList.PackageGroupID.ToString());
		pData.m_UnitType = GetInt(pNode, eColumList.Unit_Type.ToString());
		pData.m_UnitID = GetuInt(pNode, eColumList.Unit_ID.ToString());
		pData.m_UnitCount = GetInt(pNode, eColumList.Unit_Count.ToString());

		AddData(pData.m_PackageGroupID, pData);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte) return false;
		Initialize();
		CKSerializer pSerializer = new CKSerializer(pByte);
		int iNum = pSerializer.DeserializeInt();
		for(int i = 0; i < iNum; i++)
		{
			uint iKey = pSerializer.DeserializeuInt();
			// Each group carries its own row count, read before its rows.
			int iSubNum = pSerializer.DeserializeInt();
			for (int j= 0; j< iSubNum; ++j)
			{
				PackageGroupInfo pData = new PackageGroupInfo();
				pData.m_PackageGroupID = pSerializer.DeserializeuInt();
				pData.m_UnitType = pSerializer.DeserializeInt(); 
				pData.m_UnitID = pSerializer.DeserializeuInt(); 
				pData.m_UnitCount = pSerializer.DeserializeInt(); 
				AddData(iKey, pData);
			}
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if(false == IsLoadTable())
			LoadXML(m_strFileName);
		if(false == IsLoadTable()) return null;
		CKSerializer pSerializer = new CKSerializer();
		// This is the number of groups, not rows. For example, one group with two rows writes 1,
		// then key 5, then 2, then 8 field values.
		pSerializer.Serialize(m_pData.Count);
		foreach(KeyValuePair<uint, List<PackageGroupInfo>> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			int iSubNum = itData.Value.Count;
			pSerializer.Serialize(iSubNum);
			for(int j = 0; j < iSubNum; j++)
			{
				pSerializer.Serialize(itData.Value[j].m_PackageGroupID);
				pSerializer.Serialize(itData.Value[j].m_UnitType);
				pSerializer.Serialize(itData.Value[j].m_UnitID);
				pSerializer.Serialize(itData.Value[j].m_UnitCount);
			}
		}
		return pSerializer.ByteArray;
	}

	void AddData(uint iKey, PackageGroupInfo pData)
	{
		// The list is created on a key's first row, so every stored list has at least one entry.
		if(false == m_pData.ContainsKey(iKey))
		{
			m_pData.Add(iKey, new List<PackageGroupInfo>());
		}		
		m_pData[iKey].Add(pData);
	}
	
	public override ICollection GetData()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}
	public Dictionary<uint, List<PackageGroupInfo>> GetContainer()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}

	public List<PackageGroupInfo> GetInfo(uint iKey)
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		// A miss returns a new empty list that is not stored, so adding to it has no effect on the
		// table.
		if(false == m_pData.ContainsKey(iKey))
			return new List<PackageGroupInfo>();
		return m_pData[iKey];
	}
}
