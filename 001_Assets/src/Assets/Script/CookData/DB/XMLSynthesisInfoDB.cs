/*
 * Holds the synthesis recipe table as a dictionary of RecipeSynthesisData keyed by a uint ID. The
 * dictionary is filled either one XML node per LoadXMLTable call or all at once from a serialized
 * byte array through LoadBytesTable. GetBytesTable goes the other way: it loads the XML table when
 * the dictionary is empty, then writes each record in the exact field order that LoadBytesTable
 * reads back, so the two methods must change together. The getters load the byte file on first
 * use, and AddData keeps the first record seen for any key.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

public class XMLSynthesisInfoDB : CKBaseTable
{
    /// <summary>
    /// LoadXMLTable passes each member's name, via ToString(), as the column to read, so a member
    /// name must match its XML column exactly. Renaming a member changes which column is read; the
    /// numeric values play no part in that lookup.
    /// </summary>
    public enum eColumList
    {
        SynthesisID = 0,
        Delegate = 1,
        MoneyType = 2,
        ResalePrice = 3,
        Element1_UnitType = 4,
        Element1_UnitName = 5,
        Element1_UnitCount = 6,
        Element2_UnitType = 7,
        Element2_UnitName = 8,
        Element2_UnitCount = 9,
        Element3_UnitType = 10,
        Element3_UnitName = 11,
        Element3_UnitCount = 12,
        Element4_UnitType = 13,
        Element4_UnitName = 14,
        Element4_UnitCount = 15,
        Element5_UnitType = 16,
        Element5_UnitName = 17,
        Element5_UnitCount = 18,
        Element6_UnitType = 19,
        Element6_UnitName = 20,
        Element6_UnitCount = 21,
        Jackpot_Rate = 22,
        Success_Rate = 23,
        Event_Rate = 24,
        Fail_Rate = 25,
        Jackpot_Bonus_Rate = 26,
        Success_Bonus_Rate = 27,
        Event_Bonus_Rate = 28,
        Jackpot_UnitType = 29,
        Jackpot_UnitName = 30,
        Jackpot_UnitCount = 31,
        Success_UnitType = 32,
        Success_UnitName = 33,
        Success_UnitCount = 34,
        Fail_UnitType = 35,
        Fail_UnitName = 36,
        Fail_UnitCount = 37,
        Event_UnitType = 38,
        Event_UnitName = 39,
        Event_UnitCount = 40,
    }

    /// <summary>
    /// Shared by every loader and getter. An empty dictionary is taken to mean the table is not
    /// loaded yet.
    /// </summary>
    private Dictionary<uint, RecipeSynthesisData> m_pData = new Dictionary<uint, RecipeSynthesisData>();

    //--------------------------------------------------------------------------------------------------------------------------
    public XMLSynthesisInfoDB()
        : base()
    {
        // GetBytesTable passes the XML name to LoadXML, while the getters pass the byte name to
        // LoadBytes.
        m_strFileName = "XMLSynthesisInfoDB";
        m_strByteFileName = "ByteSynthesisInfoDB";
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override void Initialize()
    {
        m_pData.Clear();
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        // Loaded state is inferred from the count alone, so a table that loads with zero records
        // still looks unloaded, and every getter call tries LoadBytes again.
        if (0 == m_pData.Count)
            return false;

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadXMLTable(XmlNode pNode)
    {
        // A missing node adds nothing and reports false. Otherwise the method handles exactly one
        // record per call and returns true, never null.
        if (null == pNode)
        {
            return false;
        }

        RecipeSynthesisData pInfo = new RecipeSynthesisData();
		// This ID is also the dictionary key passed to AddData below.
		pInfo.Id = GetuInt(pNode, (eColumList.SynthesisID).ToString());
		pInfo.Delegate = GetInt(pNode, (eColumList.Delegate).ToString());
		pInfo.MoneyType = GetInt(pNode, (eColumList.MoneyType).ToString());
		pInfo.Price = GetInt(pNode, (eColumList.ResalePrice).ToString());

        // The XML path always produces exactly six ingredient slots, whatever the Element columns
        // contain, whereas the byte path rebuilds however many slots were written.
        pInfo.ElementUnits = new List<RecipeSynthesisData.ElementUnit>();
        pInfo.ElementUnits.Add(CreateElementUnit(GetInt(pNode, (eColumList.Element1_UnitType).ToString()), GetuInt(pNode, (eColumList.Element1_UnitName).ToString()), GetInt(pNode, (eColumList.Element1_UnitCount).ToString())));
        pInfo.ElementUnits.Add(CreateElementUnit(GetInt(pNode, (eColumList.Element2_UnitType).ToString()), GetuInt(pNode, (eColumList.Element2_UnitName).ToString()), GetInt(pNode, (eColumList.Element2_UnitCount).ToString())));
        pInfo.ElementUnits.Add(CreateElementUnit(GetInt(pNode, (eColumList.Element3_UnitType).ToString()), GetuInt(pNode, (eColumList.Element3_UnitName).ToString()), GetInt(pNode, (eColumList.Element3_UnitCount).ToString())));
        pInfo.ElementUnits.Add(CreateElementUnit(GetInt(pNode, (eColumList.Element4_UnitType).ToString()), GetuInt(pNode, (eColumList.Element4_UnitName).ToString()), GetInt(pNode, (eColumList.Element4_UnitCount).ToString())));
        pInfo.ElementUnits.Add(CreateElementUnit(GetInt(pNode, (eColumList.Element5_UnitType).ToString()), GetuInt(pNode, (eColumList.Element5_UnitName).ToString()), GetInt(pNode, (eColumList.Element5_UnitCount).ToString())));
        pInfo.ElementUnits.Add(CreateElementUnit(GetInt(pNode, (eColumList.Element6_UnitType).ToString()), GetuInt(pNode, (eColumList.Element6_UnitName).ToString()), GetInt(pNode, (eColumList.Element6_UnitCount).ToString())));

		pInfo.JackpotRate = GetFloat(pNode, (eColumList.Jackpot_Rate).ToString());
		pInfo.SuccessRate = GetFloat(pNode, (eColumList.Success_Rate).ToString());
		pInfo.EventRate = GetFloat(pNode, (eColumList.Event_Rate).ToString());
		pInfo.FailRate = GetFloat(pNode, (eColumList.Fail_Rate).ToString());
		pInfo.JackpotBonusRate = GetFloat(pNode, (eColumList.Jackpot_Bonus_Rate).ToString());
		pInfo.SuccessBonusRate = GetFloat(pNode, (eColumList.Success_Bonus_Rate).ToString());
		pInfo.EventBonusRate = GetFloat(pNode, (eColumList.Event_Bonus_Rate).ToString());

        // Each outcome (jackpot, success, fail, event) gets one reward unit, built from its own
        // type, name and count columns.
        pInfo.JackpotUnit = CreateElementUnit(GetInt(pNode, (eColumList.Jackpot_UnitType).ToString()), GetuInt(pNode, (eColumList.Jackpot_UnitName).ToString()), GetInt(pNode, (eColumList.Jackpot_UnitCount).ToString()));
        pInfo.SuccessUnit = CreateElementUnit(GetInt(pNode, (eColumList.Success_UnitType).ToString()), GetuInt(pNode, (eColumList.Success_UnitName).ToString()), GetInt(pNode, (eColumList.Success_UnitCount).ToString()));
        pInfo.FailUnit = CreateElementUnit(GetInt(pNode, (eColumList.Fail_UnitType).ToString()), GetuInt(pNode, (eColumList.Fail_UnitName).ToString()), GetInt(pNode, (eColumList.Fail_UnitCount).ToString()));
        pInfo.EventUnit = CreateElementUnit(GetInt(pNode, (eColumList.Event_UnitType).ToString()), GetuInt(pNode, (eColumList.Event_UnitName).ToString()), GetInt(pNode, (eColumList.Event_UnitCount).ToString()));

        // If an earlier node already used this ID, AddData drops this record and the method still
        // returns true.
        AddData(pInfo.Id, pInfo);

        return true;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public override bool? LoadBytesTable(byte[] pByte)
    {
        // Null input leaves the current data untouched and returns false.
        if (null == pByte)
        {
            return false;
        }

        // Clearing first is needed because AddData rejects existing keys. Without it, reloading
        // the same bytes would keep every old record and drop every new one.
        Initialize();

        CKSerializer _Serializer = new CKSerializer(pByte);
        // The stream starts with the record count written by GetBytesTable; for example, a header
        // of 3 makes the loop read three complete records.
        int nCount = _Serializer.DeserializeInt();
        for (int i = 0; i < nCount; ++i)
        {
			// The key is stored separately from Id, so it comes first in each record and is what
			// AddData indexes by.
			uint		_Key = _Serializer.DeserializeuInt();
            RecipeSynthesisData _Info = new RecipeSynthesisData();
            _Info.Id = _Serializer.DeserializeuInt();
            _Info.Delegate = _Serializer.DeserializeInt();
            _Info.MoneyType = _Serializer.DeserializeInt();
            _Info.Price = _Serializer.DeserializeInt();

            // The slot count is stored inside each record, so a record written with six slots is
            // read back as 6 type/name/count triples.
            int iElementUnitCount = _Serializer.DeserializeInt();
            _Info.ElementUnits = new List<RecipeSynthesisData.ElementUnit>();
            for (int j = 0; j < iElementUnitCount; ++j)
                _Info.ElementUnits.Add(CreateElementUnit(_Serializer.DeserializeInt(), _Serializer.DeserializeuInt(), _Serializer.DeserializeInt()));

            // The seven floats must keep this order: jackpot, success, event, fail, then the three
            // bonus rates, matching GetBytesTable.
            _Info.JackpotRate = _Serializer.DeserializeFloat();
            _Info.SuccessRate = _Serializer.DeserializeFloat();
            _Info.EventRate = _Serializer.DeserializeFloat();
            _Info.FailRate = _Serializer.DeserializeFloat();
            _Info.JackpotBonusRate = _Serializer.DeserializeFloat();
            _Info.SuccessBonusRate = _Serializer.DeserializeFloat();
            _Info.EventBonusRate = _Serializer.DeserializeFloat();

            // Outcome units come in jackpot, success, fail, event order, which differs from the
            // rate order above; both orders must stay matched with the writer.
            _Info.JackpotUnit = CreateElementUnit(_Serializer.DeserializeInt(), _Serializer.DeserializeuInt(), _Serializer.DeserializeInt());
            _Info.SuccessUnit = CreateElementUnit(_Serializer.DeserializeInt(), _Serializer.DeserializeuInt(), _Serializer.DeserializeInt());
            _Info.FailUnit = CreateElementUnit(_Serializer.DeserializeInt(), _Serializer.DeserializeuInt(), _Serializer.DeserializeInt());
            _Info.EventUnit = CreateElementUnit(_Serializer.DeserializeInt(), _Serializer.DeserializeuInt(), _Serializer.DeserializeInt());

            // A repeated key within the same byte array keeps the earlier record and skips this
            // one.
            AddData(_Key, _Info);
        }


        return true;
    }


    //--------------------------------------------------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // Bytes are built from the XML source, not the byte file. An empty table triggers LoadXML,
        // and if the table is still empty afterwards the method returns null rather than an empty
        // array.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer _Serializer = new CKSerializer();

        // Each record is written as: record count, then the key, Id, Delegate, MoneyType and
        // Price, then the slot count with one type/name/count triple per slot, then seven floats,
        // then four outcome triples. LoadBytesTable reads exactly this sequence.
        _Serializer.Serialize(m_pData.Count);
        foreach(KeyValuePair<uint,RecipeSynthesisData> _pair in m_pData)
        {
            _Serializer.Serialize(_pair.Key);
            _Serializer.Serialize(_pair.Value.Id);
            _Serializer.Serialize(_pair.Value.Delegate);
            _Serializer.Serialize(_pair.Value.MoneyType);
            _Serializer.Serialize(_pair.Value.Price);

            int iElementUnitCount = _pair.Value.ElementUnits.Count;
            _Serializer.Serialize(iElementUnitCount);
            for (int i = 0; i < iElementUnitCount; ++i)
            {
                _Serializer.Serialize(_pair.Value.ElementUnits[i].Type);
                _Serializer.Serialize(_pair.Value.ElementUnits[i].Name);
                _Serializer.Serialize(_pair.Value.ElementUnits[i].Count);
            }

            _Serializer.Serialize(_pair.Value.JackpotRate);
            _Serializer.Serialize(_pair.Value.SuccessRate);
            _Serializer.Serialize(_pair.Value.EventRate);
            _Serializer.Serialize(_pair.Value.FailRate);
            _Serializer.Serialize(_pair.Value.JackpotBonusRate);
            _Serializer.Serialize(_pair.Value.SuccessBonusRate);
            _Serializer.Serialize(_pair.Value.EventBonusRate);

            // Outcome units are written field by field, Type, Name then Count, to match
            // CreateElementUnit's argument order on the reading side.
            _Serializer.Serialize(_pair.Value.JackpotUnit.Type);
            _Serializer.Serialize(_pair.Value.JackpotUnit.Name);
            _Serializer.Serialize(_pair.Value.JackpotUnit.Count);
            _Serializer.Serialize(_pair.Value.SuccessUnit.Type);
            _Serializer.Serialize(_pair.Value.SuccessUnit.Name);
            _Serializer.Serialize(_pair.Value.SuccessUnit.Count);
            _Serializer.Serialize(_pair.Value.FailUnit.Type);
            _Serializer.Serialize(_pair.Value.FailUnit.Name);
            _Serializer.Serialize(_pair.Value.FailUnit.Count);
            _Serializer.Serialize(_pair.Value.EventUnit.Type);
            _Serializer.Serialize(_pair.Value.EventUnit.Name);
            _Serializer.Serialize(_pair.Value.EventUnit.Count);
        }

        return _Serializer.ByteArray;
    }

    /// <summary>
    /// Builds a fresh ElementUnit from its three values. The argument order Type, Name, Count is
    /// the order both loaders read them in.
    /// </summary>
    RecipeSynthesisData.ElementUnit CreateElementUnit(int iType, uint iName, int iCount)
    {
        RecipeSynthesisData.ElementUnit pElementUnit = new RecipeSynthesisData.ElementUnit();
        pElementUnit.Type = iType;
        pElementUnit.Name = iName;
        pElementUnit.Count = iCount;
        return pElementUnit;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    private void AddData(uint iKey, RecipeSynthesisData pData)
    {
        // The first record for a key wins and a repeated key is dropped. The error is logged only
        // when SelectServerSetting.m_ShowLog is true, so with logging off, duplicates disappear
        // silently.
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
        // When nothing is loaded, the getters fall back to the byte file, not the XML.
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return (ICollection)m_pData;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public Dictionary<uint, RecipeSynthesisData> GetContainer()
    {
        // Returns the shared dictionary itself, not a copy, so callers that edit it change the
        // table for every later lookup.
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public RecipeSynthesisData GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // An unknown key yields a new default-constructed RecipeSynthesisData rather than null.
        // Callers therefore never get null, but they cannot tell a missing ID from a default
        // entry, and edits to that object are not stored.
        if (false == m_pData.ContainsKey(iKey))
            return new RecipeSynthesisData();

        return (RecipeSynthesisData)m_pData[iKey];
    }
}
