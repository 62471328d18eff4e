/*
 * PlantationData is one plantation row: its tag, open state, level limit, price with money type,
 * harvest range and group, a float from the IgnoreTalent column, and a resource name.
 * XMLPlantationInfoDB keeps these rows in a uint-keyed dictionary. It builds that dictionary one
 * XML node at a time through LoadXMLTable, or all at once from bytes through LoadBytesTable.
 * GetBytesTable writes the dictionary back in exactly the order LoadBytesTable reads it. The
 * getters load the byte file on first use whenever the dictionary is empty.
 */
using System.Collections.Generic;
using Cook2;
using System.Xml;

/*********************************************************************************/
// { DB정보 class
public class PlantationData
{
    public uint                 id;
    public PlantationTag        type;
    public PlantationOpenTag    openState;
    public int                  levelLimit;
    public CGoodsType           moneyType;
    public int                  price;
    public int                  harvestMin;
    public int                  harvestMax;
    public int                  harvestGroupID;
    public float                talentValue;
    public string               resourceName;

    /// <summary>
    /// Leaves every field at its default: numbers at zero, enums at their zero value and
    /// resourceName null. GetInfo returns such an object for an unknown ID.
    /// </summary>
    public PlantationData()
    {
    }
}
// } DB정보 class


//===================================================================================
// <summary> 농장 정보 XML DB 핸들러 </summary>
//===================================================================================
public class XMLPlantationInfoDB : CKBaseTable
{
    //-----------------------------------------------------------------------
    //index 가로 위치 
    public enum eColumList
    { 
		/// <summary>
		/// Only the member names are read, as XML column names. The explicit numbers are not used
		/// in this file.
		/// </summary>
		PlantationID 	= 0,	        // 판매건물 아이디
        Specialty       = 1,            // 농장타입
        PlantationType  = 2,            // 잠금여부
		LevelLimit 		= 3,			// 잠금수준
        MoneyType       = 4,            // 가격 타입
		Price 			= 5,			// 가격
		Harvest_Min		= 6,	        // 거두기 최소량
		Harvest_Max		= 7,            // 거두기 최대량
        HarvestGroupID  = 8,            // 거두기 그룹ID
        /// <summary>
        /// This column is read with GetFloat into talentValue, so it is treated as a number, not a
        /// yes/no flag.
        /// </summary>
        IgnoreTalent    =  9,           // 재능무시
		ResourceName	= 10,			// 리소스 경로 (저장 UI Table에 추가)
    };
    //-----------------------------------------------------------------------
    Dictionary<uint, PlantationData> m_pData = new Dictionary<uint,PlantationData>();
    //--------------------------------------------------------------------------
    public XMLPlantationInfoDB()
    {
        // LoadXML receives the XML file name from GetBytesTable. LoadBytes receives the byte file
        // name from the getters.
        m_strFileName       = "XMLPlantationInfoDB";
        m_strByteFileName   = "BytePlantationInfoDB";
    }
    //--------------------------------------------------------------------------
    public override void Initialize()
    {
        m_pData.Clear();
    }
    //--------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        // The table counts as loaded when it holds at least one row. An empty table makes the
        // getters try the byte load again.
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

        PlantationData pData = new PlantationData();

        pData.id            = GetuInt(pNode, eColumList.PlantationID.ToString());
        // Specialty becomes the plantation tag and PlantationType becomes the open state. Each is
        // read as an int and mapped by a CKHard helper, the same helpers the byte path uses.
        pData.type          = CKHard.GetPlantationTag(GetInt(pNode, eColumList.Specialty.ToString()));
        pData.openState     = CKHard.GetPlantationOpenTag(GetInt(pNode, eColumList.PlantationType.ToString()));
		pData.levelLimit    = GetInt(pNode, eColumList.LevelLimit.ToString());
        pData.moneyType     = CKHard.GetGoodsType(GetInt( pNode, eColumList.MoneyType.ToString()));
		pData.price 		= GetInt(pNode, eColumList.Price.ToString());
        pData.harvestMin    = GetInt(pNode, eColumList.Harvest_Min.ToString());
        pData.harvestMax    = GetInt(pNode, eColumList.Harvest_Max.ToString());
        pData.harvestGroupID= GetInt(pNode, eColumList.HarvestGroupID.ToString());
        pData.talentValue   = GetFloat(pNode, eColumList.IgnoreTalent.ToString());
		pData.resourceName  = GetStr(pNode, eColumList.ResourceName.ToString());

