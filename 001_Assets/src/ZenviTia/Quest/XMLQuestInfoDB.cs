/*
 * Keeps quest definitions as CQuestData objects keyed by quest ID. Each quest covers activity, a
 * time window, day, level range, prerequisite and follow-up quests, dialogue indices, reward and
 * price settings, and key-quest and event flags. Rows come either from XML nodes one at a time or
 * from a serialized byte array. GetBytesTable writes a uint key plus every field in the order
 * LoadBytesTable reads them, so a new field must go into LoadXMLTable, LoadBytesTable and
 * GetBytesTable at matching positions. The getters load the byte file on first use when nothing is
 * held.
 */
using System.Collections.Generic;
using Cook2;
using System.Xml;

//===================================================================================
//<summary> 퀘스트 정보 DB 핸들러</summary>
//===================================================================================
public class XMLQuestInfoDB : CKBaseTable
{
    public enum eColumList
    {
        /// <summary>
        /// Each member name is the exact text of an XML column. For example, data is looked up in
        /// lower case, so renaming a member changes the column that is read.
        /// </summary>
        QuestID = 0,
		Active	= 1,
		StartTime	= 2,
		EndTime	= 3,
		Day	= 4,
		StartLevel	= 5,
		EndLevel	= 6,
		RequireQuest	= 7,
		Order	= 8,
		Rate	= 9,
		Kind	= 10,
		Name	= 11,
		TimeLimit	= 12,
		Type	= 13,
		data	= 14,
		Count	= 15,
		StartDialogue	= 16,
		EndDialogue	= 17,
		FailDialogue	= 18,
		CompleteMoneyType	= 19,
		Price	= 20,
		RewardGroup	= 21,
        NextQuest = 22,
        KeyQuest = 23,
        IsEvent = 24,
    };
    //-----------------------------------------------------------------------
    Dictionary<uint, CQuestData> m_pData = new Dictionary<uint, CQuestData>();
    //--------------------------------------------------------------------------
    public XMLQuestInfoDB()
    {
        // LoadXML receives the XML name from GetBytesTable. LoadBytes receives the byte name from
        // the getters.
        m_strFileName       = "XMLQuestInfoDB";                  // xml file name
        m_strByteFileName   = "ByteQuestInfoDB";                 // byte file name
    }

