/*
 * Groups harvest entries under their HarvestEachID, with each key holding a list of entries.
 * Entries are read from XML rows or from a nested byte stream, and GetBytesTable writes that
 * stream back out. Repeated ids are appended to the list instead of being rejected. GetData loads
 * the byte file when nothing is held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One harvest row: the id it is grouped under, a ratio, and the harvest group id it refers to.
/// </summary>
public class HarvestEachData
{
	public uint id;
	public float ratio;
	public int harvestGroupId;
}



public class XMLHarvestEachInfoDB : CKBaseTable
{
	private Dictionary< uint, List<HarvestEachData> > m_pData = new Dictionary< uint, List<HarvestEachData> >();

	public XMLHarvestEachInfoDB()
	{
		m_strFileName		= "XMLHarvestEachInfoDB";
		m_strByteFileName	= "ByteHarvestEachInfoDB";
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

		HarvestEachData pData = new HarvestEachData();
		{
			pData.id = GetuInt( pNode, eColumList.HarvestEachID.ToString() );
			pData.ratio = GetFloat( pNode, eColumList.Ratio.ToString() );
			pData.harvestGroupId = GetInt( pNode, eColumList.HarvestGroupID.ToString() );
		}
		// Rows that share an id land in the same list, in the order they are read.
		AddData( pData.id, pData );
		
		return true;
	}
	
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
		
		Initialize();
		
		CKSerializer pSerializer = new CKSerializer( pByte );

		int iMaxNumRecords = pSerializer.DeserializeInt();

		for( int i = 0 ; i < iMaxNumRecords ; i++ )
		{
			// The entries that follow are filed under this stream key, not under each entry's own
			// id field.
			uint iKey = pSerializer.DeserializeuInt();

			int dataCount = pSerializer.DeserializeInt();
			for (int idata = 0; idata < dataCount; ++idata)
			{
				HarvestEachData pData = new HarvestEachData();
				pData.id = pSerializer.DeserializeuInt();
				pData.ratio = pSerializer.DeserializeFloat();
				pData.harvestGroupId = pSerializer.DeserializeInt();
				AddData( iKey, pData );	
			}
		}
		
		return true;
	}
	
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )	LoadXML( m_strFileName );
		if( IsLoadTable() == false )	return null;

		CKSerializer pSerializer = new CKSerializer();
		


		// The layout is the key count, then for each key the key, its list count, and each entry's
		// id, ratio and group id. For example, two rows with id 5 write 1, 5, 2 and then two
		// triples.
		pSerializer.Serialize( m_pData.Count );
		foreach( KeyValuePair<uint, List<HarvestEachData>> pair in m_pData )
		{
			pSerializer.Serialize( pair.Key );
			int c = pair.Value.Count;
			pSerializer.Serialize( c );
			for (int i = 0; i < c; ++i)
			{
				pSerializer.Serialize( pair.Value[i].id );
				pSerializer.Serialize( pair.Value[i].ratio );
				pSerializer.Serialize( pair.Value[i].harvestGroupId );
			}
		}
		
		return pSerializer.ByteArray;
	}

	private void AddData( uint iKey, HarvestEachData pData )
	{
		// Creates the list the first time a key appears, so later rows with the same key append to
		// it instead of replacing it.
		if( !m_pData.ContainsKey( iKey ) )
		{
			m_pData[iKey] = new List<HarvestEachData>();
		}			
		m_pData[iKey].Add( pData );
	}

	public override ICollection GetData()
	{
		if( IsLoadTable() == false )	LoadBytes( m_strByteFileName );

		return m_pData;
	}

	public enum eColumList
	{
		HarvestEachID,
		Ratio,
		HarvestGroupID,
	}
}
