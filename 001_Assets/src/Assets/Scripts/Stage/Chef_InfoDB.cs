/*
 * Defines lookup tables for character and chef data. Each table is a CKBaseTable subclass that
 * holds its rows in a dictionary keyed by an ID column, except the meal cost table, which uses a
 * list. Rows arrive one XML node at a time through LoadXMLTable, or all at once from a serialized
 * byte blob through LoadBytesTable. GetBytesTable writes the held rows back into that blob format,
 * loading the XML first if the table is empty. The accessors other than GetBytesTable check
 * whether the table is empty and, if so, ask the base class to load the byte file named by
 * m_strByteFileName before reading. For each table, the field order in GetBytesTable must match
 * the order LoadBytesTable reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;
using JsonFx.Json;


/// <summary>
/// Row of the character table. The table classes below fill CharacterID through ResourcePath,
/// either from XML columns or from the byte blob.
/// </summary>
public class CCharacterInfo : Cook2.MVC.IModel
{
	public uint					CharacterID = 0;
	public Cook2.CharacterType	Type;
	public uint					NameIndex	= 0;
	public int					ActiveCharacter;
	public int					Order = 0;
	public uint					abilityID = 0;
	/// <summary>
	/// Filled from the Speed column and stored as read, with no unit conversion in this code.
	/// </summary>
	public float				MoveTimeByGridPerSec = 0.0f;
	public uint					DescriptionIndex = 0;
	public int					GainIndex = 0;
	public string				ResourcePath;
	public int					RetentionIndex = 0;
	public bool					IsNew = false;
}




/// <summary>
/// Table of explanation rows (name, description, resource) keyed by ExplainID. Unlike the other
/// tables here, its byte records carry no separate key.
/// </summary>
public class XMLCharacterExplainInfoDB : CKBaseTable
{
	/// <summary>
	/// Only the member names matter: LoadXMLTable passes each name through ToString() as the XML
	/// column name. Renaming a member changes which column is read; reordering members does not.
	/// </summary>
	public enum eColumnList
	{
		ExplainID = 0,
		Name,
		Description,
		ResourceName
	}
		
	/// <summary>
	/// Rows keyed by ExplainID. An empty dictionary counts as not loaded for IsLoadTable.
	/// </summary>
	private Dictionary< uint, CharacterExplainInfo > m_pData = new Dictionary< uint, CharacterExplainInfo >();
	
	public XMLCharacterExplainInfoDB()
	{
		m_strFileName = "XMLCharacterExplainInfoDB";
		m_strByteFileName = "ByteCharacterExplainInfoDB";
	}
		
	public override void Initialize()
	{
		m_pData.Clear();
	}
		
	/// <summary>
	/// Loaded means at least one row. If a source yields zero rows, the table stays not loaded, so
	/// each accessor tries the byte load again on every call.
	/// </summary>
	public override bool IsLoadTable()
	{
		return 0 == m_pData.Count ? ( false ) : ( true );
	}
		
	/// <summary>
	/// Handles a single XML row node and appends one record. It does not clear the table first,
	/// unlike LoadBytesTable.
	/// </summary>
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;
			
		CharacterExplainInfo	stData = new CharacterExplainInfo( 0u, string.Empty, string.Empty, string.Empty );
		stData.ExplainID		= GetuInt( pNode, ( eColumnList.ExplainID ).ToString() );
		stData.Name				= GetStr( pNode, ( eColumnList.Name ).ToString() );
		stData.Description		= GetStr( pNode, ( eColumnList.Description ).ToString() );
		stData.ResourceName		= GetStr( pNode, ( eColumnList.ResourceName ).ToString() );

		AddData( stData.ExplainID, stData );
		return true;
	}
		
	/// <summary>
	/// Clears existing rows, then reads a leading count followed by that many records of ExplainID,
	/// Name, Description and ResourceName in that exact order. The ExplainID doubles as the
	/// dictionary key.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
			
		Initialize();
		
		CKSerializer	serializer	= new CKSerializer( pByte );
		int				iListCount	= serializer.DeserializeInt();
			
		int	iForCount = 0;
		for( ; iForCount < iListCount; ++iForCount )
		{
			CharacterExplainInfo	stData = new CharacterExplainInfo( 0u, string.Empty, string.Empty, string.Empty );
			stData.ExplainID		= serializer.DeserializeuInt();
			stData.Name				= serializer.DeserializeString();
			stData.Description		= serializer.DeserializeString();
			stData.ResourceName		= serializer.DeserializeString();
			
			AddData( stData.ExplainID, stData );			
		}
		
		return true;
	}
		
	/// <summary>
	/// Builds the blob that LoadBytesTable consumes. An empty table is first filled from the XML
	/// source; if it is still empty, the method returns null rather than an empty blob.
	/// </summary>
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )
			LoadXML( m_strFileName );
		
		if( IsLoadTable() == false )
			return null;
		
		CKSerializer serializer = new CKSerializer();
		// The count goes first so the reader knows how many records follow. Records are written in
		// dictionary enumeration order.
		serializer.Serialize( m_pData.Count );
		foreach( KeyValuePair< uint, CharacterExplainInfo > item in m_pData ) 
		{
			serializer.Serialize( item.Value.ExplainID );
			serializer.Serialize( item.Value.Name );
			serializer.Serialize( item.Value.Description );
			serializer.Serialize( item.Value.ResourceName );
		}
		return serializer.ByteArray;
	}
		
	/// <summary>
	/// The first row with a given key wins and later duplicates are dropped. The error is logged
	/// only when SelectServerSetting.m_ShowLog is set.
	/// </summary>
	private void AddData( uint iKey, CharacterExplainInfo pData )
	{
		if( m_pData.ContainsKey( iKey ) == true )
		{
			if (SelectServerSetting.m_ShowLog)
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			
			return;
		}
		
		m_pData.Add( iKey, pData );
	}
	
	public override System.Collections.ICollection GetData()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
	
		return m_pData;
	}
	
	/// <summary>
	/// A missing key yields a fresh record with ID 0 and empty strings instead of null. Callers
	/// need no null check, but can only spot a miss by its ExplainID of 0.
	/// </summary>
	public CharacterExplainInfo GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		if( m_pData.ContainsKey( iKey ) == false )
			return new CharacterExplainInfo( 0u, string.Empty, string.Empty, string.Empty );
		
		return m_pData[ iKey ];
	}

	public int GetLength()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );

		int iTotalCharacterCount = 0;
		if( m_pData != null )
			iTotalCharacterCount = m_pData.Count;

		return iTotalCharacterCount;
	}

	/// <summary>
	/// Returns the key at position _index among the keys sorted ascending. Example: keys 30, 10 and
	/// 20 sort to 10, 20, 30, so _index 1 gives 20. An empty table gives 0. An _index outside
	/// 0..Count-1 makes the List indexer throw ArgumentOutOfRangeException.
	/// </summary>
	public uint GetExplainIDByIndex( int _index = 0 )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		uint uiERPID = 0;
		if( 0 < m_pData.Count )
		{
			List< uint > pItemList = getKeyList();
			uiERPID = pItemList[_index];
		}
		
		return uiERPID;
	}

	/// <summary>
	/// Copies and sorts all keys on every call, so each GetExplainIDByIndex pays for a full copy
	/// plus a sort.
	/// </summary>
	private List< uint > getKeyList()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		List< uint > pItemList = new List< uint >();
	
		if( 0 < m_pData.Count )
		{
			foreach( KeyValuePair< uint, CharacterExplainInfo > item in m_pData ) 
			{
				pItemList.Add( item.Key );
			}

			pItemList.Sort( new SortAsc() );
		}

		return pItemList;
	}
}

/// <summary>
/// Orders uint keys numerically ascending, returning -1, 0 or 1. Comparing instead of subtracting
/// keeps large values ordered correctly: 4000000000 against 1 still returns 1.
/// </summary>
internal class SortAsc: IComparer<uint>
{
#region IComparer implementation
	public int Compare (uint _a, uint _b)
	{
		int iRtn = 0;
		
		if( _a < _b )
			iRtn = -1;
		else
		if( _b < _a )
			iRtn = 1;
		
		return iRtn;
	}

	public SortAsc()
	{
	}
#endregion
}



public class XMLCharacterInfoDB : CKBaseTable
{
	/*
	<Column Name="CharacterID" DataType="int" />
    <Column Name="Type" DataType="int" />
    <Column Name="StringID_Name" DataType="int" />
    <Column Name="Active" DataType="int" />
    <Column Name="Order" DataType="int" />
    <Column Name="Ability" DataType="int" />
    <Column Name="Speed" DataType="float" />
    <Column Name="StringID_Description" DataType="int" />
    <Column Name="StringID_Gain" DataType="int" />
    <Column Name="ResourceName" DataType="vchar" />
	*/
	public enum eColumList
	{
		/// <summary>
		/// Declared in a different order from the column list above. This is harmless because only
		/// the names are used as XML column keys, never the numeric values.
		/// </summary>
		ResourceName = 0,
		StringID_Gain,
		StringID_Description,
		Ability,
		Speed,
		Order,
		StringID_Name,
		Type,
		Active,
		CharacterID
	}
		
	/// <summary>
	/// Rows keyed by CharacterID when loaded from XML, or by the key stored ahead of each record
	/// when loaded from bytes.
	/// </summary>
	private Dictionary< uint, CCharacterInfo > m_pData = new Dictionary< uint, CCharacterInfo >();
	
	public XMLCharacterInfoDB()
	{
		m_strFileName = "XMLCharacterInfoDB";
		m_strByteFileName = "ByteCharacterInfoDB";
	}
		
	public override void Initialize()
	{
		m_pData.Clear();
	}
		
	public override bool IsLoadTable()
	{
		return 0 == m_pData.Count ? ( false ) : ( true );
	}
		
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;
			
		CCharacterInfo	stData = new CCharacterInfo();
		stData.CharacterID				= GetuInt( pNode, ( eColumList.CharacterID ).ToString() );
		// Reads the Type column as an unsigned number, which CKHard.GetCharacterType maps to a
		// CharacterType.
		stData.Type						= CKHard.GetCharacterType( GetuInt( pNode, ( eColumList.Type ).ToString() ) );
		stData.NameIndex				= GetuInt( pNode, ( eColumList.StringID_Name ).ToString() );
		stData.ActiveCharacter			= GetInt( pNode, ( eColumList.Active ).ToString() );
		stData.Order					= GetInt( pNode, ( eColumList.Order ).ToString() );
		stData.abilityID				= GetuInt( pNode, ( eColumList.Ability ).ToString() );
		stData.MoveTimeByGridPerSec		= GetFloat( pNode, ( eColumList.Speed ).ToString() );
		stData.DescriptionIndex			= GetuInt( pNode, ( eColumList.StringID_Description ).ToString() );
		stData.GainIndex				= GetInt( pNode, ( eColumList.StringID_Gain ).ToString() );
		stData.ResourcePath				= GetStr( pNode, ( eColumList.ResourceName ).ToString() );
		
		AddData( stData.CharacterID, stData );
		return true;
	}
		
	/// <summary>
	/// Clears rows, then reads a count and, for each record, a key followed by the fields in the
	/// order GetBytesTable writes them. A change to one side must be mirrored on the other, or
	/// later fields are read from the wrong positions.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
			
		Initialize();
		
		CKSerializer	serializer	= new CKSerializer( pByte );
		int				iListCount	= serializer.DeserializeInt();
			
		int	iForCount = 0;
		for( ; iForCount < iListCount; ++iForCount )
		{
			// The stored key is separate from CharacterID. GetBytesTable writes the dictionary
			// key, which came from CharacterID, so the two stay equal across a round trip.
			uint			uiKey	= serializer.DeserializeuInt();
			CCharacterInfo	stData	= new CCharacterInfo();
			stData.CharacterID				= serializer.DeserializeuInt();
			stData.Type						= CKHard.GetCharacterType( serializer.DeserializeuInt() );
			stData.NameIndex				= serializer.DeserializeuInt();
			stData.ActiveCharacter			= serializer.DeserializeInt();
			stData.Order					= serializer.DeserializeInt();
			stData.abilityID				= serializer.DeserializeuInt();
			stData.MoveTimeByGridPerSec		= serializer.DeserializeFloat();
			stData.DescriptionIndex			= serializer.DeserializeuInt();
			stData.GainIndex				= serializer.DeserializeInt();
			stData.ResourcePath				= serializer.DeserializeString();
			
			AddData( uiKey, stData );			
		}
		
		return true;
	}
		
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )
			LoadXML( m_strFileName );
		
		if( IsLoadTable() == false )
			return null;
		
		CKSerializer serializer = new CKSerializer();
		serializer.Serialize( m_pData.Count );
		foreach( KeyValuePair< uint, CCharacterInfo > item in m_pData ) 
		{
			serializer.Serialize( item.Key );
			serializer.Serialize( item.Value.CharacterID );
			serializer.Serialize( (int)item.Value.Type );
			serializer.Serialize( item.Value.NameIndex );
			serializer.Serialize( item.Value.ActiveCharacter );
			serializer.Serialize( item.Value.Order );
			serializer.Serialize( item.Value.abilityID );
			serializer.Serialize( item.Value.MoveTimeByGridPerSec );
			serializer.Serialize( item.Value.DescriptionIndex );
			serializer.Serialize( item.Value.GainIndex );
			serializer.Serialize( item.Value.ResourcePath );
		}
		return serializer.ByteArray;
	}
		
	private void AddData( uint iKey, CCharacterInfo pData )
	{
		if( m_pData.ContainsKey( iKey ) == true )
		{
			if (SelectServerSetting.m_ShowLog)
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			
			return;
		}
		
		m_pData.Add( iKey, pData );
	}
	
	public override System.Collections.ICollection GetData()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
	
		return m_pData;
	}
	
	/// <summary>
	/// Unlike the explain table, a missing ID returns null (logged when m_ShowLog is set), so
	/// callers must null-check.
	/// </summary>
	public CCharacterInfo GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		if( m_pData.ContainsKey( iKey ) == false )
		{
			if (SelectServerSetting.m_ShowLog)
                Debug.LogError( string.Format( "[ChefDB] not found characterID({0})", iKey ) );
            
			return null;
		}
		
		return m_pData[ iKey ];
	}
	
	/// <summary>
	/// Scans linearly and returns the first row whose abilityID matches, or null. If several rows
	/// share an ability, the one returned depends on dictionary enumeration order, which Dictionary
	/// does not guarantee.
	/// </summary>
	public CCharacterInfo GetInfoByAbility( uint iKey )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		foreach( KeyValuePair< uint, CCharacterInfo > item in m_pData )
		{
			if( item.Value.abilityID == iKey )
				return item.Value;
		}
		
		return null;
	}
	
	/// <summary>
	/// Same scan, but both abilityID and Type must match, so two rows sharing ability 5 with
	/// different Types can be told apart.
	/// </summary>
	public CCharacterInfo GetInfoByAbilityAndType( uint iKey, Cook2.CharacterType eType )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		foreach( KeyValuePair< uint, CCharacterInfo > item in m_pData )
		{
			if( item.Value.abilityID == iKey 
				&& item.Value.Type == eType )
				return item.Value;
		}
		
		return null;
	}
	
	/// <summary>
	/// Collects every row of the given type. It returns an empty list, not null, when none match.
	/// </summary>
	public List< CCharacterInfo > GetInfoToType( Cook2.CharacterType eType )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		List< CCharacterInfo > listReturn = new List< CCharacterInfo >();
		foreach( KeyValuePair< uint, CCharacterInfo > item in m_pData )
		{
			if( !item.Value.Type.Equals( eType ) )
				continue;

			listReturn.Add( item.Value );
		}
		
		return listReturn;
	}
}




