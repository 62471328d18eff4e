/*
 * Holds clear-count reward rows keyed by their ChanceGroupID column, each with a reward id and a
 * count. XML rows are added one node at a time. The byte blob from GetBytesTable replaces the
 * whole table when LoadBytesTable reads it back. GetData is the only read accessor, and it loads
 * the byte file if the table is empty.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class XMLRewardClearCountInfoDB : CKBaseTable
{
	private Dictionary<int, RewardClearCountInfo> m_pData = new Dictionary<int, RewardClearCountInfo>();	

    public XMLRewardClearCountInfoDB()
	{
		m_strFileName 		= "XMLRewardClearCountInfoDB";
        m_strByteFileName   = "ByteRewardClearCountInfoDB";
	}
	
	public override void Initialize()
	{
		m_pData.Clear();

	}
	public override bool IsLoadTable()      {   return 0 == m_pData.Count ? false : true; }															//테이블이 로드 되었는지 여부
    public override bool? LoadXMLTable(XmlNode pNode)
	{
        if(null == pNode) return false;

        RewardClearCountInfo kInfo = new RewardClearCountInfo();

        kInfo.Id = GetInt(pNode,eColumList.RewardID.ToString());
        kInfo.Count = GetInt(pNode,eColumList.Count.ToString());
        kInfo.ChanceGroupId = GetInt(pNode, eColumList.ChanceGroupID.ToString());
        
		// The key is ChanceGroupId, not Id, so if two rows share a chance group only the first is
		// kept, even when their reward ids differ.
		AddData(kInfo.ChanceGroupId,kInfo);

		return true;
	}
    public override bool? LoadBytesTable(byte[] pByte)
	{
        if(null == pByte) return false;

        Initialize();

        CKSerializer kSerializer = new CKSerializer(pByte);

        // Each row is an int key, int Id, int Count and int ChanceGroupId, so three rows take one
        // count plus twelve ints.
        int iXMLCount = kSerializer.DeserializeInt();
        for (int i = 0; i < iXMLCount; i++)
        {
            int iKey = kSerializer.DeserializeInt();
            RewardClearCountInfo kInfo = new RewardClearCountInfo();

            kInfo.Id = kSerializer.DeserializeInt();
            kInfo.Count = kSerializer.DeserializeInt();
            kInfo.ChanceGroupId = kSerializer.DeserializeInt();
            
			AddData(iKey,kInfo);
        }

		return true;
	}
	public override byte[] GetBytesTable()
	{
        if (false == IsLoadTable()) LoadXML(m_strFileName);
        // Null means loading the XML also gave no rows.
        if (false == IsLoadTable()) return null;

        CKSerializer kSerializer = new CKSerializer();

        kSerializer.Serialize(m_pData.Count);
        foreach (var kKeyValue in m_pData)
        {
            kSerializer.Serialize(kKeyValue.Key);
            kSerializer.Serialize(kKeyValue.Value.Id);
            kSerializer.Serialize(kKeyValue.Value.Count);
            kSerializer.Serialize(kKeyValue.Value.ChanceGroupId);
        }

        return kSerializer.ByteArray;
	}
	public enum eColumList
	{
		RewardID = 0,
        Count = 1,
        ChanceGroupID = 2
	}
	
	void AddData(int iKey, RewardClearCountInfo pData)
	{
        // Duplicate keys are logged only when SelectServerSetting.m_ShowLog is set, and the stored
        // row is left unchanged.
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog) Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }

		m_pData.Add(iKey, pData);
	}
	
	public override ICollection GetData()
	{
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

		// Returns the live dictionary, which may still be empty if the byte load found nothing.
		return m_pData;
	}
}
