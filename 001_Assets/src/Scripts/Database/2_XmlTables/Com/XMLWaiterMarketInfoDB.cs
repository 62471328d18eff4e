/*
 * Stores records keyed by ID, each with a Promote flag and an int ChanceValue. Records load from
 * XML rows or from a byte blob through AddData, which keeps the first record for each ID.
 * GetBytesTable writes a count, then for each record its key, Id, Promote and ChanceValue.
 * LoadBytesTable clears the table and reads the same sequence back. The only typed reader is
 * GetContainer, which hands out the whole dictionary after a lazy load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WaiterMarketData
{
    public uint Id;
    public bool Promote;
    public int ChanceValue;
}

public class XMLWaiterMarketInfoDB : CKBaseTable
{
    public enum eColumList
    {
        ID                  ,
        Promote             ,
        ChanceValue         ,
    }

    private Dictionary<uint, WaiterMarketData> m_pData = new Dictionary<uint, WaiterMarketData>();
    public XMLWaiterMarketInfoDB()
    {
        m_strFileName       = "XMLWaiterMarketInfoDB";
        m_strByteFileName   = "ByteWaiterMarketInfoDB";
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

        WaiterMarketData pData = new WaiterMarketData();
        pData.Id            = base.GetuInt(     pNode ,   eColumList.ID .ToString() );
        pData.Promote       = base.GetBool(     pNode ,   eColumList.Promote .ToString() );
        pData.ChanceValue   = base.GetInt(      pNode ,   eColumList.ChanceValue .ToString() );

        // The ID column is the key, so repeated IDs keep only their first row.
        AddData( pData.Id , pData );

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
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            // The key is read before the three fields, mirroring the write order in GetBytesTable.
            uint iKey   = serializer.DeserializeuInt();

            WaiterMarketData pData  = new WaiterMarketData();
            pData.Id                = serializer.DeserializeuInt();
            pData.Promote           = serializer.DeserializeBool();
            pData.ChanceValue       = serializer.DeserializeInt();
            AddData( iKey, pData );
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
        // The layout is the count, then for each entry a uint key, uint Id, bool Promote and int
        // ChanceValue.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<uint, WaiterMarketData> data in m_pData )
        {
            serializer.Serialize(data.Key);

            serializer.Serialize(data.Value.Id);
            serializer.Serialize(data.Value.Promote);
            serializer.Serialize(data.Value.ChanceValue);
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// The first record for a key wins. The duplicate is logged only when
    /// SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( uint iKey, WaiterMarketData pData )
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

    /// <summary>
    /// Returns the table's own dictionary, not a copy, so a caller that changes it changes the
    /// table for every later reader.
    /// </summary>
    public Dictionary< uint, WaiterMarketData > GetContainer()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        return m_pData;
    }
}
