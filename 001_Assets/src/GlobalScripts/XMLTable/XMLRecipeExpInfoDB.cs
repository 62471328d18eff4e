/*
 * Stores recipe experience rows keyed by level, read from XML one row at a time or from a binary
 * blob in one pass and written back by GetBytesTable. Each row carries an exp array indexed by
 * rarity star, with RareStar_1 at index 0. GetData and GetInfo load the binary file on demand
 * while the table is empty.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XMLRecipeExpInfoDB : CKBaseTable
{
    /// <summary>
    /// Column names. ToString on each member gives the XML column read, so a rename changes the
    /// data source.
    /// </summary>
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
    /// Rows keyed by level. IsLoadTable treats an empty dictionary as not loaded.
    /// </summary>
    private Dictionary<int, RecipeExperienceData> m_pData = new Dictionary<int, RecipeExperienceData>();

    public XMLRecipeExpInfoDB()
    {
        m_strFileName = "XMLRecipeExpInfoDB";
        m_strByteFileName = "ByteRecipeExpInfoDB";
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

        RecipeExperienceData pInfo = new RecipeExperienceData();
        pInfo.level = GetInt(pNode, eColumList.Level.ToString());
        // XML rows always get exactly five values, one per rarity star column.
        pInfo.exp = new int[5];
        pInfo.exp[0] = GetInt(pNode, eColumList.RareStar_1.ToString());
        pInfo.exp[1] = GetInt(pNode, eColumList.RareStar_2.ToString());
        pInfo.exp[2] = GetInt(pNode, eColumList.RareStar_3.ToString());
        pInfo.exp[3] = GetInt(pNode, eColumList.RareStar_4.ToString());
        pInfo.exp[4] = GetInt(pNode, eColumList.RareStar_5.ToString());

        // A repeated level keeps the first row; see AddData.
        AddData(pInfo.level, pInfo);

        return true;
    }

    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (pByte == null)
        {
            return false;
        }

        // Clears first so the blob replaces all rows instead of merging.
        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        int iMaxCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iMaxCount; ++i)
        {
            int iKey = pSerializer.DeserializeInt();

            RecipeExperienceData pInfo = new RecipeExperienceData();
            pInfo.level = pSerializer.DeserializeInt();
            // The binary row stores the array length before its values, so the array is sized from
            // the data rather than fixed at five. A blob written from XML gives 5.
            int Count = pSerializer.DeserializeInt();
            pInfo.exp = new int[Count];
            for (int j = 0; j < Count; ++j)
            {
                pInfo.exp[j] = pSerializer.DeserializeInt();
            }

            AddData(iKey, pInfo);
        }
        return true;
    }

    /// <summary>
    /// Returns null if even LoadXML leaves the table empty. Otherwise it writes the count, then per
    /// row the key, level, exp length and each exp value, in the order LoadBytesTable reads.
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

        foreach (KeyValuePair<int, RecipeExperienceData> Data in m_pData)
        {
            pSerializer.Serialize(Data.Key);
            pSerializer.Serialize(Data.Value.level);
            int ExpCount = Data.Value.exp.Length;
            pSerializer.Serialize(ExpCount);
            for (int i = 0; i < ExpCount; ++i)
            {
                pSerializer.Serialize(Data.Value.exp[i]);
            }
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// Keeps the first row for a key and drops later ones, logging only when
    /// SelectServerSetting.m_ShowLog is set.
    /// </summary>
    private void AddData(int iKey, RecipeExperienceData pData)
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
    /// Key 0 short-circuits to a fresh object without a lookup, as does any missing key. The
    /// returned object is not added to the table, so a row stored under level 0 is never returned
    /// here.
    /// </summary>
    public RecipeExperienceData GetInfo(int iKey)
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        if (iKey == 0)
        {
            return new RecipeExperienceData();
        }

        if (m_pData.ContainsKey(iKey) == false)
        {
            return new RecipeExperienceData();
        }

        return m_pData[iKey];
    }
}
