/*
 * Holds a list of single-Ruby rows loaded from XML or from a byte blob, and serves one cost from
 * them. Rows are appended in arrival order with no duplicate check. GetCost uses only the first
 * row and falls back to DEFAULT_WAITER_MEAL_MAKE_COST when nothing loads. GetBytesTable writes a
 * count followed by each row's Ruby, and LoadBytesTable reads that back after clearing the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WaiterMealMakeCostInfo
{
	public uint Ruby;           //!< 필요 루비
}

public class XMLWaiterMealMakeCostInfoDB : CKBaseTable
{
    /// <summary>
    /// GetCost returns this when neither source yields a row.
    /// </summary>
    public const uint DEFAULT_WAITER_MEAL_MAKE_COST = 30;

    public enum eColumList
    {
        Ruby                ,
    }

    /// <summary>
    /// Rows are kept in order, and identical rows all stay, because AddData does no key check.
    /// </summary>
    private List<WaiterMealMakeCostInfo> m_pData = new List<WaiterMealMakeCostInfo>();
    public XMLWaiterMealMakeCostInfoDB()
    {
        m_strFileName       = "XMLWaiterMealMakeCostInfoDB";
        m_strByteFileName   = "ByteWaiterMealMakeCostInfoDB";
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

        WaiterMealMakeCostInfo pData = new WaiterMealMakeCostInfo();
        pData.Ruby = base.GetuInt( pNode , eColumList.Ruby   .ToString() );

        AddData( pData );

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

        // Clearing first makes a byte load replace earlier rows instead of appending to them.
        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            WaiterMealMakeCostInfo pData= new WaiterMealMakeCostInfo();
            pData.Ruby              = serializer.DeserializeuInt();
            AddData( pData );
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
        // There are no keys: the layout is the count, then one uint Ruby per row.
        serializer.Serialize( m_pData.Count );
        foreach( WaiterMealMakeCostInfo data in m_pData )
        {
            serializer.Serialize( data.Ruby );
        }

        return serializer.ByteArray;
    }

    private void AddData( WaiterMealMakeCostInfo pData )
    {
        m_pData.Add( pData );
    }

    public override System.Collections.ICollection GetData()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        return m_pData;
    }

    public uint GetCost()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        // If LoadBytes leaves the list empty, the constant is used. Otherwise only the first row
        // counts; for example, rows 25 and 40 give 25.
        if( 0 == m_pData.Count )
        {
            return DEFAULT_WAITER_MEAL_MAKE_COST;
        }

        return m_pData[0].Ruby;
    }
}
