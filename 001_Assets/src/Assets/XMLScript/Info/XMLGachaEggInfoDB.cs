/*
 * Loads gacha egg rows from XML or from a byte file into a dictionary keyed by egg ID, serves
 * lookups from it, and keeps per-egg alarm flags in CKPlayerPrefs. LoadXMLTable reads one XmlNode
 * per call. GetBytesTable turns the loaded rows into a count-prefixed byte stream, and
 * LoadBytesTable reads that stream back field by field in the same order. The lookup methods load
 * the byte file on demand when the dictionary is empty. UpdateGachaAlarm writes the "GachaAlarm_"
 * + EggID flags that IsNewGacha reads, so IsNewGacha reports an egg only until UpdateGachaAlarm
 * has set its flag.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UniLinq;

public class XMLGachaEggInfoDB : CKBaseTable
{
    /// <summary>
    /// Each member's name is the column name passed to the Get helpers in LoadXMLTable, so renaming
    /// a member changes which XML column is read. The numeric values are not used in this class,
    /// and the member order does not have to match the read order; for example, TenRestriction is
    /// declared before TenPrice but read after it.
    /// </summary>
    public enum eColumList : int
    {
        EggID = 0,
        Active,
        Order,
        StartTime,
        EndTime,
        StartLevel,
        EndLevel,
        ExpiryDay,
        Premium,
        EveryDayFree,
        Ticket_Item,
        Ticket_Purchase,
        Ticket_DeleteTime,
        MoneyType,
        OnePrice,
        OnePrice_1st,
        OnePrice_ResetCycle,
        OneRestriction,
        OneSale_StartTime,
        OneSale_EndTime,
        OneSale_Price,
        OneBonus_1st,
        OneBonus_CG,
        OneBonus_LimitCount,
        OneBonus_Point,
        TenRestriction,
        TenPrice,
        TenPrice_1st,
        TenPrice_2nd,
        TenPrice_ResetCycle,
        TenSale_StartTime,
        TenSale_EndTime,
        TenSale_Price,
        TenFixedReward_Count,
        TenFixedReward_CG,
        TenBonus_1st,
        TenBonus_CG1,
        TenBonus_CG2,
        TenBonus_CG3,
        TenBonus_CG4,
        TenBonus_CG5,
        TenBonus_LimitCount,
        TenBonus_Point,
        ChanceGroupID,
        Resource_Egg,
        CatalogLink
    }

    /// <summary>
    /// Keyed by egg ID. An empty dictionary counts as not loaded, so a source that yields zero rows
    /// makes every accessor try to load again on each call.
    /// </summary>
    Dictionary <uint, GachaEggInfo> m_pData = new Dictionary<uint, GachaEggInfo>();
    /// <summary>
    /// Shared by every date field, both when parsing XML and in the byte round trip. Changing it
    /// changes how stored date text is read and written.
    /// </summary>
    string m_strDateFormat = "yyyy-MM-dd HH:mm:ss";

    public XMLGachaEggInfoDB ()
    {
        // m_strFileName names the XML source that GetBytesTable falls back to. m_strByteFileName
        // names the byte file that the lookup methods load.
        m_strFileName = "XMLGachaEggInfoDB";
        m_strByteFileName = "ByteGachaEggInfoDB";
    }

    public override void Initialize ()
    {
        m_pData.Clear ();
    }

    public override bool IsLoadTable ()
    {
        return 0 != m_pData.Count;
    }

    /// <summary>
    /// Builds one GachaEggInfo from a single row node and returns false only when the node is null.
    /// It does not clear the dictionary, so rows build up across calls and AddData rejects a
    /// repeated EggID.
    /// </summary>
    public override bool? LoadXMLTable (XmlNode pNode)
    {
        if (null == pNode) { return false; }

        GachaEggInfo pTable = new GachaEggInfo ();
        
        pTable.EggID                  = GetuInt		(pNode, eColumList.EggID.ToString());
		pTable.IsActive               = GetBool		(pNode, eColumList.Active.ToString());
		pTable.Order                  = GetInt		  (pNode, eColumList.Order.ToString());
		pTable.StartTime              = GetTime		(pNode, eColumList.StartTime.ToString(), m_strDateFormat);
		pTable.EndTime                = GetTime		(pNode, eColumList.EndTime.ToString(), m_strDateFormat);
		pTable.StartLevel             = GetInt		(pNode, eColumList.StartLevel.ToString());
		pTable.EndLevel               = GetInt		(pNode, eColumList.EndLevel.ToString());
		pTable.ExpiryDay              = GetInt		(pNode, eColumList.ExpiryDay.ToString());
		pTable.Premium                = GetInt		(pNode, eColumList.Premium.ToString());
		pTable.IsEveryDayFree         = GetBool		(pNode, eColumList.EveryDayFree.ToString());
		pTable.TicketID               = GetuInt		(pNode, eColumList.Ticket_Item.ToString());
		pTable.IsTicketPurchase       = GetBool		(pNode, eColumList.Ticket_Purchase.ToString());
		pTable.TicketDeleteTime       = GetTime		(pNode, eColumList.Ticket_DeleteTime.ToString(), m_strDateFormat);
		// MoneyType is stored as an int column and mapped to a goods type by CKHard.GetGoodsType.
		// GetBytesTable casts it back to int when writing.
		pTable.MoneyType              = CKHard.GetGoodsType	(GetInt(pNode, eColumList.MoneyType.ToString()));
		pTable.OnePrice               = GetInt		(pNode, eColumList.OnePrice.ToString());
		pTable.OnePrice1st            = GetInt		(pNode, eColumList.OnePrice_1st.ToString());
		pTable.OnePriceResetCycle     = GetInt		(pNode, eColumList.OnePrice_ResetCycle.ToString());
		pTable.OneRestrictionCount    = GetInt		(pNode, eColumList.OneRestriction.ToString());
		pTable.OneSale_StartTime      = GetTime		(pNode, eColumList.OneSale_StartTime.ToString(), m_strDateFormat);
		pTable.OneSale_EndTime        = GetTime		(pNode, eColumList.OneSale_EndTime.ToString(), m_strDateFormat);
		pTable.OneSale_Price          = GetInt		  (pNode, eColumList.OneSale_Price.ToString());
		pTable.OneBonus1st            = GetuInt		(pNode, eColumList.OneBonus_1st.ToString());
		pTable.OneBonusChanceGroup    = GetuInt		(pNode, eColumList.OneBonus_CG.ToString());
		pTable.OneBonusLimitCount     = GetInt		(pNode, eColumList.OneBonus_LimitCount.ToString());
		pTable.OneBonusPoint          = GetInt		(pNode, eColumList.OneBonus_Point.ToString());
		pTable.TenPrice               = GetInt		(pNode, eColumList.TenPrice.ToString());
		pTable.TenPrice1st            = GetInt		(pNode, eColumList.TenPrice_1st.ToString());
		pTable.TenPrice2nd            = GetInt		(pNode, eColumList.TenPrice_2nd.ToString());
		pTable.TenPriceResetCycle     = GetInt		(pNode, eColumList.TenPrice_ResetCycle.ToString());
		pTable.TenRestrictionCount    = GetInt		(pNode, eColumList.TenRestriction.ToString());
		pTable.TenSale_StartTime      = GetTime		(pNode, eColumList.TenSale_StartTime.ToString(), m_strDateFormat);
		pTable.TenSale_EndTime        = GetTime		(pNode, eColumList.TenSale_EndTime.ToString(), m_strDateFormat);
		pTable.TenSale_Price          = GetInt		  (pNode, eColumList.TenSale_Price.ToString());
		pTable.TenFixedReward_Count   = GetInt		  (pNode, eColumList.TenFixedReward_Count.ToString());
		pTable.TenFixedReward_CG      = GetInt		  (pNode, eColumList.TenFixedReward_CG.ToString());
		pTable.TenBonus1st            = GetuInt		(pNode, eColumList.TenBonus_1st.ToString());
		pTable.TenBonusChanceGroup1   = GetuInt		(pNode, eColumList.TenBonus_CG1.ToString());
		pTable.TenBonusChanceGroup2   = GetuInt		(pNode, eColumList.TenBonus_CG2.ToString());
		pTable.TenBonusChanceGroup3   = GetuInt		(pNode, eColumList.TenBonus_CG3.ToString());
		pTable.TenBonusChanceGroup4   = GetuInt		(pNode, eColumList.TenBonus_CG4.ToString());
		pTable.TenBonusChanceGroup5   = GetuInt		(pNode, eColumList.TenBonus_CG5.ToString());
		pTable.TenBonusLimitCount     = GetInt		(pNode, eColumList.TenBonus_LimitCount.ToString());
		pTable.TenBonusPoint          = GetInt		(pNode, eColumList.TenBonus_Point.ToString());
		pTable.ChanceGroupID          = GetuInt		(pNode, eColumList.ChanceGroupID.ToString());
        pTable.Resource_Egg           = GetStr	    (pNode, eColumList.Resource_Egg.ToString());
        pTable.CatalogLink            = GetStr	    (pNode, eColumList.CatalogLink.ToString());
        // Keyed by the parsed EggID. The byte path uses the separately stored key instead.
        AddData (pTable.EggID, pTable);

        return true;
    }
    
    /// <summary>
    /// Parses the layout that GetBytesTable writes: an int row count, then for each row a uint key
    /// followed by every field in a fixed order. A null array returns false and leaves the current
    /// rows untouched.
    /// </summary>
    public override bool? LoadBytesTable (byte [] pByte)
    {
        if (null == pByte) { return false; }

        // Clears the existing rows first, so the byte data replaces whatever was loaded before
        // instead of merging with it.
        Initialize ();

        CKSerializer serializer = new CKSerializer (pByte);
        
        int iMaxCount = serializer.DeserializeInt ();

        for (int i = 0; i < iMaxCount; ++i)
        {
            // The key is stored separately from EggID. For rows that came from XML the two are
            // equal, because LoadXMLTable keys by EggID.
            uint       iKey  = serializer.DeserializeuInt ();
            GachaEggInfo pTable = new GachaEggInfo ();
            
            // The stream has no field tags, so this sequence must mirror GetBytesTable line for
            // line. A single read out of place shifts every later field and every later row.
            pTable.EggID                  = serializer.DeserializeuInt  ();
            pTable.IsActive               = serializer.DeserializeBool  ();
            pTable.Order                  = serializer.DeserializeInt   ();
            // Date fields travel as text in m_strDateFormat and are converted back through CKUtil
            // here, using the same format they were written with.
            pTable.StartTime              = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            pTable.EndTime                = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            pTable.StartLevel             = serializer.DeserializeInt   ();
            pTable.EndLevel               = serializer.DeserializeInt   ();
            pTable.ExpiryDay              = serializer.DeserializeInt   ();
            pTable.Premium                = serializer.DeserializeInt   ();
            pTable.IsEveryDayFree         = serializer.DeserializeBool  ();
            pTable.TicketID               = serializer.DeserializeuInt  ();
            pTable.IsTicketPurchase       = serializer.DeserializeBool  ();
            pTable.TicketDeleteTime       = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            // Read as an int and mapped back to a goods type, mirroring the int cast in
            // GetBytesTable.
            pTable.MoneyType              = CKHard.GetGoodsType(serializer.DeserializeInt());
            pTable.OnePrice               = serializer.DeserializeInt   ();
            pTable.OnePrice1st            = serializer.DeserializeInt   ();
            pTable.OnePriceResetCycle     = serializer.DeserializeInt   ();
            pTable.OneRestrictionCount    = serializer.DeserializeInt   ();
            pTable.OneSale_StartTime      = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            pTable.OneSale_EndTime        = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            pTable.OneSale_Price          = serializer.DeserializeInt   ();
            pTable.OneBonus1st            = serializer.DeserializeuInt  ();
            pTable.OneBonusChanceGroup    = serializer.DeserializeuInt  ();
            pTable.OneBonusLimitCount     = serializer.DeserializeInt   ();
            pTable.OneBonusPoint          = serializer.DeserializeInt   ();
            pTable.TenPrice               = serializer.DeserializeInt   ();
            pTable.TenPrice1st            = serializer.DeserializeInt   ();
            pTable.TenPrice2nd            = serializer.DeserializeInt   ();
            pTable.TenPriceResetCycle     = serializer.DeserializeInt   ();
            pTable.TenRestrictionCount    = serializer.DeserializeInt   ();
            pTable.TenSale_StartTime      = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            pTable.TenSale_EndTime        = CKUtil.GetDateTimeToString(serializer.DeserializeString(), m_strDateFormat);
            pTable.TenSale_Price          = serializer.DeserializeInt   ();
            pTable.TenFixedReward_Count   = serializer.DeserializeInt   ();
            pTable.TenFixedReward_CG      = serializer.DeserializeInt   ();
            pTable.TenBonus1st            = serializer.DeserializeuInt  ();
            pTable.TenBonusChanceGroup1   = serializer.DeserializeuInt  ();
            pTable.TenBonusChanceGroup2   = serializer.DeserializeuInt  ();
            pTable.TenBonusChanceGroup3   = serializer.DeserializeuInt  ();
            pTable.TenBonusChanceGroup4   = serializer.DeserializeuInt  ();
            pTable.TenBonusChanceGroup5   = serializer.DeserializeuInt  ();
            pTable.TenBonusLimitCount     = serializer.DeserializeInt   ();
            pTable.TenBonusPoint          = serializer.DeserializeInt   ();
            pTable.ChanceGroupID          = serializer.DeserializeuInt  ();
            pTable.Resource_Egg           = serializer.DeserializeString ();
            pTable.CatalogLink            = serializer.DeserializeString ();
            
            AddData (iKey, pTable);
        }

        return true;
    }

    public override byte [] GetBytesTable ()
    {
        // Falls back to the XML source when nothing is loaded. If that still yields no rows, the
        // method returns null, so callers get either null or a full stream.
        if (false == IsLoadTable()) { LoadXML (m_strFileName); }
        if (false == IsLoadTable()) { return null; }
        
        CKSerializer serializer = new CKSerializer ();
        
        // The count goes first because LoadBytesTable reads it to know how many rows follow.
        serializer.Serialize (m_pData.Count);

        foreach (var pair in m_pData)
        {
            // pair.Key is written ahead of the fields, matching the separate key that
            // LoadBytesTable reads before each row.
            serializer.Serialize (pair.Key);

            serializer.Serialize (pair.Value.EggID);
            serializer.Serialize (pair.Value.IsActive);
            serializer.Serialize (pair.Value.Order);
            // Each date field is converted to text through CKUtil with m_strDateFormat before it
            // is written, so the byte file holds dates as strings.
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.StartTime,  m_strDateFormat));
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.EndTime,    m_strDateFormat));
            serializer.Serialize (pair.Value.StartLevel);
            serializer.Serialize (pair.Value.EndLevel);
            serializer.Serialize (pair.Value.ExpiryDay);
            serializer.Serialize (pair.Value.Premium);
            serializer.Serialize (pair.Value.IsEveryDayFree);
            serializer.Serialize (pair.Value.TicketID);
            serializer.Serialize (pair.Value.IsTicketPurchase);
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.TicketDeleteTime,   m_strDateFormat));
            // Cast to int for the stream. LoadBytesTable maps it back with CKHard.GetGoodsType.
            serializer.Serialize ((int)pair.Value.MoneyType);
            serializer.Serialize (pair.Value.OnePrice);
            serializer.Serialize (pair.Value.OnePrice1st);
            serializer.Serialize (pair.Value.OnePriceResetCycle);
            serializer.Serialize (pair.Value.OneRestrictionCount);
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.OneSale_StartTime,      m_strDateFormat));
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.OneSale_EndTime,        m_strDateFormat));
            serializer.Serialize (pair.Value.OneSale_Price);
            serializer.Serialize (pair.Value.OneBonus1st);
            serializer.Serialize (pair.Value.OneBonusChanceGroup);
            serializer.Serialize (pair.Value.OneBonusLimitCount);
            serializer.Serialize (pair.Value.OneBonusPoint);
            serializer.Serialize (pair.Value.TenPrice);
            serializer.Serialize (pair.Value.TenPrice1st);
            serializer.Serialize (pair.Value.TenPrice2nd);
            serializer.Serialize (pair.Value.TenPriceResetCycle);
            serializer.Serialize (pair.Value.TenRestrictionCount);
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.TenSale_StartTime,      m_strDateFormat));
            serializer.Serialize (CKUtil.GetStringToDateTime(pair.Value.TenSale_EndTime,        m_strDateFormat));
            serializer.Serialize (pair.Value.TenSale_Price);
            serializer.Serialize (pair.Value.TenFixedReward_Count);
            serializer.Serialize (pair.Value.TenFixedReward_CG);
            serializer.Serialize (pair.Value.TenBonus1st);
            serializer.Serialize (pair.Value.TenBonusChanceGroup1);
            serializer.Serialize (pair.Value.TenBonusChanceGroup2);
            serializer.Serialize (pair.Value.TenBonusChanceGroup3);
            serializer.Serialize (pair.Value.TenBonusChanceGroup4);
            serializer.Serialize (pair.Value.TenBonusChanceGroup5);
            serializer.Serialize (pair.Value.TenBonusLimitCount);
            serializer.Serialize (pair.Value.TenBonusPoint);
            serializer.Serialize (pair.Value.ChanceGroupID);
            serializer.Serialize (pair.Value.Resource_Egg);
            serializer.Serialize (pair.Value.CatalogLink);
        }
        
        return serializer.ByteArray;
    }

    /// <summary>
    /// Shared by both load paths. The first row with a given key wins and later duplicates are
    /// dropped; an error is logged only when SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData (uint iKey, GachaEggInfo pData)
    {
        if (m_pData.ContainsKey (iKey))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError (string.Format ("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            }
            return;
        }

        m_pData.Add (iKey, pData);
    }

    /// <summary>
    /// Loads the byte file first if the table is empty, then returns the dictionary object itself
    /// rather than a copy.
    /// </summary>
    public override ICollection GetData ()
    {
        if (false == IsLoadTable()) { LoadBytes (m_strByteFileName); }
        
        return m_pData;
    }

    public GachaEggInfo GetInfo (uint iKey)
    {
        if (false == IsLoadTable()) { LoadBytes (m_strByteFileName); }

        // A missing key returns a new default GachaEggInfo, which is not added to the dictionary.
        // Callers therefore never get null and cannot detect a miss by checking for null.
        if (false == m_pData.ContainsKey (iKey)) { return new GachaEggInfo (); }
        
        return m_pData [iKey];
    }

    /// <summary>
    /// Returns true as soon as one qualifying egg has no alarm flag set, which means
    /// UpdateGachaAlarm has not yet marked it.
    /// </summary>
    public bool IsNewGacha ()
    {
        if (false == IsLoadTable()) { LoadBytes (m_strByteFileName); }

        List<GachaEggInfo> EggInfoList;
        // An egg qualifies only if both level bounds are above zero, the server time lies inside
        // [StartTime, EndTime] inclusive, and the user's level equals StartLevel exactly. For
        // example, an egg with StartLevel 10 and EndLevel 20 counts for a level-10 user but not
        // for a level-11 user.
        EggInfoList = (from v in m_pData.Values where v.StartLevel > 0 && v.EndLevel > 0 &&
                       ServerTime.Now >= v.StartTime && ServerTime.Now <= v.EndTime &&
                       Single.User.Level == v.StartLevel select v).ToList();

        for( int i = 0; i < EggInfoList.Count; i++ )
        {
            string szString = "GachaAlarm_" + EggInfoList[i].EggID.ToString();
		    
            // A flag that reads as 0 means the egg has not been marked, so the first such egg ends
            // the loop with true.
            bool isBlind = ( CKPlayerPrefs.GetInt(szString) != 0 ? false : true );
		    if(isBlind ==  true)
                return isBlind;
        }

		// Reached when no egg qualifies, or when every qualifying egg already has a non-zero flag.
		return false;
    }

    /// <summary>
    /// Runs in two passes over all rows: first it removes flags for ended eggs, then it sets flags
    /// for running eggs that match the user's level.
    /// </summary>
    public void UpdateGachaAlarm ()
    {
        if (false == IsLoadTable()) { LoadBytes (m_strByteFileName); }

        List<GachaEggInfo> InvalidEggInfoList;
        // An egg counts as ended when both level bounds are set and its EndTime is at or before
        // the current server time. Deleting those keys stops flags for ended eggs from piling up.
        InvalidEggInfoList = (from v in m_pData.Values where v.StartLevel > 0 && v.EndLevel > 0 &&
                              ServerTime.Now >= v.EndTime select v).ToList();

        for( int i = 0; i < InvalidEggInfoList.Count; i++ )
        {
            string szString = "GachaAlarm_" + InvalidEggInfoList[i].EggID.ToString();
		    
            if(CKPlayerPrefs.HasKey(szString))
                CKPlayerPrefs.DeleteKey(szString); 
        }
        
        // Every running egg whose [StartLevel, EndLevel] range contains the user's level gets its
        // flag set to 1, which makes IsNewGacha skip it from then on. Because deletion runs first,
        // an egg whose EndTime equals the current time exactly is deleted and then flagged again.
        List<GachaEggInfo> EggInfoList;
        EggInfoList = (from v in m_pData.Values where v.StartLevel > 0 && v.EndLevel > 0 &&
                       ServerTime.Now >= v.StartTime && ServerTime.Now <= v.EndTime &&
                       Single.User.Level >= v.StartLevel && Single.User.Level <= v.EndLevel select v).ToList();

        for( int i = 0; i < EggInfoList.Count; i++ )
        {
            string szString = "GachaAlarm_" + EggInfoList[i].EggID.ToString();
		    
            CKPlayerPrefs.SetInt(szString, 1);
        }
    }
}
