/*
 * Holds synthesis recipe rows in a dictionary keyed by synthesis ID. Rows come in one XML node at
 * a time through LoadXMLTable, or all at once from a byte blob through LoadBytesTable.
 * GetBytesTable writes loaded rows in exactly the field order LoadBytesTable reads, so the two
 * methods must change together. The getters load the byte file on first use whenever the
 * dictionary is empty. When a key repeats, the first row is kept.
 */
using System.Collections.Generic;

public class XMLEventSynthesisInfoDB : CKBaseTable
{
	/// <summary>
	/// Shared by every loader and getter; IsLoadTable treats an empty dictionary as not loaded.
	/// </summary>
	private Dictionary<uint, RecipeSynthesisData> m_pData = new Dictionary<uint, RecipeSynthesisData>();

    /// <summary>
    /// m_strFileName names the XML source, which GetBytesTable falls back to. m_strByteFileName
    /// names the packed form, which the getters load.
    /// </summary>
    public XMLEventSynthesisInfoDB()
    {
        m_strFileName = "XMLEventSynthesisInfoDB";
        m_strByteFileName = "ByteEventSynthesisInfoDB";
    }

    /// <summary>
    /// Each loader passes a member's ToString(), so the member name is the column key and the
    /// numbers are unused here. Renaming a member changes which column is read.
    /// </summary>
    public enum eColumList
    {
        SynthesisID = 0,
        Delegate = 1,
        MoneyType = 2,
        Price = 3,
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
    /// LoadBytesTable calls this first, so a byte load replaces the table instead of merging into
    /// it.
    /// </summary>
    public override void Initialize()
    {
        m_pData.Clear();
        return;
    }
    /// <summary>
    /// Loaded means at least one row, so a source with zero rows still reads as unloaded. The
    /// getters will then try loading again on each call.
    /// </summary>
    public override bool IsLoadTable()
    {
        if(0 == m_pData.Count) return false;
        return true;
    }

    /// <summary>
    /// Parses one XML row and adds it under its SynthesisID. It does not clear the table, so rows
    /// from repeated calls accumulate. A null node adds nothing and returns false.
    /// </summary>
    public override bool ? LoadXMLTable(System.Xml.XmlNode pNode)
    {
        if(null == pNode)
        {
            return false;
        }
        RecipeSynthesisData pData = new RecipeSynthesisData();
        pData.Id = GetuInt(pNode, eColumList.SynthesisID.ToString());
        pData.Delegate = GetInt(pNode, eColumList.Delegate.ToString());
        pData.MoneyType = GetInt(pNode, eColumList.MoneyType.ToString());
        pData.Price = GetInt(pNode, eColumList.Price.ToString());

        // There are always six units, one per Element column group. An XML-loaded row therefore
        // serializes with an element count of 6.
        pData.ElementUnits = new System.Collections.Generic.List< RecipeSynthesisData.ElementUnit>();
        pData.ElementUnits.Add(CreateElementUnit(GetInt(pNode, eColumList.Element1_UnitType.ToString()), GetuInt(pNode, eColumList.Element1_UnitName.ToString()), GetInt(pNode, eColumList.Element1_UnitCount.ToString())));
        pData.ElementUnits.Add(CreateElementUnit(GetInt(pNode, eColumList.Element2_UnitType.ToString()), GetuInt(pNode, eColumList.Element2_UnitName.ToString()), GetInt(pNode, eColumList.Element2_UnitCount.ToString())));
        pData.ElementUnits.Add(CreateElementUnit(GetInt(pNode, eColumList.Element3_UnitType.ToString()), GetuInt(pNode, eColumList.Element3_UnitName.ToString()), GetInt(pNode, eColumList.Element3_UnitCount.ToString())));
        pData.ElementUnits.Add(CreateElementUnit(GetInt(pNode, eColumList.Element4_UnitType.ToString()), GetuInt(pNode, eColumList.Element4_UnitName.ToString()), GetInt(pNode, eColumList.Element4_UnitCount.ToString())));
        pData.ElementUnits.Add(CreateElementUnit(GetInt(pNode, eColumList.Element5_UnitType.ToString()), GetuInt(pNode, eColumList.Element5_UnitName.ToString()), GetInt(pNode, eColumList.Element5_UnitCount.ToString())));
        pData.ElementUnits.Add(CreateElementUnit(GetInt(pNode, eColumList.Element6_UnitType.ToString()), GetuInt(pNode, eColumList.Element6_UnitName.ToString()), GetInt(pNode, eColumList.Element6_UnitCount.ToString())));

        pData.JackpotRate = GetFloat(pNode, eColumList.Jackpot_Rate.ToString());
        pData.SuccessRate = GetFloat(pNode, eColumList.Success_Rate.ToString());
        pData.EventRate = GetFloat(pNode, eColumList.Event_Rate.ToString());
        pData.FailRate = GetFloat(pNode, eColumList.Fail_Rate.ToString());
        pData.JackpotBonusRate = GetFloat(pNode, eColumList.Jackpot_Bonus_Rate.ToString());
        pData.SuccessBonusRate = GetFloat(pNode, eColumList.Success_Bonus_Rate.ToString());
        pData.EventBonusRate = GetFloat(pNode, eColumList.Event_Bonus_Rate.ToString());
        pData.JackpotUnit = CreateElementUnit(GetInt(pNode, eColumList.Jackpot_UnitType.ToString()), GetuInt(pNode, eColumList.Jackpot_UnitName.ToString()), GetInt(pNode, eColumList.Jackpot_UnitCount.ToString()));
        pData.SuccessUnit = CreateElementUnit(GetInt(pNode, eColumList.Success_UnitType.ToString()), GetuInt(pNode, eColumList.Success_UnitName.ToString()), GetInt(pNode, eColumList.Success_UnitCount.ToString()));
        pData.FailUnit = CreateElementUnit(GetInt(pNode, eColumList.Fail_UnitType.ToString()), GetuInt(pNode, eColumList.Fail_UnitName.ToString()), GetInt(pNode, eColumList.Fail_UnitCount.ToString()));
        pData.EventUnit = CreateElementUnit(GetInt(pNode, eColumList.Event_UnitType.ToString()), GetuInt(pNode, eColumList.Event_UnitName.ToString()), GetInt(pNode, eColumList.Event_UnitCount.ToString()));

        // Keyed by the row's own Id, so for XML-loaded data the key and Id are equal.
        AddData(pData.Id, pData);

        return true;
    }

