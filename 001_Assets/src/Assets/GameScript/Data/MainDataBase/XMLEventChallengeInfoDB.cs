/*
 * Keeps event challenge definitions in a dictionary keyed by uint, filled either one XML node at a
 * time or all at once from a packed byte array, and able to pack itself back into that byte form.
 * LoadXMLTable reads one row per call and keys it by ChallengeID. LoadBytesTable clears the table
 * and then reads a count followed by key-prefixed records. GetBytesTable writes that same layout,
 * calling LoadXML first if the table is empty. GetData and GetInfo call LoadBytes when the
 * dictionary is empty, and both loaders insert through AddData, which keeps the first record seen
 * for a key.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class XMLEventChallengeInfoDB : CKBaseTable
{
    /// <summary>
    /// Member names are the column names: each read passes ToString() of a member to the Get
    /// helpers, so renaming a member changes which column is read.
    /// </summary>
    public enum eColumList
    {
        ChallengeID,
        Active,
        StartTime,
        EndTime,
        HunterID,
        HunterTitle,
        Kind,
        Day,
        Ratio,
        StartLevel,
        EndLevel,
        NextChallenge,
        DelayTime,
        HunterLevel,
        MoneyType,
        Price,
        ClearPerDay,
        RestrictionCount,
        Exp,
        HungryPoint,
        ChallengeTime,
        AskHelp,
        Reward,
        MinRate_Reward,
        HelperReward,
        MinRate_Helper,
        TopReward,
        LastOrderReward,
        ClearCountReward,
        Ctg_Main,
        Like_Main,
        Hate_Main,
        Ctg_Food,
        Like_Food,
        Ctg_Theme1,
        Like_Theme1,
        Ctg_Theme2,
        Like_Theme2,
        Ctg_Theme3,
        Like_Theme3,
        Ctg_Theme4,
        Like_Theme4,
        Ctg_Theme5,
        Like_Theme5,
        Ctg_Recipe1,
        Like_Recipe1,
        Ctg_Recipe2,
        Like_Recipe2,
        Ctg_Recipe3,
        Like_Recipe3,
        Ctg_Recipe4,
        Like_Recipe4,
        Ctg_Recipe5,
        Like_Recipe5,
        Ctg_Recipe6,
        Like_Recipe6,
        Ctg_Recipe7,
        Like_Recipe7,
        Ctg_Recipe8,
        Like_Recipe8,
        Ctg_Recipe9,
        Like_Recipe9,
        Ctg_Recipe10,
        Like_Recipe10,
        Ctg_Recipe11,
        Like_Recipe11,
        Ctg_Recipe12,
        Like_Recipe12,
        StartScript,
        EndScript
    }


    /// <summary>
    /// Emptiness of this dictionary is the only "loaded" flag, so every lazy load in the class
    /// depends on whether it holds at least one entry.
    /// </summary>
    private Dictionary<uint, EventChallengeInfo> m_pData = new Dictionary<uint, EventChallengeInfo>();

    /// <summary>
    /// The two names are used separately: GetBytesTable passes the XML name to LoadXML, while
    /// GetData and GetInfo pass the byte name to LoadBytes.
    /// </summary>
    public XMLEventChallengeInfoDB() : base()
    {
        m_strFileName = "XMLEventChallengeInfoDB";
        m_strByteFileName = "ByteEventChallengeInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    /// <summary>
    /// A table that loaded zero rows counts as not loaded, so with an empty source GetData and
    /// GetInfo call LoadBytes again on every call.
    /// </summary>
    public override bool IsLoadTable()
    {
        return (0 == m_pData.Count) ? false : true;
    }

    /// <summary>
    /// Returns false only for a null node and true otherwise, even when AddData drops the row as a
    /// duplicate. Unlike LoadBytesTable, it does not clear the table, so rows from successive calls
    /// accumulate.
    /// </summary>
    public override bool? LoadXMLTable(XmlNode pNode)
    {
        if (null == pNode)
            return false;

        EventChallengeInfo pInfo = new EventChallengeInfo();

        pInfo.ChallengeID = GetuInt(pNode, eColumList.ChallengeID.ToString());
        pInfo.IsActive = GetBool(pNode, eColumList.Active.ToString());
        pInfo.StartTime = GetStr(pNode, eColumList.StartTime.ToString());
        pInfo.EndTime = GetStr(pNode, eColumList.EndTime.ToString());
        pInfo.HunterID = GetuInt(pNode, eColumList.HunterID.ToString());
        pInfo.HunterTitle = GetuInt(pNode, eColumList.HunterTitle.ToString());
        pInfo.Kind = GetuInt(pNode, eColumList.Kind.ToString());
        pInfo.Day = GetuInt(pNode, eColumList.Day.ToString());
        pInfo.Ratio = GetFloat(pNode, eColumList.Ratio.ToString());
        pInfo.StartLevel = GetInt(pNode, eColumList.StartLevel.ToString());
        pInfo.EndLevel = GetInt(pNode, eColumList.EndLevel.ToString());
        pInfo.NextChallenge = GetInt(pNode, eColumList.NextChallenge.ToString());
        pInfo.DelayTime = GetuInt(pNode, eColumList.DelayTime.ToString());
        pInfo.HunterLevel = GetInt(pNode, eColumList.HunterLevel.ToString());
        // Money type is stored as an int in both the XML and the byte form and converted through
        // CKHard.GetGoodsType; GetBytesTable casts it back to int so the round trip stays
        // symmetric.
        pInfo.MoneyType = CKHard.GetGoodsType(GetInt(pNode, eColumList.MoneyType.ToString()));
        pInfo.Price = GetInt(pNode, eColumList.Price.ToString());
        pInfo.ClearPerDay = GetInt(pNode, eColumList.ClearPerDay.ToString());
        pInfo.RestrictionCount = GetInt(pNode, eColumList.RestrictionCount.ToString());
        pInfo.Exp = GetInt(pNode, eColumList.Exp.ToString());
        pInfo.HungryPoint = GetInt(pNode, eColumList.HungryPoint.ToString());
        pInfo.ChallengeTime = GetFloat(pNode, eColumList.ChallengeTime.ToString());
        pInfo.AskHelp = GetBool(pNode, eColumList.AskHelp.ToString());

        // Reward and MinRate_Reward make one ContributeInfo, and the helper columns make another;
        // in the byte form each is written as RewardRankID followed by Rate.
        pInfo.BasicContribute = new Cook2.ContributeInfo(GetuInt(pNode, eColumList.Reward.ToString()), GetFloat(pNode, eColumList.MinRate_Reward.ToString()));
        pInfo.HelpContribute = new Cook2.ContributeInfo(GetuInt(pNode, eColumList.HelperReward.ToString()), GetFloat(pNode, eColumList.MinRate_Helper.ToString()));

        pInfo.TopReward = GetuInt(pNode, eColumList.TopReward.ToString());
        pInfo.LastOrderReward = GetuInt(pNode, eColumList.LastOrderReward.ToString());
        pInfo.ClearCountReward = GetuInt(pNode, eColumList.ClearCountReward.ToString());

        // The main category is read as int, while the food, theme and recipe categories are read
        // as uint; the byte reader and writer keep the same types.
        pInfo.MainCTGInfo = GetInt(pNode, eColumList.Ctg_Main.ToString());
        pInfo.MainLikeInfo = GetFloat(pNode, eColumList.Like_Main.ToString());
        pInfo.MainHateInfo = GetFloat(pNode, eColumList.Hate_Main.ToString());
        // Food, theme and recipe entries are all CKPair values: Value1 comes from the Ctg_ column
        // and Value2 from the matching Like_ column.
        pInfo.FoodLikeInfo = new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Food.ToString()), GetFloat(pNode, eColumList.Like_Food.ToString()));

        // The XML path always builds exactly five theme pairs, whatever the column contents,
        // because the columns are fixed in the enum.
        pInfo.ThemeLikeInfoList = new List<CKPair<uint, float>>();
        pInfo.ThemeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Theme1.ToString()), GetFloat(pNode, eColumList.Like_Theme1.ToString())));
        pInfo.ThemeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Theme2.ToString()), GetFloat(pNode, eColumList.Like_Theme2.ToString())));
        pInfo.ThemeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Theme3.ToString()), GetFloat(pNode, eColumList.Like_Theme3.ToString())));
        pInfo.ThemeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Theme4.ToString()), GetFloat(pNode, eColumList.Like_Theme4.ToString())));
        pInfo.ThemeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Theme5.ToString()), GetFloat(pNode, eColumList.Like_Theme5.ToString())));

        // The same applies here with exactly twelve recipe pairs, one for each
        // Ctg_Recipe/Like_Recipe column pair.
        pInfo.RecipeLikeInfoList = new List<CKPair<uint, float>>();
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe1.ToString()), GetFloat(pNode, eColumList.Like_Recipe1.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe2.ToString()), GetFloat(pNode, eColumList.Like_Recipe2.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe3.ToString()), GetFloat(pNode, eColumList.Like_Recipe3.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe4.ToString()), GetFloat(pNode, eColumList.Like_Recipe4.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe5.ToString()), GetFloat(pNode, eColumList.Like_Recipe5.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe6.ToString()), GetFloat(pNode, eColumList.Like_Recipe6.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe7.ToString()), GetFloat(pNode, eColumList.Like_Recipe7.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe8.ToString()), GetFloat(pNode, eColumList.Like_Recipe8.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe9.ToString()), GetFloat(pNode, eColumList.Like_Recipe9.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe10.ToString()), GetFloat(pNode, eColumList.Like_Recipe10.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe11.ToString()), GetFloat(pNode, eColumList.Like_Recipe11.ToString())));
        pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(GetuInt(pNode, eColumList.Ctg_Recipe12.ToString()), GetFloat(pNode, eColumList.Like_Recipe12.ToString())));

        pInfo.StartDescription = GetuInt(pNode, eColumList.StartScript.ToString());
        pInfo.EndDescription = GetuInt(pNode, eColumList.EndScript.ToString());

        // Rows from XML are keyed by their own ChallengeID, so two rows with the same ID keep only
        // the first.
        AddData(pInfo.ChallengeID, pInfo);

        return true;
    }

    /// <summary>
    /// The read order must match GetBytesTable field for field, since the stream has no field tags;
    /// a single mismatch shifts every later value. Initialize clears the table first, so a reload
    /// replaces the data instead of merging into it. Returns false only for a null array.
    /// </summary>
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (null == pByte)
            return false;

        Initialize();
        CKSerializer pSerializer = new CKSerializer(pByte);

        // The first int is the record count. Each record then begins with its dictionary key,
        // which is stored separately from the ChallengeID inside it.
        int iMaxData = pSerializer.DeserializeInt();
        for (int i = 0; i < iMaxData; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();
            EventChallengeInfo pInfo = new EventChallengeInfo();

            pInfo.ChallengeID = pSerializer.DeserializeuInt();
            pInfo.IsActive = pSerializer.DeserializeBool();
            pInfo.StartTime = pSerializer.DeserializeString();
            pInfo.EndTime = pSerializer.DeserializeString();
            pInfo.HunterID = pSerializer.DeserializeuInt();
            pInfo.HunterTitle = pSerializer.DeserializeuInt();
            pInfo.Kind = pSerializer.DeserializeuInt();
            pInfo.Day = pSerializer.DeserializeuInt();
            pInfo.Ratio = pSerializer.DeserializeFloat();
            pInfo.StartLevel = pSerializer.DeserializeInt();
            pInfo.EndLevel = pSerializer.DeserializeInt();
            pInfo.NextChallenge = pSerializer.DeserializeInt();
            pInfo.DelayTime = pSerializer.DeserializeuInt();
            pInfo.HunterLevel = pSerializer.DeserializeInt();
            pInfo.MoneyType = CKHard.GetGoodsType(pSerializer.DeserializeInt());
            pInfo.Price = pSerializer.DeserializeInt();
            pInfo.ClearPerDay = pSerializer.DeserializeInt();
            pInfo.RestrictionCount = pSerializer.DeserializeInt();
            pInfo.Exp = pSerializer.DeserializeInt();
            pInfo.HungryPoint = pSerializer.DeserializeInt();
            pInfo.ChallengeTime = pSerializer.DeserializeFloat();
            pInfo.AskHelp = pSerializer.DeserializeBool();
            // C# evaluates arguments left to right, so RewardRankID is read before Rate, matching
            // the write order in GetBytesTable.
            pInfo.BasicContribute = new Cook2.ContributeInfo(pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat());
            pInfo.HelpContribute = new Cook2.ContributeInfo(pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat());
            pInfo.TopReward = pSerializer.DeserializeuInt();
            pInfo.LastOrderReward = pSerializer.DeserializeuInt();
            pInfo.ClearCountReward = pSerializer.DeserializeuInt();

            pInfo.MainCTGInfo = pSerializer.DeserializeInt();
            pInfo.MainLikeInfo = pSerializer.DeserializeFloat();
            pInfo.MainHateInfo = pSerializer.DeserializeFloat();
            pInfo.FoodLikeInfo = new CKPair<uint, float>(pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat());

            pInfo.ThemeLikeInfoList = new List<CKPair<uint, float>>();
            // The byte form stores a count before each list, so it reads lists of any length. With
            // data packed from XML this gives five themes and, below, twelve recipes.
            int iThemeCount = pSerializer.DeserializeInt();
            for (int j = 0; j < iThemeCount; ++j)
                pInfo.ThemeLikeInfoList.Add(new CKPair<uint, float>(pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat()));

            pInfo.RecipeLikeInfoList = new List<CKPair<uint, float>>();
            int iRecipeCount = pSerializer.DeserializeInt();
            for (int j = 0; j < iRecipeCount; ++j)
                pInfo.RecipeLikeInfoList.Add(new CKPair<uint, float>(pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat()));

            pInfo.StartDescription = pSerializer.DeserializeuInt();
            pInfo.EndDescription = pSerializer.DeserializeuInt();

            // The record is stored under the key written in the stream, not under ChallengeID.
            // When the bytes come from GetBytesTable on an XML-loaded table, the two are equal.
            AddData(iKey, pInfo);
        }

        return true;
    }

    /// <summary>
    /// Packs the table into bytes. If the table is empty it calls LoadXML with the XML name, and if
    /// the table is still empty it returns null instead of a byte array holding only a zero count.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if (false == IsLoadTable())
            LoadXML(m_strFileName);

        if (false == IsLoadTable())
            return null;

        CKSerializer pSerializer = new CKSerializer();
        // The record count goes first; LoadBytesTable uses it as its loop bound.
        pSerializer.Serialize(m_pData.Count);

        // The sequence of Serialize calls is the file format. Any field added or moved here must
        // be added or moved at the same position in LoadBytesTable, or older byte files will no
        // longer load correctly.
        foreach (var pData in m_pData)
        {
            // The key is written before ChallengeID, which is why LoadBytesTable reads an extra
            // uint at the start of each record.
            pSerializer.Serialize(pData.Key);
            pSerializer.Serialize(pData.Value.ChallengeID);
            pSerializer.Serialize(pData.Value.IsActive);
            pSerializer.Serialize(pData.Value.StartTime);
            pSerializer.Serialize(pData.Value.EndTime);
            pSerializer.Serialize(pData.Value.HunterID);
            pSerializer.Serialize(pData.Value.HunterTitle);
            pSerializer.Serialize(pData.Value.Kind);
            pSerializer.Serialize(pData.Value.Day);
            pSerializer.Serialize(pData.Value.Ratio);
            pSerializer.Serialize(pData.Value.StartLevel);
            pSerializer.Serialize(pData.Value.EndLevel);
            pSerializer.Serialize(pData.Value.NextChallenge);
            pSerializer.Serialize(pData.Value.DelayTime);
            pSerializer.Serialize(pData.Value.HunterLevel);
            pSerializer.Serialize((int)pData.Value.MoneyType);
            pSerializer.Serialize(pData.Value.Price);
            pSerializer.Serialize(pData.Value.ClearPerDay);
            pSerializer.Serialize(pData.Value.RestrictionCount);
            pSerializer.Serialize(pData.Value.Exp);
            pSerializer.Serialize(pData.Value.HungryPoint);
            pSerializer.Serialize(pData.Value.ChallengeTime);
            pSerializer.Serialize(pData.Value.AskHelp);
            pSerializer.Serialize(pData.Value.BasicContribute.RewardRankID);    // 보상 랭크
            pSerializer.Serialize(pData.Value.BasicContribute.Rate);
            pSerializer.Serialize(pData.Value.HelpContribute.RewardRankID);     // 보상 랭크
            pSerializer.Serialize(pData.Value.HelpContribute.Rate);
            pSerializer.Serialize(pData.Value.TopReward);
            pSerializer.Serialize(pData.Value.LastOrderReward);
            pSerializer.Serialize(pData.Value.ClearCountReward);

            pSerializer.Serialize(pData.Value.MainCTGInfo);
            pSerializer.Serialize(pData.Value.MainLikeInfo);
            pSerializer.Serialize(pData.Value.MainHateInfo);
            // Value1 (uint category) is written before Value2 (float), matching the constructor
            // argument order in LoadBytesTable.
            pSerializer.Serialize(pData.Value.FoodLikeInfo.Value1);
            pSerializer.Serialize(pData.Value.FoodLikeInfo.Value2);

            // The list length is written before its pairs so the reader knows how many pairs to
            // consume. An example theme list of 5 writes 5 and then ten values.
            int iThemeInfoCount = pData.Value.ThemeLikeInfoList.Count;
            pSerializer.Serialize(iThemeInfoCount);
            for (int i = 0; i < iThemeInfoCount; ++i)
            {
                pSerializer.Serialize(pData.Value.ThemeLikeInfoList[i].Value1);
                pSerializer.Serialize(pData.Value.ThemeLikeInfoList[i].Value2);
            }

            // Recipes follow the same count-then-pairs layout, for example 12 followed by
            // twenty-four values.
            int iRecipeInfoCount = pData.Value.RecipeLikeInfoList.Count;
            pSerializer.Serialize(iRecipeInfoCount);
            for (int i = 0; i < iRecipeInfoCount; ++i)
            {
                pSerializer.Serialize(pData.Value.RecipeLikeInfoList[i].Value1);
                pSerializer.Serialize(pData.Value.RecipeLikeInfoList[i].Value2);
            }

            // The two description IDs close each record, so the reader's next call after them
            // starts the next record's key.
            pSerializer.Serialize(pData.Value.StartDescription);
            pSerializer.Serialize(pData.Value.EndDescription);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// On a duplicate key the existing entry is kept and the new one is discarded. The error is
    /// logged only when SelectServerSetting.m_ShowLog is set, so with logging off a duplicate
    /// disappears silently.
    /// </summary>
    private void AddData(uint iKey, EventChallengeInfo pData)
    {
        if (true == m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog)
                UnityEngine.Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            return;
        }

        m_pData.Add(iKey, pData);
    }

    /// <summary>
    /// Returns the live dictionary itself, so a caller that changes the collection changes this
    /// table.
    /// </summary>
    public override ICollection GetData()
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        return m_pData;
    }

    /// <summary>
    /// Loads the byte file on first use. A missing key returns a new default EventChallengeInfo
    /// rather than null, so callers cannot find a missing challenge by checking for null and must
    /// inspect the returned fields instead.
    /// </summary>
    public EventChallengeInfo GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
            LoadBytes(m_strByteFileName);

        if (false == m_pData.ContainsKey(iKey))
            return new EventChallengeInfo();

        return m_pData[iKey];
    }
}
