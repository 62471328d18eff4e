/*
 * Stores limit-break entries, each a probability and a break level, keyed by break level and
 * loaded from XML rows or a packed byte table. GetBytesTable serializes the dictionary in the same
 * field order LoadBytesTable reads. GetData triggers a byte load when the dictionary is empty, and
 * it is the only public way the entries are reached.
 */
using System.Collections.Generic;
using System.Xml;


public class LimitBreakInfo
{

    public float fBreakProbability;	//돌파확률
    public uint uiBreakLevel; //돌파레벨
}

public class XMLLimitBreakInfoDB : CKBaseTable 
{
    /// <summary>
    /// Member names are the XML column names, read through ToString.
    /// </summary>
    public enum eColumList
    {
        BreakProbability,
        BreakLevel
    }

    Dictionary<uint, LimitBreakInfo> m_pData = new Dictionary<uint, LimitBreakInfo>();

    public XMLLimitBreakInfoDB()
    {
        m_strFileName = "XMLLimitBreakInfoDB";
        m_strByteFileName = "ByteLimitBreakInfoDB";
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

        var pData = new LimitBreakInfo();
        pData.fBreakProbability = GetFloat(pNode, eColumList.BreakProbability.ToString());
        pData.uiBreakLevel = GetuInt(pNode, eColumList.BreakLevel.ToString());

        // Break level is the key, so a repeated level keeps the first row and logs an error when
        // SelectServerSetting.m_ShowLog is set.
        AddData(pData.uiBreakLevel, pData);
        return true;
    }

    public override bool?      LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
            return false;

        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);

        // Each entry is the key, a float probability and then the level; the key is read
        // separately from the stored level.
        int iKeyCount = pSerializer.DeserializeInt();
        for (int i=0; i<iKeyCount; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();

            var pData = new LimitBreakInfo();
	        pData.fBreakProbability= pSerializer.DeserializeFloat();
            pData.uiBreakLevel = pSerializer.DeserializeuInt();

            AddData(iKey, pData);
        }

        return true;
    }

    public override byte[]      GetBytesTable()
    {
        // Falls back to the XML source when empty and returns null if that also yields nothing.
        if (false == IsLoadTable())
            LoadXML(m_strFileName);
        if (false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);
        foreach (var pData in m_pData)
        {
            pSerializer.Serialize(pData.Key);
            pSerializer.Serialize(pData.Value.fBreakProbability);
            pSerializer.Serialize(pData.Value.uiBreakLevel);
        }

        return pSerializer.ByteArray;
    }

    void AddData(uint iKey, LimitBreakInfo pData)
    {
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
}
