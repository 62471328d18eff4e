/*
 * Holds a level-to-experience table for the restaurant, keyed by level. Rows come in one XML node
 * at a time, or all at once from a byte blob. GetBytesTable fills the table from XML if it is
 * empty and writes it as that blob, and LoadBytesTable reads the same layout back, so their field
 * order must stay in step. Every accessor loads the byte file on first use, and all of them read
 * the same dictionary.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class XMLRestaurantExpInfoDB : CKBaseTable
{
	private Dictionary<int, RestaurantExperienceData> m_pData = new Dictionary<int, RestaurantExperienceData>();	

    public XMLRestaurantExpInfoDB()
	{
		m_strFileName 		= "XMLRestaurantExpInfoDB";
        m_strByteFileName   = "ByteRestaurantExpInfoDB";
	}
	
	public override void Initialize()
	{
		m_pData.Clear();

	}
	/// <summary>
	/// An empty dictionary counts as not loaded, so a table whose source has no rows is retried on
	/// every accessor call.
	/// </summary>
	public override bool IsLoadTable()      {   return 0 == m_pData.Count ? false : true; }															//테이블이 로드 되었는지 여부
    /// <summary>
    /// Handles a single row and does not clear first, so rows build up, keyed by the Level column.
    /// </summary>
    public override bool? LoadXMLTable(XmlNode pNode)
	{
        if(null == pNode) return false;

        RestaurantExperienceData kData = new RestaurantExperienceData();

        kData.level = GetInt(pNode,eColumList.Level.ToString());
        kData.exp = GetInt(pNode,eColumList.Exp.ToString());

        AddData(kData.level, kData);

		return true;
	}
    public override bool? LoadBytesTable(byte[] pByte)
	{
        if(null == pByte) return false;

        // Clearing first makes a reload replace the rows instead of adding to them.
        Initialize();

        CKSerializer kSerializer = new CKSerializer(pByte);

        // The layout is an int count, then for each row an int key, an int level and an int exp,
        // so two rows take seven ints.
        int iXMLCount = kSerializer.DeserializeInt();
        for (int i = 0; i < iXMLCount; i++)
        {
            int iKey = kSerializer.DeserializeInt();
            RestaurantExperienceData kData = new RestaurantExperienceData();

            kData.level = kSerializer.DeserializeInt();
            kData.exp = kSerializer.DeserializeInt();

            AddData(iKey,kData);
        }

		return true;
	}
	public override byte[] GetBytesTable()
	{
        if (false == IsLoadTable()) LoadXML(m_strFileName);
        if (false == IsLoadTable()) return null;

        CKSerializer kSerializer = new CKSerializer();

        kSerializer.Serialize(m_pData.Count);
        foreach (var kKeyValue in m_pData)
        {
            kSerializer.Serialize(kKeyValue.Key);
            kSerializer.Serialize(kKeyValue.Value.level);
            kSerializer.Serialize(kKeyValue.Value.exp);
        }

        return kSerializer.ByteArray;
	}
	public enum eColumList
	{
		Level = 0,
		Exp = 1,
	}
	
	void AddData(int iKey, RestaurantExperienceData pData)
	{
        // The first row with a key wins and later duplicates are dropped; they are logged only
        // when SelectServerSetting.m_ShowLog is set.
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

		return m_pData;
	}

    public Dictionary<int, RestaurantExperienceData> GetContainer()
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        return m_pData;
    }

    public RestaurantExperienceData GetInfo(int iKey)
    {// 특정설정 없으면 인스턴스가짜로 제공
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        // A missing level returns a new instance with level and exp at zero. It is not stored, so
        // changes to it are lost.
        if (false == m_pData.ContainsKey(iKey)) return new RestaurantExperienceData();

        return m_pData[iKey];
    }
}
