/*
 * Loads the tool table into a dictionary of ToolData keyed by tool ID, from XML one node per
 * LoadXMLTable call or from a byte array through LoadBytesTable. GetBytesTable rebuilds the table
 * from XML when it is empty and serializes every record field by field, in the sequence
 * LoadBytesTable reads back. The Specialty column passes through CKHard.GetPlantationTag on both
 * load paths and is stored as its int value in the bytes. The getters load the byte file on first
 * use, and AddData ignores repeated IDs.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

public class XMLToolInfoDB : CKBaseTable
{
    /// <summary>
    /// Members take implicit values from 0, but only their names matter here: ToString() turns each
    /// into the XML column name that LoadXMLTable reads.
    /// </summary>
    public enum eColumList
    {
        ToolID,
        Active,
        Specialty,
        Order,
        Permanent,
        Apply_Time,
        Add_Quantity,
        Add_RareRate,
        Apply_Sizemin,
        Edit_HarvestGroup,
        Edit_Quantity,
        StringID_Name,
        StringID_Description,
        ResourceName,
    }

    /// <summary>
    /// Shared store for all loaders and getters; a count of zero is what IsLoadTable treats as
    /// unloaded.
    /// </summary>
    private Dictionary<uint, ToolData> m_pData = new Dictionary<uint, ToolData>();

    //--------------------------------------------------------------------------------------------------------------------------
    public XMLToolInfoDB()
        : base()
    {
        m_strFileName = "XMLToolInfoDB";
        m_strByteFileName = "ByteToolInfoDB";
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override void Initialize()
    {
        m_pData.Clear();
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        if (0 == m_pData.Count)
            return false;

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadXMLTable(XmlNode pNode)
    {
        // Null input returns false. Any other node adds at most one record and returns true.
        if (null == pNode)
        {
            return false;
        }

        ToolData pInfo = new ToolData();
        // The tool ID doubles as the dictionary key used by AddData below.
        pInfo.id = GetuInt(pNode, (eColumList.ToolID).ToString());
        pInfo.isActive = GetBool(pNode, (eColumList.Active).ToString());
        // Specialty is read as an int and converted with CKHard.GetPlantationTag. The byte path
        // writes the enum back as an int and runs the same conversion on load, so both directions
        // rely on that one function.
        pInfo.plantationType = CKHard.GetPlantationTag(GetInt(pNode, (eColumList.Specialty).ToString()));
        pInfo.order = GetInt(pNode, (eColumList.Order).ToString());
        pInfo.permanent = GetBool(pNode, (eColumList.Permanent).ToString());
        pInfo.applyTime = GetFloat(pNode, (eColumList.Apply_Time).ToString());
        pInfo.addQuantity = GetInt(pNode, (eColumList.Add_Quantity).ToString());
        pInfo.addRareRate = GetFloat(pNode, (eColumList.Add_RareRate).ToString());
        pInfo.applySizeMin = GetFloat(pNode, (eColumList.Apply_Sizemin).ToString());
        pInfo.editHarvestGroup = GetInt(pNode, (eColumList.Edit_HarvestGroup).ToString());
        pInfo.editQuantity = GetInt(pNode, (eColumList.Edit_Quantity).ToString());
        pInfo.nameStringID = GetuInt(pNode, (eColumList.StringID_Name).ToString());
        pInfo.descriptionStringID = GetuInt(pNode, (eColumList.StringID_Description).ToString());
        pInfo.resourceName = GetStr(pNode, (eColumList.ResourceName).ToString());

        // A repeated tool ID is dropped by AddData, and the call still reports true.
        AddData(pInfo.id, pInfo);

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
        {
            return false;
        }

        // Clearing first keeps a reload from colliding with existing keys in AddData.
        Initialize();

        CKSerializer _Serializer = new CKSerializer(pByte);
        int nCount = _Serializer.DeserializeInt();
        for (int i = 0; i < nCount; ++i)
        {
            // Each record is the key followed by fourteen fields, in exactly the order
            // GetBytesTable writes them. Reading a field out of turn would misalign every field
            // after it.
            uint _Key = _Serializer.DeserializeuInt();
            ToolData pInfo = new ToolData();
            pInfo.id = _Serializer.DeserializeuInt();
            // Bools go through DeserializeBool to match the Serialize(bool) calls on the writing
            // side, not through an int.
            pInfo.isActive = _Serializer.DeserializeBool();
            pInfo.plantationType = CKHard.GetPlantationTag(_Serializer.DeserializeInt());
            pInfo.order = _Serializer.DeserializeInt();
            pInfo.permanent = _Serializer.DeserializeBool();
            pInfo.applyTime = _Serializer.DeserializeFloat();
            pInfo.addQuantity = _Serializer.DeserializeInt();
            pInfo.addRareRate = _Serializer.DeserializeFloat();
            pInfo.applySizeMin = _Serializer.DeserializeFloat();
            pInfo.editHarvestGroup = _Serializer.DeserializeInt();
            pInfo.editQuantity = _Serializer.DeserializeInt();
            pInfo.nameStringID = _Serializer.DeserializeuInt();
            pInfo.descriptionStringID = _Serializer.DeserializeuInt();
            // The string field comes last, matching the final Serialize call in GetBytesTable.
            pInfo.resourceName = _Serializer.DeserializeString();

            AddData(_Key, pInfo);
        }


        return true;
    }


    //--------------------------------------------------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // Builds from the XML file when the table is empty, and returns null if no records result.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer _Serializer = new CKSerializer();

        // Writes the record count first; LoadBytesTable uses it as its loop bound.
        _Serializer.Serialize(m_pData.Count);
        foreach (KeyValuePair<uint, ToolData> _pair in m_pData)
        {
            _Serializer.Serialize(_pair.Key);
            _Serializer.Serialize(_pair.Value.id);
            _Serializer.Serialize(_pair.Value.isActive);
            // The plantation tag is written as its int value so that LoadBytesTable can pass it
            // back through CKHard.GetPlantationTag.
            _Serializer.Serialize((int)_pair.Value.plantationType);
            _Serializer.Serialize(_pair.Value.order);
            _Serializer.Serialize(_pair.Value.permanent);
            _Serializer.Serialize(_pair.Value.applyTime);
            _Serializer.Serialize(_pair.Value.addQuantity);
            _Serializer.Serialize(_pair.Value.addRareRate);
            _Serializer.Serialize(_pair.Value.applySizeMin);
            _Serializer.Serialize(_pair.Value.editHarvestGroup);
            _Serializer.Serialize(_pair.Value.editQuantity);
            _Serializer.Serialize(_pair.Value.nameStringID);
            _Serializer.Serialize(_pair.Value.descriptionStringID);
            _Serializer.Serialize(_pair.Value.resourceName);
        }

        return _Serializer.ByteArray;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    private void AddData(uint iKey, ToolData pData)
    {
        // The first record for a key stays and later ones are discarded. The error is logged only
        // when SelectServerSetting.m_ShowLog is true.
        if (m_pData.ContainsKey(iKey))
        {
            if (true == SelectServerSetting.m_ShowLog)
                Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }
        m_pData.Add(iKey, pData);
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override ICollection GetData()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return (ICollection)m_pData;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public Dictionary<uint, ToolData> GetContainer()
    {
        // Returns the shared dictionary, not a copy, so edits by callers change the table itself.
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public ToolData GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // An unknown ID gets a new default ToolData rather than null, and that object is not
        // stored.
        if (false == m_pData.ContainsKey(iKey))
            return new ToolData();

        return (ToolData)m_pData[iKey];
    }
}
