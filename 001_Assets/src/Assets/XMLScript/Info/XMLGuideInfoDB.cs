/*
 * Loads guide rows from XML or from a byte file into a dictionary of OrcaTable keyed by guide ID,
 * and serves lookups from it. LoadXMLTable adds one row per XmlNode. GetBytesTable writes the
 * loaded rows as a count followed by seven fields per row, and LoadBytesTable reads them back in
 * the same order. GetData loads the byte file on first use if nothing is loaded yet.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class XMLGuideInfoDB : CKBaseTable
{
    public enum eColumList : int
    {
        GuideID = 0,
        Active,
        StartLevel,
        EndLevel,
        Position_Width,
        Position_Length,
        Page_ID,
    };

    /// <summary>
    /// Keyed by m_guideId. An empty dictionary counts as not loaded for IsLoadTable.
    /// </summary>
    private Dictionary<uint, OrcaTable> m_pData = new Dictionary<uint, OrcaTable>();

    public XMLGuideInfoDB() 
    { 
        m_strFileName = "XMLGuideInfoDB";
        m_strByteFileName = "ByteGuideInfoDB"; 
    }
    public override void Initialize() { m_pData.Clear (); }
    public override bool IsLoadTable() { return (0 != m_pData.Count); }
    public override bool? LoadXMLTable (XmlNode pNode)
    {
        if (null == pNode) { return false; }

        // The column names come from the enum member names. Position_Width becomes m_x and
        // Position_Length becomes m_y.
        OrcaTable pTable = new OrcaTable
            (
                GetuInt(pNode, eColumList.GuideID.ToString()),
                GetBool(pNode, eColumList.Active.ToString()),
                GetInt(pNode, eColumList.StartLevel.ToString()),
                GetInt(pNode, eColumList.EndLevel.ToString()),
                GetFloat(pNode, eColumList.Position_Width.ToString()),
                GetFloat(pNode, eColumList.Position_Length.ToString()),
                GetStr(pNode, eColumList.Page_ID.ToString())
            );

        AddData (pTable.m_guideId, pTable);

        return true;
    }
    public override bool? LoadBytesTable (byte[] pByte)
    {
        if (null == pByte) { return false; }

        // Clears the existing rows first, so a reload replaces all rows instead of merging with
        // them.
        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);

        int iMaxCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iMaxCount; ++i)
        {
            // C# evaluates arguments left to right, so the reads happen in constructor parameter
            // order. That order matches the writes in GetBytesTable.
            OrcaTable pTable = new OrcaTable
            (
                pSerializer.DeserializeuInt(),
                pSerializer.DeserializeBool(),
                pSerializer.DeserializeInt(),
                pSerializer.DeserializeInt(),
                pSerializer.DeserializeFloat(),
                pSerializer.DeserializeFloat(),
                pSerializer.DeserializeString()
            );

            AddData(pTable.m_guideId, pTable);
        }
        return true;
    }
    public override byte[] GetBytesTable()
    {
        // Falls back to parsing the XML source when nothing is loaded, and returns null if that
        // still yields no rows.
        if (false == IsLoadTable()) { LoadXML(m_strFileName); }
        if (false == IsLoadTable()) { return null; }
        
        CKSerializer pSerializer = new CKSerializer();
        
        pSerializer.Serialize(m_pData.Count);

        foreach (var pair in m_pData)
        {
            // No separate key is written. LoadBytesTable uses m_guideId as the key when it reads
            // the row back.
            pSerializer.Serialize(pair.Value.m_guideId);
            pSerializer.Serialize(pair.Value.m_active);
            pSerializer.Serialize(pair.Value.m_startLevel);
            pSerializer.Serialize(pair.Value.m_endLevel);
            pSerializer.Serialize(pair.Value.m_x);
            pSerializer.Serialize(pair.Value.m_y);
            pSerializer.Serialize(pair.Value.m_pageID);
        }
        return pSerializer.ByteArray;
    }

    private void AddData(uint key, OrcaTable pData)
    {
        // The first row with a given ID wins and later duplicates are dropped. An error is logged
        // only when SelectServerSetting.m_ShowLog is on.
        if (m_pData.ContainsKey(key))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, key));
            }
            return;
        }
        m_pData.Add(key, pData);
    }

    public OrcaTable GetData(uint key)
    {
        if (false == IsLoadTable()) { LoadBytes(m_strByteFileName); }

        OrcaTable pData = new OrcaTable();

        // On a miss, TryGetValue sets the out argument to its default, so an unknown key returns
        // null rather than the object created above.
        m_pData.TryGetValue(key, out pData);

        return pData;
    }
}
