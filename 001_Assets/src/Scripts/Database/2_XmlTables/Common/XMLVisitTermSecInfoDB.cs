/*
 * Stores a set of visit-term strings in which each value is also its own key, loaded from XML rows
 * or from a byte blob. GetBytesTable writes a count, then a key and a value for each entry, and
 * LoadBytesTable clears the table and reads those pairs back. The readers all load lazily: GetInfo
 * looks up by string, GetContainer returns the dictionary, and GetFirstTimeInfo returns whichever
 * entry is enumerated first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CVisitTermSecData
{
    /// <summary>
    /// The value is kept as raw text; nothing here parses it as a number.
    /// </summary>
    public string m_VisitTermSec;
}

public class XMLVisitTermSecInfoDB : CKBaseTable
{
    public enum eColumList
    {
        VisitTermSec   ,
    }

    private Dictionary<string, CVisitTermSecData> m_pData = new Dictionary<string, CVisitTermSecData>();
    public XMLVisitTermSecInfoDB()
    {
        m_strFileName = "XMLVisitTermSecInfoDB";
        m_strByteFileName = "ByteVisitTermSecInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }   

    public override bool IsLoadTable()
    {
        return ( 0 == m_pData.Count ) ? false : true;
    }

    public override bool? LoadXMLTable( System.Xml.XmlNode pNode )
    {
        if( null == pNode )
        {
            return false;
        }

        CVisitTermSecData pData = new CVisitTermSecData();
        pData.m_VisitTermSec = base.GetStr( pNode , eColumList.VisitTermSec.ToString() );       
        // The value is its own key, so two rows with the same text collapse into one entry.
        AddData( pData.m_VisitTermSec , pData );

        return true;
    }

    /// <summary>
    /// parse
    /// </summary>
    /// <param name="pByte">byte data</param>
    public override bool? LoadBytesTable( byte[] pByte )
    {
        if( null == pByte )
        {
            return false;
        }

        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            // The key is read separately before the value. For tables built from XML the two
            // strings are equal.
            string key = serializer.DeserializeString();

            CVisitTermSecData pData   = new CVisitTermSecData();
            pData.m_VisitTermSec      = serializer.DeserializeString();
            AddData( key, pData );
        }
        return true;
    }

    /// <summary>
    /// make byte
    /// </summary>
    public override byte[] GetBytesTable()
    {
        if( false == IsLoadTable() )
        {
            LoadXML( m_strFileName );
        }

        //check
        if( false == IsLoadTable() )
        {
            return null;
        }

        CKSerializer serializer = new CKSerializer();
        // The layout is the count, then for each entry the key string and the value string.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<string, CVisitTermSecData> data in m_pData )
        {
            serializer.Serialize( data.Key );
            serializer.Serialize( data.Value.m_VisitTermSec );
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// Keeps the first entry for a key. The duplicate is logged only when
    /// SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( string iKey, CVisitTermSecData pData )
    {
        if( true == m_pData.ContainsKey( iKey ) )
        {
            if( true == SelectServerSetting.m_ShowLog )
            {
                Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})" , this.m_strFileName, iKey ) );
            }
            return;
        }

        m_pData.Add( iKey, pData );
    }

    public override System.Collections.ICollection GetData()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        return m_pData;
    }

    public CVisitTermSecData GetInfo( string iKey )
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        if( false == m_pData.ContainsKey( iKey ) )
        {
            // A missing key returns a new object whose m_VisitTermSec is null, rather than
            // returning null itself. The object is not stored in the table.
            return new CVisitTermSecData();
        }

        return m_pData[iKey];
    }

    public Dictionary< string, CVisitTermSecData > GetContainer()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        // Returns the table's own dictionary, so changes made by a caller affect later lookups.
        return m_pData;
    }

    public CVisitTermSecData GetFirstTimeInfo()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        // Returns the entry the dictionary enumerates first, or null when the table is empty after
        // the load attempt. The loop returns on its first pass.
        if( null != m_pData && 0 < m_pData.Count )
        {
            foreach( CVisitTermSecData data in m_pData.Values )
            {
                return data;
            }
        }

        return null;
    }
}
