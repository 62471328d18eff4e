/*
 * Stores storage prices read from the Coin column, keyed by the price value itself. It loads them
 * from XML or a count-prefixed byte stream and, while the dictionary is empty, loads the byte file
 * lazily. GetInfo hands back only the first row found.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System;
public class RecipeStorageInfo
{
	public int				m_Price;
}

public class XMLRecipeStorageInfoDB : CKBaseTable
{
	public enum eColumList : int
	{
		Coin = 0,
	};

	private Dictionary < int, RecipeStorageInfo > m_pData = new Dictionary< int, RecipeStorageInfo >();

	public XMLRecipeStorageInfoDB()
	{
		m_strFileName		= "XMLRecipeStorageInfoDB";
		m_strByteFileName	= "ByteRecipeStorageInfoDB";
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

		RecipeStorageInfo pData = new RecipeStorageInfo();

		pData.m_Price = GetInt( pNode, eColumList.Coin.ToString() );

		// The price is also the key, so two rows with the same Coin value collapse into one, and
		// only the first is kept.
		AddData( pData.m_Price, pData );
		return true;
	}

	/// <summary>
	/// Reads a count, then a key and a price for each entry. The dictionary is cleared before
	/// reading.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null ) return false;

		Initialize();
		CKSerializer pSer = new CKSerializer( pByte );

		int iListCount = pSer.DeserializeInt();
		for( int i = 0; i < iListCount; ++i ) {
			int iKey = pSer.DeserializeInt();
			RecipeStorageInfo pData = new RecipeStorageInfo();

			pData.m_Price = pSer.DeserializeInt();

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
		foreach( KeyValuePair< int, RecipeStorageInfo > pair in m_pData ) {
			pSer.Serialize( pair.Key );
			pSer.Serialize( pair.Value.m_Price );
		}

		return pSer.ByteArray;
	}

	void AddData( int iKey, RecipeStorageInfo pData )
	{
		if( m_pData.ContainsKey( iKey ) ) {
			if( SelectServerSetting.m_ShowLog )
				UnityEngine.Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			return;
		}
		m_pData.Add( iKey, pData );
	}

	public override ICollection GetData()
	{
		if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
		return m_pData;
	}

	/// <summary>
	/// Returns the first value in dictionary enumeration order, or null if the table is still empty
	/// after the byte load.
	/// </summary>
	public RecipeStorageInfo GetInfo()
	{
		if ( !IsLoadTable() ) LoadBytes( m_strByteFileName );

		foreach(RecipeStorageInfo pValue in m_pData.Values)
		{
			return pValue;
		}

		return null;
	}

	public Dictionary<int, RecipeStorageInfo> GetContainer()
	{
		if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
		return m_pData;
	}
}
