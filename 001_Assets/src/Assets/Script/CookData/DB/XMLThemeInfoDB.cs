/*
 * Loads the theme table into a dictionary of ThemeInfo keyed by theme ID, either one XML node per
 * LoadXMLTable call or in bulk from bytes through LoadBytesTable. GetBytesTable writes the same
 * records back out in the order LoadBytesTable expects. Each record carries the theme ID, name
 * string ID and GM user ID, and the getters load the byte file whenever the dictionary is empty.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

public class XMLThemeInfoDB : CKBaseTable
{
    /// <summary>
    /// LoadXMLTable looks up columns by member name via ToString(), so the names must match the XML
    /// column names exactly.
    /// </summary>
    public enum eColumList
    {
	    CobjectThemeID = 0,
	    NameStringID = (1),
	    GmUserID = (2),
	    ResourcePath = (3),
    }

    private Dictionary<uint, ThemeInfo> m_pData = new Dictionary<uint, ThemeInfo>();

    //--------------------------------------------------------------------------------------------------------------------------
    public XMLThemeInfoDB()
        : base()
    {
        m_strFileName = "XMLThemeInfoDB";
        m_strByteFileName = "ByteThemeInfoDB";
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override void Initialize()
    {
        m_pData.Clear();
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        // An empty dictionary counts as not loaded, so a table with no rows is reloaded on every
        // getter call.
        if (0 == m_pData.Count)
            return false;

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadXMLTable(XmlNode pNode)
    {
        // Null input returns false. Otherwise one record is handled per call and the result is
        // true, even if AddData drops it as a duplicate.
        if (null == pNode)
        {
            return false;
        }

        ThemeInfo _Info = new ThemeInfo();
		// The theme ID read here is also the key the record is stored under.
		_Info.ThemeID = GetuInt(pNode,(eColumList.CobjectThemeID).ToString());
		_Info.NameIndex = GetuInt(pNode,(eColumList.NameStringID).ToString());
		_Info.GMUserID = GetInt(pNode, (eColumList.GmUserID).ToString());

        AddData(_Info.ThemeID, _Info);

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
        {
            return false;
        }

        // Old records are cleared first; otherwise AddData would reject every reloaded key as a
        // duplicate.
        Initialize();

        CKSerializer _Serializer = new CKSerializer(pByte);
        int nCount = _Serializer.DeserializeInt();
        for (int i = 0; i < nCount; ++i)
        {
			// Each record is the key, then ThemeID, NameIndex and GMUserID, in the order
			// GetBytesTable writes them. For example, a count of 2 means two such four-value
			// records follow.
			uint		_Key = _Serializer.DeserializeuInt();
            ThemeInfo _Info = new ThemeInfo();

            _Info.ThemeID = _Serializer.DeserializeuInt();
            _Info.NameIndex = _Serializer.DeserializeuInt();
            _Info.GMUserID = _Serializer.DeserializeInt();


            AddData(_Key, _Info);
        }


        return true;
    }


    //--------------------------------------------------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // Builds from XML when the table is empty, and returns null if that still yields no
        // records.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer _Serializer = new CKSerializer();

        _Serializer.Serialize(m_pData.Count);
        foreach(KeyValuePair<uint,ThemeInfo> _pair in m_pData)
        {
            _Serializer.Serialize(_pair.Key);
            _Serializer.Serialize(_pair.Value.ThemeID);
            _Serializer.Serialize(_pair.Value.NameIndex);
            _Serializer.Serialize(_pair.Value.GMUserID);

        }

        return _Serializer.ByteArray;
    }


    //--------------------------------------------------------------------------------------------------------------------------
    private void AddData(uint iKey, ThemeInfo pData)
    {
        // Keeps the first record for a key and drops later ones, logging only when
        // SelectServerSetting.m_ShowLog is set.
        if(m_pData.ContainsKey(iKey))
        {
            if(true == SelectServerSetting.m_ShowLog)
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
    public Dictionary<uint, ThemeInfo> GetContainer()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // Hands out the live dictionary, not a copy.
        return m_pData;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public ThemeInfo GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // A missing key returns a new default ThemeInfo instead of null, and that object is not
        // added to the table.
        if (false == m_pData.ContainsKey(iKey))
            return new ThemeInfo();

        return (ThemeInfo)m_pData[iKey];
    }
}
