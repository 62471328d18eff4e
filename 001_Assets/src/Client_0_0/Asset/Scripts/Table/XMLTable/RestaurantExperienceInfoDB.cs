/*
 * Maps restaurant levels to experience values, keyed by level. Rows come from XML or a
 * count-prefixed byte stream, and every accessor loads the byte file first while the dictionary is
 * empty. GetMaxLevel reports the number of rows rather than the largest level key. GetVersion
 * returns the base table's m_Version after that lazy load has been attempted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System;

public class RestaurantExperienceData {
    public int    level;
    public int    exp;

}


public class XMLRestaurantExperienceInfoDB : CKBaseTable 
{
    public enum eColumList : int
    {
        Level = 0,
        Experience = 1,
    };

    /// <summary>
    /// Keyed by level, so a repeated level keeps only its first row.
    /// </summary>
    private Dictionary < int, RestaurantExperienceData > m_pData = new Dictionary< int, RestaurantExperienceData >();

    public XMLRestaurantExperienceInfoDB()
    {
        m_strFileName        = "XMLRestaurantExperienceInfoDB";
        m_strByteFileName    = "ByteRestaurantExperienceInfoDB";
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

        RestaurantExperienceData pData = new RestaurantExperienceData();

        pData.level = GetInt( pNode, eColumList.Level.ToString() );
        pData.exp = GetInt( pNode, eColumList.Experience.ToString() );

        AddData( pData.level, pData );
        return true;
    }

    /// <summary>
    /// Reads an int count, then the key, the level and the experience for each entry. The
    /// dictionary is cleared before reading.
    /// </summary>
    public override bool? LoadBytesTable( byte[] pByte )
    {
        if( pByte == null ) return false;

        Initialize();
        CKSerializer pSer = new CKSerializer( pByte );

        int iListCount = pSer.DeserializeInt();
        for( int i = 0; i < iListCount; ++i ) {
            int iKey = pSer.DeserializeInt();
            RestaurantExperienceData pData = new RestaurantExperienceData();

            pData.level = pSer.DeserializeInt();
            pData.exp = pSer.DeserializeInt();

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
        foreach( KeyValuePair< int, RestaurantExperienceData > pair in m_pData ) {
            pSer.Serialize( pair.Key );
            pSer.Serialize( pair.Value.level );
            pSer.Serialize( pair.Value.exp );
        }

        return pSer.ByteArray;
    }

    void AddData( int iKey, RestaurantExperienceData pData )
    {
        if( m_pData.ContainsKey( iKey ) ) {
            if( SelectServerSetting.m_ShowLog )
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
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
    /// Returns the row count, which equals the highest level only if the levels run from 1 with no
    /// gaps. For example, rows for levels 1 to 30 give 30, but levels 1, 2 and 5 give 3.
    /// </summary>
    public int GetMaxLevel()
    {
        if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
        return m_pData.Count;
    }


    /// <summary>
    /// Triggers the lazy byte load before reading m_Version, a field of the base class, so the
    /// value is read after the table has tried to load.
    /// </summary>
    public string GetVersion()
    {
        if ( !IsLoadTable() ) LoadBytes( m_strByteFileName );
        return m_Version;
    }
}
