/*
 * Stores records of three unsigned values, keyed by their Genius value, loaded from XML rows or
 * from a byte blob. Both load paths go through AddData, which keeps the first record per key.
 * GetBytesTable writes the key separately before each record's fields, and LoadBytesTable reads it
 * back the same way. Because WaiterFireInfo is a struct, GetInfo returns copies, and for a missing
 * key it returns an all-zero value instead of null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This is a value type, so every lookup returns a copy, and editing a returned value does not
/// change the table.
/// </summary>
public struct WaiterFireInfo
{
    public uint uiGenius;
    public uint uiMoneyType;
    public uint uiPrice;
}

public class XMLWaiterFireInfoDB : CKBaseTable
{
    public enum eColumList
    {
        Genius              ,
        MoneyType           ,
        Price               ,
    }

    private Dictionary<uint, WaiterFireInfo> m_pData = new Dictionary<uint, WaiterFireInfo>();
    public XMLWaiterFireInfoDB()
    {
        m_strFileName       = "XMLWaiterFireInfoDB";
        m_strByteFileName   = "ByteWaiterFireInfoDB";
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

        WaiterFireInfo pData = new WaiterFireInfo();
        pData.uiGenius             = base.GetuInt(     pNode ,   eColumList.Genius    .ToString() );
        pData.uiMoneyType               = base.GetuInt(     pNode ,   eColumList.MoneyType .ToString() );
        pData.uiPrice              = base.GetuInt(  pNode ,   eColumList.Price .ToString() );

        // Genius doubles as the key, so at most one record survives per Genius value. For example,
        // rows with Genius 0, 1, 1 give two entries, and the second Genius 1 row is dropped.
        AddData( pData.uiGenius , pData );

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

        // Clearing first makes a byte load replace earlier contents rather than adding to them.
        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            // The key is stored ahead of the fields and is read first. For tables built from XML
            // it equals uiGenius.
            uint iKey   = serializer.DeserializeuInt();

            WaiterFireInfo pData = new WaiterFireInfo();
            pData.uiGenius       = serializer.DeserializeuInt();
            pData.uiMoneyType         = serializer.DeserializeuInt();
            pData.uiPrice        = serializer.DeserializeuInt();
            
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
        // The layout is the count, then for each entry its uint key followed by uiGenius,
        // uiMoneyType and uiPrice. LoadBytesTable reads these in the same order.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<uint, WaiterFireInfo> data in m_pData )
        {
            serializer.Serialize(data.Key);

            serializer.Serialize(data.Value.uiGenius);
            serializer.Serialize(data.Value.uiMoneyType);
            serializer.Serialize(data.Value.uiPrice);
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// Ignores a key that is already present. The error is logged only when
    /// SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( uint iKey, WaiterFireInfo pData )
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

    public WaiterFireInfo GetInfo( uint iKey )
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        if( false == m_pData.ContainsKey( iKey ) )
        {
            // A missing key yields a zeroed struct, so callers cannot tell an absent key from a
            // real row whose three values are all 0.
            return new WaiterFireInfo();
        }

        return m_pData[iKey];
    }
}
