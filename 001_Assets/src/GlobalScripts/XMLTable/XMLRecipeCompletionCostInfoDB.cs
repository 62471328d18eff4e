/*
 * Keeps recipe completion cost rows in a dictionary with float keys. Rows are loaded from XML
 * nodes one at a time or from a binary blob in one pass, and GetBytesTable writes them back to
 * that blob. GetContainer, GetData and GetInfo all load the binary file on demand while the
 * dictionary is empty.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row: its index, a cook time and the cost tied to it.
/// </summary>
public class RecipeCompletionInfo
{
    public int Index;
    public float CookTime;
    public int Cost;
}
public class XMLRecipeCompletionCostInfoDB : CKBaseTable
{
    /// <summary>
    /// Returns the live dictionary, the same object GetData returns, loading the binary file first
    /// when it is empty.
    /// </summary>
    public Dictionary<float, RecipeCompletionInfo> GetContainer()
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        return m_pData;
    }

    /// <summary>
    /// Although the keys are floats, rows from XML are keyed by their integer Index, not by
    /// CookTime. For example, Index 3 is stored under 3.0f.
    /// </summary>
    private Dictionary<float, RecipeCompletionInfo> m_pData = new Dictionary<float, RecipeCompletionInfo>();

    public XMLRecipeCompletionCostInfoDB()
    {
        m_strFileName = "XMLRecipeCompletionCostInfoDB";
        m_strByteFileName = "ByteRecipeCompletionCostInfoDB";
    }

    public enum eColumList
    {
        RecipeCompletionCostID,
        CookTime,
        Cost,
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    /// <summary>
    /// Empty means not loaded, so a table with zero rows retries LoadBytes on every access.
    /// </summary>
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

        RecipeCompletionInfo pInfo = new RecipeCompletionInfo();
        pInfo.Index = GetInt(pNode, eColumList.RecipeCompletionCostID.ToString());
        pInfo.CookTime = GetFloat(pNode, eColumList.CookTime.ToString());
        pInfo.Cost = GetInt(pNode, eColumList.Cost.ToString());

        // Index converts implicitly to float here. Integers up to 16,777,216 convert exactly, so a
        // lookup with the same whole number matches.
        AddData(pInfo.Index, pInfo);

        return true;
    }

    /// <summary>
    /// Clears the table, then reads an int count followed, per row, by a float key, Index, CookTime
    /// and Cost, the exact order GetBytesTable writes.
    /// </summary>
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (pByte == null)
        {
            return false;
        }

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        int iMaxCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iMaxCount; ++i)
        {
            float iKey = pSerializer.DeserializeFloat();

            RecipeCompletionInfo pInfo = new RecipeCompletionInfo();
            pInfo.Index = pSerializer.DeserializeInt();
            pInfo.CookTime = pSerializer.DeserializeFloat();
            pInfo.Cost = pSerializer.DeserializeInt();

            AddData(iKey, pInfo);
        }
        return true;
    }

    /// <summary>
    /// Falls back to LoadXML when empty and returns null if that still leaves no rows.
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

        foreach (KeyValuePair<float, RecipeCompletionInfo> Data in m_pData)
        {
            pSerializer.Serialize(Data.Key);
            pSerializer.Serialize(Data.Value.Index);
            pSerializer.Serialize(Data.Value.CookTime);
            pSerializer.Serialize(Data.Value.Cost);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// The first row for a key wins. Later duplicates are dropped and logged only when
    /// SelectServerSetting.m_ShowLog is set.
    /// </summary>
    private void AddData(float iKey, RecipeCompletionInfo pData)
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
    /// A missing key yields a new RecipeCompletionInfo with Index 0, CookTime 0 and Cost 0, not
    /// stored in the table.
    /// </summary>
    public RecipeCompletionInfo GetInfo(float iKey)
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        if (m_pData.ContainsKey(iKey) == false)
        {
            return new RecipeCompletionInfo();
        }

        return m_pData[iKey];
    }
}
