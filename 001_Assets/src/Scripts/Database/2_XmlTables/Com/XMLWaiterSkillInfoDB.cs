/*
 * Stores skill records keyed by their ID, each with a Minus flag, name and description string IDs,
 * a resource path and an array of per-level floats. XML rows and byte blobs both add through
 * AddData, which keeps the first record per ID. GetBytesTable writes no separate key; it writes
 * each record's fields in a fixed order that LoadBytesTable reads back and then keys by the
 * decoded Id. The level array is sized from CWaiterInfo.WaiterLimitSkillLevel, but both paths fill
 * and write exactly four slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class WaiterSkillData
{
    public uint Id;                         //!< 스킬 ID
    public bool Minus;                      //!< 마이너스 여부
    /// <summary>
    /// The length is CWaiterInfo.WaiterLimitSkillLevel. Only indices 0 to 3 are ever filled, read
    /// or written.
    /// </summary>
    public float[] Lv;                      //!< 레벨별 수치
    public uint NameStringId;               //!< 스킬 이름 스트링 ID
    public uint DescriptionStringId;        //!< 스킬 설명 스트링 ID
    public string ResourcePath;             //!< 스킬 이미지 리소스 경로
}

public class XMLWaiterSkillInfoDB : CKBaseTable
{
    public enum eColumList
    {
        ID                  , ///< 스킬 ID
        Minus               , ///< 마이너스 여부
        Lv1                 , ///< 1단계
        Lv2                 , ///< 2단계
        Lv3                 , ///< 3단계
        Lv4                 , ///< 4단계
        NameStringId        , ///< 스킬 이름 스트링 ID
        DescriptionStringId , ///< 스킬 설명 스트링 ID
        ResourcePath        , ///< 스킬 이미지 리소스 경로
    }

    private Dictionary<uint, WaiterSkillData> m_pData = new Dictionary<uint, WaiterSkillData>();
    public XMLWaiterSkillInfoDB()
    {
        m_strFileName       = "XMLWaiterSkillInfoDB";
        m_strByteFileName   = "ByteWaiterSkillInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    public override bool IsLoadTable()
    {
        return ( 0 == m_pData.Count ) ? false : true;
    }

    public override bool? LoadXMLTable( System.Xml.XmlNode pNode )
    {
        if( null == pNode )
        {
            return false;
        }

        WaiterSkillData data = new WaiterSkillData();
        data.Id                     = base.GetuInt( pNode, eColumList.ID.ToString() );
        data.Minus                  = base.GetBool( pNode , eColumList.Minus.ToString() );
        data.NameStringId           = base.GetuInt( pNode, eColumList.NameStringId.ToString() );
        data.DescriptionStringId    = base.GetuInt( pNode, eColumList.DescriptionStringId.ToString() );
        data.ResourcePath           = base.GetStr( pNode, eColumList.ResourcePath.ToString() );

        // The four assignments below need WaiterLimitSkillLevel to be at least 4, or they throw.
        // Any slots past index 3 stay 0.
        data.Lv = new float[(int)CWaiterInfo.WaiterLimitSkillLevel]; 
        data.Lv[0] = base.GetFloat( pNode, eColumList.Lv1.ToString() );
        data.Lv[1] = base.GetFloat( pNode, eColumList.Lv2.ToString() );
        data.Lv[2] = base.GetFloat( pNode, eColumList.Lv3.ToString() );
        data.Lv[3] = base.GetFloat( pNode, eColumList.Lv4.ToString() );

        // The ID column is the key, so a repeated ID keeps only its first row.
        AddData( data.Id , data );

        return true;
    }

    /// <summary>
    /// parse
    /// </summary>
    /// <param name="pByte">byte data</param>
    public override bool? LoadBytesTable( byte[] pByte )
    {
        if( null == pByte )
        {
            return false;
        }

        // Clearing first makes a byte load replace earlier contents.
        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int i = 0; i < dataCount; ++i )
        {
            WaiterSkillData data        = new WaiterSkillData();
            // The blob has no separate key; each record is keyed by its own Id. The field order
            // (Id, Minus, the two string IDs, ResourcePath, then four levels) must match
            // GetBytesTable exactly.
            data.Id                     = serializer.DeserializeuInt();
            data.Minus                  = serializer.DeserializeBool();
            data.NameStringId           = serializer.DeserializeuInt();
            data.DescriptionStringId    = serializer.DeserializeuInt();
            data.ResourcePath           = serializer.DeserializeString();

            // Same sizing rule as the XML path: a limit below 4 makes the reads below throw after
            // earlier fields have already been consumed.
            data.Lv = new float[(int)CWaiterInfo.WaiterLimitSkillLevel];
            data.Lv[0] = serializer.DeserializeFloat();
            data.Lv[1] = serializer.DeserializeFloat();
            data.Lv[2] = serializer.DeserializeFloat();
            data.Lv[3] = serializer.DeserializeFloat();

            AddData( data.Id, data );
        }
        return true;
    }

    /// <summary>
    /// make byte
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if( false == IsLoadTable() )
        {
            LoadXML( m_strFileName );
        }

        //check
        if( false == IsLoadTable() )
        {
            return null;
        }

        CKSerializer serializer = new CKSerializer();
        serializer.Serialize( m_pData.Count );
        // Iterates values only because the key equals Id, which is written as the first field.
        foreach( WaiterSkillData data in m_pData.Values )
        {
            serializer.Serialize(data.Id);
            serializer.Serialize(data.Minus);
            serializer.Serialize(data.NameStringId);
            serializer.Serialize(data.DescriptionStringId);
            serializer.Serialize(data.ResourcePath);

            // Only the first four levels are written, matching the four reads in LoadBytesTable.
            serializer.Serialize(data.Lv[0]);
            serializer.Serialize(data.Lv[1]);
            serializer.Serialize(data.Lv[2]);
            serializer.Serialize(data.Lv[3]);
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// The first record per ID wins. The duplicate is logged only when
    /// SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( uint iKey, WaiterSkillData pData )
    {
        if( true == m_pData.ContainsKey( iKey ) )
        {
            if( true == SelectServerSetting.m_ShowLog )
            {
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})" , this.m_strFileName, iKey ) );
            }
            return;
        }

        m_pData.Add( iKey, pData );
    }

    public override System.Collections.ICollection GetData()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        return m_pData;
    }
}
