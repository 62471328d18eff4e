/*
 * Holds per-level expert data: experience, three boost values and a title string ID, in a
 * dictionary keyed by level. Rows arrive one XML node at a time through LoadXMLTable, or all at
 * once from bytes through LoadBytesTable. LoadBytesTable's read order must mirror GetBytesTable's
 * write order. The getters load the byte file lazily when the table is empty.
 */
using System.Collections.Generic;

/// <summary>
/// One row per expert level; when loaded from XML, level also serves as the dictionary key.
/// </summary>
public class RecipeExpertData
{
    public int level;
    public float exp;
    public float flavorValue;
    public float quantityValue;
    public float speedValue;
    public int titleStringID;
}

public class XMLExpertInfoDB : CKBaseTable
{
	private Dictionary<int, RecipeExpertData> m_pData = new Dictionary<int, RecipeExpertData>();

    public XMLExpertInfoDB()
    {
        m_strFileName = "XMLExpertInfoDB";
        m_strByteFileName = "ByteExpertInfoDB";
    }

    public enum eColumList
    {
        ExpertLevel = 0,
        LevelExp = 1,
        Boost_Flavor = 2,
        Boost_Quantity = 3,
        Boost_Speed = 4,
        StringID_Title = 5,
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

    /// <summary>
    /// Keys the row by ExpertLevel, so of two rows with the same level only the first is kept. It
    /// does not clear earlier rows.
    /// </summary>
    public override bool ? LoadXMLTable(System.Xml.XmlNode pNode)
    {
        if(null == pNode)
        {
            return false;
        }
        RecipeExpertData pData = new RecipeExpertData();
        pData.level = GetInt(pNode, eColumList.ExpertLevel.ToString());
        pData.exp = GetFloat(pNode, eColumList.LevelExp.ToString());
        pData.flavorValue = GetFloat(pNode, eColumList.Boost_Flavor.ToString());
        pData.quantityValue = GetFloat(pNode, eColumList.Boost_Quantity.ToString());
        pData.speedValue = GetFloat(pNode, eColumList.Boost_Speed.ToString());
        pData.titleStringID = GetInt(pNode, eColumList.StringID_Title.ToString());

        AddData(pData.level, pData);

        return true;
    }

    /// <summary>
    /// After a leading int count, each row holds an int key, an int level, four floats (exp,
    /// flavor, quantity, speed) and an int title ID. The table is cleared before reading.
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
            int nKey = pSerializer.DeserializeInt();
            RecipeExpertData pData = new RecipeExpertData();
            pData.level = pSerializer.DeserializeInt();
            pData.exp = pSerializer.DeserializeFloat();
            pData.flavorValue = pSerializer.DeserializeFloat();
            pData.quantityValue = pSerializer.DeserializeFloat();
            pData.speedValue = pSerializer.DeserializeFloat();
            pData.titleStringID = pSerializer.DeserializeInt();

            AddData(nKey, pData);
        }

        return true;
    }

    /// <summary>
    /// Tries the XML source only when the table is empty, and returns null if it is still empty.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if(false == IsLoadTable())
            LoadXML(m_strFileName);

        if(false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();
        pSerializer.Serialize(m_pData.Count);
        foreach(KeyValuePair<int, RecipeExpertData> row in m_pData)
        {
            pSerializer.Serialize(row.Key);
            pSerializer.Serialize(row.Value.level);
            pSerializer.Serialize(row.Value.exp);
            pSerializer.Serialize(row.Value.flavorValue);
            pSerializer.Serialize(row.Value.quantityValue);
            pSerializer.Serialize(row.Value.speedValue);
            pSerializer.Serialize(row.Value.titleStringID);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// The first row for a key wins. A duplicate is logged only when SelectServerSetting.m_ShowLog
    /// is true.
    /// </summary>
    private void AddData(int iKey, RecipeExpertData pData)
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
    /// Returns the table's own dictionary after the lazy load.
    /// </summary>
    public Dictionary<int, RecipeExpertData> GetContainer()
    {
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// A level not in the table returns a new RecipeExpertData with all fields zero, not null. The
    /// result alone therefore cannot tell a missing level from a stored all-zero row.
    /// </summary>
    public RecipeExpertData GetInfo(int iKey)
    { 
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        if(false == m_pData.ContainsKey(iKey))
            return new RecipeExpertData();

        return m_pData[iKey]; 
    }
}
