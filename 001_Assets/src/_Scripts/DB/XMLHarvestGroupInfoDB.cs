/*
 * Groups harvest material entries under their HarvestGroupID, with each key holding a list of
 * entries. Each entry records a material id, a quantity and a chance value. The table is filled
 * from XML rows or a nested byte stream, and GetBytesTable writes that stream back out in the
 * order LoadBytesTable reads it. Duplicate group ids are appended rather than rejected. GetData
 * lazily loads the byte file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One material entry within a harvest group.
/// </summary>
public class HarvestGroupData
{
	public uint id;
	public int materialID;
	public int materialQuantity;
	public int chanceValue;
}



public class XMLHarvestGroupInfoDB : CKBaseTable
{
	private Dictionary< uint, List<HarvestGroupData> > m_pData = new Dictionary< uint, List<HarvestGroupData> >();

	public XMLHarvestGroupInfoDB()
	{
		m_strFileName		= "XMLHarvestGroupInfoDB";
		m_strByteFileName	= "ByteHarvestGroupInfoDB";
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

		HarvestGroupData pData = new HarvestGroupData();
		{
			pData.id = GetuInt( pNode, eColumList.HarvestGroupID.ToString() );
			pData.materialID = GetInt( pNode, eColumList.MaterialID.ToString() );
			// The XML column is named Quantity, but it fills materialQuantity.
			pData.materialQuantity = GetInt( pNode, eColumList.Quantity.ToString() );
			pData.chanceValue = GetInt( pNode, eColumList.ChanceValue.ToString() );
		}
		// All rows with the same group id collect into one list in read order, so a group can
		// offer several materials.
		AddData( pData.id, pData );
		
		return true;
	}
	
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
		
		// Clears the dictionary so a byte load replaces any lists built from XML instead of
		// appending to them.
		Initialize();
		
		CKSerializer pSerializer = new CKSerializer( pByte );
		
		int iMaxNumRecords = pSerializer.DeserializeInt();
		
		for( int i = 0 ; i < iMaxNumRecords ; i++ )
		{
			// Entries below are added under this key, not under each entry's own id.
			uint iKey = pSerializer.DeserializeuInt();

			int dataCount = pSerializer.DeserializeInt();
			for (int idata = 0; idata < dataCount; ++idata)
			{
				HarvestGroupData pData = new HarvestGroupData();
				pData.id = pSerializer.DeserializeuInt();
				pData.materialID = pSerializer.DeserializeInt();
				pData.materialQuantity = pSerializer.DeserializeInt();
				pData.chanceValue = pSerializer.DeserializeInt();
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
		
		// The layout is the key count, then for each key the key, its entry count, and four values
		// per entry. A group with three materials writes 2 + 3 × 4 = 14 values.
		pSerializer.Serialize( m_pData.Count );
		foreach( KeyValuePair<uint, List<HarvestGroupData>> pair in m_pData )
		{
			pSerializer.Serialize( pair.Key );
			int c = pair.Value.Count;
			pSerializer.Serialize( c );
			for (int i = 0; i < c; ++i)
			{
				pSerializer.Serialize( pair.Value[i].id );
				pSerializer.Serialize( pair.Value[i].materialID );
				pSerializer.Serialize( pair.Value[i].materialQuantity );
				pSerializer.Serialize( pair.Value[i].chanceValue );
			}
		}
		
		return pSerializer.ByteArray;
	}
	
	private void AddData( uint iKey, HarvestGroupData pData )
	{
		// The first row for a key creates its list, and later rows are added to the end of it.
		if( !m_pData.ContainsKey( iKey ) )
		{
			m_pData[iKey] = new List<HarvestGroupData>();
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
		HarvestGroupID,
		MaterialID,
		Quantity,
		ChanceValue,
	}
}
