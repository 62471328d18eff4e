/*
 * Holds per-level limits (vital, cooking, stove count and two string indices) keyed by level,
 * filled either from XML rows or from a packed byte table. LoadXMLTable adds one row per node,
 * LoadBytesTable rebuilds the whole dictionary from bytes, and GetBytesTable packs the dictionary
 * back in the same field order. Every lookup first loads the byte table when the dictionary is
 * empty, so an empty table is treated as not yet loaded.
 */
using System.Collections.Generic;
using System.Xml;

public class XMLLevelDataInfoDB : CKBaseTable 
{
    /// <summary>
    /// Member names are used through ToString as the XML column names, so renaming one changes
    /// which column is read.
    /// </summary>
    public enum eColumList
    {
        Level,
        MaxVital,
        MaxCooking,
        MaxStove,
        StringID_Description1,
        StringID_Description2
    }



    Dictionary<uint, LevelDataInfo> m_pData = new Dictionary<uint, LevelDataInfo>();

    public XMLLevelDataInfoDB()
    {
        m_strFileName = "XMLLevelDataInfoDB";
        m_strByteFileName = "ByteLevelDataInfoDB";
    }

    public override void        Initialize() 
    {
        m_pData.Clear();
	}

    public override bool        IsLoadTable()
    {
        if (0 == m_pData.Count)
            return false;
        else
            return true;
    }

    public override bool?      LoadXMLTable(XmlNode pNode) 
    {
        if (null == pNode)
            return false;

        var pData = new LevelDataInfo();
        // The Level column doubles as the dictionary key, so a repeated level keeps the first row.
        pData.Level = GetuInt(pNode, eColumList.Level.ToString());
        pData.MaxVital = GetInt(pNode, eColumList.MaxVital.ToString());
        pData.MaxCooking = GetInt(pNode, eColumList.MaxCooking.ToString());
        pData.MaxStoveCount = GetInt(pNode, eColumList.MaxStove.ToString());
        pData.StringIndex = GetuInt(pNode, eColumList.StringID_Description1.ToString());
        pData.StringIndex2 = GetuInt(pNode, eColumList.StringID_Description2.ToString());


        AddData(pData.Level, pData);
        return true;
    }

    public override bool?      LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
            return false;

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);

        // The layout is a count, then per entry the key and six fields in the order GetBytesTable
        // writes them; reordering either side misreads every later value.
        int iKeyCount = pSerializer.DeserializeInt();
        for (int i=0; i<iKeyCount; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();

            var pData = new LevelDataInfo();
            pData.Level = pSerializer.DeserializeuInt();
            pData.MaxVital = pSerializer.DeserializeInt();
            pData.MaxCooking = pSerializer.DeserializeInt();
            pData.MaxStoveCount = pSerializer.DeserializeInt();
            pData.StringIndex = pSerializer.DeserializeuInt();
            pData.StringIndex2 = pSerializer.DeserializeuInt();

            AddData(iKey, pData);
        }

        return true;
    }

    public override byte[]      GetBytesTable()
    {
        // When nothing is loaded yet, the XML source is read first; if it still yields no rows,
        // the method returns null rather than an empty array.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);
        foreach (var pData in m_pData)
        {
            pSerializer.Serialize(pData.Key);
            pSerializer.Serialize(pData.Value.Level);
            pSerializer.Serialize(pData.Value.MaxVital);
            pSerializer.Serialize(pData.Value.MaxCooking);
            pSerializer.Serialize(pData.Value.MaxStoveCount);
            pSerializer.Serialize(pData.Value.StringIndex);
            pSerializer.Serialize(pData.Value.StringIndex2);
        }

        return pSerializer.ByteArray;
    }

    void AddData(uint iKey, LevelDataInfo pData)
    {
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

    public LevelDataInfo       GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        if (false == m_pData.ContainsKey(iKey))
            return new LevelDataInfo();

        return m_pData[iKey];
    }

    public LevelDataInfo       GetInfoByNextStoveCount(int count)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // Returns the first entry, in the dictionary's enumeration order, whose MaxStoveCount is
        // greater than count; with levels holding 1, 2 and 3 stoves and count 2, the level with 3
        // is returned. It returns null when none exceeds count.
        foreach (var info in m_pData)
        {
            if (info.Value.MaxStoveCount > count)
            {
                return info.Value;
            }
        }
        return null;
    }
}
