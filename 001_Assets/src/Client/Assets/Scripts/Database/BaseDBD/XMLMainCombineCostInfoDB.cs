/*
 * Maps a rarity star grade to the coin cost of a main combine, loaded from XML rows or a packed
 * byte table keyed by that grade. The byte writer and reader share a key, star, coin order. Every
 * accessor loads the byte table first when the dictionary is empty.
 */
using System.Collections.Generic;
using System.Xml;


public class MainCombineCostInfo
{

    public uint uiRareStar;	//희귀등급
    public uint uiCoin; //필요코인량
}

public class XMLMainCombineCostInfoDB : CKBaseTable 
{
    public enum eColumList
    {
        /// <summary>
        /// Member names double as XML column names through ToString.
        /// </summary>
        RareStar,
        Coin
    }

    Dictionary<uint, MainCombineCostInfo> m_pData = new Dictionary<uint, MainCombineCostInfo>();

    public XMLMainCombineCostInfoDB()
    {
        m_strFileName = "XMLMainCombineCostInfoDB";
        m_strByteFileName = "ByteMainCombineCostInfoDB";
    }

    public override void        Initialize() 
    {
        m_pData.Clear();
	}

    public override bool        IsLoadTable()
    {
        if (0 == m_pData.Count)
            return false;
        else
            return true;
    }

    public override bool?      LoadXMLTable(XmlNode pNode) 
    {
        if (null == pNode)
            return false;

        var pData = new MainCombineCostInfo();
        pData.uiRareStar = GetuInt(pNode, eColumList.RareStar.ToString());
        pData.uiCoin = GetuInt(pNode, eColumList.Coin.ToString());

        // The star grade is the key, so two rows for the same grade keep the first and log an
        // error when logging is on.
        AddData(pData.uiRareStar, pData);
        return true;
    }

    public override bool?      LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
            return false;

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);

        // Each entry holds three uints: key, star grade and coin.
        int iKeyCount = pSerializer.DeserializeInt();
        for (int i=0; i<iKeyCount; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();

            var pData = new MainCombineCostInfo();
	        pData.uiRareStar= pSerializer.DeserializeuInt();
            pData.uiCoin = pSerializer.DeserializeuInt();

            AddData(iKey, pData);
        }

        return true;
    }

    public override byte[]      GetBytesTable()
    {
        // Loads XML when empty and returns null if no rows result.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);
        foreach (var pData in m_pData)
        {
            pSerializer.Serialize(pData.Key);
            pSerializer.Serialize(pData.Value.uiRareStar);
            pSerializer.Serialize(pData.Value.uiCoin);
        }

        return pSerializer.ByteArray;
    }

    void AddData(uint iKey, MainCombineCostInfo pData)
    {
        // Duplicate keys are dropped rather than overwritten, so load order decides which row
        // wins.
        if (m_pData.ContainsKey(iKey))
        {
			if (SelectServerSetting.m_ShowLog)
				UnityEngine.Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }

        m_pData.Add(iKey, pData);
    }

    public override System.Collections.ICollection GetData()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    public MainCombineCostInfo       GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        // An unknown grade yields a new object with uiCoin 0, so a missing row gives a cost of 0
        // rather than an exception.
        if (false == m_pData.ContainsKey(iKey))
            return new MainCombineCostInfo();

        return m_pData[iKey];
    }
}
