/*
 * Holds chef talent rows keyed by talent id, filled one XML node at a time or in bulk from a byte
 * blob, and able to write itself back out as that blob. Both load paths funnel entries through
 * AddData, which keeps the first entry for any key. GetBytesTable writes a count, then each key
 * followed by its fields, and LoadBytesTable reads them back in exactly that order, so the two
 * must change together. Readers call GetData or GetInfo, which load the byte file on demand when
 * the table is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class XMLChefTalentInfoDB : CKBaseTable
{
	/// <summary>
	/// Each member's name, taken through ToString, is the column name looked up in LoadXMLTable, so
	/// renaming a member changes which column is read.
	/// </summary>
	public enum eColumList
	{
		Talent,
		Specialty,
		HarvestEachID,
		HarvestEachRare,
		ChanceValue,
		StringID_Name,
		StringID_Description,
		ResourceName
	}

	private Dictionary<uint, ChefTalentData> m_pData = new Dictionary<uint, ChefTalentData>();

	public XMLChefTalentInfoDB()
	{
		m_strFileName = "XMLChefTalentInfoDB";
		m_strByteFileName = "ByteChefTalentInfoDB";
	}

	public override void Initialize()
	{
		m_pData.Clear();
	}

	public override bool IsLoadTable()
	{
		// An empty dictionary counts as not loaded, so a source with no rows is reloaded on every
		// access.
		return 0 != m_pData.Count;
	}

	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if (pNode == null)
		{
			return false;
		}
		ChefTalentData chefTalentData = new ChefTalentData();
		chefTalentData.id = GetuInt(pNode, eColumList.Talent.ToString());
		chefTalentData.specialty = CKHard.GetPlantationTag(GetInt(pNode, eColumList.Specialty.ToString()));
		chefTalentData.harvestNormalID = GetInt(pNode, eColumList.HarvestEachID.ToString());
		chefTalentData.harvestRareID = GetInt(pNode, eColumList.HarvestEachRare.ToString());
		chefTalentData.chanceValue = GetInt(pNode, eColumList.ChanceValue.ToString());
		chefTalentData.nameStringID = GetuInt(pNode, eColumList.StringID_Name.ToString());
		chefTalentData.descriptionStringID = GetuInt(pNode, eColumList.StringID_Description.ToString());
		chefTalentData.resourceName = GetStr(pNode, eColumList.ResourceName.ToString());
		// The talent id doubles as the key here, so a later row with the same id is dropped by
		// AddData.
		AddData(chefTalentData.id, chefTalentData);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if (pByte == null)
		{
			return false;
		}
		// Clearing first makes a byte load replace the whole table, whereas LoadXMLTable only adds
		// to it.
		Initialize();
		CKSerializer cKSerializer = new CKSerializer(pByte);
		int i = cKSerializer.DeserializeInt();
		for (int j = 0; j < i; j++)
		{
			// The key is stored apart from id; a blob written by GetBytesTable from XML-loaded
			// data has the two equal.
			uint iKey = cKSerializer.DeserializeuInt();
			ChefTalentData chefTalentData = new ChefTalentData();
			chefTalentData.id = cKSerializer.DeserializeuInt();
			chefTalentData.specialty = CKHard.GetPlantationTag(cKSerializer.DeserializeInt());
			chefTalentData.harvestNormalID = cKSerializer.DeserializeInt();
			chefTalentData.harvestRareID = cKSerializer.DeserializeInt();
			chefTalentData.chanceValue = cKSerializer.DeserializeInt();
			chefTalentData.nameStringID = cKSerializer.DeserializeuInt();
			chefTalentData.descriptionStringID = cKSerializer.DeserializeuInt();
			chefTalentData.resourceName = cKSerializer.DeserializeString();
			AddData(iKey, chefTalentData);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if (!IsLoadTable())
		{
			LoadXML(m_strFileName);
		}
		if (!IsLoadTable())
		{
			return null;
		}
		CKSerializer cKSerializer = new CKSerializer();
		cKSerializer.Serialize(m_pData.Count);
		foreach (KeyValuePair<uint, ChefTalentData> pDatum in m_pData)
		{
			cKSerializer.Serialize(pDatum.Key);
			cKSerializer.Serialize(pDatum.Value.id);
			// specialty is written as its int value and turned back through
			// CKHard.GetPlantationTag on load.
			cKSerializer.Serialize((int)pDatum.Value.specialty);
			cKSerializer.Serialize(pDatum.Value.harvestNormalID);
			cKSerializer.Serialize(pDatum.Value.harvestRareID);
			cKSerializer.Serialize(pDatum.Value.chanceValue);
			cKSerializer.Serialize(pDatum.Value.nameStringID);
			cKSerializer.Serialize(pDatum.Value.descriptionStringID);
			cKSerializer.Serialize(pDatum.Value.resourceName);
		}
		return cKSerializer.ByteArray;
	}

	private void AddData(uint iKey, ChefTalentData pData)
	{
		if (m_pData.ContainsKey(iKey))
		{
			// Duplicates are skipped silently unless SelectServerSetting.m_ShowLog is set.
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
			}
		}
		else
		{
			m_pData.Add(iKey, pData);
		}
	}

	public override ICollection GetData()
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		return m_pData;
	}

	public ChefTalentData GetInfo(uint iKey)
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		if (!m_pData.ContainsKey(iKey))
		{
			// A missing key yields a fresh default ChefTalentData rather than null, so a miss
			// cannot be told apart by a null check.
			return new ChefTalentData();
		}
		return m_pData[iKey];
	}
}
