/*
 * Holds extra-reward rows keyed by uint ID. Each row has a start and end time kept as raw strings,
 * a reward type, a value, a rate and a chance ID. XML rows arrive one node at a time through
 * LoadXMLTable. GetBytesTable writes the byte form, and LoadBytesTable reads it back in the same
 * field order. Lookups load the byte file on first use when the table is empty.
 */
using System.Collections.Generic;

/// <summary>
/// startTime and endTime are stored exactly as read, with no parsing or range check here. chanceID
/// is filled from the RewardGroup column.
/// </summary>
public class ExtraRewardData
{
    public uint id;
    public string startTime;
    public string endTime;
    public uint rewardType;
    public uint value;
    public float rate;
    public uint chanceID;
}

public class XMLExtraRewardInfoDB : CKBaseTable
{
	/// <summary>
	/// Keyed by id. IsLoadTable treats an empty dictionary as not loaded, which triggers a lazy
	/// load in the getters.
	/// </summary>
	private Dictionary<uint, ExtraRewardData> m_pData = new Dictionary<uint, ExtraRewardData>();

    public XMLExtraRewardInfoDB()
    {
        m_strFileName = "XMLExtraRewardInfoDB";
        m_strByteFileName = "ByteExtraRewardInfoDB";
    }

    public enum eColumList
    {
        ExtraRewardID = 0,
        StartTime = 1,
        EndTime = 2,
        ExtraRewardType = 3,
        Value = 4,
        Rate = 5,
        RewardGroup = 6,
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
    /// Adds one row under its ExtraRewardID without clearing earlier rows; a null node returns
    /// false.
    /// </summary>
    public override bool ? LoadXMLTable(System.Xml.XmlNode pNode)
    {
        if(null == pNode)
        {
            return false;
        }
        ExtraRewardData pData = new ExtraRewardData();
        pData.id = GetuInt(pNode, eColumList.ExtraRewardID.ToString());
        pData.startTime = GetStr(pNode, eColumList.StartTime.ToString());
        pData.endTime = GetStr(pNode, eColumList.EndTime.ToString());
        pData.rewardType = GetuInt(pNode, eColumList.ExtraRewardType.ToString());
        pData.value = GetuInt(pNode, eColumList.Value.ToString());
        pData.rate = GetFloat(pNode, eColumList.Rate.ToString());
        pData.chanceID = GetuInt(pNode, eColumList.RewardGroup.ToString());

        AddData(pData.id, pData);

        return true;
    }

    /// <summary>
    /// After a leading int count, each row holds a uint key, uint id, two strings, two uints, a
    /// float and a uint. Initialize runs first, so the bytes replace the table.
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
            uint nKey = pSerializer.DeserializeuInt();
            ExtraRewardData pData = new ExtraRewardData();
            pData.id = pSerializer.DeserializeuInt();
            pData.startTime = pSerializer.DeserializeString();
            pData.endTime = pSerializer.DeserializeString();
            pData.rewardType = pSerializer.DeserializeuInt();
            pData.value = pSerializer.DeserializeuInt();
            pData.rate = pSerializer.DeserializeFloat();
            pData.chanceID = pSerializer.DeserializeuInt();

            AddData(nKey, pData);
        }

        return true;
    }

    /// <summary>
    /// Falls back to the XML source when empty, and returns null when that also yields no rows.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if(false == IsLoadTable())
            LoadXML(m_strFileName);

        if(false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();
        pSerializer.Serialize(m_pData.Count);
        foreach(KeyValuePair<uint, ExtraRewardData> row in m_pData)
        {
            pSerializer.Serialize(row.Key);
            pSerializer.Serialize(row.Value.id);
            pSerializer.Serialize(row.Value.startTime);
            pSerializer.Serialize(row.Value.endTime);
            pSerializer.Serialize(row.Value.rewardType);
            pSerializer.Serialize(row.Value.value);
            pSerializer.Serialize(row.Value.rate);
            pSerializer.Serialize(row.Value.chanceID);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// Keeps the first row for a key and drops later duplicates. It logs only when
    /// SelectServerSetting.m_ShowLog is set.
    /// </summary>
    private void AddData(uint iKey, ExtraRewardData pData)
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

    public Dictionary<uint, ExtraRewardData> GetContainer()
    {
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// Unknown IDs return a new ExtraRewardData with null strings and zero numbers, instead of
    /// null.
    /// </summary>
    public ExtraRewardData GetInfo(uint iKey)
    { 
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        if(false == m_pData.ContainsKey(iKey))
            return new ExtraRewardData();

        return m_pData[iKey]; 
    }
}