/// <summary>
/// One chef row. specialty is converted from a stored int by CKHard.GetPlantationTag on both load
/// paths.
/// </summary>
public class ChefAbilityData
{
	public uint 			id;
	public PlantationTag	specialty;
	public uint				personalityID;
	public uint				talentID;
	public uint				EntryType;
	public uint				EntryValue;
	public uint				EntryLevel;
}

public class XMLChefInfoDB : CKBaseTable
{
	/*
<Column Name="ChefID" DataType="int" />
    <Column Name="Specialty" DataType="int" />
    <Column Name="Personality" DataType="int" />
    <Column Name="Talent" DataType="int" />
    <Column Name="EntryType" DataType="int" />
    <Column Name="EntryValue" DataType="int" />
    <Column Name="EntryLevel" DataType="int" />

	*/
	public enum eColumList
	{
		ChefID = 0,
		Specialty,
		Personality,
		Talent,
		EntryType,
		EntryValue,
		EntryLevel
	}
		
	/// <summary>
	/// Rows keyed by ChefID, or by the stored key for byte loads.
	/// </summary>
	private Dictionary< uint, ChefAbilityData > m_pData = new Dictionary< uint, ChefAbilityData >();
	
	public XMLChefInfoDB()
	{
		m_strFileName = "XMLChefInfoDB";
		m_strByteFileName = "ByteChefInfoDB";
	}
		
