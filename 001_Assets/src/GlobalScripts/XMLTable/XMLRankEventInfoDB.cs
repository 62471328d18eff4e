/*
 * Holds rank event rows in a dictionary keyed by event ID. The dictionary is filled either row by
 * row from XML nodes through LoadXMLTable or in one pass from a binary blob through
 * LoadBytesTable. GetBytesTable turns the held rows back into that binary form, first trying the
 * XML when nothing is held, so the write side and the read side must keep the same field order.
 * GetData and GetInfo load the binary file lazily whenever the dictionary is empty. Each event
 * carries plain IDs and rewards, a main and a food preference pair, and lists of theme and recipe
 * preference pairs.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XMLRankEventInfoDB : CKBaseTable
{
    

    /// <summary>
    /// Event rows keyed by event ID. An empty dictionary also serves as the not-loaded flag; see
    /// IsLoadTable.
    /// </summary>
    private Dictionary<uint, RankEventInfo> m_pData = new Dictionary<uint, RankEventInfo>();

    public XMLRankEventInfoDB()
    {
        // These names are passed to LoadXML in GetBytesTable and to LoadBytes in GetData and
        // GetInfo.
        m_strFileName = "XMLRankEventInfoDB";
        m_strByteFileName = "ByteRankEventInfoDB";
    }

    /// <summary>
    /// Column names read from each XML node. Each member is turned into a string with ToString, so
    /// renaming a member changes which XML column is read.
    /// </summary>
    public enum eColumList
    {
        RankEventID,
        StartTime,
        EndTime,
        Kind,
        HunterID,
        Specialty,
        Size,
        HungryPoint,
        Reward,
        TeamReward,
        AchieveReward,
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
        EndScript,
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    /// <summary>
    /// True only when at least one row is held. A table that loaded zero rows is treated as
    /// unloaded, so each lookup tries LoadBytes again.
    /// </summary>
    public override bool IsLoadTable()
    {
        return (0 == m_pData.Count) ? false : true;
    }

    /// <summary>
    /// Builds one event from one XML node and adds it under its RankEventID. Unlike LoadBytesTable,
    /// it does not clear the dictionary first, so rows accumulate across calls. Returns false only
    /// for a null node.
    /// </summary>
    public override bool? LoadXMLTable(XmlNode pNode)
    {
        if (pNode == null)
        {
            return false;
        }

        RankEventInfo pInfo = new RankEventInfo();
        pInfo.RankEventID = GetuInt(pNode, eColumList.RankEventID.ToString());
        pInfo.StartTime = GetStr(pNode, eColumList.StartTime.ToString());
        pInfo.EndTime = GetStr(pNode, eColumList.EndTime.ToString());
        pInfo.Kind = GetuInt(pNode, eColumList.Kind.ToString());
        pInfo.HunterID = GetuInt(pNode, eColumList.HunterID.ToString());
        pInfo.Specialty = GetuInt(pNode, eColumList.Specialty.ToString());
        pInfo.Size = GetuInt(pNode, eColumList.Size.ToString());
        pInfo.HungryPoint = GetuInt(pNode, eColumList.HungryPoint.ToString());
        pInfo.Reward = GetuInt(pNode, eColumList.Reward.ToString());
        pInfo.TeamReward = GetuInt(pNode, eColumList.TeamReward.ToString());
        pInfo.AchieveReward = GetuInt(pNode, eColumList.AchieveReward.ToString());
        // Hate_Main is a lone float, read apart from the main category and like pair built next.
        pInfo.Hate_Main = GetFloat(pNode, eColumList.Hate_Main.ToString());

        pInfo.MainLikeInfo = CreateLikeInfo( GetuInt(pNode, eColumList.Ctg_Main.ToString()), GetFloat(pNode, eColumList.Like_Main.ToString()) );
        pInfo.FoodLikeInfo = CreateLikeInfo( GetuInt(pNode, eColumList.Ctg_Food.ToString()), GetFloat(pNode, eColumList.Like_Food.ToString()) );
        
        // All five theme slots are added whatever their values, so an XML row always yields
        // exactly five theme pairs in column order.
        pInfo.ThemeLikeInfo = new List<CKPair<uint, float>>();
        AddLikeInfo( ref pInfo.ThemeLikeInfo, GetuInt(pNode, eColumList.Ctg_Theme1.ToString()), GetFloat(pNode, eColumList.Like_Theme1.ToString()) );
        AddLikeInfo( ref pInfo.ThemeLikeInfo, GetuInt(pNode, eColumList.Ctg_Theme2.ToString()), GetFloat(pNode, eColumList.Like_Theme2.ToString()) );
        AddLikeInfo( ref pInfo.ThemeLikeInfo, GetuInt(pNode, eColumList.Ctg_Theme3.ToString()), GetFloat(pNode, eColumList.Like_Theme3.ToString()) );
        AddLikeInfo( ref pInfo.ThemeLikeInfo, GetuInt(pNode, eColumList.Ctg_Theme4.ToString()), GetFloat(pNode, eColumList.Like_Theme4.ToString()) );
        AddLikeInfo( ref pInfo.ThemeLikeInfo, GetuInt(pNode, eColumList.Ctg_Theme5.ToString()), GetFloat(pNode, eColumList.Like_Theme5.ToString()) );
        
        // Likewise, exactly twelve recipe pairs, with Ctg_Recipe1 first.
        pInfo.RecipeLikeInfo = new List<CKPair<uint, float>>();
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe1.ToString()), GetFloat(pNode, eColumList.Like_Recipe1.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe2.ToString()), GetFloat(pNode, eColumList.Like_Recipe2.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe3.ToString()), GetFloat(pNode, eColumList.Like_Recipe3.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe4.ToString()), GetFloat(pNode, eColumList.Like_Recipe4.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe5.ToString()), GetFloat(pNode, eColumList.Like_Recipe5.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe6.ToString()), GetFloat(pNode, eColumList.Like_Recipe6.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe7.ToString()), GetFloat(pNode, eColumList.Like_Recipe7.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe8.ToString()), GetFloat(pNode, eColumList.Like_Recipe8.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe9.ToString()), GetFloat(pNode, eColumList.Like_Recipe9.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe10.ToString()), GetFloat(pNode, eColumList.Like_Recipe10.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe11.ToString()), GetFloat(pNode, eColumList.Like_Recipe11.ToString()) );
        AddLikeInfo( ref pInfo.RecipeLikeInfo, GetuInt(pNode, eColumList.Ctg_Recipe12.ToString()), GetFloat(pNode, eColumList.Like_Recipe12.ToString()) );

        pInfo.StartScript = GetuInt(pNode, eColumList.StartScript.ToString());
        pInfo.EndScript = GetuInt(pNode, eColumList.EndScript.ToString());

        AddData(pInfo.RankEventID, pInfo);

        return true;
    }

    /// <summary>
    /// Rebuilds the whole table from the layout GetBytesTable writes: an int row count, then per
    /// row a uint key, the event fields, two count-prefixed pair lists and the two script IDs. Each
    /// Deserialize call consumes the next value, so this read order must match the write order
    /// exactly or every later field shifts.
    /// </summary>
    public override bool? LoadBytesTable(byte[] pByte)
    {
        if (pByte == null)
        {
            return false;
        }

        // Clears existing rows so that a reload replaces the table rather than merging into it.
        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        int iMaxCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iMaxCount; ++i)
        {
            // The stored key is read separately from RankEventID. Both are written by
            // GetBytesTable, and the key, not the ID, decides where the row goes.
            uint iKey = pSerializer.DeserializeuInt();

            RankEventInfo pInfo = new RankEventInfo();
            pInfo.RankEventID = pSerializer.DeserializeuInt();
            pInfo.StartTime = pSerializer.DeserializeString();
            pInfo.EndTime = pSerializer.DeserializeString();
            pInfo.Kind = pSerializer.DeserializeuInt();
            pInfo.HunterID = pSerializer.DeserializeuInt();
            pInfo.Specialty = pSerializer.DeserializeuInt();
            pInfo.Size = pSerializer.DeserializeuInt();
            pInfo.HungryPoint = pSerializer.DeserializeuInt();
            pInfo.Reward = pSerializer.DeserializeuInt();
            pInfo.TeamReward = pSerializer.DeserializeuInt();
            pInfo.AchieveReward = pSerializer.DeserializeuInt();
            pInfo.Hate_Main = pSerializer.DeserializeFloat();

            // C# evaluates arguments left to right, so each category uint is read before its like
            // float, matching the write order.
            pInfo.MainLikeInfo = CreateLikeInfo( pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat() );
            pInfo.FoodLikeInfo = CreateLikeInfo( pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat() );

            // Unlike the XML path, list lengths come from the data, so a blob may hold any number
            // of pairs. A count of zero or less leaves the list empty.
            int iCount = pSerializer.DeserializeInt();
            pInfo.ThemeLikeInfo = new List<CKPair<uint, float>>();
            for ( int j = 0; j < iCount; ++j )
            {
                AddLikeInfo( ref pInfo.ThemeLikeInfo, pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat() );
            }

            iCount = pSerializer.DeserializeInt();
            pInfo.RecipeLikeInfo = new List<CKPair<uint, float>>();
            for ( int j = 0; j < iCount; ++j )
            {
                AddLikeInfo( ref pInfo.RecipeLikeInfo, pSerializer.DeserializeuInt(), pSerializer.DeserializeFloat() );
            }

            pInfo.StartScript = pSerializer.DeserializeuInt();
            pInfo.EndScript = pSerializer.DeserializeuInt();

            AddData(iKey, pInfo);
        }
        return true;
    }

    /// <summary>
    /// Serializes every row for the binary file. If nothing is held, it first calls LoadXML. If the
    /// table is still empty afterward, it returns null rather than a blob with a zero count.
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if (IsLoadTable() == false)
        {
            LoadXML(m_strFileName);
        }

        if( IsLoadTable() == false )
        {
            return null;
        }

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);

        foreach (KeyValuePair<uint, RankEventInfo> Data in m_pData)
        {
            pSerializer.Serialize(Data.Key);
            pSerializer.Serialize(Data.Value.RankEventID);
            pSerializer.Serialize(Data.Value.StartTime);
            pSerializer.Serialize(Data.Value.EndTime);
            pSerializer.Serialize(Data.Value.Kind);
            pSerializer.Serialize(Data.Value.HunterID);
            pSerializer.Serialize(Data.Value.Specialty);
            pSerializer.Serialize(Data.Value.Size);
            pSerializer.Serialize(Data.Value.HungryPoint);
            pSerializer.Serialize(Data.Value.Reward);
            pSerializer.Serialize(Data.Value.TeamReward);
            pSerializer.Serialize(Data.Value.AchieveReward);
            pSerializer.Serialize(Data.Value.Hate_Main);
            // The main and food pairs are written as bare Value1 then Value2 with no count,
            // matching the two CreateLikeInfo reads.
            pSerializer.Serialize(Data.Value.MainLikeInfo.Value1);
            pSerializer.Serialize(Data.Value.MainLikeInfo.Value2);
            pSerializer.Serialize(Data.Value.FoodLikeInfo.Value1);
            pSerializer.Serialize(Data.Value.FoodLikeInfo.Value2);

            // Each list is prefixed by its length so that LoadBytesTable can read back any size.
            // For an XML-loaded row the lengths are 5 and 12.
            int iCount = Data.Value.ThemeLikeInfo.Count;
            pSerializer.Serialize(iCount);
            for (int i = 0; i < iCount; ++i )
            {
                pSerializer.Serialize(Data.Value.ThemeLikeInfo[i].Value1);
                pSerializer.Serialize(Data.Value.ThemeLikeInfo[i].Value2);
            }

            iCount = Data.Value.RecipeLikeInfo.Count;
            pSerializer.Serialize(iCount);
            for (int i = 0; i < iCount; ++i )
            {
                pSerializer.Serialize(Data.Value.RecipeLikeInfo[i].Value1);
                pSerializer.Serialize(Data.Value.RecipeLikeInfo[i].Value2);
            }

            pSerializer.Serialize(Data.Value.StartScript);
            pSerializer.Serialize(Data.Value.EndScript);
        }

        return pSerializer.ByteArray;
    }

    /// <summary>
    /// Pairs a category ID with its like value. Value1 is the ID and Value2 the value, the order
    /// the serializer follows.
    /// </summary>
    private CKPair<uint, float> CreateLikeInfo( uint iID, float fLike )
    {
        return new CKPair<uint, float>( iID, fLike );
    }

    /// <summary>
    /// Appends a new pair to the given list and does nothing when the list is null.
    /// </summary>
    private void AddLikeInfo( ref List<CKPair<uint, float>> pContainer, uint iID, float fLike )
    {
        if( pContainer == null )
        {
            return;
        }

        CKPair<uint, float> Test = CreateLikeInfo( iID, fLike );
        if( Test == null )
        {
            return;
        }

        pContainer.Add( Test );
    }

    /// <summary>
    /// Inserts a row unless its key already exists. On a duplicate the first row stays and the
    /// newcomer is dropped, with an error naming the file and key logged only when
    /// SelectServerSetting.m_ShowLog is set. For example, two XML rows with RankEventID 7 leave the
    /// first one in the table.
    /// </summary>
    private void AddData(uint iKey, RankEventInfo pData)
    {
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("XML중복키 발견!!! (XML : " + m_strFileName + ", iKey : " + iKey + ")");
            }
            return;
        }

        m_pData.Add(iKey, pData);
    }

    /// <summary>
    /// Returns the live dictionary itself, loading the binary file first if it is empty.
    /// </summary>
    public override ICollection GetData()
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        return m_pData;
    }

    /// <summary>
    /// Looks up one event, loading the binary file first if needed. A missing key returns a fresh
    /// RankEventInfo that is not added to the table, never null.
    /// </summary>
    public RankEventInfo GetInfo(uint iKey)
    {
        if (IsLoadTable() == false)
        {
            LoadBytes(m_strByteFileName);
        }

        if (m_pData.ContainsKey(iKey) == false)
        {
            return new RankEventInfo();
        }

        return m_pData[iKey];
    }
}
