/*
 * Groups powder-chance rows by recipe ID. One recipe may own several rows, each holding two uint
 * increases and a float chance rate. XML nodes are added one at a time and appended to their
 * recipe's list. The byte form nests each recipe's list under its key, and GetBytesTable and
 * LoadBytesTable must keep that nesting and field order in step. GetData and GetInfo load from the
 * byte file on first use when nothing is held.
 */
using System.Collections.Generic;
using Cook2;
using System.Xml;

//===================================================================================
// about pow table { 
public class PowderChanceInfo
{
    public uint uiRecipeID;
    public uint uiDeepFlavor_UP, uiQuantity_UP;
    public float fChanceRate;

    public PowderChanceInfo()
    {
        uiRecipeID = 0;
        uiDeepFlavor_UP = uiQuantity_UP = 0;
        fChanceRate = 0;
    }
}
//===================================================================================
// XMLPowDB 정보 
public class XMLPowderChanceInfoDB : CKBaseTable
{
    //-----------------------------------------------------------------------
    //index 가로 위치 
    public enum eColumList
    {
        /// <summary>
        /// The member names are passed through ToString as the XML column names. The numbers are
        /// not read in this file.
        /// </summary>
        RecipeID = 0,
        DeepFlavor_UP = 1,
        Quantity_UP = 2,
        ChanceRate = 3
    };
    //-----------------------------------------------------------------------
    Dictionary<uint, List<PowderChanceInfo>> m_pData = new Dictionary<uint, List<PowderChanceInfo>>();
    //--------------------------------------------------------------------------
    public XMLPowderChanceInfoDB()
    {
        m_strFileName = "XMLPowderChanceInfoDB";                // xml file name
        m_strByteFileName = "BytePowderChanceInfoDB";    // byte file name
    }
	//--------------------------------------------------------------------------
	public override void Initialize()
	{
		m_pData.Clear();
	}
    //--------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        // The table counts as loaded when at least one recipe key is present.
        return !(0 == m_pData.Count);
    }
    //----------------------------------------------------------------------------------
    /// <summary> 
    // XML 파일을 파싱하여 dbtable에 삽입하는 부분 
    /// </summary>
    //----------------------------------------------------------------------------------
    public override System.Nullable<bool> LoadXMLTable(XmlNode pNode)
    {
        // A null node adds nothing and reports false.
        if (null == pNode) return false;

        PowderChanceInfo pData = new PowderChanceInfo();

        pData.uiRecipeID = GetuInt(pNode, eColumList.RecipeID.ToString());
        pData.uiDeepFlavor_UP = GetuInt(pNode, eColumList.DeepFlavor_UP.ToString());
        pData.uiQuantity_UP = GetuInt(pNode, eColumList.Quantity_UP.ToString());
        pData.fChanceRate = GetFloat(pNode, eColumList.ChanceRate.ToString());

        // Rows that share a RecipeID are collected in one list, in the order the nodes arrive.
        // Nothing is rejected as a duplicate in this table.
        AddData(pData.uiRecipeID, pData);
        return true;
    }

    //------------------------------------------------------------------------------------------
    public override System.Nullable<bool> LoadBytesTable(byte[] pByte)
    {
        if (pByte == null) return false;

        // Clearing first makes a byte load replace the current lists rather than append to them.
        Initialize();

        //Seriallize
        CKSerializer pSerializer = new CKSerializer(pByte);
        // Byte layout is a key count, then for each key the uint key, a row count, and that many
        // rows of three uints and one float. For example, recipe 7 with two rows is written as 7,
        // 2 and then both rows, and reads back as one list of two.
        int iCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iCount; ++i)
        {
            uint iKey = pSerializer.DeserializeuInt();
            int iValCount = pSerializer.DeserializeInt();

            for (int j = 0; j < iValCount; j++)
            {
                PowderChanceInfo pData = new PowderChanceInfo();

                pData.uiRecipeID = pSerializer.DeserializeuInt();
                pData.uiDeepFlavor_UP = pSerializer.DeserializeuInt();
                pData.uiQuantity_UP = pSerializer.DeserializeuInt();
                pData.fChanceRate = pSerializer.DeserializeFloat();

                // Each row is filed under the stored key iKey, not under its own uiRecipeID.
                AddData(iKey, pData);
            }
        }

        return true;
    }

    //------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // If nothing is held yet, the XML source is tried. If the table is still empty afterwards,
        // null is returned.
        if (false == IsLoadTable()) LoadXML(m_strFileName);

        //로드 실패하면 세이브 하지 않는다.
        if (false == IsLoadTable()) return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);

        foreach (KeyValuePair<uint, List<PowderChanceInfo>> pair in m_pData)
        {
            pSerializer.Serialize(pair.Key);

            int xCount = pair.Value.Count;
            // Each list's length is written before its rows so LoadBytesTable knows how many rows
            // to read for that key.
            pSerializer.Serialize(xCount);

            for (int i = 0; i < xCount; ++i)
            {
                pSerializer.Serialize(pair.Value[i].uiRecipeID);
                pSerializer.Serialize(pair.Value[i].uiDeepFlavor_UP);
                pSerializer.Serialize(pair.Value[i].uiQuantity_UP);
                pSerializer.Serialize(pair.Value[i].fChanceRate);
            }
        }

        return pSerializer.ByteArray;
    }

    //--------------------------------------------------------------------------
    private void AddData(uint iKey, PowderChanceInfo pData)
    {
        // A list is created the first time a key is seen, so every list in the dictionary holds at
        // least one row.
        if (false == m_pData.ContainsKey(iKey))
        {
            m_pData[iKey] = new List<PowderChanceInfo>();
        }

        m_pData[iKey].Add(pData);

    }

    //--------------------------------------------------------------------------
    public override System.Collections.ICollection GetData()
    {
        // Lazy load: an empty dictionary triggers LoadBytes before the dictionary is returned.
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        return m_pData;
    }

    //--------------------------------------------------------------------------
    public List<PowderChanceInfo> GetInfo(uint iKey)
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        // An unknown recipe gets a new empty list, not null. A known recipe returns the stored
        // list itself, so adding to it changes the table.
        if (false == m_pData.ContainsKey(iKey)) return new List<PowderChanceInfo>();    

        return m_pData[iKey];
    }
    //--------------------------------------------------------------------------
}
