/*
 * Maps a rare star value to the coin cost of an improvement. The table is filled from XML rows or
 * a byte stream, and GetBytesTable writes that stream back out with the fields in the same order
 * LoadBytesTable reads them. GetInfo loads the byte file on first use and returns a zeroed record
 * for an unknown star value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The rare star value keys the table, and uiCoin is its cost.
/// </summary>
public class LImproveCostInfo
{
	public uint uiRareStar;
	public uint uiCoin;
}



public class XMLImproveCostInfoDB : CKBaseTable
{
	private Dictionary< uint, LImproveCostInfo > m_pData = new Dictionary< uint, LImproveCostInfo >();
	
	public XMLImproveCostInfoDB()
	{
		m_strFileName		= "XMLImproveCostInfoDB";
		m_strByteFileName	= "ByteImproveCostInfoDB";
	}
	
	public override void Initialize()
	{
		m_pData.Clear();
	}
	
	public override bool IsLoadTable()
	{
		if( 0 == m_pData.Count )	return false;
		return true;
	}
	
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;
		
		LImproveCostInfo pData = new LImproveCostInfo();
		{
			pData.uiRareStar = GetuInt( pNode, eColumList.RareStar.ToString() );
			pData.uiCoin = GetuInt( pNode, eColumList.Coin.ToString() );
		}
		// The RareStar column doubles as the key, so two rows with the same star value keep only
		// the first.
		AddData( pData.uiRareStar, pData );
		
		return true;
	}
	
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
		
		// Clears existing rows so a byte load replaces them.
		Initialize();
		
		CKSerializer pSerializer = new CKSerializer( pByte );
		
		int iMaxNumRecords = pSerializer.DeserializeInt();
		
		for( int i = 0 ; i < iMaxNumRecords ; i++ )
		{
			
			uint iKey = pSerializer.DeserializeuInt();
			
			LImproveCostInfo pData = new LImproveCostInfo();
			
			pData.uiRareStar = pSerializer.DeserializeuInt();
			pData.uiCoin = pSerializer.DeserializeuInt();
			
			AddData( iKey, pData );
		}
		
		return true;
	}
	
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )	LoadXML( m_strFileName );
		if( IsLoadTable() == false )	return null;
		
		CKSerializer pSerializer = new CKSerializer();
		
		
		// The layout is the row count, then three uints per row: key, star and coin. For example,
		// two rows write 1 + 6 = 7 values.
		pSerializer.Serialize( m_pData.Count );
		foreach( KeyValuePair<uint, LImproveCostInfo> pair in m_pData )
		{
			pSerializer.Serialize( pair.Key );
			
			pSerializer.Serialize( pair.Value.uiRareStar );
			pSerializer.Serialize( pair.Value.uiCoin );
		}
		
		return pSerializer.ByteArray;
	}
	
	private void AddData( uint iKey, LImproveCostInfo pData )
	{
		// The first record for a star value wins, and the later one is dropped.
		if ( m_pData.ContainsKey( iKey ) == true )
		{
			if( SelectServerSetting.m_ShowLog )
			{
				Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			}
			return;
		}
		m_pData.Add( iKey, pData );
	}
	
	public override ICollection GetData()
	{
		if( IsLoadTable() == false )	LoadBytes( m_strByteFileName );
		
		return m_pData;
	}
	
	/// <summary>
	/// For a missing star value this returns a new record with both fields at 0, so the cost reads
	/// as 0 coins instead of failing.
	/// </summary>
	public LImproveCostInfo GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )		LoadBytes( m_strByteFileName );
		
		if( !m_pData.ContainsKey( iKey ) )
		{
			return new LImproveCostInfo();
		}
		return m_pData[ iKey ];
	}	
	
	public enum eColumList
	{
		RareStar,
		Coin,
	}
}
