/*
 * Stores recipe slot rows keyed by their storage-slot value. It loads them from XML or from a
 * count-prefixed byte stream and, while the dictionary is empty, loads the byte file lazily. The
 * GetFirst helpers read whichever entry Dictionary enumeration yields first. When the table is
 * empty they return null or 0.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System;
/// <summary>
/// A pair of slot counts making up one table row.
/// </summary>
public class RecipeSlotInfo
{
	public int				m_RecipeStorageSlot;
	public int				m_RecipeSlot;
}

public class XMLRecipeSlotInfoDB : CKBaseTable
{
	public enum eColumList : int
	{
		RecipeStorageSlot = 0,
		RecipeSlot,
	};

	private Dictionary < int, RecipeSlotInfo > m_pData = new Dictionary< int, RecipeSlotInfo >();

	public XMLRecipeSlotInfoDB()
	{
		m_strFileName		= "XMLRecipeSlotInfoDB";
		m_strByteFileName	= "ByteRecipeSlotInfoDB";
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

		RecipeSlotInfo pData = new RecipeSlotInfo();

		pData.m_RecipeStorageSlot = GetInt( pNode, eColumList.RecipeStorageSlot.ToString() );
		pData.m_RecipeSlot = GetInt( pNode, eColumList.RecipeSlot.ToString() );

		// Rows are keyed by m_RecipeStorageSlot, so two XML rows with the same storage slot keep
		// only the first.
		AddData( pData.m_RecipeStorageSlot, pData );
		return true;
	}

	/// <summary>
	/// Reads an int count, then an int key, the storage slot and the slot for each entry, matching
	/// GetBytesTable. The dictionary is cleared before reading.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null ) return false;

		Initialize();
		CKSerializer pSer = new CKSerializer( pByte );

		int iListCount = pSer.DeserializeInt();
		for( int i = 0; i < iListCount; ++i ) {
			int iKey = pSer.DeserializeInt();
			RecipeSlotInfo pData = new RecipeSlotInfo();

			pData.m_RecipeStorageSlot = pSer.DeserializeInt();
			pData.m_RecipeSlot = pSer.DeserializeInt();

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
		foreach( KeyValuePair< int, RecipeSlotInfo > pair in m_pData ) {
			pSer.Serialize( pair.Key );
			pSer.Serialize( pair.Value.m_RecipeStorageSlot );
			pSer.Serialize( pair.Value.m_RecipeSlot );
		}

		return pSer.ByteArray;
	}

	void AddData( int iKey, RecipeSlotInfo pData )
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

    public RecipeSlotInfo GetInfo(int iKey)
    {
        if (!IsLoadTable()) LoadBytes(m_strByteFileName);
        // A missing key returns a fresh object with both fields 0 instead of null.
        if (!m_pData.ContainsKey(iKey)) return new RecipeSlotInfo();

        return m_pData[iKey];
    }

	public Dictionary<int, RecipeSlotInfo> GetContainer()
	{
		if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
		return m_pData;
	}

	/// <summary>
	/// Returns the first value in dictionary enumeration order, or null when nothing loaded.
	/// </summary>
	public RecipeSlotInfo GetFirstRecipeSlotInfo()
	{
		if ( !IsLoadTable() ) LoadBytes( m_strByteFileName );

		if ( m_pData != null && m_pData.Count > 0)
		{
			foreach(RecipeSlotInfo pValue in m_pData.Values)
			{
				return pValue;
			}
		}

		return null;
	}

	/// <summary>
	/// Returns 0 when the table is empty, which looks the same as a row whose storage slot is 0.
	/// </summary>
	public int GetFirstRecipeStorageSlot()
	{
		if ( !IsLoadTable() ) LoadBytes( m_strByteFileName );

		if ( m_pData != null && m_pData.Count > 0)
		{
			foreach(RecipeSlotInfo pValue in m_pData.Values)
			{
				return pValue.m_RecipeStorageSlot;
			}
		}

		return 0;
	}

	/// <summary>
	/// Same first-entry rule as GetFirstRecipeStorageSlot. It returns 0 when the table is empty.
	/// </summary>
	public int GetFirstRecipeSlot()
	{
		if ( !IsLoadTable() ) LoadBytes( m_strByteFileName );

		if ( m_pData != null && m_pData.Count > 0)
		{
			foreach(RecipeSlotInfo pValue in m_pData.Values)
			{
				return pValue.m_RecipeSlot;
			}
		}

		return 0;
	}
}
