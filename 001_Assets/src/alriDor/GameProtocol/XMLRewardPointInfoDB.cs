/*
 * Holds reward point rows in a list in load order, each with an id, a point count and a chance
 * group. Unlike the keyed tables, nothing is deduplicated and no key is written to the byte blob.
 * GetBytesTable and LoadBytesTable pass a count followed by three ints per row. Both accessors
 * load the byte file on first use and return the live list.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;

public class RewardPointInfo
{
    public int Id;
    public int Count;
    public int ChanceGroupId;
}

public class XMLRewardPointInfoDB : CKBaseTable
{
    private List<RewardPointInfo> m_pData = new List<RewardPointInfo>();

    public XMLRewardPointInfoDB()
    {
        m_strFileName = "XMLRewardPointInfoDB";
        m_strByteFileName = "ByteRewardPointInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }
    public override bool IsLoadTable() { return 0 == m_pData.Count ? false : true; }															//테이블이 로드 되었는지 여부
    public override bool? LoadXMLTable(XmlNode pNode)
    {
        if (null == pNode) return false;

        RewardPointInfo pInfo = new RewardPointInfo();

        pInfo.Id = GetInt(pNode,eColumList.RewardPointID.ToString());
        // The Point column is stored in Count.
        pInfo.Count = GetInt(pNode,eColumList.Point.ToString());
        pInfo.ChanceGroupId = GetInt(pNode,eColumList.ChanceGroupID.ToString());

        // Rows are appended with no duplicate check, so repeated XML rows all stay.
        AddData(pInfo);

        return true;
    }
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (null == pByte) return false;

        // Clearing first keeps a reload of the blob from doubling the list.
        Initialize();

        CKSerializer kSerializer = new CKSerializer(pByte);

        // Two rows read as a count of 2, then Id, Count and ChanceGroupId for each, seven ints in
        // total.
        int iXMLCount = kSerializer.DeserializeInt();
        for (int i = 0; i < iXMLCount; i++)
        {
            RewardPointInfo pInfo = new RewardPointInfo();

            pInfo.Id = kSerializer.DeserializeInt();
            pInfo.Count = kSerializer.DeserializeInt();
            pInfo.ChanceGroupId = kSerializer.DeserializeInt();

            AddData(pInfo);
        }

        return true;
    }
    public override byte[] GetBytesTable()
    {
        if (false == IsLoadTable()) LoadXML(m_strFileName);
        if (false == IsLoadTable()) return null;

        CKSerializer kSerializer = new CKSerializer();

        kSerializer.Serialize(m_pData.Count);
        foreach (RewardPointInfo kInfo in m_pData)
        {
            kSerializer.Serialize(kInfo.Id);
            kSerializer.Serialize(kInfo.Count);
            kSerializer.Serialize(kInfo.ChanceGroupId);
        }

        return kSerializer.ByteArray;
    }
    public enum eColumList
    {
        RewardPointID = 0,
        Point = 1,
        ChanceGroupID = 2
    }

    void AddData(RewardPointInfo pData)
    {
        m_pData.Add(pData);
    }

    public override ICollection GetData()
	{
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// Returns the same list as GetData, but typed. Changes made by callers alter the table.
    /// </summary>
    public List<RewardPointInfo> GetContainer()
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        return m_pData;
    }
}