    /// <summary>
    /// The layout is a leading row count, then per row: key, Id, Delegate, MoneyType and Price,
    /// then an element count and that many int/uint/int triples. Seven floats follow, then four
    /// triples for the Jackpot, Success, Fail and Event units. A skipped or extra read shifts every
    /// later field.
    /// </summary>
    public override bool ? LoadBytesTable(byte[] pByte)
    {
        if(null == pByte)
            return false;

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        int nDataCount = pSerializer.DeserializeInt();
        for(int nIndex = 0; nIndex < nDataCount; nIndex++)
        {
            // The key is stored apart from Id, so the dictionary key comes from the stream, not
            // from pData.Id.
            uint nKey = pSerializer.DeserializeuInt();
            RecipeSynthesisData pData = new RecipeSynthesisData();
            pData.Id = pSerializer.DeserializeuInt();
            pData.Delegate = pSerializer.DeserializeInt();
            pData.MoneyType = pSerializer.DeserializeInt();
            pData.Price = pSerializer.DeserializeInt();
            pData.ElementUnits = new System.Collections.Generic.List< RecipeSynthesisData.ElementUnit>();

            int nElementUnitsCount = pSerializer.DeserializeInt();
            // The list length comes from the stream: six written units read back as six, and zero
            // gives an empty list.
            for(int nIndex2 = 0; nIndex2 < nElementUnitsCount; nIndex2++)
            {
                pData.ElementUnits.Add(CreateElementUnit(pSerializer.DeserializeInt(), pSerializer.DeserializeuInt(), pSerializer.DeserializeInt()));
            }

            pData.JackpotRate = pSerializer.DeserializeFloat();
            pData.SuccessRate = pSerializer.DeserializeFloat();
            pData.EventRate = pSerializer.DeserializeFloat();
            pData.FailRate = pSerializer.DeserializeFloat();
            pData.JackpotBonusRate = pSerializer.DeserializeFloat();
            pData.SuccessBonusRate = pSerializer.DeserializeFloat();
            pData.EventBonusRate = pSerializer.DeserializeFloat();
            pData.JackpotUnit = CreateElementUnit(pSerializer.DeserializeInt(), pSerializer.DeserializeuInt(), pSerializer.DeserializeInt());
            pData.SuccessUnit = CreateElementUnit(pSerializer.DeserializeInt(), pSerializer.DeserializeuInt(), pSerializer.DeserializeInt());
            pData.FailUnit = CreateElementUnit(pSerializer.DeserializeInt(), pSerializer.DeserializeuInt(), pSerializer.DeserializeInt());
            pData.EventUnit = CreateElementUnit(pSerializer.DeserializeInt(), pSerializer.DeserializeuInt(), pSerializer.DeserializeInt());


            AddData(nKey, pData);
        }

        return true;
    }