	public override void Initialize()
	{
		m_pData.Clear();
	}
		
	public override bool IsLoadTable()
	{
		return 0 == m_pData.Count ? ( false ) : ( true );
	}
		
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;
			
		ChefAbilityData	stData = new ChefAbilityData();
		stData.id					= GetuInt( pNode, ( eColumList.ChefID ).ToString() );
		stData.specialty			= CKHard.GetPlantationTag( GetInt( pNode, ( eColumList.Specialty ).ToString() ) );
		stData.personalityID		= GetuInt( pNode, ( eColumList.Personality ).ToString() );
		stData.talentID				= GetuInt( pNode, ( eColumList.Talent ).ToString() );
		stData.EntryType			= GetuInt( pNode, ( eColumList.EntryType ).ToString() );
		stData.EntryValue			= GetuInt( pNode, ( eColumList.EntryValue ).ToString() );
		stData.EntryLevel			= GetuInt( pNode, ( eColumList.EntryLevel ).ToString() );
		
		AddData( stData.id, stData );
		return true;
	}
		
	/// <summary>
	/// Reads a count, then for each record a key and seven fields. specialty is read as an int,
	/// matching the int cast in GetBytesTable.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
			
		Initialize();
		
		CKSerializer	serializer	= new CKSerializer( pByte );
		int				iListCount	= serializer.DeserializeInt();
			
		int	iForCount = 0;
		for( ; iForCount < iListCount; ++iForCount )
		{
			uint				uiKey	= serializer.DeserializeuInt();
			ChefAbilityData	stData	= new ChefAbilityData();
			stData.id					= serializer.DeserializeuInt();
			stData.specialty			= CKHard.GetPlantationTag( serializer.DeserializeInt() );
			stData.personalityID		= serializer.DeserializeuInt();
			stData.talentID				= serializer.DeserializeuInt();
			stData.EntryType			= serializer.DeserializeuInt();
			stData.EntryValue			= serializer.DeserializeuInt();
			stData.EntryLevel			= serializer.DeserializeuInt();
			
			AddData( uiKey, stData );			
		}
		
		return true;
	}
		
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )
			LoadXML( m_strFileName );
		
		if( IsLoadTable() == false )
			return null;
		
		CKSerializer serializer = new CKSerializer();
		serializer.Serialize( m_pData.Count );
		foreach( KeyValuePair< uint, ChefAbilityData > item in m_pData ) 
		{
			serializer.Serialize( item.Key );
			serializer.Serialize( item.Value.id );
			serializer.Serialize( (int)item.Value.specialty );
			serializer.Serialize( item.Value.personalityID );
			serializer.Serialize( item.Value.talentID );
			serializer.Serialize( item.Value.EntryType );
			serializer.Serialize( item.Value.EntryValue );
			serializer.Serialize( item.Value.EntryLevel );
		}
		return serializer.ByteArray;
	}
		
	private void AddData( uint iKey, ChefAbilityData pData )
	{
		if( m_pData.ContainsKey( iKey ) == true )
		{
			if (SelectServerSetting.m_ShowLog)
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			
			return;
		}
		
		m_pData.Add( iKey, pData );
	}
	
	public override System.Collections.ICollection GetData()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
	
		return m_pData;
	}
	
	/// <summary>
	/// A missing ID returns a new ChefAbilityData with every field at its default (zero), not null.
	/// </summary>
	public ChefAbilityData GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		if( m_pData.ContainsKey( iKey ) == false )
			return new ChefAbilityData();
		
		return m_pData[ iKey ];
	}
}




