/*
 * Holds login bonus events for returning users, keyed by event id. Each event has start, end,
 * grace and base-day strings and a list of daily reward units. An XML row carries exactly seven
 * days as fixed column triples, which CreateUnit turns into AttendanceUnit objects. The byte form
 * stores a unit count, so it can carry any number of units. GetBytesTable writes the blob from
 * XML-loaded rows and LoadBytesTable reads it back after clearing, so their field order must
 * match. Lookups load the byte file on first use.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// The time fields are kept as the raw strings from the table; nothing here parses them.
/// </summary>
public class ReturnUserEventLoginBonusData
{
    public uint Id;
    public string StartTime;
    public string EndTime;
    public string GraceTime;
    public string BaseDay;
	/// <summary>
	/// When built from XML, index 0 is day 1. A default instance leaves this list null.
	/// </summary>
	public List<AttendanceUnit> Units;	
}

public class XMLReturnUserEventInfoDB : CKBaseTable
{
	private Dictionary<uint, ReturnUserEventLoginBonusData> m_pData = new Dictionary<uint, ReturnUserEventLoginBonusData>();	

    public XMLReturnUserEventInfoDB()
	{
		m_strFileName 		= "XMLReturnUserEventInfoDB";
        m_strByteFileName   = "ByteReturnUserEventInfoDB";
	}
	
	public override void Initialize()
	{
		m_pData.Clear();

	}
	/// <summary>
	/// An empty dictionary reads as not loaded, so every lookup retries the load while no event
	/// exists.
	/// </summary>
	public override bool IsLoadTable()      {   return 0 == m_pData.Count ? false : true; }															//테이블이 로드 되었는지 여부
    public override bool? LoadXMLTable(XmlNode pNode)
	{
        if(null == pNode) return false;

        ReturnUserEventLoginBonusData kData = new ReturnUserEventLoginBonusData();

        // Id is read as unsigned and is used as the dictionary key below.
        kData.Id = GetuInt(pNode,eColumList.ReturnUserEventID.ToString());
        kData.StartTime = GetStr(pNode,eColumList.StartTime.ToString());
        kData.EndTime = GetStr(pNode,eColumList.EndTime.ToString());
        kData.GraceTime = GetStr(pNode,eColumList.GraceTime.ToString());
        kData.BaseDay = GetStr(pNode,eColumList.BaseDay.ToString());
		// Seven units are added in day order whatever the cells contain, so an empty day still
		// gets a unit built from whatever GetInt, GetuLong and GetuInt return for it.
		kData.Units = new List<AttendanceUnit>();
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day1_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day1_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day1_UnitCount.ToString())));
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day2_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day2_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day2_UnitCount.ToString())));
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day3_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day3_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day3_UnitCount.ToString())));
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day4_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day4_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day4_UnitCount.ToString())));
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day5_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day5_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day5_UnitCount.ToString())));
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day6_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day6_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day6_UnitCount.ToString())));
        kData.Units.Add(CreateUnit(GetInt(pNode,eColumList.Day7_UnitType.ToString()),
			                           GetuLong(pNode,eColumList.Day7_UnitID.ToString()),
		                               GetuInt(pNode,eColumList.Day7_UnitCount.ToString())));

        AddData(kData.Id, kData);

		return true;
	}
    public override bool? LoadBytesTable(byte[] pByte)
	{
        if(null == pByte) return false;

        // Clearing first makes the blob the whole table instead of merging it with earlier rows.
        Initialize();

        CKSerializer kSerializer = new CKSerializer(pByte);

        int iXMLCount = kSerializer.DeserializeInt();
        for (int i = 0; i < iXMLCount; i++)
        {
            // The key and Id are stored separately, and on reload the key, not Id, indexes the
            // dictionary.
            uint iKey = kSerializer.DeserializeuInt();
            ReturnUserEventLoginBonusData kData = new ReturnUserEventLoginBonusData();

            kData.Id = kSerializer.DeserializeuInt();
            kData.StartTime = kSerializer.DeserializeString();
            kData.EndTime = kSerializer.DeserializeString();
            kData.GraceTime = kSerializer.DeserializeString();
            kData.BaseDay = kSerializer.DeserializeString();
			// Units are length-prefixed. For example, a seven-day event reads an int 7, then seven
			// triples of int type, ulong id and uint count.
			int iUnitCount = kSerializer.DeserializeInt();
			kData.Units = new List<AttendanceUnit>();
			for (int j = 0; j < iUnitCount; j++)
			{
				kData.Units.Add(CreateUnit(kSerializer.DeserializeInt(),
					                           kSerializer.DeserializeuLong(),	
					                           kSerializer.DeserializeuInt()));
			}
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
            kSerializer.Serialize(kKeyValue.Value.Id);
            kSerializer.Serialize(kKeyValue.Value.StartTime);
            kSerializer.Serialize(kKeyValue.Value.EndTime);
            kSerializer.Serialize(kKeyValue.Value.GraceTime);
            kSerializer.Serialize(kKeyValue.Value.BaseDay);
			// Units must not be null here; rows built by LoadXMLTable have seven.
			int iUnitCount = kKeyValue.Value.Units.Count;
			kSerializer.Serialize(iUnitCount);
			for (int i = 0; i < iUnitCount; i++)
			{
				kSerializer.Serialize(kKeyValue.Value.Units[i].Type);
				kSerializer.Serialize(kKeyValue.Value.Units[i].Id);
				kSerializer.Serialize(kKeyValue.Value.Units[i].Count);
			}

        }

        return kSerializer.ByteArray;
	}
	public enum eColumList
	{
		ReturnUserEventID = 0,
		StartTime = 1,
		EndTime = 2,
		GraceTime = 3,
		BaseDay = 4,
		Day1_UnitType = 5,
		Day1_UnitID = 6,
		Day1_UnitCount = 7,
		Day2_UnitType = 8,
		Day2_UnitID = 9,
		Day2_UnitCount = 10,
		Day3_UnitType = 11,
		Day3_UnitID = 12,
		Day3_UnitCount = 13,
		Day4_UnitType = 14,
		Day4_UnitID = 15,
		Day4_UnitCount = 16,
		Day5_UnitType = 17,
		Day5_UnitID = 18,
		Day5_UnitCount = 19,
		Day6_UnitType = 20,
		Day6_UnitID = 21,
		Day6_UnitCount = 22,
		Day7_UnitType = 23,
		Day7_UnitID = 24,
		Day7_UnitCount = 25,
	}
	/// <summary>
	/// Copies the three column values into a new AttendanceUnit: type as int, id as ulong and count
	/// as uint, the same order the byte blob uses.
	/// </summary>
	AttendanceUnit CreateUnit(int iType, ulong ulID, uint iCount)
	{
		AttendanceUnit kData = new AttendanceUnit();
		kData.Type = iType;
		kData.Id = ulID;
		kData.Count= iCount;
		return kData;
	}
	void AddData(uint iKey, ReturnUserEventLoginBonusData pData)
	{
        // For a repeated event id the first row is kept and the later one dropped, logged only
        // when SelectServerSetting.m_ShowLog is on.
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog) Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }

		m_pData.Add(iKey, pData);
	}
	
	public override ICollection GetData()
	{
        // Hands back the live dictionary with uint keys. This table has no typed container
        // accessor.
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

		return m_pData;
	}


    public ReturnUserEventLoginBonusData GetInfo(uint iKey)
    {// 특정설정 없으면 인스턴스가짜로 제공
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        // An unknown id returns a fresh instance with Id at zero and null strings and Units, so
        // callers that read Units must check for null.
        if (false == m_pData.ContainsKey(iKey)) return new ReturnUserEventLoginBonusData();

        return m_pData[iKey];
    }
}
