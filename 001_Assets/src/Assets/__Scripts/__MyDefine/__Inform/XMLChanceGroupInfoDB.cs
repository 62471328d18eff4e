/*
 * Loads chance-group rows keyed by group ID, where one group holds a list of ChanceGroupInfo
 * entries, each naming a unit type and ID with a count, a chance value and flavor and experience
 * ranges. LoadXMLTable appends one XML row at a time to its group's list. LoadBytesTable rebuilds
 * all groups from a blob that GetBytesTable writes from the same dictionary, so the two must keep
 * the same field order. Getters load the byte file lazily while the dictionary is empty.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of a chance group; several rows share a GroupID and are stored together in that ID's
/// list.
/// </summary>
public class ChanceGroupInfo
{
    public uint GroupID = 0;
    public Cook2.UnitType Type;
    public uint UnitID = 0;
    public int Count = 0;
    public int ChanceValue = 0;
    public float AddFlavorMax = 0.0f;
    public float AddFlavorMin = 0.0f;
    public float AddExpMax = 0.0f;
    public float AddExpMin = 0.0f;
    public bool IsRepresent = false;
}

public class XMLChanceGroupInfoDB : CKBaseTable
{
    /// <summary>
    /// Member names double as the XML column names, read through ToString().
    /// </summary>
    public enum eColumList
    {
        ChanceGroupID,
        Unit_Type,
        Unit_ID,
        Count,
        ChanceValue,
        AddFlavor_Min,
        AddFlavor_Max,
        AddExp_Min,
        AddExp_Max,
        Represent,
    }
    /// <summary>
    /// Group ID to every row with that ID, in the order the rows were added.
    /// </summary>
    Dictionary<uint, List<ChanceGroupInfo>>  m_pData = new Dictionary<uint, List<ChanceGroupInfo>>();

    public XMLChanceGroupInfoDB() 
    {
        m_strFileName       = "XMLChanceGroupInfoDB";
        m_strByteFileName   = "ByteChanceGroupInfoDB";
    }

    public override void    Initialize() 
    {
        m_pData.Clear();
    }

    public override bool    IsLoadTable()
    {
        if (m_pData.Count == 0) return false;
        return true;
    }

    public override bool?   LoadXMLTable(XmlNode pNode)
    {
        if (null == pNode)
        {
            return false;
        }

        ChanceGroupInfo pInfo = new ChanceGroupInfo();

        pInfo.GroupID       = GetuInt(pNode, eColumList.ChanceGroupID.ToString());
        pInfo.Type          = CKHard.GetUnitType(GetInt(pNode, eColumList.Unit_Type.ToString()));
        pInfo.UnitID        = GetuInt(pNode, eColumList.Unit_ID.ToString());
        pInfo.Count         = GetInt(pNode, eColumList.Count.ToString());
        pInfo.ChanceValue   = GetInt(pNode, eColumList.ChanceValue.ToString());
        // Max is read before Min here although the column list puts Min first, and the byte layout
        // follows this Max-then-Min order, which LoadBytesTable must match field for field.
        pInfo.AddFlavorMax  = GetFloat(pNode, eColumList.AddFlavor_Max.ToString());
        pInfo.AddFlavorMin  = GetFloat(pNode, eColumList.AddFlavor_Min.ToString());
        pInfo.AddExpMax     = GetFloat(pNode, eColumList.AddExp_Max.ToString());
        pInfo.AddExpMin     = GetFloat(pNode, eColumList.AddExp_Min.ToString());
        pInfo.IsRepresent   = GetBool(pNode, eColumList.Represent.ToString());

        AddData(pInfo.GroupID, pInfo);

        return true;
    }

    public override bool?   LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
        {
            return false;
        }

        Initialize();
        
        CKSerializer pSerial = new CKSerializer(pByte);
        
        int iCount = pSerial.DeserializeInt();
        for (int i = 0; i < iCount; i++)
        {
            uint iKey;
            iKey = pSerial.DeserializeuInt();

            // Each group is a uint key, an int row count, then each row's fields; every row's own
            // GroupID is stored too, but the list it joins is chosen by the key.
            int iSubCount = pSerial.DeserializeInt();
            for (int j = 0; j < iSubCount; j++)
            {
                ChanceGroupInfo pInfo = new ChanceGroupInfo();
        
                pInfo.GroupID = pSerial.DeserializeuInt();
                pInfo.Type = CKHard.GetUnitType(pSerial.DeserializeInt());
                pInfo.UnitID = pSerial.DeserializeuInt();
                pInfo.Count = pSerial.DeserializeInt();
                pInfo.ChanceValue = pSerial.DeserializeInt();
                pInfo.AddFlavorMax = pSerial.DeserializeFloat();
                pInfo.AddFlavorMin = pSerial.DeserializeFloat();
                pInfo.AddExpMax = pSerial.DeserializeFloat();
                pInfo.AddExpMin = pSerial.DeserializeFloat();
                pInfo.IsRepresent = pSerial.DeserializeBool();
        
                AddData(iKey, pInfo);
            }
        }
        return true;
    }

    public override byte[]  GetBytesTable()
    {
        // Falls back to the XML source when the table is empty and returns null if that still
        // yields no rows.
        if (false == IsLoadTable())
        {
            LoadXML(m_strFileName);
        }

        if (false == IsLoadTable())
        {
            return null;
        }

        CKSerializer pSerial = new CKSerializer();
        
        pSerial.Serialize(m_pData.Count);

        foreach (KeyValuePair<uint, List<ChanceGroupInfo>> pIterator in m_pData)
        {
            pSerial.Serialize(pIterator.Key);

            int iCount = pIterator.Value.Count;
            pSerial.Serialize(iCount);
            for (int i = 0; i < iCount; i++)
            {
                pSerial.Serialize(pIterator.Value[i].GroupID);
                pSerial.Serialize((int)pIterator.Value[i].Type);
                pSerial.Serialize(pIterator.Value[i].UnitID);
                pSerial.Serialize(pIterator.Value[i].Count);
                pSerial.Serialize(pIterator.Value[i].ChanceValue);
                pSerial.Serialize(pIterator.Value[i].AddFlavorMax);
                pSerial.Serialize(pIterator.Value[i].AddFlavorMin);
                pSerial.Serialize(pIterator.Value[i].AddExpMax);
                pSerial.Serialize(pIterator.Value[i].AddExpMin);
                pSerial.Serialize(pIterator.Value[i].IsRepresent);
            }
        }

        return pSerial.ByteArray;
    }

    /// <summary>
    /// A repeated key is expected here: the first row creates the group's list and each later row
    /// is appended, so a group with three XML rows ends up as a three-entry list.
    /// </summary>
    void    AddData(uint iKey, ChanceGroupInfo pData)
    {
        if (m_pData.ContainsKey(iKey) == false)
        {
            m_pData.Add(iKey, new List<ChanceGroupInfo>());
        }

        m_pData[iKey].Add(pData);
    }

    //////////////////////////////////////////////////////////////////////////////////////////////////////////////
    public override ICollection GetData()
    {
        if (!IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        return m_pData;
    }

    public Dictionary<uint, List<ChanceGroupInfo>> GetContainer()
    {
        if (!IsLoadTable()) { LoadBytes(m_strByteFileName); }
        return m_pData;
    }

    public List<ChanceGroupInfo> GetInfo(uint iKey)
    {
        if (!IsLoadTable()) { LoadBytes(m_strByteFileName); }
        // An unknown group returns a new empty list that is not stored, so adding to it leaves the
        // table unchanged.
        if (!m_pData.ContainsKey(iKey))
        {
            return new List<ChanceGroupInfo>();
        }
        return m_pData[iKey];
    }

}