/// <summary>
/// One chef level row. nextLevelExp holds the LevelExp column.
/// </summary>
public class ChefLevelData
{
	public int level;
	public int nextLevelExp;
	public int harvestBonus;
	public float talentRareRate;
}

public class XMLChefLevelInfoDB : CKBaseTable
{
	/*
	<Column Name="ChefLevel" DataType="int" />
    <Column Name="LevelExp" DataType="int" />
    <Column Name="HarvestBonus" DataType="int" />
    <Column Name="Talent_RareRate" DataType="float" />
	*/
	public enum eColumList
	{
		ChefLevel = 0,
		LevelExp,
		HarvestBonus,
		Talent_RareRate
	}
		
	/// <summary>
	/// Keyed by the int ChefLevel column, so lookups use the level number directly; for example,
	/// GetInfo(3) fetches level 3.
	/// </summary>
	private Dictionary< int, ChefLevelData > m_pData = new Dictionary< int, ChefLevelData >();
	
	public XMLChefLevelInfoDB()
	{
		m_strFileName = "XMLChefLevelInfoDB";
		m_strByteFileName = "ByteChefLevelInfoDB";
	}
		
	public override void Initialize()
	{
		m_pData.Clear();
	}
		
	public override bool IsLoadTable()
	{
		return 0 == m_pData.Count ? ( false ) : ( true );
	}
		
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;
			
