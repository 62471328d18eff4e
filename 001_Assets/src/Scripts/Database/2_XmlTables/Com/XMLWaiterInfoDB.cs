/*
 * Stores waiter records keyed by WaiterID, each with a Genius flag, a signed MoneyType and an
 * unsigned Price. Records load from XML rows or from a byte blob, and both paths go through
 * AddData, which keeps the first record per key. GetBytesTable writes a count, then for each
 * record its key and the four fields. LoadBytesTable reads them back in that order after clearing
 * the table. GetInfo loads lazily and never returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This is a reference type, so GetInfo hands out the stored instance itself, and any edits to it
/// change the table.
/// </summary>
public class WaiterData
{
    public uint Id;
    public bool Genius;
    public int MoneyType;
    public uint Price;
}

public class XMLWaiterInfoDB : CKBaseTable
{
    public enum eColumList
    {
        WaiterID            ,
        Genius              ,
        MoneyType           ,
        Price               ,
    }

    private Dictionary<uint, WaiterData> m_pData = new Dictionary<uint, WaiterData>();
    public XMLWaiterInfoDB()
    {
        m_strFileName       = "XMLWaiterInfoDB";
        m_strByteFileName   = "ByteWaiterInfoDB";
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

        WaiterData pData = new WaiterData();
        pData.Id            = base.GetuInt(     pNode ,   eColumList.WaiterID .ToString() );
        pData.Genius        = base.GetBool(     pNode ,   eColumList.Genius    .ToString() );
        pData.MoneyType     = base.GetInt(      pNode ,   eColumList.MoneyType .ToString() );
        pData.Price         = base.GetuInt(     pNode ,   eColumList.Price .ToString() );

        // The WaiterID column doubles as the key, so a second row with the same ID is dropped.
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
            // The key precedes the fields in the blob. For tables built from XML it equals Id.
            uint iKey   = serializer.DeserializeuInt();

            WaiterData pData    = new WaiterData();
            pData.Id            = serializer.DeserializeuInt();
            pData.Genius        = serializer.DeserializeBool();
            pData.MoneyType     = serializer.DeserializeInt();
            pData.Price         = serializer.DeserializeuInt();
            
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
        // The layout is the count, then for each entry a uint key, uint Id, bool Genius, int
        // MoneyType and uint Price. The read order in LoadBytesTable must match it.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<uint, WaiterData> data in m_pData )
        {
            serializer.Serialize(data.Key);

            serializer.Serialize(data.Value.Id);
            serializer.Serialize(data.Value.Genius);
            serializer.Serialize(data.Value.MoneyType);
            serializer.Serialize(data.Value.Price);
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// Keeps the first record per key. The duplicate error is logged only when
    /// SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( uint iKey, WaiterData pData )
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

    public WaiterData GetInfo( uint iKey )
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        if( false == m_pData.ContainsKey( iKey ) )
        {
            // A missing ID returns a new default object (Id 0, Genius false, MoneyType 0, Price
            // 0), never null. That object is not added to the table, so each miss creates a fresh
            // one.
            return new WaiterData();
        }

        return m_pData[iKey];
    }
}
