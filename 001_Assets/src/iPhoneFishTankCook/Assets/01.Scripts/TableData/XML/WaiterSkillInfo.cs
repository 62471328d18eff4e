/*
 * Loads waiter skill rows from XML nodes or from a serialized byte blob into one dictionary keyed
 * by skill id, and can write that dictionary back out as bytes. LoadXMLTable runs once per node
 * and adds one row. LoadBytesTable clears the table and reads count-prefixed records.
 * GetBytesTable fills the table from XML if it is empty, then writes it in the order
 * LoadBytesTable reads it. GetData, GetContainer and GetInfo load the byte file on demand whenever
 * the dictionary is empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;

// ----------------------------------------------------------
// 웨이터 스킬 정보
// ----------------------------------------------------------
public class XMLWaiterSkillInfoDB : CKBaseTable
{
	/// <summary>
	/// Both loaders fill this dictionary. A count of zero means "not loaded", so a source with no
	/// rows is reloaded on every access.
	/// </summary>
	Dictionary<uint, WaiterSkillData>		m_pData = new Dictionary<uint, WaiterSkillData>();
	public enum eColumList
	{
		WaiterSkill, // 아이디
		Minus, // 기획서의 Skill Plus/Minus에 해당하는 값.
             // false여서 기획서에는 Plus라고 명시되어있는 값이지만 실제로는 +, -가 같이 표기되는 값.
		Lv1, // 레벨 1의 효과.
		Lv2, // 레벨 2의 효과.
		Lv3, // 레벨 3의 효과.
		Lv4, // 레벨 4의 효과.
		Lv5, // 레벨 5의 효과.
		Lv6, // 레벨 6의 효과.
		Lv7, // 레벨 7의 효과.
		Lv8, // 레벨 8의 효과.
		Lv9, // 레벨 9의 효과.
		Lv10, // 레벨 10의 효과.
		StringID_Name, // 이름
		StringID_Description, // 효과 설명
		ResourceName // 리소스 경로
	}
	public XMLWaiterSkillInfoDB()
	{
		m_strFileName = "XMLWaiterSkillInfoDB";
		m_strByteFileName = "ByteWaiterSkillInfoDB";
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

		WaiterSkillData pData = new WaiterSkillData();
		
		pData.Id = GetuInt(pNode, eColumList.WaiterSkill.ToString());
		pData.Minus = GetBool(pNode, eColumList.Minus.ToString());
		// The XML path always builds ten levels, with Lv1 through Lv10 stored at indexes 0 through
		// 9.
		pData.Lv = new float[10];
		pData.Lv[0] = GetFloat(pNode, eColumList.Lv1.ToString());
		pData.Lv[1] = GetFloat(pNode, eColumList.Lv2.ToString());
		pData.Lv[2] = GetFloat(pNode, eColumList.Lv3.ToString());
		pData.Lv[3] = GetFloat(pNode, eColumList.Lv4.ToString());
		pData.Lv[4] = GetFloat(pNode, eColumList.Lv5.ToString());
		pData.Lv[5] = GetFloat(pNode, eColumList.Lv6.ToString());
		pData.Lv[6] = GetFloat(pNode, eColumList.Lv7.ToString());
		pData.Lv[7] = GetFloat(pNode, eColumList.Lv8.ToString());
		pData.Lv[8] = GetFloat(pNode, eColumList.Lv9.ToString());
		pData.Lv[9] = GetFloat(pNode, eColumList.Lv10.ToString());
		pData.NameStringId = GetuInt(pNode, eColumList.StringID_Name.ToString());
		pData.DescriptionStringId = GetuInt(pNode, eColumList.StringID_Description.ToString());
		pData.ResourcePath = GetStr(pNode, eColumList.ResourceName.ToString());
		
		// The row is keyed by its own Id, so for a repeated id the first row wins.
		AddData(pData.Id, pData);

		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte)
			return false;

		// Clearing first keeps rows from an earlier load from mixing with this blob.
		Initialize();

		CKSerializer cCK = new CKSerializer(pByte);

		int iCount = cCK.DeserializeInt();

		for(int i = 0; i < iCount; ++i)
		{
			// The key is stored apart from Id. Data written by GetBytesTable from XML has the two
			// equal.
			uint Key = cCK.DeserializeuInt();

			WaiterSkillData pData = new WaiterSkillData();

			pData.Id = cCK.DeserializeuInt();
			pData.Minus = cCK.DeserializeBool();
			// The level count is read from the stream, so the array length follows the data rather
			// than being fixed at ten.
			int cTemp = cCK.DeserializeInt();
			pData.Lv = new float[cTemp];
			for (int ts = 0; ts < cTemp; ++ts)
			{
				pData.Lv[ts] = cCK.DeserializeFloat();
			}
			pData.NameStringId = cCK.DeserializeuInt();
			pData.DescriptionStringId = cCK.DeserializeuInt();
			pData.ResourcePath = cCK.DeserializeString();
			AddData(Key, pData);
		}

		return true;
	}

	public override byte[] GetBytesTable()
	{
		// Export reads the XML source, not the byte file, when nothing is loaded yet.
		if(false == IsLoadTable())
			LoadXML(m_strFileName);

		if(false == IsLoadTable())
			return null;

		CKSerializer cCK = new CKSerializer();

		// The layout per record is key, Id, Minus, level count, each level, name id, description
		// id, then path. It must stay in step with LoadBytesTable.
		cCK.Serialize(m_pData.Count);
		foreach (KeyValuePair<uint, WaiterSkillData> Pair in m_pData)
		{
			cCK.Serialize(Pair.Key);
			cCK.Serialize(Pair.Value.Id);
			cCK.Serialize(Pair.Value.Minus);
			int tc = Pair.Value.Lv.Length;
			cCK.Serialize(tc);
			for (int ti = 0; ti < tc; ++ti)
			{
				cCK.Serialize(Pair.Value.Lv[ti]);
			}
			cCK.Serialize(Pair.Value.NameStringId);
			cCK.Serialize(Pair.Value.DescriptionStringId);
			cCK.Serialize(Pair.Value.ResourcePath);
		}

		return cCK.ByteArray;
	}

	void AddData(uint iKey, WaiterSkillData pData)
	{
		// A duplicate key is dropped and only logged when SelectServerSetting.m_ShowLog is set.
		if(m_pData.ContainsKey(iKey) == true)
		{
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

	public Dictionary<uint, WaiterSkillData> GetContainer()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		return m_pData;
	}

	public WaiterSkillData GetInfo(uint iKey)
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		if( false == m_pData.ContainsKey(iKey) )
			return new WaiterSkillData();

		return m_pData[iKey];
	}

}
