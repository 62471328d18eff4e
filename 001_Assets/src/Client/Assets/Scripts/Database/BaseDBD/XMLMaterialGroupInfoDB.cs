/*
 * Groups material IDs under a material group ID, storing a list per group loaded from XML rows or
 * a nested byte table. Each XML row appends one entry to its group's list. The byte form stores a
 * count of groups and a count of entries per group, and accessors load the bytes first when the
 * dictionary is empty. GetContainer and GetInfo hand out the stored dictionary and lists
 * themselves.
 */
using System.Collections.Generic;
using System.Xml;

public class MaterialGroupData
{
    public uint         m_MaterialGroupID;
    public int          m_MaterialID;
}

public class XMLMaterialGroupInfoDB : CKBaseTable
{
    public enum eColumList
    {
        MaterialGroupID,
        MaterialID
    }

    /// <summary>
    /// IsLoadTable counts groups, not entries, so any one group marks the table as loaded.
    /// </summary>
    Dictionary<uint, List<MaterialGroupData>> m_pData = new Dictionary<uint, List<MaterialGroupData>>();

    public XMLMaterialGroupInfoDB()
    {
        m_strFileName = "XMLMaterialGroupInfoDB";
        m_strByteFileName = "ByteMaterialGroupInfoDB";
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

        var pData = new MaterialGroupData();
        pData.m_MaterialGroupID = GetuInt(pNode, eColumList.MaterialGroupID.ToString());
        pData.m_MaterialID = GetInt(pNode, eColumList.MaterialID.ToString());
        

        // Rows sharing a group ID are all kept in load order; none are dropped as duplicates.
        AddData(pData.m_MaterialGroupID, pData);
        return true;
    }

    public override bool?      LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
            return false;

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);

        // The layout is the group count, then per group its key, its entry count and each entry's
        // group ID and material ID; for group 5 holding materials 10 and 11, that is 1, 5, 2, 5,
        // 10, 5, 11.
        int iKeyCount = pSerializer.DeserializeInt();
        for (int i = 0; i < iKeyCount; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();

            int iCount = pSerializer.DeserializeInt();
            for(int ii = 0; ii < iCount; ++ii)
            {
                var pData = new MaterialGroupData();
                pData.m_MaterialGroupID = pSerializer.DeserializeuInt();
                pData.m_MaterialID = pSerializer.DeserializeInt();


                AddData(iKey, pData);
            }
        }

        return true;
    }

    public override byte[]      GetBytesTable()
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
            int iCount = pData.Value.Count;
            pSerializer.Serialize(iCount);
            for(int i = 0;  i < iCount; ++i)
            {
                pSerializer.Serialize(pData.Value[i].m_MaterialGroupID);
                pSerializer.Serialize(pData.Value[i].m_MaterialID);

            }
        }

        return pSerializer.ByteArray;
    }

    void AddData(uint iKey, MaterialGroupData pData)
    {
        // The list is created on the first entry for a key, so a stored group is never empty.
        if (false == m_pData.ContainsKey(iKey))
        {
            m_pData.Add(iKey,new List<MaterialGroupData>());
        }
        m_pData[iKey].Add(pData);
    }

    public override System.Collections.ICollection GetData()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    public Dictionary<uint, List<MaterialGroupData>> GetContainer()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // Returns the live dictionary, so changes made by callers alter the loaded table.
        return m_pData;
    }

    public List<MaterialGroupData>   GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // A missing group yields a new empty list, while an existing group returns its stored
        // list.
        if (false == m_pData.ContainsKey(iKey))
            return new List<MaterialGroupData>();

        return m_pData[iKey];
    }
}
