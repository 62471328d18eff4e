/*
 * Stores the Ruby column as a list of unsigned costs kept in load order. The table has no keys and
 * no duplicate check. GetCost returns the first entry, or a built-in default when the list is
 * empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System;

public class XMLRecommendCostInfoDB : CKBaseTable 
{
	/// <summary>
	/// GetCost returns this value when no cost rows are loaded.
	/// </summary>
	public const uint DEFAULT_RECOMMEND_COST = 50u;

	public enum eColumList : int
	{
		Ruby = 0
	};

	private List<uint> m_pData = new List<uint>();
	
    public XMLRecommendCostInfoDB()
	{
		m_strFileName		= "XMLRecommendCostInfoDB";
		m_strByteFileName	= "ByteRecommendCostInfoDB";
	}
	
	public override void Initialize()
	{
		base.Initialize();
	}
	
	public override bool IsLoadTable()
	{
		if( 0 == m_pData.Count ) return false;
		return true;
	}
	
	/// <summary>
	/// Each node appends one value, so repeated values are all kept in file order.
	/// </summary>
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null ) {
			return false;
		}

		m_pData.Add( GetuInt( pNode, eColumList.Ruby.ToString() ) );

		return true;
	}
	
	/// <summary>
	/// Reads an int count followed by that many unsigned values, in the order GetBytesTable writes
	/// them.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null ) return false;
		
		Initialize();
		CKSerializer pSer = new CKSerializer( pByte );
		
		int iListCount = pSer.DeserializeInt();
		for( int i = 0; i < iListCount; ++i ) 
		{
			m_pData.Add( pSer.DeserializeuInt() );
		}
		return true;
	}

    public override byte[] GetBytesTable()
    {
        if (!IsLoadTable()) LoadXML(m_strFileName);
		if( !IsLoadTable() ) return null;
		
		CKSerializer pSer = new CKSerializer();
		
		pSer.Serialize( m_pData.Count );
		foreach( uint iList in m_pData ) {
			pSer.Serialize( iList );
		}
		
		return pSer.ByteArray;
    }
	
	public override ICollection GetData()
	{
		if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
		return m_pData;
	}

	/// <summary>
	/// Only the first entry is used. For example, a list of {30, 80} returns 30, and an empty list
	/// returns 50.
	/// </summary>
	public uint GetCost()
	{
        if (!IsLoadTable()) LoadBytes(m_strByteFileName);
       
        if (m_pData.Count == 0)
        {
            return DEFAULT_RECOMMEND_COST;
        }

        return m_pData[0];
	}
}
