/*
 * Holds a table of URL records keyed by the text of their Provision_1URL column. The records load
 * either one XML node at a time or all at once from a serialized byte blob. GetBytesTable fills
 * the table from XML if it is empty and then writes the byte layout that LoadBytesTable reads
 * back: an int count, then for each record a string key and eight strings in a fixed order. Every
 * reader treats an empty dictionary as not loaded and first calls LoadBytes on the byte file, so
 * any accessor may trigger a load. When two records share a key, the first one stays and later
 * ones are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class XMLUrlInfoDB : CKBaseTable
{
    /// <summary>
    /// Each member's ToString is used as the XML column name, so renaming a member changes which
    /// column is read.
    /// </summary>
    public enum eColumList
    {
		Provision_1URL			            ,
        Stroke							    ,
        StrokeFriends			            ,
		Shop_2URL				            ,
		Shop_3URL				            ,
        FAQURL				                ,
		SerialURL				            ,
        ChatURL				                ,
    }

    /// <summary>
    /// Both load paths fill this store. An empty store means the table is not loaded.
    /// </summary>
    private Dictionary<string, URLInfo> m_pData = new Dictionary<string, URLInfo>();
    public XMLUrlInfoDB()
    {
        m_strFileName = "XMLUrlInfoDB";
        m_strByteFileName = "ByteUrlInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    public override bool IsLoadTable()
    {
        // An empty table counts as unloaded, so a source with no rows makes every accessor retry
        // the load on each call.
        return ( 0 == m_pData.Count ) ? false : true;
    }

    public override bool? LoadXMLTable( System.Xml.XmlNode pNode )
    {
        if( null == pNode )
        {
            return false;
        }

        URLInfo pData = new URLInfo();

		// Fields are paired with columns by these lines, not by matching names: the Stroke column
		// fills m_URLProvision2 and the StrokeFriends column fills m_URLShop1.
		pData.m_URLProvision1		= base.GetStr( pNode ,	eColumList.Provision_1URL	.ToString() );
        pData.m_URLProvision2		= base.GetStr( pNode ,	eColumList.Stroke	        .ToString() );
        pData.m_URLShop1			= base.GetStr( pNode ,	eColumList.StrokeFriends	.ToString() );
		pData.m_URLShop2			= base.GetStr( pNode ,	eColumList.Shop_2URL        .ToString() );
        pData.m_URLShop3			= base.GetStr( pNode ,	eColumList.Shop_3URL	    .ToString() );
        pData.m_URLFAQ			    = base.GetStr( pNode ,	eColumList.FAQURL	        .ToString() );
        pData.m_URLSerial			= base.GetStr( pNode ,	eColumList.SerialURL	    .ToString() );
        pData.m_URLChat			    = base.GetStr( pNode ,	eColumList.ChatURL	        .ToString() );

        // The first URL doubles as the key, so when two rows have the same Provision_1URL text
        // only the first is kept.
        AddData( pData.m_URLProvision1 , pData );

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

        // Clearing first makes a byte load replace anything loaded earlier instead of merging with
        // it.
        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            // The key is read before the fields because GetBytesTable writes it first. The eight
            // strings that follow must stay in the same order as the writes in GetBytesTable.
            string key = serializer.DeserializeString();

            URLInfo pData   = new URLInfo();
            pData.m_URLProvision1   = serializer.DeserializeString();
            pData.m_URLProvision2   = serializer.DeserializeString();
            pData.m_URLShop1        = serializer.DeserializeString();
            pData.m_URLShop2        = serializer.DeserializeString();
            pData.m_URLShop3        = serializer.DeserializeString();
            pData.m_URLFAQ          = serializer.DeserializeString();
            pData.m_URLSerial       = serializer.DeserializeString();
            pData.m_URLChat         = serializer.DeserializeString();
            
            AddData( key, pData );
        }
        return true;
    }

    /// <summary>
    /// make byte
    /// </summary>
    public override byte[] GetBytesTable()
    {
        // Builds the table from XML when nothing is loaded. The second check returns null if the
        // XML also gave no rows.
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
        // The layout is the entry count, then for each entry its key followed by the eight URLs.
        // LoadBytesTable depends on this exact order.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<string, URLInfo> data in m_pData )
        {
            serializer.Serialize(data.Key);

            serializer.Serialize(data.Value.m_URLProvision1);
            serializer.Serialize(data.Value.m_URLProvision2);
            serializer.Serialize(data.Value.m_URLShop1);
            serializer.Serialize(data.Value.m_URLShop2);
            serializer.Serialize(data.Value.m_URLShop3);
            serializer.Serialize(data.Value.m_URLFAQ);
            serializer.Serialize(data.Value.m_URLSerial);
            serializer.Serialize(data.Value.m_URLChat);
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// Keeps the first record for a key and ignores any repeat. An error is logged for the repeat
    /// only when SelectServerSetting.m_ShowLog is on.
    /// </summary>
    private void AddData( string iKey, URLInfo pData )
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

    /// <summary>
    /// Returns whichever record the dictionary enumerates first, or null when nothing could be
    /// loaded. The loop returns on its first pass, so a table with several rows still yields only
    /// one.
    /// </summary>
    public URLInfo GetInfo()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        if( null != m_pData && 0 < m_pData.Count )
        {
            foreach( URLInfo data in m_pData.Values )
            {
                return data;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the table's own dictionary rather than a copy, so changes made by a caller show up
    /// in every later lookup.
    /// </summary>
    public Dictionary< string, URLInfo > GetContainer()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        return m_pData;
    }
}
