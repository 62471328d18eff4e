/*
 * Holds layout store entries, each linking a store index to an object with an order, a price, a
 * currency type, a tag and a level limit. XML rows arrive one at a time through LoadXMLTable.
 * GetBytesTable writes a byte stream that LoadBytesTable reads back field for field. Every getter
 * loads the byte file when the dictionary is empty. LayoutItemInfo is a separate model describing
 * one placed or selectable layout object, with a store index of 0 when none is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


/// <summary>
/// One store row. Type is converted from the MoneyType integer column through CKHard.GetGoodsType.
/// </summary>
public class LayoutStoreInfo
{
	public uint Index;
	public uint ObjectID;
	public bool IsSuperOrder;
	public int Order;
	public Cook2.CGoodsType Type;
	public float Price;
	public int TagID;
	public int LevelLimit;
}

/// <summary>
/// Model for one layout object. Most fields have defaults, so callers usually pass only the object
/// id.
/// </summary>
public class LayoutItemInfo : Cook2.MVC.IModel
{
	public uint ObjectID;
	public uint LayoutStoreIndex;

	public Cook2.LayoutCategory LayoutCategory;
	
	public int PriceType = 0;
	public bool IsPossibleSelect = true;
	public Cook2.ExpandType ExpandType = Cook2.ExpandType.None;
	public int Location;
	
	public LayoutItemInfo(
		uint _objectID,
		uint _layoutStoreIndex = 0,
		Cook2.LayoutCategory layoutCategory = Cook2.LayoutCategory.Cooking_All,
		int priceType = 0,
		bool possibleSelect = true,  
		Cook2.ExpandType expandType = Cook2.ExpandType.None,
		Cook2Network.CobjectLocation location = Cook2Network.CobjectLocation.Floor1)
	{
		ObjectID = _objectID;
		LayoutStoreIndex = _layoutStoreIndex;
		
		LayoutCategory = layoutCategory;

		this.PriceType = priceType;
		this.IsPossibleSelect = possibleSelect;
		this.ExpandType = expandType;
		// The location enum is stored as its integer value, with Floor1 as the default.
		this.Location = (int)location;
	}

	/// <summary>
	/// Builds a short debug label. For object 12 with no store index it gives
	/// "[LayoutItemInfo&lt;12&gt;]", and with index 3 it gives "[LayoutItemInfo&lt;12&gt;
	/// LayoutStoreIndex(3)]".
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("[LayoutItemInfo<");
		sb.Append(ObjectID.ToString());
		sb.Append(">");

		// A store index of 0 means none is set, so it is left out of the label.
		if(0 < LayoutStoreIndex)
		{
			sb.Append(" LayoutStoreIndex(");
			sb.Append(LayoutStoreIndex.ToString());
			sb.Append(")");
		}
		sb.Append("]");

		return sb.ToString();
	}
}

public class XMLLayoutStoreInfoDB : CKBaseTable
{
	private Dictionary< uint, LayoutStoreInfo > m_pData = new Dictionary< uint, LayoutStoreInfo >();

	public XMLLayoutStoreInfoDB()
	{
		m_strFileName		= "XMLLayoutStoreInfoDB";
		m_strByteFileName	= "ByteLayoutStoreInfoDB";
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

		LayoutStoreInfo pData = new LayoutStoreInfo();
		// The LayoutStoreID column becomes both Index and the dictionary key.
		pData.Index = GetuInt( pNode, eColumList.LayoutStoreID.ToString() );
		pData.ObjectID = GetuInt( pNode, eColumList.CobjectID.ToString() );
		pData.IsSuperOrder = GetBool( pNode, eColumList.SuperOrder.ToString() );
		pData.Order = GetInt( pNode, eColumList.Order.ToString() );
		// The raw MoneyType integer is mapped to a goods type here, the same mapping
		// LoadBytesTable applies when reading bytes.
		pData.Type				= CKHard.GetGoodsType( GetInt( pNode, eColumList.MoneyType.ToString() ) );
		pData.Price = GetFloat( pNode, eColumList.Price.ToString() );
		pData.TagID = GetInt( pNode, eColumList.Tag.ToString() );
		pData.LevelLimit = GetInt( pNode, eColumList.LevelLimit.ToString() );

		AddData( pData.Index, pData );

		return true;
	}

	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;

		// Clears the dictionary so a byte load replaces rows already held.
		Initialize();

		CKSerializer pSerializer = new CKSerializer( pByte );
		
		int iMaxNumRecords = pSerializer.DeserializeInt();
		
		for( int i = 0 ; i < iMaxNumRecords ; i++ )
		{

			uint iKey = pSerializer.DeserializeuInt();

			LayoutStoreInfo pData = new LayoutStoreInfo();

			pData.Index = pSerializer.DeserializeuInt();
			pData.ObjectID = pSerializer.DeserializeuInt();
			pData.IsSuperOrder = pSerializer.DeserializeBool();
			pData.Order = pSerializer.DeserializeInt();
			// The stream holds Type as an int, so it goes back through the same GetGoodsType
			// mapping as the XML path.
			pData.Type 				= CKHard.GetGoodsType( pSerializer.DeserializeInt() );
			pData.Price = pSerializer.DeserializeFloat();
			pData.TagID = pSerializer.DeserializeInt();
			pData.LevelLimit = pSerializer.DeserializeInt();

			AddData( iKey, pData );
		}

		return true;
	}

	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )	LoadXML( m_strFileName );
		if( IsLoadTable() == false )	return null;
		
		CKSerializer pSerializer = new CKSerializer();
		

		// The layout is the row count, then for each row the key, Index, ObjectID, a bool, Order,
		// Type as an int, a float Price, TagID and LevelLimit. A reordering here must be mirrored
		// in LoadBytesTable.
		pSerializer.Serialize( m_pData.Count );
		foreach( KeyValuePair<uint, LayoutStoreInfo> pair in m_pData )
		{
			pSerializer.Serialize( pair.Key );

			pSerializer.Serialize( pair.Value.Index );
			pSerializer.Serialize( pair.Value.ObjectID );
			pSerializer.Serialize( pair.Value.IsSuperOrder );
			pSerializer.Serialize( pair.Value.Order );
			// The goods type is cast to int because the stream stores it as an integer, and the
			// reader maps it back.
			pSerializer.Serialize( (int)pair.Value.Type );
			pSerializer.Serialize( pair.Value.Price );
			pSerializer.Serialize( pair.Value.TagID );
			pSerializer.Serialize( pair.Value.LevelLimit );
		}
		
		return pSerializer.ByteArray;
	}

	private void AddData( uint iKey, LayoutStoreInfo pData )
	{
		// On a repeated store id the first row is kept and the later one is dropped, with a log
		// only when SelectServerSetting.m_ShowLog is set.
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
	/// Returns the live dictionary rather than a copy, so callers share and can change the table.
	/// </summary>
	public Dictionary< uint, LayoutStoreInfo > GetContainer()
	{
		if( IsLoadTable() == false )	LoadBytes( m_strByteFileName );

		return m_pData;
	}

	/// <summary>
	/// An unknown index yields a new LayoutStoreInfo with default fields: ObjectID 0, Price 0 and
	/// the default Type. Callers cannot tell it apart from a real row by a null check.
	/// </summary>
	public LayoutStoreInfo GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )	LoadBytes( m_strByteFileName );

		if( !m_pData.ContainsKey( iKey ) )
		{
			return new LayoutStoreInfo();
		}
		return m_pData[ iKey ];
	}

	/// <summary>
	/// Only the names matter, since columns are looked up by ToString. The order of this enum does
	/// not follow the byte layout, where Tag comes before LevelLimit.
	/// </summary>
	public enum eColumList
	{
		LayoutStoreID,
		CobjectID,
		SuperOrder,
		Order,
		MoneyType,
		Price,
		LevelLimit,
		Tag,
	}
}
