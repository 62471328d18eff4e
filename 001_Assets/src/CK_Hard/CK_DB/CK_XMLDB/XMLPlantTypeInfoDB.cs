/*
 * Holds plant-type rows in a dictionary keyed by a uint ID. The rows come either from XML nodes,
 * one row per call, or from a serialized byte array loaded all at once. LoadXMLTable turns one
 * node into a PlantTypeInfo and passes it to AddData. GetBytesTable writes the whole dictionary in
 * the same field order that LoadBytesTable reads back, so the two must always change together. The
 * read accessors share one lazy rule: when the dictionary is empty, they first call LoadBytes with
 * the byte file name and then answer from the dictionary.
 */
using System.Collections.Generic;
using Cook2;
using System.Xml;

//===================================================================================
// <summary> 도구 정보 XML DB 핸들러 </summary>
//===================================================================================
public class XMLPlantTypeInfoDB : CKBaseTable
{
    //------------------------------------------------------------------------------
    public enum eColumList
    {
		/// <summary>
		/// Only the member names are used here, turned into strings by ToString as the XML column
		/// names. Renaming a member changes which column is read; the numeric values play no part
		/// in this file.
		/// </summary>
		ToolID			,	// 도구 ID 
		Type			,	// 타입
		Event_ResourceName	,	// 이벤트리소스명
		Normal_ResourceName	,	// 일반리소스명
		Harvest_ResourceName,	// 풍년리소스명
		Tool_IconName,			// 아이콘명
		Sound			,	// 사운드
    };
    //------------------------------------------------------------------------------

    //--------------------------------------------------------------------------
    Dictionary<uint, PlantTypeInfo> m_pData = new Dictionary<uint, PlantTypeInfo>();
    //--------------------------------------------------------------------------
    public XMLPlantTypeInfoDB()
    {
        // LoadXML receives m_strFileName, used when building bytes. LoadBytes receives
        // m_strByteFileName, used by every getter.
        m_strFileName       = "XMLPlantTypeInfoDB";
        m_strByteFileName   = "BytePlantTypeInfoDB";
    }
    //--------------------------------------------------------------------------
    public override void Initialize()
    {
        m_pData.Clear();
    }
    //--------------------------------------------------------------------------
    public override bool IsLoadTable()
    {
        // The table counts as loaded only when it holds at least one row. An empty source
        // therefore leaves it looking unloaded, and each later getter tries the byte load again.
        return !(0 == m_pData.Count);
    }

    //------------------------------------------------------------------------------------------
    public override System.Nullable<bool> LoadXMLTable(XmlNode pNode)
    {
        // A null node adds nothing and reports false.
        if (null == pNode) return false;

        PlantTypeInfo pData = new PlantTypeInfo();

		pData.id			      = GetuInt(pNode, eColumList.ToolID.ToString());
        // The Type column is read as an int and turned into a plantation tag by
        // CKHard.GetPlantationTag. The byte path uses the same mapping.
        pData.type                = CKHard.GetPlantationTag(GetInt(pNode, eColumList.Type.ToString()));
        pData.eventResourceName   = GetStr(pNode, eColumList.Event_ResourceName.ToString());
        pData.normalResourceName  = GetStr(pNode, eColumList.Normal_ResourceName.ToString());
        pData.harvestResourceName = GetStr(pNode, eColumList.Harvest_ResourceName.ToString());
        pData.toolIconName        = GetStr(pNode, eColumList.Tool_IconName.ToString());
        pData.openSound           = GetStr(pNode, eColumList.Sound.ToString());


        // The dictionary is not cleared here, so a whole XML file builds up the table node by
        // node. A repeated ToolID keeps the row that came first.
        AddData(pData.id, pData);

        return true;
    }

    //------------------------------------------------------------------------------------------
    public override System.Nullable<bool> LoadBytesTable(byte[] pByte)
    {
        //null 상태이므로 파일이없음
        if (null == pByte) return false;

        // Clearing first makes a byte load replace the current rows rather than merge with them.
        Initialize();

        //Seriallize
        CKSerializer pSerializer = new CKSerializer(pByte);

        // Byte layout is a row count, then for each row the id, the type as an int and five
        // strings. No separate key comes before the id, so each row's own id becomes its key.
        int iCount = pSerializer.DeserializeInt();

        for (int i = 0; i < iCount; ++i)
        {
            PlantTypeInfo pData = new PlantTypeInfo();

			pData.id			      = pSerializer.DeserializeuInt();
            pData.type                = CKHard.GetPlantationTag(pSerializer.DeserializeInt());
            pData.eventResourceName   = pSerializer.DeserializeString();
            pData.normalResourceName  = pSerializer.DeserializeString();
            pData.harvestResourceName = pSerializer.DeserializeString();
            pData.toolIconName        = pSerializer.DeserializeString();
            pData.openSound           = pSerializer.DeserializeString();
            AddData(pData.id, pData);
        }

        return true;
    }

    //------------------------------------------------------------------------------
    public override byte[] GetBytesTable()
    {
        // If nothing is held yet, the XML source is tried first.
        if (false == IsLoadTable())
        {
            LoadXML(m_strFileName);
        }

        // If the table is still empty after that attempt, null is returned and no byte table is
        // produced.
        if (false == IsLoadTable()) return null;

        CKSerializer pSerializer = new CKSerializer();

        pSerializer.Serialize(m_pData.Count);

        foreach (KeyValuePair<uint, PlantTypeInfo> pair in m_pData)
        {
            pSerializer.Serialize(pair.Value.id);
            // The tag is written as an int so LoadBytesTable can map it back through
            // GetPlantationTag.
            pSerializer.Serialize((int)pair.Value.type);
            pSerializer.Serialize(pair.Value.eventResourceName);
            pSerializer.Serialize(pair.Value.normalResourceName);
            pSerializer.Serialize(pair.Value.harvestResourceName);
            pSerializer.Serialize(pair.Value.toolIconName);
            pSerializer.Serialize(pair.Value.openSound);
        }
        return pSerializer.ByteArray;
    }

    //--------------------------------------------------------------------------
    private void AddData(uint iKey, PlantTypeInfo pData)
    {
        // On a duplicate key the existing entry stays and the new row is dropped. The error is
        // logged only when SelectServerSetting.m_ShowLog is set.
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
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        // Returns the dictionary itself rather than a copy, so callers share its rows.
        return m_pData;
    }
    //-----------------------------------------------------------------
    public Dictionary<uint, PlantTypeInfo> GetContainer()
    {
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        return m_pData;
    }

    //--------------------------------------------------------------------------
    public PlantTypeInfo GetInfo(uint iKey)
    {
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        // An unknown ID gets a fresh default PlantTypeInfo, never null, so a miss can't be
        // detected with a null check.
        if (false == m_pData.ContainsKey(iKey)) return new PlantTypeInfo();

        return m_pData[iKey];
    }
    //--------------------------------------------------------------------------
}
