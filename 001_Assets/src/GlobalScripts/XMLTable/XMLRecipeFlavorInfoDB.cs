/*
 * Stores recipe flavor rows keyed by level: five per-rarity values from XML, and a length-prefixed
 * array in the binary blob that GetBytesTable writes and LoadBytesTable reads. GetData and GetInfo
 * load the binary file on demand while the table is empty, and duplicate levels keep their first
 * row.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One level's flavor values, indexed by rarity star with RareStar_1 at index 0. A new instance
/// starts at level 0 with five zeros.
/// </summary>
public class RecipeFlavorData
{
    public int level;
    public int[] flavors = new int[5];
}

public class XMLRecipeFlavorInfoDB : CKBaseTable
{
    public enum eColumList
    {
        Level,

        RareStar_1,
        RareStar_2,
        RareStar_3,
        RareStar_4,
        RareStar_5,
    }

    /// <summary>
    /// Rows keyed by level. An empty dictionary means not loaded, so accessors retry LoadBytes.
    /// </summary>
    private Dictionary<int, RecipeFlavorData> m_pData = new Dictionary<int, RecipeFlavorData>();

    public XMLRecipeFlavorInfoDB()
    {
        m_strFileName = "XMLRecipeFlavorInfoDB";
        m_strByteFileName = "ByteRecipeFlavorInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    public override bool IsLoadTable()
    {
        return (0 == m_pData.Count) ? false : true;
    }

    public override bool? LoadXMLTable(XmlNode pNode)
    {
        if (pNode == null)
        {
            return false;
        }

        RecipeFlavorData pInfo = new RecipeFlavorData();
        pInfo.level = GetInt(pNode, eColumList.Level.ToString());
        // Replaces the default array. XML rows always hold exactly five values, in column order.
        pInfo.flavors = new int[5];
        pInfo.flavors[0] = GetInt(pNode, eColumList.RareStar_1.ToString());
        pInfo.flavors[1] = GetInt(pNode, eColumList.RareStar_2.ToString());
        pInfo.flavors[2] = GetInt(pNode, eColumList.RareStar_3.ToString());
        pInfo.flavors[3] = GetInt(pNode, eColumList.RareStar_4.ToString());
        pInfo.flavors[4] = GetInt(pNode, eColumList.RareStar_5.ToString());

        AddData(pInfo.level, pInfo);

        return true;
    }

    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (pByte == null)
        {
            return false;
        }

        // Clears before reading so the blob replaces all rows.
        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        int iMaxCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iMaxCount; ++i)
        {
            int iKey = pSerializer.DeserializeInt();

            RecipeFlavorData pInfo = new RecipeFlavorData();
            pInfo.level = pSerializer.DeserializeInt();
            // The array length comes from the blob, so the default five-slot array is replaced by
            // one of the stored size. For XML-sourced data this is 5.
            int Count = pSerializer.DeserializeInt();
            pInfo.flavors = new int[Count];
            for (int j = 0; j < Count; ++j)
            {
                pInfo.flavors[j] = pSerializer.DeserializeInt();
            }

            AddData(iKey, pInfo);
        }
        return true;
    }

    /// <summary>
    /// Falls back to LoadXML when empty and returns null if still empty. Otherwise it writes the
    /// count, then per row the key, level, flavor length and values, in the order LoadBytesTable
    /// reads.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if (IsLoadTable() == false)
        {
            LoadXML(m_strFileName);
        }

        if( IsLoadTable() == false )
        {
            return null;
        }

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);

        foreach (KeyValuePair<int, RecipeFlavorData> Data in m_pData)
        {
            pSerializer.Serialize(Data.Key);
            pSerializer.Serialize(Data.Value.level);
            int FlavorCount = Data.Value.flavors.Length;
            pSerializer.Serialize(FlavorCount);
            for (int i = 0; i < FlavorCount; ++i)
            {
                pSerializer.Serialize(Data.Value.flavors[i]);
            }
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// The first row per key wins. Duplicates are dropped and logged only when
    /// SelectServerSetting.m_ShowLog is set.
    /// </summary>
    private void AddData(int iKey, RecipeFlavorData pData)
    {
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("XML중복키 발견!!! (XML : " + m_strFileName + ", iKey : " + iKey + ")");
            }
            return;
        }

        m_pData.Add(iKey, pData);
    }

    public override ICollection GetData()
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        return m_pData;
    }

    /// <summary>
    /// Unlike the experience table, key 0 is looked up like any other. A missing key returns a new
    /// RecipeFlavorData with level 0 and five zero flavors, which is not stored.
    /// </summary>
    public RecipeFlavorData GetInfo(int iKey)
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        if (m_pData.ContainsKey(iKey) == false)
        {
            return new RecipeFlavorData();
        }

        return m_pData[iKey];
    }
}
