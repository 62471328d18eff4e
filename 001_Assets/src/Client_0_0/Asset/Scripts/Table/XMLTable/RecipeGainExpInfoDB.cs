/*
 * Maps a rarity star count to the experience gained, keyed by the unsigned RareStar value. Rows
 * come from XML or a count-prefixed byte stream, and GetBytesTable writes them back in the order
 * LoadBytesTable reads them. The only accessor is GetData, which loads the byte file lazily while
 * the dictionary is empty and returns the live dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System;
public class XMLRecipeGainExpInfoDB : CKBaseTable
{
	public enum eColumList : int
	{
		RareStar = 0,
		GainExp,
	};

	/// <summary>
	/// Uses uint keys. Both the key and its fields are written and read as unsigned values, so the
	/// byte layout differs from the int-keyed tables.
	/// </summary>
	private Dictionary < uint, RecipeGainExpInfo > m_pData = new Dictionary< uint, RecipeGainExpInfo >();

	public XMLRecipeGainExpInfoDB()
	{
		m_strFileName		= "XMLRecipeGainExpInfoDB";
		m_strByteFileName	= "ByteRecipeGainExpInfoDB";
	}

	public override void Initialize()
	{
		m_pData.Clear();
	}

	public override bool IsLoadTable()
	{
		if( 0 == m_pData.Count ) return false;
		return true;
	}

	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null ) {
			return false;
		}

		RecipeGainExpInfo pData = new RecipeGainExpInfo();

		pData.RareStar = GetuInt( pNode, eColumList.RareStar.ToString() );
		pData.GainExp = GetuInt( pNode, eColumList.GainExp.ToString() );

		// Keyed by RareStar, so a second row for the same star count is dropped.
		AddData( pData.RareStar, pData );
		return true;
	}

	/// <summary>
	/// Reads an int count, then the unsigned key, RareStar and GainExp for each entry. The
	/// dictionary is cleared before reading.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null ) return false;

		Initialize();
		CKSerializer pSer = new CKSerializer( pByte );

		int iListCount = pSer.DeserializeInt();
		for( int i = 0; i < iListCount; ++i ) {
			uint iKey = pSer.DeserializeuInt();
			RecipeGainExpInfo pData = new RecipeGainExpInfo();

			pData.RareStar = pSer.DeserializeuInt();
			pData.GainExp = pSer.DeserializeuInt();

			AddData( iKey, pData );
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if( !IsLoadTable() ) LoadXML( m_strFileName );
		if( !IsLoadTable() ) return null;

		CKSerializer pSer = new CKSerializer();

		pSer.Serialize( m_pData.Count );
		foreach( KeyValuePair< uint, RecipeGainExpInfo > pair in m_pData ) {
			pSer.Serialize( pair.Key );
			pSer.Serialize( pair.Value.RareStar );
			pSer.Serialize( pair.Value.GainExp );
		}

		return pSer.ByteArray;
	}

	void AddData( uint iKey, RecipeGainExpInfo pData )
	{
		if( m_pData.ContainsKey( iKey ) ) {
			if( SelectServerSetting.m_ShowLog )
				UnityEngine.Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			return;
		}
		m_pData.Add( iKey, pData );
	}

	/// <summary>
	/// Callers get the live dictionary through the ICollection interface and must cast it to reach
	/// the entries.
	/// </summary>
	public override ICollection GetData()
	{
		if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
		return m_pData;
	}
}
