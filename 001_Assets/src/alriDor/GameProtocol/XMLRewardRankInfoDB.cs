/*
 * Holds reward rows that each apply to a range of ranks, kept in a list in load order. Each row
 * pairs a reward id with a minimum and a maximum rank, plus a reward group taken from the
 * ChanceGroupID column. GetBytesTable writes the blob as a count, then four values per row.
 * LoadBytesTable clears the list and reads them back in the same order. The accessors load the
 * byte file when the list is empty.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;

public class XMLRewardRankInfoDB : CKBaseTable
{
    private List<RewardRankInfo> m_pData = new List<RewardRankInfo>();

    public XMLRewardRankInfoDB()
    {
        m_strFileName = "XMLRewardRankInfoDB";
        m_strByteFileName = "ByteRewardRankInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }
    public override bool IsLoadTable() { return 0 == m_pData.Count ? false : true; }															//테이블이 로드 되었는지 여부
    public override bool? LoadXMLTable(XmlNode pNode)
	{
        if (null == pNode) return false;
		
		RewardRankInfo pInfo = new RewardRankInfo();
		
		// RewardID and RewardGroupID are unsigned and the ranks are signed, and the byte format
		// writes each with the matching type.
		pInfo.RewardID		 = GetuInt(pNode,		eColumList.RewardID.ToString());
		pInfo.MinimumRank	 = GetInt(pNode,		eColumList.minrank.ToString());
		pInfo.MaximumRank    = GetInt(pNode,		eColumList.maxrank.ToString());
		pInfo.RewardGroupID  = GetuInt(pNode,		eColumList.ChanceGroupID.ToString());
		
		// Rows are appended as given, with no duplicate check, so overlapping rank ranges can
		// exist side by side.
		AddData(pInfo);
		
        return true;
	}
	
    public override bool? LoadBytesTable(byte[] pByte)
	{
        if (null == pByte) return false;

        Initialize();

        CKSerializer kSerializer = new CKSerializer(pByte);

        // Each row is a uint RewardID, int minimum rank, int maximum rank and uint group. Swapping
        // any two reads breaks every row that follows.
        int iXMLCount = kSerializer.DeserializeInt();
        for (int i = 0; i < iXMLCount; i++)
        {
            RewardRankInfo pInfo = new RewardRankInfo();

            pInfo.RewardID = kSerializer.DeserializeuInt();
            pInfo.MinimumRank = kSerializer.DeserializeInt();
            pInfo.MaximumRank = kSerializer.DeserializeInt();
            pInfo.RewardGroupID = kSerializer.DeserializeuInt();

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
        foreach (RewardRankInfo kInfo in m_pData)
        {
            kSerializer.Serialize(kInfo.RewardID);
            kSerializer.Serialize(kInfo.MinimumRank);
            kSerializer.Serialize(kInfo.MaximumRank);
            kSerializer.Serialize(kInfo.RewardGroupID);
        }

        return kSerializer.ByteArray;
	}
	public enum eColumList
	{
		RewardID			= 0,
		minrank				= 1,
		maxrank				= 2,
		ChanceGroupID		= 3
	}
	
	void AddData(RewardRankInfo pData)
	{
		m_pData.Add(pData);
	}
	
	public override ICollection GetData()
	{
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

		return m_pData;
	}

    /// <summary>
    /// The same live list as GetData, typed for callers.
    /// </summary>
    public List<RewardRankInfo> GetContainer()
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        return m_pData;
    }
}