		ChefLevelData	stData = new ChefLevelData();
		stData.level					= GetInt( pNode, ( eColumList.ChefLevel ).ToString() );
		stData.nextLevelExp				= GetInt( pNode, ( eColumList.LevelExp ).ToString() );
		stData.harvestBonus				= GetInt( pNode, ( eColumList.HarvestBonus ).ToString() );
		stData.talentRareRate			= GetFloat( pNode, ( eColumList.Talent_RareRate ).ToString() );
		
		AddData( stData.level, stData );
		return true;
	}
		
	/// <summary>
	/// The key and level are read separately. On a round trip, both come from the same level value.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
			
		Initialize();
		
		CKSerializer	serializer	= new CKSerializer( pByte );
		int				iListCount	= serializer.DeserializeInt();
			
		int	iForCount = 0;
		for( ; iForCount < iListCount; ++iForCount )
		{
			int				iKey	= serializer.DeserializeInt();
			ChefLevelData	stData	= new ChefLevelData();
			stData.level				= serializer.DeserializeInt();
			stData.nextLevelExp			= serializer.DeserializeInt();
			stData.harvestBonus			= serializer.DeserializeInt();
			stData.talentRareRate		= serializer.DeserializeFloat();
			
			AddData( iKey, stData );			
		}
		
		return true;
	}
		
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )
			LoadXML( m_strFileName );
		
		if( IsLoadTable() == false )
			return null;
		
		CKSerializer serializer = new CKSerializer();
		serializer.Serialize( m_pData.Count );
		foreach( KeyValuePair< int, ChefLevelData > item in m_pData ) 
		{
			serializer.Serialize( item.Key );
			serializer.Serialize( item.Value.level );
			serializer.Serialize( item.Value.nextLevelExp );
			serializer.Serialize( item.Value.harvestBonus );
			serializer.Serialize( item.Value.talentRareRate );
		}
		return serializer.ByteArray;
	}
		
	private void AddData( int iKey, ChefLevelData pData )
	{
		if( m_pData.ContainsKey( iKey ) == true )
		{
			if (SelectServerSetting.m_ShowLog)
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			
			return;
		}
		
		m_pData.Add( iKey, pData );
	}
	
	public override System.Collections.ICollection GetData()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
	
		return m_pData;
	}
	
	/// <summary>
	/// A missing level returns a blank record, so nextLevelExp and harvestBonus read as 0 and
	/// talentRareRate as 0.0.
	/// </summary>
	public ChefLevelData GetInfo( int iKey )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		if( m_pData.ContainsKey( iKey ) == false )
			return new ChefLevelData();
		
		return m_pData[ iKey ];
	}
}


