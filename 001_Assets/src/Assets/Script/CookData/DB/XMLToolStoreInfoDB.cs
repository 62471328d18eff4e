/*
 * Loads the tool shop table into a dictionary of ToolStoreData keyed by the ToolID column rather
 * than the row's own store ID, so there is one shop entry per tool. Rows arrive one XML node per
 * LoadXMLTable call or in bulk through LoadBytesTable. GetBytesTable rebuilds from XML when empty
 * and writes each row back in LoadBytesTable's read order. MoneyType goes through
 * CKHard.GetGoodsType on both load paths and is stored as an int. The getters load the byte file
 * on first use.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One shop row: its own store ID, the tool it sells, display order, tool count, currency, price
/// and event tag. The table indexes rows by toolID, not by id.
/// </summary>
public class ToolStoreData
{
    public uint id;
    public uint toolID;
    public int order;
    public int toolCount;
    public Cook2.CGoodsType moneyType;
    public int price;
    public int eventTag;
};

public class XMLToolStoreInfoDB : CKBaseTable
{
    /// <summary>
    /// LoadXMLTable reads columns by these member names via ToString(), so each name must match its
    /// XML column exactly.
    /// </summary>
    public enum eColumList
    {
        TStoreOID,
        ToolID,
        Order,
        ToolCount,
        MoneyType,
        Price,
        Tag,
    }

    private Dictionary<uint, ToolStoreData> m_pData = new Dictionary<uint, ToolStoreData>();

    //--------------------------------------------------------------------------------------------------------------------------
    public XMLToolStoreInfoDB()
        : base()
    {
        m_strFileName = "XMLToolStoreInfoDB";
        m_strByteFileName = "ByteToolStoreInfoDB";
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
        // Null input returns false. Any other node adds at most one row and returns true.
        if (null == pNode)
        {
            return false;
        }

        ToolStoreData pInfo = new ToolStoreData();
        pInfo.id = GetuInt(pNode, (eColumList.TStoreOID).ToString());
        pInfo.toolID = GetuInt(pNode, (eColumList.ToolID).ToString());
        pInfo.order = GetInt(pNode, (eColumList.Order).ToString());
        pInfo.toolCount = GetInt(pNode, (eColumList.ToolCount).ToString());
        // The money type column is an int turned into Cook2.CGoodsType by CKHard.GetGoodsType, and
        // GetBytesTable writes it back as an int.
        pInfo.moneyType = CKHard.GetGoodsType(GetInt(pNode, (eColumList.MoneyType).ToString()));
        pInfo.price = GetInt(pNode, (eColumList.Price).ToString());
        pInfo.eventTag = GetInt(pNode, (eColumList.Tag).ToString());

        // Keyed by toolID, not id. If store rows 10 and 11 both sell tool 5, row 10 is kept if it
        // comes first and row 11 is dropped, so each tool has at most one shop entry.
        AddData(pInfo.toolID, pInfo);

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
        {
            return false;
        }

        // Clearing first stops reloaded keys from being rejected as duplicates by AddData.
        Initialize();

        CKSerializer _Serializer = new CKSerializer(pByte);
        int nCount = _Serializer.DeserializeInt();
        for (int i = 0; i < nCount; ++i)
        {
            // Each record is the key (a tool ID) followed by id, toolID, order, toolCount,
            // moneyType, price and eventTag. This is the same order GetBytesTable writes, so both
            // must change together.
            uint _Key = _Serializer.DeserializeuInt();
            ToolStoreData pInfo = new ToolStoreData();
            pInfo.id = _Serializer.DeserializeuInt();
            pInfo.toolID = _Serializer.DeserializeuInt();
            pInfo.order = _Serializer.DeserializeInt();
            pInfo.toolCount = _Serializer.DeserializeInt();
            pInfo.moneyType = CKHard.GetGoodsType(_Serializer.DeserializeInt());
            pInfo.price = _Serializer.DeserializeInt();
            pInfo.eventTag = _Serializer.DeserializeInt();

            AddData(_Key, pInfo);
        }


        return true;
    }


    //--------------------------------------------------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // Builds from XML when empty, and returns null if the table is still empty afterwards.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer _Serializer = new CKSerializer();

        _Serializer.Serialize(m_pData.Count);
        foreach (KeyValuePair<uint, ToolStoreData> _pair in m_pData)
        {
            _Serializer.Serialize(_pair.Key);
            _Serializer.Serialize(_pair.Value.id);
            _Serializer.Serialize(_pair.Value.toolID);
            _Serializer.Serialize(_pair.Value.order);
            _Serializer.Serialize(_pair.Value.toolCount);
            // The enum is written as an int so that LoadBytesTable can convert it back with
            // CKHard.GetGoodsType.
            _Serializer.Serialize((int)_pair.Value.moneyType);
            _Serializer.Serialize(_pair.Value.price);
            _Serializer.Serialize(_pair.Value.eventTag);
        }

        return _Serializer.ByteArray;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    private void AddData(uint iKey, ToolStoreData pData)
    {
        // Later rows with an already-used tool ID are dropped. They are logged only when
        // SelectServerSetting.m_ShowLog is true.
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
    public Dictionary<uint, ToolStoreData> GetContainer()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // This is the live dictionary keyed by tool ID, not a copy.
        return m_pData;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public ToolStoreData GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // Looks up by tool ID. An unknown ID returns a new default ToolStoreData instead of null,
        // and that object is never stored.
        if (false == m_pData.ContainsKey(iKey))
            return new ToolStoreData();

        return (ToolStoreData)m_pData[iKey];
    }
}
