/*
 * Holds restaurant reputation rows keyed by grade, each with a point value, a star count and visit
 * seconds. Rows arrive one XML node at a time through LoadXMLTable, or all at once from a byte
 * blob through LoadBytesTable, which clears first. GetBytesTable writes that blob and loads the
 * XML first if the table is empty. The accessors load the byte file when the dictionary is empty
 * and hand out the live dictionary.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// A plain row. A new instance has every field at zero, and GetInfo returns one for an unknown
/// grade.
/// </summary>
public class RestaurantReputationData
{
    public int grade;
    public int point;
    public float starCount;
    public float visitSecond;

    public RestaurantReputationData ()
    {

    }
}

public class XMLRestaurantReputationInfoDB : CKBaseTable
{
	private Dictionary<int, RestaurantReputationData> m_pData = new Dictionary<int, RestaurantReputationData>();	

    public XMLRestaurantReputationInfoDB()
	{
		m_strFileName 		= "XMLRestaurantReputationInfoDB";
        m_strByteFileName   = "ByteRestaurantReputationInfoDB";
	}
	
	public override void Initialize()
	{
		m_pData.Clear();

	}
	/// <summary>
	/// Zero rows read as not loaded, so the accessors keep retrying the load until a row arrives.
	/// </summary>
	public override bool IsLoadTable()      {   return 0 == m_pData.Count ? false : true; }															//테이블이 로드 되었는지 여부
    public override bool? LoadXMLTable(XmlNode pNode)
	{
        if(null == pNode) return false;

        RestaurantReputationData kData = new RestaurantReputationData();

        kData.grade = GetInt(pNode,eColumList.ReputationGrade.ToString());
        kData.point = GetInt(pNode,eColumList.ReputationPoint.ToString());
        kData.starCount = GetFloat(pNode,eColumList.StarCount.ToString());
        kData.visitSecond = GetFloat(pNode,eColumList.VisitSec.ToString());

        // Rows are keyed by grade, so if two rows share a grade only the first is kept.
        AddData(kData.grade, kData);

		return true;
	}
    public override bool? LoadBytesTable(byte[] pByte)
	{
        if(null == pByte) return false;

        Initialize();

        CKSerializer kSerializer = new CKSerializer(pByte);

        // Each row is an int key, int grade, int point, float starCount and float visitSecond. The
        // reads must follow the write order in GetBytesTable exactly, or every later field shifts.
        int iXMLCount = kSerializer.DeserializeInt();
        for (int i = 0; i < iXMLCount; i++)
        {
            int iKey = kSerializer.DeserializeInt();
            RestaurantReputationData kData = new RestaurantReputationData();

            kData.grade = kSerializer.DeserializeInt();
            kData.point = kSerializer.DeserializeInt();
            kData.starCount = kSerializer.DeserializeFloat();
            kData.visitSecond = kSerializer.DeserializeFloat();

            AddData(iKey,kData);
        }

		return true;
	}
	public override byte[] GetBytesTable()
	{
        if (false == IsLoadTable()) LoadXML(m_strFileName);
        // Returns null, not an empty blob, when loading the XML also produced no rows.
        if (false == IsLoadTable()) return null;

        CKSerializer kSerializer = new CKSerializer();

        kSerializer.Serialize(m_pData.Count);
        foreach (var kKeyValue in m_pData)
        {
            kSerializer.Serialize(kKeyValue.Key);
            kSerializer.Serialize(kKeyValue.Value.grade);
            kSerializer.Serialize(kKeyValue.Value.point);
            kSerializer.Serialize(kKeyValue.Value.starCount);
            kSerializer.Serialize(kKeyValue.Value.visitSecond);
        }

        return kSerializer.ByteArray;
	}
	public enum eColumList
	{
		ReputationGrade = 0,
		ReputationPoint = 1,
		StarCount = 2,
		VisitSec = 3,
		Column1 = 4,
		Column2 = 5,
		Column3 = 6,
		Column4 = 7,
		Column5 = 8,
		Column6 = 9,
		Column7 = 10,
		Column8 = 11,
		Column9 = 12,
		Column10 = 13,
	}
	
	void AddData(int iKey, RestaurantReputationData pData)
	{
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog) Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }

		m_pData.Add(iKey, pData);
	}
	
	public override ICollection GetData()
	{
        // The returned dictionary is the table itself, so changes made by callers are seen by
        // every later lookup.
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

		return m_pData;
	}

    public Dictionary<int, RestaurantReputationData> GetContainer()
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        return m_pData;
    }

    public RestaurantReputationData GetInfo(int iKey)
    {// 특정설정 없으면 인스턴스가짜로 제공
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        // The fallback instance is created fresh on each call and is not added, so a later lookup
        // of the same grade still misses.
        if (false == m_pData.ContainsKey(iKey)) return new RestaurantReputationData();

        return m_pData[iKey];
    }
}