/// <summary>
/// Single-column table that holds Coin values as a list in load order, with no key and no duplicate
/// check.
/// </summary>
public class XMLChefMealCostInfoDB : CKBaseTable
{
	public enum eColumList
	{
		Coin = 0
	}

	/// <summary>
	/// Price returned by GetChefMealCost when no rows exist even after trying the byte load.
	/// </summary>
	public const int DEFAULT_CHEF_MEAL_PRICE = 2000;
		
	private List< int > m_pData = new List< int >();
	
	public XMLChefMealCostInfoDB()
	{
		m_strFileName = "XMLChefMealCostInfoDB";
		m_strByteFileName = "ByteChefMealCostInfoDB";
	}
		
	public override void Initialize()
	{
		m_pData.Clear();
	}
		
	public override bool IsLoadTable()
	{
		return 0 == m_pData.Count ? ( false ) : ( true );
	}
		
	/// <summary>
	/// Appends one Coin value per XML node and keeps duplicates.
	/// </summary>
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;

		m_pData.Add( GetInt( pNode, ( eColumList.Coin ).ToString() ) );
		return true;
	}
		
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
			
		Initialize();
		
		CKSerializer	serializer	= new CKSerializer( pByte );
		int				iListCount	= serializer.DeserializeInt();
			
		int	iForCount = 0;
		for( ; iForCount < iListCount; ++iForCount )
		{
			m_pData.Add( serializer.DeserializeInt() );
		}
		
		return true;
	}
		
	/// <summary>
	/// Writes the count, then each Coin value in list order. LoadBytesTable restores the same
	/// order, so the last value used by GetChefMealCost survives a round trip.
	/// </summary>
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )
			LoadXML( m_strFileName );
		
		if( IsLoadTable() == false )
			return null;
		
		CKSerializer serializer = new CKSerializer();
		serializer.Serialize( m_pData.Count );
		foreach( int item in m_pData ) 
		{
			serializer.Serialize( item );
		}
		return serializer.ByteArray;
	}
	
	public override System.Collections.ICollection GetData()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
	
		return m_pData;
	}
	
	/// <summary>
	/// Returns the last value loaded, not the first or the largest: with Coin rows 1000 then 1500
	/// it gives 1500. If the table is still empty after the load attempt, it gives
	/// DEFAULT_CHEF_MEAL_PRICE (2000).
	/// </summary>
	public int GetChefMealCost()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		if( m_pData.Count == 0 )
			return DEFAULT_CHEF_MEAL_PRICE;
		
		return m_pData[ m_pData.Count-1 ];
	}	
}


