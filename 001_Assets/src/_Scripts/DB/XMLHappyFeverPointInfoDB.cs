/*
 * Holds happy fever point settings in a dictionary keyed by their HappyFeverMax value. The
 * dictionary is filled one XML row at a time, or all at once from a byte stream. GetBytesTable
 * writes the byte stream, and LoadBytesTable must read it back in exactly the same field order.
 * Each getter calls LoadBytes with the byte file name when the dictionary is empty, so the first
 * read triggers the load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class XMLHappyFeverPointInfoDB : CKBaseTable
{
	/// <summary>
	/// Empty counts as unloaded in IsLoadTable, so if a load leaves no rows, every later getter
	/// call tries LoadBytes again.
	/// </summary>
	private Dictionary< int, HappyFeverPointInfo > m_pData = new Dictionary< int, HappyFeverPointInfo >();

	public XMLHappyFeverPointInfoDB()
	{
		m_strFileName		= "XMLHappyFeverPointInfoDB";
		m_strByteFileName	= "ByteHappyFeverPointInfoDB";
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

	/// <summary>
	/// Does not clear earlier rows, so calls accumulate. The key is the HappyFeverMax column, so
	/// two rows with the same maximum keep only the first.
	/// </summary>
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;

		HappyFeverPointInfo pData = new HappyFeverPointInfo();
		{
			pData.m_HappyFeverMax = GetInt( pNode, eColumList.HappyFeverMax.ToString() );
			pData.m_Stroke = GetInt( pNode, eColumList.Stroke.ToString() );
			pData.m_StrokeFriends = GetInt( pNode, eColumList.StrokeFriends.ToString() );
			pData.m_ChefMeal = GetInt( pNode, eColumList.ChefMeal.ToString() );
			pData.m_MealTicket = GetInt( pNode, eColumList.MealTicket.ToString() );
			pData.m_BathTicket = GetInt( pNode, eColumList.BathTicket.ToString() );
		}
		AddData( pData.m_HappyFeverMax, pData );

		return true;
	}

	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;

		// Clears first, so a byte load replaces the rows already held instead of merging with
		// them.
		Initialize();

		CKSerializer pSerializer = new CKSerializer( pByte );

		int iMaxNumRecords = pSerializer.DeserializeInt();

		for( int i = 0 ; i < iMaxNumRecords ; i++ )
		{
			// The key is read separately from the record, so after a byte load the stored key
			// comes from the stream, not from m_HappyFeverMax.
			int iKey = pSerializer.DeserializeInt();

			HappyFeverPointInfo pData = new HappyFeverPointInfo();

			pData.m_HappyFeverMax = pSerializer.DeserializeInt();
			pData.m_Stroke = pSerializer.DeserializeInt();
			pData.m_StrokeFriends = pSerializer.DeserializeInt();
			pData.m_ChefMeal = pSerializer.DeserializeInt();
			pData.m_MealTicket = pSerializer.DeserializeInt();
			pData.m_BathTicket = pSerializer.DeserializeInt();
			AddData( iKey, pData );
		}

		return true;
	}

	public override byte[] GetBytesTable()
	{
		// Falls back to the XML file when nothing is held, and returns null if the table is still
		// empty after that.
		if( IsLoadTable() == false )	LoadXML( m_strFileName );
		if( IsLoadTable() == false )	return null;

		CKSerializer pSerializer = new CKSerializer();
		


		// The layout is the row count, then for each row its key and six ints. One row therefore
		// writes 1 + 7 = 8 ints.
		pSerializer.Serialize( m_pData.Count );
		foreach( KeyValuePair<int, HappyFeverPointInfo> pair in m_pData )
		{
			pSerializer.Serialize( pair.Key );
			pSerializer.Serialize( pair.Value.m_HappyFeverMax );
			pSerializer.Serialize( pair.Value.m_Stroke );
			pSerializer.Serialize( pair.Value.m_StrokeFriends );
			pSerializer.Serialize( pair.Value.m_ChefMeal );
			pSerializer.Serialize( pair.Value.m_MealTicket );
			pSerializer.Serialize( pair.Value.m_BathTicket );
		}
		
		return pSerializer.ByteArray;
	}

	private void AddData( int iKey, HappyFeverPointInfo pData )
	{
		// On a duplicate key the first record wins and the later one is dropped. The drop is
		// logged only when SelectServerSetting.m_ShowLog is set.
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
	/// Returns whichever record the dictionary enumerates first, or null if the table is still
	/// empty after the load attempt.
	/// </summary>
	public HappyFeverPointInfo GetInfo()
	{
		if( IsLoadTable() == false )		LoadBytes( m_strByteFileName );

		foreach( HappyFeverPointInfo pData in m_pData.Values)
		{
			return pData;
		}
		return null;
	}

	/// <summary>
	/// Returns the live dictionary itself, so changes a caller makes are seen by every later
	/// lookup.
	/// </summary>
	public Dictionary< int, HappyFeverPointInfo > GetContainer()
	{
		if( IsLoadTable() == false )	LoadBytes( m_strByteFileName );

		return m_pData;
	}

	public enum eColumList
	{
		HappyFeverMax,
		Stroke,
		StrokeFriends,
		ChefMeal,
		MealTicket,
		BathTicket,
	}
}
