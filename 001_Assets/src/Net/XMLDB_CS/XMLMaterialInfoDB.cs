/*
 * Holds material records keyed by uint in one dictionary, filled either one XML node at a time or
 * all at once from a byte blob, and turned back into that blob. GetData and GetInfo load the byte
 * file on first use, while GetBytesTable reads the XML file when empty, so the XML path produces
 * the byte format and the byte path serves lookups. "Loaded" only means the dictionary is
 * non-empty, so a table that yields no rows is loaded again on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class XMLMaterialInfoDB : CKBaseTable
{
	/// <summary>
	/// Each member name, through ToString, is the XML column read for one field, so renaming a
	/// member changes which column is read; the numbers play no part in the lookup.
	/// </summary>
	public enum eColumList
	{
		MaterialID = 0,
		Specialty = 1,
		RareHarvest = 2,
		HarvestTime = 3,
		MoneyType = 4,
		ResalePrice = 5,
		Size_min = 6,
		Size_max = 7,
		StringID_Name = 8,
		StringID_Description = 9,
		Second_Size = 10,
		Third_Size = 11,
		ResourceName = 12,
	}
	
	Dictionary<uint, MaterialData> m_pData = new Dictionary<uint, MaterialData>();//테이블 컨테이너

	public XMLMaterialInfoDB()
	{
		m_strFileName		= "XMLMaterialInfoDB";
		m_strByteFileName 	= "ByteMaterialInfoDB";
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
	/// Reads one node into one record keyed by its MaterialID. It does not clear the table, so
	/// repeated calls build it up. Specialty and MoneyType arrive as ints and become enums through
	/// CKHard, and Specialty lands in tag. The result is false only for a null node.
	/// </summary>
	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if(null == pNode) return false;
		MaterialData pData = new MaterialData();

		pData.id = GetuInt(pNode, eColumList.MaterialID.ToString());
		pData.tag = CKHard.GetPlantationTag(GetInt(pNode, eColumList.Specialty.ToString()));
		pData.rareHarvest = GetBool(pNode, eColumList.RareHarvest.ToString());
		pData.harvestTime = GetInt(pNode, eColumList.HarvestTime.ToString());
		pData.moneyType = CKHard.GetGoodsType(GetInt(pNode, eColumList.MoneyType.ToString()));
		pData.sellPrice = GetInt(pNode, eColumList.ResalePrice.ToString());
		pData.minSize = GetInt(pNode, eColumList.Size_min.ToString());
		pData.maxSize = GetInt(pNode, eColumList.Size_max.ToString());
		pData.nameStringID = GetuInt(pNode, eColumList.StringID_Name.ToString());
		pData.descriptionStringID = GetuInt(pNode, eColumList.StringID_Description.ToString());
		pData.secondSize = GetFloat(pNode, eColumList.Second_Size.ToString());
		pData.thirdSize = GetFloat(pNode, eColumList.Third_Size.ToString());
		pData.resourceName = GetStr(pNode, eColumList.ResourceName.ToString());

		AddData(pData.id, pData);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte) return false;
		// Clearing first makes a byte load replace the whole table instead of merging with rows
		// already present.
		Initialize();
		CKSerializer pSerializer = new CKSerializer(pByte);
		int iNum = pSerializer.DeserializeInt();
		for(int i = 0; i < iNum; i++)
		{
			// This stored key, not pData.id, decides where the record goes; the reads below must
			// follow GetBytesTable's write order exactly, or every later value shifts.
			uint iKey = pSerializer.DeserializeuInt();
			MaterialData pData = new MaterialData();

			pData.id = pSerializer.DeserializeuInt();
			pData.tag = CKHard.GetPlantationTag(pSerializer.DeserializeInt());
			pData.rareHarvest = pSerializer.DeserializeBool();
			pData.harvestTime = pSerializer.DeserializeInt();
			pData.moneyType = CKHard.GetGoodsType(pSerializer.DeserializeInt());
			pData.sellPrice = pSerializer.DeserializeInt();
			pData.minSize = pSerializer.DeserializeInt();
			pData.maxSize = pSerializer.DeserializeInt();
			pData.nameStringID = pSerializer.DeserializeuInt();
			pData.descriptionStringID = pSerializer.DeserializeuInt();
			pData.secondSize = pSerializer.DeserializeFloat();
			pData.thirdSize = pSerializer.DeserializeFloat();
			pData.resourceName = pSerializer.DeserializeString();

			AddData(iKey, pData);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if(false == IsLoadTable())
			LoadXML(m_strFileName);
		// Null means the XML read still left the dictionary empty.
		if(false == IsLoadTable()) return null;
		CKSerializer pSerializer = new CKSerializer();
		// Layout is the row count, then per row the key and thirteen fields, with enums written as
		// ints; two rows give one count followed by 2 × 14 values.
		pSerializer.Serialize(m_pData.Count);
		foreach(KeyValuePair<uint, MaterialData> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			pSerializer.Serialize(itData.Value.id);
			pSerializer.Serialize((int)itData.Value.tag);
			pSerializer.Serialize(itData.Value.rareHarvest);
			pSerializer.Serialize(itData.Value.harvestTime);
			pSerializer.Serialize((int)itData.Value.moneyType);
			pSerializer.Serialize(itData.Value.sellPrice);
			pSerializer.Serialize(itData.Value.minSize);
			pSerializer.Serialize(itData.Value.maxSize);
			pSerializer.Serialize(itData.Value.nameStringID);
			pSerializer.Serialize(itData.Value.descriptionStringID);
			pSerializer.Serialize(itData.Value.secondSize);
			pSerializer.Serialize(itData.Value.thirdSize);
			pSerializer.Serialize(itData.Value.resourceName);
		}
		return pSerializer.ByteArray;
	}

	void AddData(uint iKey, MaterialData pData)
	{
		// A repeated key keeps the first record and drops the new one; the error is logged only
		// when SelectServerSetting.m_ShowLog is set.
		if(true == m_pData.ContainsKey(iKey))
		{
			if(SelectServerSetting.m_ShowLog)
				UnityEngine.Debug.LogError(String.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
			return;
		}
		m_pData.Add(iKey, pData);
	}
	
	public override ICollection GetData()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		// The live dictionary is returned, so caller changes alter the table itself.
		return m_pData;
	}

	public MaterialData GetInfo(uint iKey)
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		// A miss returns a freshly built MaterialData instead of null, and nothing is stored under
		// that key.
		if(false == m_pData.ContainsKey(iKey))
			return new MaterialData();
		return m_pData[iKey];
	}
}