    //--------------------------------------------------------------------------
    public override void Initialize()
    {
        m_pData.Clear();
    }
    //--------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        // The table counts as loaded once it holds at least one quest. An empty table makes every
        // getter try the byte load again.
        return !(0 == m_pData.Count);
    }

    //-----------------------------------------------------------------
    public override System.Nullable<bool> LoadXMLTable(XmlNode pNode)
    {
        // A null node adds nothing and reports false.
        if (null == pNode) return false;

        CQuestData pData = new CQuestData();
        //--------------------------------------------------------
        // { 기본정보 
        pData.Id			     = GetuInt(pNode, eColumList.QuestID.ToString());
		pData.Active			 = GetInt(pNode, eColumList.Active.ToString());
		// StartTime and EndTime are kept as raw strings. Nothing in this class parses them.
		pData.StartTime			 = GetStr(pNode, eColumList.StartTime.ToString());
		pData.EndTime			 = GetStr(pNode, eColumList.EndTime.ToString());
		pData.Day				 = GetuInt(pNode, eColumList.Day.ToString());
		pData.StartLevel		 = GetuInt(pNode, eColumList.StartLevel.ToString());
		pData.EndLevel			 = GetuInt(pNode, eColumList.EndLevel.ToString());
		pData.RequireQuest		 = GetuInt(pNode, eColumList.RequireQuest.ToString());
		pData.Order				 = GetuInt(pNode, eColumList.Order.ToString());
		pData.Rate				 = GetuInt(pNode, eColumList.Rate.ToString());
		pData.Kind				 = GetuInt(pNode, eColumList.Kind.ToString());
		// Several columns go into fields with other names. Name becomes NameIndex, Type becomes
		// QuestType, the three dialogue columns become StartWord, EndWord and FailWord, and
		// RewardGroup becomes ChanceId.
		pData.NameIndex			 = GetuInt(pNode, eColumList.Name.ToString());
		pData.TimeLimit			 = GetInt(pNode, eColumList.TimeLimit.ToString());
		pData.QuestType		     = GetInt(pNode, eColumList.Type.ToString());
		pData.Data				 = GetInt(pNode, eColumList.data.ToString());
		pData.Count			     = GetInt(pNode, eColumList.Count.ToString());
		pData.StartWord			 = GetuInt(pNode, eColumList.StartDialogue.ToString());
		pData.EndWord			 = GetuInt(pNode, eColumList.EndDialogue.ToString());
		pData.FailWord			 = GetuInt(pNode, eColumList.FailDialogue.ToString());
		pData.CompleteMoneyType	 = GetuInt(pNode, eColumList.CompleteMoneyType.ToString());
		pData.Price				 = GetuInt(pNode, eColumList.Price.ToString());
		pData.ChanceId			 = GetuInt(pNode, eColumList.RewardGroup.ToString());
        pData.NextQuest          = GetuInt(pNode, eColumList.NextQuest.ToString());
        // KeyQuest is read as a bool, while IsEvent is kept as an int.
        pData.KeyQuest           = GetBool(pNode, eColumList.KeyQuest.ToString());
        pData.IsEvent            = GetInt(pNode, eColumList.IsEvent.ToString());
        //--------------------------------------------------------
        AddData(pData.Id, pData);

        return true;
    }

    //--------------------------------------------------------------------------
    public override System.Nullable<bool> LoadBytesTable(byte[] pByte)
    {
        if (pByte == null) return false;

        // Clearing first makes a byte load replace the current quests instead of merging with
        // them.
        Initialize();

        //Seriallize
        CKSerializer pSerializer  = new CKSerializer(pByte);
        // Byte layout is a quest count, then for each quest a uint key followed by the 25 fields
        // in the same order as GetBytesTable writes them. One field out of step would shift every
        // later value in the stream.
        int          iCount       = pSerializer.DeserializeInt();

        for (int i = 0; i < iCount; ++i)
        {
            // The key is read separately from Id, and on this path the stored key becomes the
            // dictionary key.
            uint iKey = pSerializer.DeserializeuInt();
            CQuestData pData = new CQuestData();

            //--------------------------------------------------------
            // { 기본정보 
            pData.Id			     = pSerializer.DeserializeuInt();
			pData.Active			 = pSerializer.DeserializeInt();
			pData.StartTime			 = pSerializer.DeserializeString();
			pData.EndTime			 = pSerializer.DeserializeString();
			pData.Day				 = pSerializer.DeserializeuInt();
			pData.StartLevel		 = pSerializer.DeserializeuInt();
			pData.EndLevel			 = pSerializer.DeserializeuInt();
			pData.RequireQuest		 = pSerializer.DeserializeuInt();
			pData.Order				 = pSerializer.DeserializeuInt();
			pData.Rate				 = pSerializer.DeserializeuInt();
			pData.Kind				 = pSerializer.DeserializeuInt();
			pData.NameIndex			 = pSerializer.DeserializeuInt();
			pData.TimeLimit			 = pSerializer.DeserializeInt();
			pData.QuestType		     = pSerializer.DeserializeInt();
			pData.Data				 = pSerializer.DeserializeInt();
			pData.Count			     = pSerializer.DeserializeInt();
			pData.StartWord			 = pSerializer.DeserializeuInt();
			pData.EndWord			 = pSerializer.DeserializeuInt();
			pData.FailWord			 = pSerializer.DeserializeuInt();
			pData.CompleteMoneyType	 = pSerializer.DeserializeuInt();
			pData.Price				 = pSerializer.DeserializeuInt();
			pData.ChanceId			 = pSerializer.DeserializeuInt();
            pData.NextQuest          = pSerializer.DeserializeuInt();
            // KeyQuest is the only bool in the row, so it must match the bool Serialize call at
            // the same position when writing.
            pData.KeyQuest           = pSerializer.DeserializeBool();
            pData.IsEvent            = pSerializer.DeserializeInt();
            //--------------------------------------------------------
            AddData(iKey, pData);
        }

        return true;
    }

    //------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // If nothing is held yet, the XML source is tried. If the table is still empty afterwards,
        // null is returned and nothing is serialized.
        if (false == IsLoadTable()) LoadXML(m_strFileName); 

        //로드 실패하면 세이브 하지 않는다.
        if (false == IsLoadTable()) return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);

        foreach(KeyValuePair<uint, CQuestData> pair in m_pData)
        {
            // The dictionary key is written before the row's own Id, matching the two separate
            // reads in LoadBytesTable.
            pSerializer.Serialize( pair.Key );        //ID

			pSerializer.Serialize(pair.Value.Id);
			pSerializer.Serialize(pair.Value.Active);
			pSerializer.Serialize(pair.Value.StartTime);
			pSerializer.Serialize(pair.Value.EndTime);
			pSerializer.Serialize(pair.Value.Day);
			pSerializer.Serialize(pair.Value.StartLevel);
			pSerializer.Serialize(pair.Value.EndLevel);
			pSerializer.Serialize(pair.Value.RequireQuest);
			pSerializer.Serialize(pair.Value.Order);
			pSerializer.Serialize(pair.Value.Rate);
			pSerializer.Serialize(pair.Value.Kind);
			pSerializer.Serialize(pair.Value.NameIndex);
			pSerializer.Serialize(pair.Value.TimeLimit);
			pSerializer.Serialize(pair.Value.QuestType);
			pSerializer.Serialize(pair.Value.Data);
			pSerializer.Serialize(pair.Value.Count);
			pSerializer.Serialize(pair.Value.StartWord);
			pSerializer.Serialize(pair.Value.EndWord);
			pSerializer.Serialize(pair.Value.FailWord);
			pSerializer.Serialize(pair.Value.CompleteMoneyType);
			pSerializer.Serialize(pair.Value.Price);
			pSerializer.Serialize(pair.Value.ChanceId);
            pSerializer.Serialize(pair.Value.NextQuest);
            // This is written as a bool and read back with DeserializeBool. Changing its type
            // means changing both sides.
            pSerializer.Serialize(pair.Value.KeyQuest);
            pSerializer.Serialize(pair.Value.IsEvent);
        }

        return pSerializer.ByteArray;
    }

    //-----------------------------------------------------------------
    private void AddData(uint iKey, CQuestData pData)
    {
        // A repeated quest ID keeps the first row and drops the new one. The error is logged only
        // when SelectServerSetting.m_ShowLog is set.
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                UnityEngine.Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            }
            return;
        }
        m_pData.Add(iKey, pData);
    }

    //--------------------------------------------------------------------------
    public override System.Collections.ICollection GetData()
    {
        // Lazy load: an empty dictionary triggers LoadBytes before the dictionary is returned.
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName); 
        return m_pData;
    }

    //--------------------------------------------------------------------------
    public CQuestData GetInfo(uint iKey)   
    {   
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName); 

        // An unknown quest ID gets a fresh default CQuestData, never null.
        if (false == m_pData.ContainsKey(iKey))return new CQuestData();   
	    return m_pData[iKey];
    }

    //-----------------------------------------------------------------
    public Dictionary<uint, CQuestData> GetContainer()
    {
        // Returns the live dictionary rather than a copy, so every caller shares the same quest
        // objects.
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        return m_pData;
    }
    //--------------------------------------------------------------------------
}