    /// <summary>
    /// If nothing is loaded, this first tries the XML source. If the table is still empty, it
    /// returns null rather than a blob with a zero count.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if(false == IsLoadTable())
            LoadXML(m_strFileName);

        if(false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();
        pSerializer.Serialize(m_pData.Count);
        // Rows go out in dictionary enumeration order. Each row carries its own key, so the reader
        // does not depend on that order.
        foreach(KeyValuePair<uint, RecipeSynthesisData> row in m_pData)
        {
            pSerializer.Serialize(row.Key);
            pSerializer.Serialize(row.Value.Id);
            pSerializer.Serialize(row.Value.Delegate);
            pSerializer.Serialize(row.Value.MoneyType);
            pSerializer.Serialize(row.Value.Price);
            // The count must precede the triples, because LoadBytesTable uses it to bound its
            // element loop for each row.
            int nElementUnitsCount = row.Value.ElementUnits.Count;
            pSerializer.Serialize(nElementUnitsCount);
            for(int nIndex2 = 0; nIndex2 < nElementUnitsCount; ++nIndex2)
            {
                pSerializer.Serialize(row.Value.ElementUnits[nIndex2].Type);
                pSerializer.Serialize(row.Value.ElementUnits[nIndex2].Name);
                pSerializer.Serialize(row.Value.ElementUnits[nIndex2].Count);
            }
            pSerializer.Serialize(row.Value.JackpotRate);
            pSerializer.Serialize(row.Value.SuccessRate);
            pSerializer.Serialize(row.Value.EventRate);
            pSerializer.Serialize(row.Value.FailRate);
            pSerializer.Serialize(row.Value.JackpotBonusRate);
            pSerializer.Serialize(row.Value.SuccessBonusRate);
            pSerializer.Serialize(row.Value.EventBonusRate);
            pSerializer.Serialize(row.Value.JackpotUnit.Type);
            pSerializer.Serialize(row.Value.JackpotUnit.Name);
            pSerializer.Serialize(row.Value.JackpotUnit.Count);
            pSerializer.Serialize(row.Value.SuccessUnit.Type);
            pSerializer.Serialize(row.Value.SuccessUnit.Name);
            pSerializer.Serialize(row.Value.SuccessUnit.Count);
            pSerializer.Serialize(row.Value.FailUnit.Type);
            pSerializer.Serialize(row.Value.FailUnit.Name);
            pSerializer.Serialize(row.Value.FailUnit.Count);
            pSerializer.Serialize(row.Value.EventUnit.Type);
            pSerializer.Serialize(row.Value.EventUnit.Name);
            pSerializer.Serialize(row.Value.EventUnit.Count);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// Builds one unit from a type, name and count. The same helper serves the ingredient slots and
    /// the four reward units.
    /// </summary>
    private RecipeSynthesisData.ElementUnit CreateElementUnit(int iType, uint iName, int iCount)
    {
        RecipeSynthesisData.ElementUnit pData = new RecipeSynthesisData.ElementUnit();
        pData.Type = iType;
        pData.Name = iName;
        pData.Count = iCount;
        return pData;
    }

    /// <summary>
    /// On a duplicate key, the first row stays and the later one is dropped. The error is logged
    /// only when SelectServerSetting.m_ShowLog is set; otherwise the drop is silent.
    /// </summary>
    private void AddData(uint iKey, RecipeSynthesisData pData)
    {
        if(false == m_pData.ContainsKey(iKey))
        {
            m_pData.Add(iKey, pData);
        }
        else if(true == SelectServerSetting.m_ShowLog)
        {
            UnityEngine.Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
        }
        return;
    }
    public override System.Collections.ICollection GetData()
    {
        // IsLoadTable() 참조 관계로 m_pData가 XLS에서 미리 정의가 되지 않았는지 확인 할 수 있음. Excel에서 테이블을 선언해주세요.
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// Same lazy byte load as GetData, but typed. It returns the table's own field, so the caller's
    /// changes affect every later lookup.
    /// </summary>
    public Dictionary<uint, RecipeSynthesisData> GetContainer()
    {
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// A missing key yields a fresh default RecipeSynthesisData rather than null, and that object
    /// is not added to the table. For example, GetInfo(999) on a table without 999 returns a new
    /// instance on each call.
    /// </summary>
    public RecipeSynthesisData GetInfo(uint iKey)
    { 
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        if(false == m_pData.ContainsKey(iKey))
            return new RecipeSynthesisData();

        return m_pData[iKey]; 
    }
}
