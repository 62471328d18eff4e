/*
 * Stores recipe themes keyed by their unsigned theme id, each with a name and an icon resource.
 * Rows come from XML or a count-prefixed byte stream and share the lazy byte load used by the
 * other accessors. The uint keys match the List<uint> of theme ids that RecipeData.HasTheme
 * checks.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System;
using Cook2;

/// <summary>
/// One theme row. Resource holds the value of the IconFile column.
/// </summary>
public class RecipeThemeData {
    public uint Id;
    public string Name;
    public string Resource;

}


public class XMLRecipeThemeInfoDB : CKBaseTable
{
	public enum eColumList : int
	{
		RecipeThemeID = 0,
		NameString,
		IconFile,
	};

	private Dictionary < uint, RecipeThemeData > m_pData = new Dictionary< uint, RecipeThemeData >();

	public XMLRecipeThemeInfoDB()
	{
		m_strFileName		= "XMLRecipeThemeInfoDB";
		m_strByteFileName	= "ByteRecipeThemeInfoDB";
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

        RecipeThemeData pData = new RecipeThemeData();

		pData.Id = GetuInt( pNode, eColumList.RecipeThemeID.ToString() );
		pData.Name = GetStr( pNode, eColumList.NameString.ToString() );
		// The IconFile column is stored in Resource, so code reading the icon must use that field.
		pData.Resource = GetStr( pNode, eColumList.IconFile.ToString() );

		AddData( pData.Id, pData );
		return true;
	}

	/// <summary>
	/// Reads an int count, then the unsigned key, the id, the name and the resource for each entry.
	/// The dictionary is cleared before reading.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null ) return false;

		Initialize();
		CKSerializer pSer = new CKSerializer( pByte );

		int iListCount = pSer.DeserializeInt();
		for( int i = 0; i < iListCount; ++i ) {
			uint iKey = pSer.DeserializeuInt();
            RecipeThemeData pData = new RecipeThemeData();

			pData.Id = pSer.DeserializeuInt();
			pData.Name = pSer.DeserializeString();
			pData.Resource = pSer.DeserializeString();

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
        foreach (KeyValuePair<uint, RecipeThemeData> pair in m_pData)
        {
            pSer.Serialize(pair.Key);
			pSer.Serialize( pair.Value.Id );
			pSer.Serialize( pair.Value.Name );
			pSer.Serialize( pair.Value.Resource );
		}

		return pSer.ByteArray;
	}

	void AddData( uint iKey, RecipeThemeData pData )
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

	public Dictionary<uint, RecipeThemeData> GetContainer()
	{
		if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
		return m_pData;
	}

    /// <summary>
    /// A missing id returns a new RecipeThemeData whose Id is 0 and whose strings are null, not
    /// null itself.
    /// </summary>
    public RecipeThemeData GetInfo(uint iKey)
    {
        if (!IsLoadTable()) LoadBytes(m_strByteFileName);
        if (!m_pData.ContainsKey(iKey)) return new RecipeThemeData();

        return m_pData[iKey];
    }
}
