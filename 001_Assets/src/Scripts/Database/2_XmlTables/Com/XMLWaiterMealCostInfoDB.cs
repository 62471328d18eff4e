/*
 * Stores a Coin and Ruby cost for each Level, keyed by Level, loaded from XML rows or from a byte
 * blob. Both paths add through AddData, so each level keeps only its first row. GetBytesTable
 * writes a count, then for each record its key followed by Level, Coin and Ruby. LoadBytesTable
 * clears the table and reads the same order back. GetInfo loads lazily, and for an unknown level
 * it returns a record with both costs at 0 rather than null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WaiterMealCostInfo
{
    public uint Level;          //!< 레벨
	public uint	Coin;			//!< 필요 코인
    public uint Ruby;           //!< 필요 루비

}

public class XMLWaiterMealCostInfoDB : CKBaseTable
{
    public enum eColumList
    {
        Level               ,
        Coin                ,
        Ruby                ,
    }

    private Dictionary<uint, WaiterMealCostInfo> m_pData = new Dictionary<uint, WaiterMealCostInfo>();
    public XMLWaiterMealCostInfoDB()
    {
        m_strFileName       = "XMLWaiterMealCostInfoDB";
        m_strByteFileName   = "ByteWaiterMealCostInfoDB";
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

        WaiterMealCostInfo pData = new WaiterMealCostInfo();
        pData.Level         = base.GetuInt(     pNode ,   eColumList.Level  .ToString() );
        pData.Coin          = base.GetuInt(     pNode ,   eColumList.Coin   .ToString() );
        pData.Ruby          = base.GetuInt(     pNode ,   eColumList.Ruby   .ToString() );

        // Level is the key; for example, rows for levels 1, 2, 2 leave two entries, and the second
        // level 2 row is dropped.
        AddData( pData.Level , pData );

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

        // Clearing first makes a byte load replace rather than merge.
        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            // The key precedes the record's own Level in the blob. The two are equal for tables
            // built from XML.
            uint iKey   = serializer.DeserializeuInt();

            WaiterMealCostInfo pData= new WaiterMealCostInfo();
            pData.Level             = serializer.DeserializeuInt();
            pData.Coin              = serializer.DeserializeuInt();
            pData.Ruby              = serializer.DeserializeuInt();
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
        // The layout is the count, then for each entry a uint key, Level, Coin and Ruby, which
        // matches the reads in LoadBytesTable.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<uint, WaiterMealCostInfo> data in m_pData )
        {
            serializer.Serialize( data.Key );

            serializer.Serialize( data.Value.Level );
            serializer.Serialize( data.Value.Coin );
            serializer.Serialize( data.Value.Ruby );
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// Ignores a repeated key. The error is logged only when SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( uint iKey, WaiterMealCostInfo pData )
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

    public WaiterMealCostInfo GetInfo( uint iKey )
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        if( false == m_pData.ContainsKey( iKey ) )
        {
            // An unknown level returns a fresh object with Level, Coin and Ruby all 0, so it reads
            // as a free cost rather than a failure. The object is not stored in the table.
            return new WaiterMealCostInfo();
        }
        return m_pData[iKey];
    }
}