        // On the XML path the key is the row's own PlantationID. A repeated ID keeps the first
        // row, and the later one is dropped.
        AddData(pData.id, pData);
        return true;
    }

    //------------------------------------------------------------------------------------------
    public override System.Nullable<bool> LoadBytesTable(byte[] pByte)
    {
        if (pByte == null) return false;

        // Clearing first makes the byte load replace the current rows instead of adding to them.
        Initialize();

        CKSerializer pSerializer = new CKSerializer(pByte);
        // Byte layout is a row count, then for each row: a uint key, id, type, openState,
        // levelLimit, moneyType, price, harvestMin, harvestMax, harvestGroupID, talentValue as a
        // float, and resourceName. Every change must be mirrored field by field in GetBytesTable.
        int iCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iCount; ++i)
        {
            // The key is stored separately from id, and on this path it becomes the dictionary
            // key. GetBytesTable writes it from the dictionary key, not from id.
            uint iKey = pSerializer.DeserializeuInt();

            PlantationData pData = new PlantationData();

            pData.id            = pSerializer.DeserializeuInt();
            pData.type          = CKHard.GetPlantationTag(pSerializer.DeserializeInt());
            pData.openState     = CKHard.GetPlantationOpenTag(pSerializer.DeserializeInt());
            pData.levelLimit    = pSerializer.DeserializeInt();
            pData.moneyType     = CKHard.GetGoodsType(pSerializer.DeserializeInt());
            pData.price         = pSerializer.DeserializeInt();
            pData.harvestMin    = pSerializer.DeserializeInt();
            pData.harvestMax    = pSerializer.DeserializeInt();
            pData.harvestGroupID= pSerializer.DeserializeInt();
            pData.talentValue   = pSerializer.DeserializeFloat();
            pData.resourceName  = pSerializer.DeserializeString();

            AddData(iKey, pData);
        }

        return true;
    }

    //------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // If nothing is held yet, the XML source is tried. If the table is still empty afterwards,
        // no bytes are produced.
        if (false == IsLoadTable()) LoadXML(m_strFileName);

        //로드 실패하면 세이브 하지 않는다.
        if (false == IsLoadTable()) return null;

        //Seriallize
        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);

        foreach (KeyValuePair<uint, PlantationData> pair in m_pData)
        {
            // The key goes first, ahead of the row's own id, matching the read order in
            // LoadBytesTable.
            pSerializer.Serialize(pair.Key);

            pSerializer.Serialize(pair.Value.id);
            pSerializer.Serialize((int)pair.Value.type);
            // The enum fields are written as ints, to be mapped back through the CKHard helpers on
            // load.
            pSerializer.Serialize((int)pair.Value.openState);
            pSerializer.Serialize(pair.Value.levelLimit);
            pSerializer.Serialize((int)pair.Value.moneyType);
            pSerializer.Serialize(pair.Value.price);
            pSerializer.Serialize(pair.Value.harvestMin);
            pSerializer.Serialize(pair.Value.harvestMax);
            pSerializer.Serialize(pair.Value.harvestGroupID);
            // talentValue is the only float in the row, so it must be read back with
            // DeserializeFloat at the same position.
            pSerializer.Serialize(pair.Value.talentValue);
            pSerializer.Serialize(pair.Value.resourceName);

        }

        return pSerializer.ByteArray;
    }

    //--------------------------------------------------------------------------
    private void AddData(uint iKey, PlantationData pData)
    {
        // A duplicate key keeps the existing row. The error is logged only when
        // SelectServerSetting.m_ShowLog is set.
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
        // Lazy load: an empty dictionary triggers LoadBytes before the dictionary itself is
        // returned.
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        return m_pData;
    }
    //-----------------------------------------------------------------
    public Dictionary<uint, PlantationData> GetContainer()
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);
        return m_pData;
    }

    //--------------------------------------------------------------------------
    public PlantationData GetInfo(uint iKey)
    {
        if (false == IsLoadTable()) LoadBytes(m_strByteFileName);

        // An unknown ID gets a new default PlantationData rather than null.
        if (false == m_pData.ContainsKey(iKey)) return new PlantationData();

        return m_pData[iKey];
    }
    //--------------------------------------------------------------------------
}
