/*
 * Defines per-object boost options and a table of them keyed by object ID. Records arrive one XML
 * node at a time or all at once from a byte blob, and GetBytesTable writes that blob in the same
 * field order. Lookups load the byte file on first use, and GetBytesTable loads the XML file when
 * empty. An empty dictionary counts as not loaded, so loading is retried until rows exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Cook2;

public class ObjectOptionInfo
{
	public uint ObjectID;
	/// <summary>
	/// Kept as the raw column text; nothing here parses it as a date.
	/// </summary>
	public string ExpiryDate;
	public float BoostFlavor;
	public CRecipeCategory TargetCategory;
	public CRecipeFoodCategory TargetFoodCategory;
	public int TargetThemeID;
	public int BoostVital;
	public int BoostCook;
	public float BoostSpeed;
	public int BoostReputation;
	public float BoostCooltime;
}

public class XMLObjectOptionInfoDB : CKBaseTable
{
	/// <summary>
	/// Member names are the XML column names looked up through ToString. The numbers do not affect
	/// the lookup.
	/// </summary>
	public enum eColumList
	{
		CobjectID = 0,
		ExpiryDate = 1,
		Boost_Flavor = 2,
		BF_Target_Main = 3,
		BF_Target_Food = 4,
		BF_Target_Theme = 5,
		Boost_Vital = 6,
		Boost_Cook = 7,
		Boost_Speed = 8,
		Boost_Reputation = 9,
		Boost_Cooltime = 10,
	}

	Dictionary<uint, ObjectOptionInfo> m_pData = new Dictionary<uint, ObjectOptionInfo>();

	public XMLObjectOptionInfoDB()
	{
		m_strFileName		= "XMLObjectOptionInfoDB";
		m_strByteFileName 	= "ByteObjectOptionInfoDB";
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
	/// Reads one node without clearing the table. The three BF_Target columns feed TargetCategory
	/// and TargetFoodCategory through CKHard, and TargetThemeID as a plain int. The result is false
	/// only for a null node.
	/// </summary>
	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if(null == pNode) return false;
		ObjectOptionInfo pData = new ObjectOptionInfo();

		pData.ObjectID = GetuInt(pNode, eColumList.CobjectID.ToString());
		pData.ExpiryDate = GetStr(pNode, eColumList.ExpiryDate.ToString());
		pData.BoostFlavor = GetFloat(pNode, eColumList.Boost_Flavor.ToString());
		pData.TargetCategory = CKHard.GetRecipeCategory(GetInt(pNode, eColumList.BF_Target_Main.ToString()));
		pData.TargetFoodCategory = CKHard.GetRecipeFoodCategory(GetInt(pNode, eColumList.BF_Target_Food.ToString()));
		pData.TargetThemeID = GetInt(pNode, eColumList.BF_Target_Theme.ToString());
		pData.BoostVital = GetInt(pNode, eColumList.Boost_Vital.ToString());
		pData.BoostCook = GetInt(pNode, eColumList.Boost_Cook.ToString());
		pData.BoostSpeed = GetFloat(pNode, eColumList.Boost_Speed.ToString());
		pData.BoostReputation = GetInt(pNode, eColumList.Boost_Reputation.ToString());
		pData.BoostCooltime = GetFloat(pNode, eColumList.Boost_Cooltime.ToString());

		AddData(pData.ObjectID, pData);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte) return false;
		// Clearing first makes the byte blob replace any rows already loaded.
		Initialize();
		CKSerializer pSerializer = new CKSerializer(pByte);
		int iNum = pSerializer.DeserializeInt();
		for(int i = 0; i < iNum; i++)
		{
			// Insertion uses this key rather than ObjectID. The reads below must match
			// GetBytesTable's write order field for field.
			uint iKey = pSerializer.DeserializeuInt();
			ObjectOptionInfo pData = new ObjectOptionInfo();

			pData.ObjectID = pSerializer.DeserializeuInt();
			pData.ExpiryDate = pSerializer.DeserializeString();
			pData.BoostFlavor = pSerializer.DeserializeFloat();
			pData.TargetCategory = CKHard.GetRecipeCategory(pSerializer.DeserializeInt());
			pData.TargetFoodCategory = CKHard.GetRecipeFoodCategory(pSerializer.DeserializeInt());
			pData.TargetThemeID = pSerializer.DeserializeInt();
			pData.BoostVital = pSerializer.DeserializeInt();
			pData.BoostCook = pSerializer.DeserializeInt();
			pData.BoostSpeed = pSerializer.DeserializeFloat();
			pData.BoostReputation = pSerializer.DeserializeInt();
			pData.BoostCooltime = pSerializer.DeserializeFloat();

			AddData(iKey, pData);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if(false == IsLoadTable())
			LoadXML(m_strFileName);
		if(false == IsLoadTable()) return null;
		CKSerializer pSerializer = new CKSerializer();
		// Layout is the count, then per row the key and eleven fields, with both recipe enums
		// written as ints. That makes 12 values per row.
		pSerializer.Serialize(m_pData.Count);
		foreach(KeyValuePair<uint, ObjectOptionInfo> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			pSerializer.Serialize(itData.Value.ObjectID);
			pSerializer.Serialize(itData.Value.ExpiryDate);
			pSerializer.Serialize(itData.Value.BoostFlavor);
			pSerializer.Serialize((int)itData.Value.TargetCategory);
			pSerializer.Serialize((int)itData.Value.TargetFoodCategory);
			pSerializer.Serialize(itData.Value.TargetThemeID);
			pSerializer.Serialize(itData.Value.BoostVital);
			pSerializer.Serialize(itData.Value.BoostCook);
			pSerializer.Serialize(itData.Value.BoostSpeed);
			pSerializer.Serialize(itData.Value.BoostReputation);
			pSerializer.Serialize(itData.Value.BoostCooltime);
		}
		return pSerializer.ByteArray;
	}

	void AddData(uint iKey, ObjectOptionInfo pData)
	{
		// Later rows with an already-used key are discarded; the log line depends on
		// SelectServerSetting.m_ShowLog.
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
		return m_pData;
	}
	/// <summary>
	/// Same dictionary instance as GetData, so callers share and can modify the table.
	/// </summary>
	public Dictionary<uint, ObjectOptionInfo> GetContainer()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}

	public ObjectOptionInfo GetInfo(uint iKey)
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		// Unknown keys yield a fresh ObjectOptionInfo instead of null, and that instance is not
		// stored.
		if(false == m_pData.ContainsKey(iKey))
			return new ObjectOptionInfo();
		return m_pData[iKey];
	}
}
