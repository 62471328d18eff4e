/*
 * Maps a friend slot count to a chance group ID. Rows are loaded from XML one node at a time, or
 * from the byte blob that GetBytesTable produces. Reader and writer agree on a leading row count,
 * then per row an int key, int SlotCount and uint ChanceGroupID. There is no single-row lookup:
 * callers take the whole dictionary from GetData or GetContainer, and both load the byte file when
 * the table is empty.
 */
using System.Collections.Generic;

public class XMLFriendRewardInfoDB : CKBaseTable
{
	private Dictionary<int, FriendRewardInfo> m_pData = new Dictionary<int, FriendRewardInfo>();

    public XMLFriendRewardInfoDB()
    {
        m_strFileName = "XMLFriendRewardInfoDB";
        m_strByteFileName = "ByteFriendRewardInfoDB";
    }

    public enum eColumList
    {
        FriendsSlot = 0,
        ChanceGroupID = 1,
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
    /// Keys the row by its FriendsSlot value, so each slot count appears once and a second row with
    /// the same count is dropped.
    /// </summary>
    public override bool ? LoadXMLTable(System.Xml.XmlNode pNode)
    {
        if(null == pNode)
        {
            return false;
        }
        FriendRewardInfo pData;
        pData = new FriendRewardInfo();
        pData.SlotCount = GetInt(pNode, eColumList.FriendsSlot.ToString());
        pData.ChanceGroupID = GetuInt(pNode, eColumList.ChanceGroupID.ToString());

        AddData(pData.SlotCount, pData);

        return true;
    }

    /// <summary>
    /// Clears the table, then reads rows in the writer's order. Reading the key as anything but an
    /// int would shift every later field.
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
            FriendRewardInfo pData;
            pData = new FriendRewardInfo();
            pData.SlotCount = pSerializer.DeserializeInt();
            pData.ChanceGroupID = pSerializer.DeserializeuInt();

            AddData(nKey, pData);
        }

        return true;
    }

    /// <summary>
    /// Returns null when neither the loaded data nor the XML source gives any row.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if(false == IsLoadTable())
            LoadXML(m_strFileName);

        if(false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();
        pSerializer.Serialize(m_pData.Count);
        foreach(KeyValuePair<int, FriendRewardInfo> row in m_pData)
        {
            pSerializer.Serialize(row.Key);
            pSerializer.Serialize(row.Value.SlotCount);
            pSerializer.Serialize(row.Value.ChanceGroupID);
        }

        return pSerializer.ByteArray;
    }

    private void AddData(int iKey, FriendRewardInfo pData)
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
    /// Returns the table's own dictionary, not a copy.
    /// </summary>
    public Dictionary<int, FriendRewardInfo> GetContainer()
    {
        if(false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }
}
