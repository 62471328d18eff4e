using System.Collections.Generic;

public class MapExpansionData
{
    public uint Id;
    public int LevelLimit;
    public int Floor;
    public int Size;
    public int MaxWaiter;
    public int PriceCoin;
    public int PriceRuby;
}

/// <summary>
/// Floor data keyed by the Index column.
/// </summary>
public class XMLFloorInfoDB : CKBaseTable
{
	private Dictionary<uint, MapExpansionData> m_pData = new Dictionary<uint, MapExpansionData>();

    public XMLFloorInfoDB()
    {
        m_strFileName = "XMLFloorInfoDB";
        m_strByteFileName = "ByteFloorInfoDB";
    }

    public enum eColumList
    {
        Index = 0,
        LevelLimit = 1,
        Floor = 2,
        Size = 3,
        Max_Waiter = 4,
        Price_Coin = 5,
        Price_Ruby = 6,
    }

    public override void Initialize()
    {
        m_pData.Clear();
        return;
    }
    public override bool IsLoadTable()
    {
        if(0 == m_pData.Count) return false;
        return true;
    }

    public override bool ? LoadXMLTable(System.Xml.XmlNode pNode)
    {
        if(null == pNode)
        {
            return false;
        }
        MapExpansionData pData = new MapExpansionData();
        // Index fills Id and also becomes the key, so a repeated Index keeps only the first row.
        pData.Id = GetuInt(pNode, eColumList.Index.ToString());
        pData.LevelLimit = GetInt(pNode, eColumList.LevelLimit.ToString());
        pData.Floor = GetInt(pNode, eColumList.Floor.ToString());
        pData.Size = GetInt(pNode, eColumList.Size.ToString());
        pData.MaxWaiter = GetInt(pNode, eColumList.Max_Waiter.ToString());
        pData.PriceCoin = GetInt(pNode, eColumList.Price_Coin.ToString());
        pData.PriceRuby = GetInt(pNode, eColumList.Price_Ruby.ToString());

        AddData(pData.Id, pData);

        return true;
    }

    /// <summary>
    /// Reads key, Id, LevelLimit, Floor, Size, MaxWaiter, PriceCoin, then PriceRuby. This must stay
    /// in step with GetBytesTable.
    /// </summary>
    public override bool ? LoadBytesTable(byte[] pByte)
    {
        if(null == pByte)
            return false;

        // Clears first, so loading bytes replaces the table instead of merging into it.
        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        int nDataCount = pSerializer.DeserializeInt();
        for(int nIndex = 0; nIndex < nDataCount; nIndex++)
        {
            uint nKey = pSerializer.DeserializeuInt();
            MapExpansionData pData = new MapExpansionData();
            pData.Id = pSerializer.DeserializeuInt();
            pData.LevelLimit = pSerializer.DeserializeInt();
            pData.Floor = pSerializer.DeserializeInt();
            pData.Size = pSerializer.DeserializeInt();
            pData.MaxWaiter = pSerializer.DeserializeInt();
            pData.PriceCoin = pSerializer.DeserializeInt();
            pData.PriceRuby = pSerializer.DeserializeInt();

            AddData(nKey, pData);
        }

        return true;
    }

    /// <summary>
    /// Loads from XML when empty, and returns null if still empty.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if(false == IsLoadTable())
            LoadXML(m_strFileName);

        if(false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();
        pSerializer.Serialize(m_pData.Count);
        foreach(KeyValuePair<uint, MapExpansionData> row in m_pData)
        {
            pSerializer.Serialize(row.Key);
            pSerializer.Serialize(row.Value.Id);
            pSerializer.Serialize(row.Value.LevelLimit);
            pSerializer.Serialize(row.Value.Floor);
            pSerializer.Serialize(row.Value.Size);
            pSerializer.Serialize(row.Value.MaxWaiter);
            pSerializer.Serialize(row.Value.PriceCoin);
            pSerializer.Serialize(row.Value.PriceRuby);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// The first row for a key wins. A duplicate is logged only when m_ShowLog is true.
    /// </summary>
    private void AddData(uint iKey, MapExpansionData pData)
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
    /// Returns the live dictionary, so callers' changes alter the table.
    /// </summary>
    public Dictionary<uint, MapExpansionData> GetContainer()
    {
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// A missing key returns a new zero-filled object, not null. It is not added to the table.
    /// </summary>
    public MapExpansionData GetInfo(uint iKey)
    { 
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        if(false == m_pData.ContainsKey(iKey))
            return new MapExpansionData();

        return m_pData[iKey]; 
    }
}
