/*
 * Maps hunter ids to HunterInfo records, which hold a name index and three resource name strings.
 * Rows come from XML one at a time or from a byte stream. GetBytesTable writes that stream back
 * out in the order LoadBytesTable reads it. Getters load the byte file on first use. GetInfo
 * returns an empty HunterInfo instead of null for an unknown id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using GameProtocol;


public class XMLHunterInfoDB : CKBaseTable
{
	private Dictionary< uint, HunterInfo > m_pData = new Dictionary< uint, HunterInfo >();

	public XMLHunterInfoDB()
	{
		m_strFileName		= "XMLHunterInfoDB";
		m_strByteFileName	= "ByteHunterInfoDB";		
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
		
		// The HunterName column is read as an unsigned index into NameIndex, not as text.
		HunterInfo pData = new HunterInfo();
		{
			pData.HunterID = GetuInt( pNode, eColumList.HunterID.ToString() );
			pData.NameIndex = GetuInt( pNode, eColumList.HunterName.ToString() );
			pData.ResourcePathOfStart = GetStr( pNode, eColumList.HunterStartResource.ToString() );
			pData.ResourcePathOfFinish = GetStr( pNode, eColumList.HunterEndResource.ToString() );
			pData.ResourceNameSpeechBubble = GetStr( pNode, eColumList.SpeechBubble.ToString() );
		}
		// Keyed by HunterID, so a repeated id keeps only the first row.
		AddData( pData.HunterID, pData );
		
		return true;
	}

	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
		
		// Clears the dictionary so the byte stream fully replaces earlier content.
		Initialize();
		
		CKSerializer pSerializer = new CKSerializer( pByte );
		
		int iMaxNumRecords = pSerializer.DeserializeInt();
		
		for( int i = 0 ; i < iMaxNumRecords ; i++ )
		{
			
			// The stored key comes from the stream and is not checked against the HunterID read
			// just after it.
			uint iKey = pSerializer.DeserializeuInt();
			
			HunterInfo pData = new HunterInfo();
			
			pData.HunterID = pSerializer.DeserializeuInt();
			pData.NameIndex = pSerializer.DeserializeuInt();
			pData.ResourcePathOfStart = pSerializer.DeserializeString();
			pData.ResourcePathOfFinish = pSerializer.DeserializeString();
			pData.ResourceNameSpeechBubble = pSerializer.DeserializeString();
			
			AddData( iKey, pData );
		}
		
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )	LoadXML( m_strFileName );
		if( IsLoadTable() == false )	return null;
		
		CKSerializer pSerializer = new CKSerializer();
		
		
		// The layout is the row count, then for each row the key, two uints and three strings.
		// LoadBytesTable reads them back in this order.
		pSerializer.Serialize( m_pData.Count );
		foreach( KeyValuePair<uint, HunterInfo> pair in m_pData )
		{
			pSerializer.Serialize( pair.Key );
			
			pSerializer.Serialize( pair.Value.HunterID );
			pSerializer.Serialize( pair.Value.NameIndex );
			pSerializer.Serialize( pair.Value.ResourcePathOfStart );
			pSerializer.Serialize( pair.Value.ResourcePathOfFinish );
			pSerializer.Serialize( pair.Value.ResourceNameSpeechBubble );
		}
		
		return pSerializer.ByteArray;
	}

	private void AddData( uint iKey, HunterInfo pData )
	{
		// A duplicate keeps the earlier record, and the error is logged only when
		// SelectServerSetting.m_ShowLog is on.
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
	/// Callers always get an object. An unknown id returns a fresh HunterInfo, so the absence of a
	/// match cannot be detected by a null check.
	/// </summary>
	public HunterInfo GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )		LoadBytes( m_strByteFileName );

		if( !m_pData.ContainsKey( iKey ) )
		{
			return new HunterInfo();
		}
		return m_pData[ iKey ];
	}	

	public enum eColumList
	{
		HunterID,
		HunterName,
		HunterStartResource,
		HunterEndResource,
		SpeechBubble,
	}
}
