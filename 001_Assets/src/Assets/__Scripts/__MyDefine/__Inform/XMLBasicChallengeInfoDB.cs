/*
 * Holds the challenge table as a dictionary from challenge ID to BasicChallengeInfo. It is filled
 * either one XML node at a time through LoadXMLTable or all at once from a byte blob through
 * LoadBytesTable. GetBytesTable walks the same dictionary to write that blob, reading the XML
 * first if the dictionary is empty, so the field order it writes must match the order
 * LoadBytesTable reads. The public getters load the byte file on first use when the dictionary is
 * empty, then hand out single rows or the live dictionary. Both load paths send rows through
 * AddData, which keeps the first row for any repeated ID.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XMLBasicChallengeInfoDB : CKBaseTable
{

    /// <summary>
    /// Each member's name, through ToString(), is the XML column name that LoadXMLTable looks up,
    /// so renaming a member changes which column is read; the members' numeric values are not used
    /// here.
    /// </summary>
    public enum eColumList
    {
        ChallengeID,
        Active,
        HunterID,
        HunterTitle,
        StartLevel,
        EndLevel,
        MoneyType,
        Price,
        ClearPerDay,
        RestrictionCount,
        Exp,
        HungryPoint,
        ChallengeTime,
        AskHelp,
        RegisterBoard,
        Reward,
        ContributeRate,
        HelperReward,
        ContributeRate2,
        TopReward,
        LastOrderReward,
        RewardClearCount,
        Like_Blue,
        Like_Green,
        Like_Red,
        Like_Food1,
        Like_Food2,
        Like_Food3,
        Like_Food4,
        Like_Food5,
        Like_Food6,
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
        EndScript,
    }
    /// <summary>
    /// Challenge rows keyed by ChallengeID when read from XML, or by the stored key when read from
    /// bytes; an empty dictionary is what every method here treats as not loaded.
    /// </summary>
    Dictionary<uint, BasicChallengeInfo>    m_pData = new Dictionary<uint, BasicChallengeInfo>();

    public XMLBasicChallengeInfoDB() 
    {
        // GetBytesTable passes the first name to LoadXML, and the getters below pass the second to
        // LoadBytes.
        m_strFileName       = "XMLBasicChallengeInfoDB";
        m_strByteFileName   = "ByteBasicChallengeInfoDB";
    }

    public override void    Initialize() 
    {
        // Empties the table; LoadBytesTable calls this first, so a byte load replaces earlier
        // contents instead of merging with them.
        m_pData.Clear();
    }

    public override bool    IsLoadTable()
    {
        // Loaded means at least one row, so a source with no rows always reads as unloaded, and
        // each getter then calls LoadBytes again on every access.
        if (m_pData.Count == 0) return false;
        return true;
    }

    public override bool?   LoadXMLTable(XmlNode pNode)
    {
        // Handles one XML row per call and adds it without clearing the dictionary, so rows
        // accumulate across calls; a null node returns false and adds nothing, and this method
        // never returns null.
        if (null == pNode)
        {
            return false;
        }

        BasicChallengeInfo pInfo = new BasicChallengeInfo();

        pInfo.ID            = GetuInt(pNode, eColumList.ChallengeID.ToString());
        pInfo.IsActive      = GetBool(pNode, eColumList.Active.ToString());
        pInfo.HunterID      = GetuInt(pNode, eColumList.HunterID.ToString());
        pInfo.HunterTitle   = GetuInt(pNode, eColumList.HunterTitle.ToString());

        pInfo.StartLevel    = GetInt(pNode, eColumList.StartLevel.ToString());
        pInfo.EndLevel      = GetInt(pNode, eColumList.EndLevel.ToString());
        // The column holds an int that CKHard.GetGoodsType turns into the goods type;
        // GetBytesTable writes it back as an int and LoadBytesTable runs the same conversion.
        pInfo.MoneyType     = CKHard.GetGoodsType(GetInt(pNode, eColumList.MoneyType.ToString()));
        pInfo.Price         = GetInt(pNode, eColumList.Price.ToString());
        pInfo.ClearPerDay   = GetInt(pNode, eColumList.ClearPerDay.ToString());
        pInfo.RestrictionCount = GetInt(pNode, eColumList.RestrictionCount.ToString());
        pInfo.Exp           = GetInt(pNode, eColumList.Exp.ToString());
        pInfo.HungryPoint   = GetInt(pNode, eColumList.HungryPoint.ToString());
        pInfo.ChallengeTime = GetFloat(pNode, eColumList.ChallengeTime.ToString());
        // Only a value of exactly 1 marks the challenge as help-requestable; 0, 2 or any other
        // number gives false.
        pInfo.IsHelpRequest = GetInt(pNode, eColumList.AskHelp.ToString()).Equals(1);
        pInfo.RegisterBoard = GetBool(pNode, eColumList.RegisterBoard.ToString());

        // Each contribution tier gets its reward rank ID here, and the basic and helper tiers also
        // take a rate, while the byte layout below carries a rate for all four tiers.
        pInfo.BasicContribute.RewardRankID  = GetuInt(pNode, eColumList.Reward.ToString());
        pInfo.BasicContribute.Rate          = GetFloat(pNode, eColumList.ContributeRate.ToString());
        pInfo.HelpContribute.RewardRankID    = GetuInt(pNode, eColumList.HelperReward.ToString());
        pInfo.HelpContribute.Rate            = GetFloat(pNode, eColumList.ContributeRate2.ToString());
        pInfo.TopContribute.RewardRankID     = GetuInt(pNode, eColumList.TopReward.ToString());
        pInfo.LastOrderContribute.RewardRankID = GetuInt(pNode, eColumList.LastOrderReward.ToString());
        pInfo.ClearCountContribute              = GetuInt(pNode, eColumList.RewardClearCount.ToString());

        pInfo.LikeBlue = GetFloat(pNode, eColumList.Like_Blue.ToString());
        pInfo.LikeGreen = GetFloat(pNode, eColumList.Like_Green.ToString());
        pInfo.LikeRed = GetFloat(pNode, eColumList.Like_Red.ToString());

        pInfo.LikeFood1 = GetFloat(pNode, eColumList.Like_Food1.ToString());
        pInfo.LikeFood2 = GetFloat(pNode, eColumList.Like_Food2.ToString());
        pInfo.LikeFood3 = GetFloat(pNode, eColumList.Like_Food3.ToString());
        pInfo.LikeFood4 = GetFloat(pNode, eColumList.Like_Food4.ToString());
        pInfo.LikeFood5 = GetFloat(pNode, eColumList.Like_Food5.ToString());
        pInfo.LikeFood6 = GetFloat(pNode, eColumList.Like_Food6.ToString());

        // Theme and recipe slots are read as category/like pairs, and AddLikeInfo drops a pair
        // whose category ID is 0, so the list holds only filled slots; for example, Ctg_Theme1 = 7
        // with Ctg_Theme2 through Ctg_Theme5 = 0 leaves the single pair (7, Like_Theme1).
        pInfo.ThemeLikeInfoList = new List<CKPair<uint, float>>();
        AddLikeInfo(ref pInfo.ThemeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Theme1.ToString()), GetFloat(pNode, eColumList.Like_Theme1.ToString()));
        AddLikeInfo(ref pInfo.ThemeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Theme2.ToString()), GetFloat(pNode, eColumList.Like_Theme2.ToString()));
        AddLikeInfo(ref pInfo.ThemeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Theme3.ToString()), GetFloat(pNode, eColumList.Like_Theme3.ToString()));
        AddLikeInfo(ref pInfo.ThemeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Theme4.ToString()), GetFloat(pNode, eColumList.Like_Theme4.ToString()));
        AddLikeInfo(ref pInfo.ThemeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Theme5.ToString()), GetFloat(pNode, eColumList.Like_Theme5.ToString()));

        pInfo.RecipeLikeInfoList = new List<CKPair<uint, float>>();
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe1.ToString()), GetFloat(pNode, eColumList.Like_Recipe1.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe2.ToString()), GetFloat(pNode, eColumList.Like_Recipe2.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe3.ToString()), GetFloat(pNode, eColumList.Like_Recipe3.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe4.ToString()), GetFloat(pNode, eColumList.Like_Recipe4.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe5.ToString()), GetFloat(pNode, eColumList.Like_Recipe5.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe6.ToString()), GetFloat(pNode, eColumList.Like_Recipe6.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe7.ToString()), GetFloat(pNode, eColumList.Like_Recipe7.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe8.ToString()), GetFloat(pNode, eColumList.Like_Recipe8.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe9.ToString()), GetFloat(pNode, eColumList.Like_Recipe9.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe10.ToString()), GetFloat(pNode, eColumList.Like_Recipe10.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe11.ToString()), GetFloat(pNode, eColumList.Like_Recipe11.ToString()));
        AddLikeInfo(ref pInfo.RecipeLikeInfoList, GetuInt(pNode, eColumList.Ctg_Recipe12.ToString()), GetFloat(pNode, eColumList.Like_Recipe12.ToString()));

        pInfo.EndDescription = GetuInt(pNode, eColumList.EndScript.ToString());

        // Keyed by the row's own ChallengeID; AddData discards a later row with the same ID.
        AddData(pInfo.ID, pInfo);

        return true;
    }

    public override bool?   LoadBytesTable(byte[] pByte)
    {
        // A null blob returns false and leaves the current rows untouched, because Initialize is
        // reached only after this check.
        if (null == pByte)
        {
            return false;
        }

        Initialize();

        CKSerializer pSerial = new CKSerializer(pByte);

        // Layout is an int row count, then for each row a uint key followed by the fields in
        // exactly the order GetBytesTable writes them; a change on one side must be mirrored on
        // the other, or every later field is read shifted.
        int iCount = pSerial.DeserializeInt();
        for (int i = 0; i < iCount; i++)
        {
            uint iKey;
            // The dictionary key comes from the stream, not from pInfo.ID; GetBytesTable writes
            // the dictionary key here, which the XML path set to the row's ID.
            iKey = pSerial.DeserializeuInt();

            BasicChallengeInfo pInfo = new BasicChallengeInfo();

            pInfo.ID             = pSerial.DeserializeuInt();
            pInfo.IsActive       = pSerial.DeserializeBool();
            pInfo.HunterID       = pSerial.DeserializeuInt();
            pInfo.HunterTitle    = pSerial.DeserializeuInt();
            pInfo.StartLevel     = pSerial.DeserializeInt();
            pInfo.EndLevel       = pSerial.DeserializeInt();
            pInfo.MoneyType      = CKHard.GetGoodsType(pSerial.DeserializeInt());
            pInfo.Price          = pSerial.DeserializeInt();
            pInfo.ClearPerDay    = pSerial.DeserializeInt();
            pInfo.RestrictionCount = pSerial.DeserializeInt();
            pInfo.Exp            = pSerial.DeserializeInt();
            pInfo.HungryPoint    = pSerial.DeserializeInt();
            pInfo.ChallengeTime  = pSerial.DeserializeFloat();
            pInfo.IsHelpRequest  = pSerial.DeserializeBool();
            pInfo.RegisterBoard  = pSerial.DeserializeBool();
            pInfo.BasicContribute.RewardRankID = pSerial.DeserializeuInt();
            pInfo.BasicContribute.Rate         = pSerial.DeserializeFloat();
            pInfo.HelpContribute.RewardRankID  = pSerial.DeserializeuInt();
            pInfo.HelpContribute.Rate          = pSerial.DeserializeFloat();
            pInfo.TopContribute.RewardRankID  = pSerial.DeserializeuInt();
            pInfo.TopContribute.Rate          = pSerial.DeserializeFloat();
            pInfo.LastOrderContribute.RewardRankID = pSerial.DeserializeuInt();
            pInfo.LastOrderContribute.Rate         = pSerial.DeserializeFloat();
            pInfo.ClearCountContribute             = pSerial.DeserializeuInt();

            pInfo.LikeBlue = pSerial.DeserializeFloat();
            pInfo.LikeGreen = pSerial.DeserializeFloat();
            pInfo.LikeRed = pSerial.DeserializeFloat();

            pInfo.LikeFood1 = pSerial.DeserializeFloat();
            pInfo.LikeFood2 = pSerial.DeserializeFloat();
            pInfo.LikeFood3 = pSerial.DeserializeFloat();
            pInfo.LikeFood4 = pSerial.DeserializeFloat();
            pInfo.LikeFood5 = pSerial.DeserializeFloat();
            pInfo.LikeFood6 = pSerial.DeserializeFloat();

            pInfo.ThemeLikeInfoList = new List<CKPair<uint, float>>();
            // Instead of the XML path's fixed five theme and twelve recipe slots, the byte form
            // stores a count followed by that many ID/like pairs, so only entries kept by
            // AddLikeInfo appear. C# evaluates the two reads in the call left to right, ID first,
            // matching the write order.
            int iCount_Theme = pSerial.DeserializeInt();
            for (int j = 0; j < iCount_Theme; j++)
            {
                AddLikeInfo(ref pInfo.ThemeLikeInfoList, pSerial.DeserializeuInt(), pSerial.DeserializeFloat());
            }

            pInfo.RecipeLikeInfoList = new List<CKPair<uint, float>>();
            int iCount_Recipe = pSerial.DeserializeInt();
            for (int j = 0; j < iCount_Recipe; j++)
            {
                AddLikeInfo(ref pInfo.RecipeLikeInfoList, pSerial.DeserializeuInt(), pSerial.DeserializeFloat());
            }

            pInfo.EndDescription = pSerial.DeserializeuInt();

            AddData(iKey, pInfo);
        }
        return true;
    }

    public override byte[]  GetBytesTable()
    {
        // Builds the blob from the current rows, reading the XML source first when the table is
        // empty; if it is still empty after that, null is returned rather than a blob with a zero
        // count.
        if (false == IsLoadTable())
        {
            LoadXML(m_strFileName);
        }

        if (false == IsLoadTable())
        {
            return null;
        }

        CKSerializer pSerial = new CKSerializer();
        
        pSerial.Serialize(m_pData.Count);

        foreach (KeyValuePair<uint, BasicChallengeInfo> pIterator in m_pData)
        {
            pSerial.Serialize(pIterator.Key);
        
            pSerial.Serialize(pIterator.Value.ID);
            pSerial.Serialize(pIterator.Value.IsActive);
            pSerial.Serialize(pIterator.Value.HunterID);
            pSerial.Serialize(pIterator.Value.HunterTitle);
            pSerial.Serialize(pIterator.Value.StartLevel);
            pSerial.Serialize(pIterator.Value.EndLevel);
            // The goods type is written as its int value, which LoadBytesTable turns back with
            // CKHard.GetGoodsType.
            pSerial.Serialize((int)pIterator.Value.MoneyType);
            pSerial.Serialize(pIterator.Value.Price);
            pSerial.Serialize(pIterator.Value.ClearPerDay);
            pSerial.Serialize(pIterator.Value.RestrictionCount);
            pSerial.Serialize(pIterator.Value.Exp);
            pSerial.Serialize(pIterator.Value.HungryPoint);
            pSerial.Serialize(pIterator.Value.ChallengeTime);
            pSerial.Serialize(pIterator.Value.IsHelpRequest);
            pSerial.Serialize(pIterator.Value.RegisterBoard);
            pSerial.Serialize(pIterator.Value.BasicContribute.RewardRankID);
            pSerial.Serialize(pIterator.Value.BasicContribute.Rate);
            pSerial.Serialize(pIterator.Value.HelpContribute.RewardRankID);
            pSerial.Serialize(pIterator.Value.HelpContribute.Rate);
            pSerial.Serialize(pIterator.Value.TopContribute.RewardRankID);
            pSerial.Serialize(pIterator.Value.TopContribute.Rate);
            pSerial.Serialize(pIterator.Value.LastOrderContribute.RewardRankID);
            pSerial.Serialize(pIterator.Value.LastOrderContribute.Rate);
            pSerial.Serialize(pIterator.Value.ClearCountContribute);

            pSerial.Serialize(pIterator.Value.LikeBlue);
            pSerial.Serialize(pIterator.Value.LikeGreen);
            pSerial.Serialize(pIterator.Value.LikeRed);

            pSerial.Serialize(pIterator.Value.LikeFood1);
            pSerial.Serialize(pIterator.Value.LikeFood2);
            pSerial.Serialize(pIterator.Value.LikeFood3);
            pSerial.Serialize(pIterator.Value.LikeFood4);
            pSerial.Serialize(pIterator.Value.LikeFood5);
            pSerial.Serialize(pIterator.Value.LikeFood6);


            // Only the pairs kept in the list are written, preceded by their count, so a row with
            // two filled theme slots costs one int plus two ID/like pairs.
            int iCount = pIterator.Value.ThemeLikeInfoList.Count;
            pSerial.Serialize(iCount);
            for (int i = 0; i < iCount; ++i)
            {
                pSerial.Serialize(pIterator.Value.ThemeLikeInfoList[i].Value1);
                pSerial.Serialize(pIterator.Value.ThemeLikeInfoList[i].Value2);
            }

            iCount = pIterator.Value.RecipeLikeInfoList.Count;
            pSerial.Serialize(iCount);
            for (int i = 0; i < iCount; ++i)
            {
                pSerial.Serialize(pIterator.Value.RecipeLikeInfoList[i].Value1);
                pSerial.Serialize(pIterator.Value.RecipeLikeInfoList[i].Value2);
            }

            pSerial.Serialize(pIterator.Value.EndDescription);
        }

        return pSerial.ByteArray;
    }

    /// <summary>
    /// Appends an (ID, like) pair unless the list is null or the ID is 0; the like value is not
    /// checked, so ID 12 with like 0 is still added.
    /// </summary>
    void    AddLikeInfo(ref List<CKPair<uint, float>> pContainer, uint iID, float fLike)
    {
        if (null == pContainer)
        {
            return;
        }

        if (0 == iID)
        {
            return;
        }

        pContainer.Add(new CKPair<uint, float>(iID, fLike));
    }

    void    AddData(uint iKey, BasicChallengeInfo pData)
    {
        // A key already present is rejected: the first row stays and the later one is dropped, and
        // an error naming the table file and key is logged only when SelectServerSetting.m_ShowLog
        // is true.
        if (m_pData.ContainsKey(iKey) == true)
        {
            if (SelectServerSetting.m_ShowLog == true)
            {
                Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            }
            return;
        }

        m_pData.Add(iKey, pData);
    }

    //////////////////////////////////////////////////////////////////////////////////////////////////////////////
    public override ICollection GetData()
    {
        // Loads the byte file on first access when the table is empty; the returned collection is
        // the live dictionary, so a caller sees and makes changes to the table itself.
        if (!IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        return m_pData;
    }

    /// <summary>
    /// Same lazy load as GetData but with the concrete type; edits made through this dictionary
    /// change the table itself.
    /// </summary>
    public Dictionary<uint, BasicChallengeInfo> GetContainer()
    {
        if (!IsLoadTable()) { LoadBytes(m_strByteFileName); }
        return m_pData;
    }

    public BasicChallengeInfo GetInfo(uint iKey)
    {
        if (!IsLoadTable()) { LoadBytes(m_strByteFileName); }
        // An unknown key yields a new default BasicChallengeInfo rather than null, and it is not
        // added to the dictionary, so edits to it are lost.
        if (!m_pData.ContainsKey(iKey))
        {
            return new BasicChallengeInfo();
        }
        return m_pData[iKey];
    }

}
