/*
 * Loads login bonus events, each with an ID, start and end time strings and a list of daily reward
 * units, keyed by event ID. XML rows carry seven fixed day column groups that become a
 * seven-element Units list. The byte form stores the unit count explicitly, so any list length
 * round-trips. GetBytesTable writes the same layout LoadBytesTable reads, and GetInfo and GetData
 * load the byte table first whenever the dictionary is empty.
 */
using System.Collections.Generic;
using System.Xml;

public class EventLoginBonusData
{
    public uint Id;
    public string StartTime;
    public string EndTime;
    /// <summary>
    /// When read from XML, Units[0] is day 1 and Units[6] is day 7.
    /// </summary>
    public List<AttendanceUnit> Units;
}

public class XMLLoginBonusEventInfoDB : CKBaseTable
{
    /// <summary>
    /// Each member name is the XML column read through ToString, and the Day columns are read in
    /// groups of type, ID and count.
    /// </summary>
    public enum eColumList
    {
        LoginBonusEventID,
        StartTime,
        EndTime,
        Day1_UnitType,
        Day1_UnitID,
        Day1_UnitCount,
        Day2_UnitType,
        Day2_UnitID,
        Day2_UnitCount,
        Day3_UnitType,
        Day3_UnitID,
        Day3_UnitCount,
        Day4_UnitType,
        Day4_UnitID,
        Day4_UnitCount,
        Day5_UnitType,
        Day5_UnitID,
        Day5_UnitCount,
        Day6_UnitType,
        Day6_UnitID,
        Day6_UnitCount,
        Day7_UnitType,
        Day7_UnitID,
        Day7_UnitCount
    }

    Dictionary<uint, EventLoginBonusData> m_pData = new Dictionary<uint, EventLoginBonusData>();

    public XMLLoginBonusEventInfoDB()
    {
        m_strFileName = "XMLLoginBonusEventInfoDB";
        m_strByteFileName = "ByteLoginBonusEventInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    public override bool IsLoadTable()
    {
        if (0 == m_pData.Count)
            return false;
        else
            return true;
    }

    public override bool? LoadXMLTable(XmlNode pNode)
    {
        if (null == pNode)
            return false;

        var pData = new EventLoginBonusData();
        pData.Id = GetuInt(pNode, eColumList.LoginBonusEventID.ToString());
        // Times are kept as raw strings; nothing here parses or checks them.
        pData.StartTime = GetStr(pNode, eColumList.StartTime.ToString());
        pData.EndTime = GetStr(pNode, eColumList.EndTime.ToString());

        pData.Units = new List<AttendanceUnit>();

        // Units are added in day order, so the list index is the day number minus one; for
        // example, Day3 values land at Units[2].
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day1_UnitType.ToString()), GetuLong(pNode, eColumList.Day1_UnitID.ToString()), GetuInt(pNode, eColumList.Day1_UnitCount.ToString())));
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day2_UnitType.ToString()), GetuLong(pNode, eColumList.Day2_UnitID.ToString()), GetuInt(pNode, eColumList.Day2_UnitCount.ToString())));
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day3_UnitType.ToString()), GetuLong(pNode, eColumList.Day3_UnitID.ToString()), GetuInt(pNode, eColumList.Day3_UnitCount.ToString())));
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day4_UnitType.ToString()), GetuLong(pNode, eColumList.Day4_UnitID.ToString()), GetuInt(pNode, eColumList.Day4_UnitCount.ToString())));
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day5_UnitType.ToString()), GetuLong(pNode, eColumList.Day5_UnitID.ToString()), GetuInt(pNode, eColumList.Day5_UnitCount.ToString())));
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day6_UnitType.ToString()), GetuLong(pNode, eColumList.Day6_UnitID.ToString()), GetuInt(pNode, eColumList.Day6_UnitCount.ToString())));
        pData.Units.Add(CreateUnit(GetInt(pNode, eColumList.Day7_UnitType.ToString()), GetuLong(pNode, eColumList.Day7_UnitID.ToString()), GetuInt(pNode, eColumList.Day7_UnitCount.ToString())));

        AddData(pData.Id, pData);

        return true;
    }

    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
            return false;

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);

        // The layout per event is key, Id, StartTime, EndTime and unit count, then for each unit
        // its type (int), ID (ulong) and count (uint).
        int iKeyCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iKeyCount; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();

            var pData = new EventLoginBonusData();
            pData.Id = pSerializer.DeserializeuInt();
            pData.StartTime = pSerializer.DeserializeString();
            pData.EndTime = pSerializer.DeserializeString();

            int iUnitCount = pSerializer.DeserializeInt();
            pData.Units = new List<AttendanceUnit>();
            for (int ii = 0; ii < iUnitCount; ++ii)
            {
                // C# evaluates arguments left to right, so the three reads happen in type, ID,
                // count order, matching GetBytesTable.
                pData.Units.Add(CreateUnit(pSerializer.DeserializeInt(), pSerializer.DeserializeuLong(), pSerializer.DeserializeuInt()));
            }

            AddData(iKey, pData);
        }

        return true;
    }

    public override byte[] GetBytesTable()
    {
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);
        foreach (var pData in m_pData)
        {
            pSerializer.Serialize(pData.Key);
            pSerializer.Serialize(pData.Value.Id);
            pSerializer.Serialize(pData.Value.StartTime);
            pSerializer.Serialize(pData.Value.EndTime);

            // Units must be non-null here; both load paths assign a list.
            int iUnitCount = pData.Value.Units.Count;
            pSerializer.Serialize(iUnitCount);
            for (int i = 0; i < iUnitCount; ++i)
            {
                pSerializer.Serialize(pData.Value.Units[i].Type);
                pSerializer.Serialize(pData.Value.Units[i].Id);
                pSerializer.Serialize(pData.Value.Units[i].Count);
            }
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// Packs one reward unit from its three column values and is shared by both load paths.
    /// </summary>
    private AttendanceUnit CreateUnit(int iType, ulong ulID, uint iCount)
    {
        var pUnit = new AttendanceUnit();
        pUnit.Type = iType;
        pUnit.Id = ulID;
        pUnit.Count = iCount;

        return pUnit;
    }

    void AddData(uint iKey, EventLoginBonusData pData)
    {
        // A repeated event ID keeps the first entry and logs an error when
        // SelectServerSetting.m_ShowLog is set.
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog)
                UnityEngine.Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }

        m_pData.Add(iKey, pData);
    }

    public override System.Collections.ICollection GetData()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    public EventLoginBonusData GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // A missing ID returns a new object with Id 0 and null StartTime, EndTime and Units, so
        // callers reading Units must handle null.
        if (false == m_pData.ContainsKey(iKey))
            return new EventLoginBonusData();

        return m_pData[iKey];
    }
}