/// <summary>
/// One personality row. nameStringID and descriptionStringID hold the StringID_Name and
/// StringID_Description column values.
/// </summary>
public class ChefPersonalityData
{
	public uint		id;
	public int		expressSpecial;
	public float	expressRatio;
	public float	applyTime;
	public float	applyQuantity;
	public float	applyExp;
	public int		addTool;
	public uint	nameStringID;
	public uint	descriptionStringID;
	public string	resourceName;
}


/// <summary>
/// Table of personality rows keyed by the Personality column. It follows the same load, serialize
/// and lookup pattern as the other dictionary-backed tables here.
/// </summary>
public class XMLChefPersonalityInfoDB : CKBaseTable
{
	public enum eColumList
	{
		Personality = 0,
		ExpressSpecial,
		ExpressRatio,
		Apply_Time,
		Apply_Quantity,
		Apply_Exp,
		Add_Tool,
		StringID_Name,
		StringID_Description,
		ResourceName
	}
		
	private Dictionary< uint, ChefPersonalityData > m_pData = new Dictionary< uint, ChefPersonalityData >();
	
	public XMLChefPersonalityInfoDB()
	{
		m_strFileName = "XMLChefPersonalityInfoDB";
		m_strByteFileName = "ByteChefPersonalityInfoDB";
	}
		
	public override void Initialize()
	{
		m_pData.Clear();
	}
		
	public override bool IsLoadTable()
	{
		return 0 == m_pData.Count ? ( false ) : ( true );
	}
		
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null )
			return false;
			
		ChefPersonalityData	stData = new ChefPersonalityData();
		stData.id					= GetuInt( pNode, ( eColumList.Personality ).ToString() );
		stData.expressSpecial		= GetInt( pNode, ( eColumList.ExpressSpecial ).ToString() );
		stData.expressRatio			= GetFloat( pNode, ( eColumList.ExpressRatio ).ToString() );
		stData.applyTime			= GetFloat( pNode, ( eColumList.Apply_Time ).ToString() );
		stData.applyQuantity		= GetFloat( pNode, ( eColumList.Apply_Quantity ).ToString() );
		stData.applyExp				= GetFloat( pNode, ( eColumList.Apply_Exp ).ToString() );
		stData.addTool				= GetInt( pNode, ( eColumList.Add_Tool ).ToString() );
		stData.nameStringID			= GetuInt( pNode, ( eColumList.StringID_Name ).ToString() );
		stData.descriptionStringID	= GetuInt( pNode, ( eColumList.StringID_Description ).ToString() );
		stData.resourceName			= GetStr( pNode, ( eColumList.ResourceName ).ToString() );
		
		AddData( stData.id, stData );
		return true;
	}
		
	/// <summary>
	/// Reads a count, then for each record a key and ten fields in the order GetBytesTable writes
	/// them. The int, float and string fields must stay in matching positions on both sides.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null )
			return false;
			
		Initialize();
		
		CKSerializer	serializer	= new CKSerializer( pByte );
		int				iListCount	= serializer.DeserializeInt();
		
		int	iForCount = 0;
		for( ; iForCount < iListCount; ++iForCount )
		{
			uint				uiKey	= serializer.DeserializeuInt();
			ChefPersonalityData	stData	= new ChefPersonalityData();
			stData.id					= serializer.DeserializeuInt();
			stData.expressSpecial 		= serializer.DeserializeInt();
			stData.expressRatio			= serializer.DeserializeFloat();
			stData.applyTime			= serializer.DeserializeFloat();
			stData.applyQuantity		= serializer.DeserializeFloat();
			stData.applyExp				= serializer.DeserializeFloat();
			stData.addTool				= serializer.DeserializeInt();
			stData.nameStringID			= serializer.DeserializeuInt();
			stData.descriptionStringID	= serializer.DeserializeuInt();
			stData.resourceName			= serializer.DeserializeString();
			
			AddData( uiKey, stData );			
		}
		
		return true;
	}
		
	public override byte[] GetBytesTable()
	{
		if( IsLoadTable() == false )
			LoadXML( m_strFileName );
		
		if( IsLoadTable() == false )
			return null;
		
		CKSerializer serializer = new CKSerializer();
		serializer.Serialize( m_pData.Count );
		foreach( KeyValuePair< uint, ChefPersonalityData > item in m_pData ) 
		{
			serializer.Serialize( item.Key );
			serializer.Serialize( item.Value.id );
			serializer.Serialize( item.Value.expressSpecial );
			serializer.Serialize( item.Value.expressRatio );
			serializer.Serialize( item.Value.applyTime );
			serializer.Serialize( item.Value.applyQuantity );
			serializer.Serialize( item.Value.applyExp );
			serializer.Serialize( item.Value.addTool );
			serializer.Serialize( item.Value.nameStringID );
			serializer.Serialize( item.Value.descriptionStringID );
			serializer.Serialize( item.Value.resourceName );
		}
		return serializer.ByteArray;
	}
		
	private void AddData( uint iKey, ChefPersonalityData pData )
	{
		if( m_pData.ContainsKey( iKey ) == true )
		{
			if (SelectServerSetting.m_ShowLog)
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			
			return;
		}
		
		m_pData.Add( iKey, pData );
	}
	
	public override System.Collections.ICollection GetData()
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
	
		return m_pData;
	}
	
	/// <summary>
	/// A missing ID returns a blank record with zero numbers and a null resourceName.
	/// </summary>
	public ChefPersonalityData GetInfo( uint iKey )
	{
		if( IsLoadTable() == false )
			LoadBytes( m_strByteFileName );
		
		if( m_pData.ContainsKey( iKey ) == false )
			return new ChefPersonalityData();
		
		return m_pData[ iKey ];
	}
}



/// <summary>
/// Talent row: a PlantationTag specialty plus harvest IDs, a chance value, name and description
/// string IDs, and a resource name.
/// </summary>
public class ChefTalentData
{
	public uint 			id;
	public PlantationTag	specialty;	
	public int				harvestNormalID;
	public int				harvestRareID;
	public int				chanceValue;
	public uint				nameStringID;
	public uint				descriptionStringID;
	public string			resourceName;
}
