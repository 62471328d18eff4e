/*
 * Loads a pair of float durations from XML or from a byte blob and serves them as a single record
 * at key 0. The XML path always uses key 0, so only the first row survives. The byte path keys
 * rows 0, 1, 2 and so on by position, and GetInfo reads only key 0. GetBytesTable writes a count
 * and then the two floats per row with no key, which is why LoadBytesTable builds keys from its
 * loop counter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FishingValidTimeInfo
{
    public FishingValidTimeInfo() { }

    public float FishingValidTime { get; set; }
    public float NoneFishingValidTime { get; set; }
}

public class XMLValidTimeInfoDB : CKBaseTable
{
    public enum eColumList
    {
        Fishing_ValidTime                  ,
        NoneFishing_ValidTime              ,
    }
    
    /// <summary>
    /// Keys are row positions, not values taken from the data.
    /// </summary>
    private Dictionary<int, FishingValidTimeInfo> m_pData = new Dictionary<int, FishingValidTimeInfo>();

    public XMLValidTimeInfoDB()
    {
        m_strFileName = "XMLValidTimeInfoDB";
        m_strByteFileName = "ByteValidTimeInfoDB";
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

        FishingValidTimeInfo pData = new FishingValidTimeInfo();

        pData.FishingValidTime            = base.GetFloat( pNode , eColumList.Fishing_ValidTime              .ToString() );
        pData.NoneFishingValidTime        = base.GetFloat( pNode , eColumList.NoneFishing_ValidTime          .ToString() );
        

        // The key is fixed at 0, so a second XML row collides and AddData drops it. The table
        // therefore holds at most one row from XML.
        AddData( 0, pData );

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

        // Clearing first makes a byte load replace anything loaded earlier.
        Initialize();

        CKSerializer serializer = new CKSerializer( pByte );
        int dataCount = serializer.DeserializeInt();
        for( int cnt = 0; cnt < dataCount; ++cnt )
        {
            FishingValidTimeInfo data   = new FishingValidTimeInfo();
            data.FishingValidTime       = serializer.DeserializeFloat();
            data.NoneFishingValidTime   = serializer.DeserializeFloat();

            // The loop index becomes the key; for example, a blob with count 2 yields keys 0 and
            // 1. This matches the key-less layout that GetBytesTable writes.
            AddData( cnt, data );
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
        // No key is written, so the reader relies on order alone: the count, then each row's two
        // floats.
        serializer.Serialize( m_pData.Count );
        foreach( KeyValuePair<int, FishingValidTimeInfo> data in m_pData )
        {
            serializer.Serialize( data.Value.FishingValidTime );
            serializer.Serialize( data.Value.NoneFishingValidTime );
        }

        return serializer.ByteArray;
    }

    /// <summary>
    /// The first record for a key wins and later ones are ignored. The duplicate is logged only
    /// when SelectServerSetting.m_ShowLog is on.
    /// </summary>
    public void AddData( int iKey, FishingValidTimeInfo pData )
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

    public Dictionary< int, FishingValidTimeInfo > GetContainer()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }
        return m_pData;
    }

    /// <summary>
    /// Returns the record at key 0, which is the first XML row or the first blob entry. Returns
    /// null when the table is still empty after the load attempt.
    /// </summary>
    public FishingValidTimeInfo GetInfo()
    {
        if( false == IsLoadTable() )
        {
            LoadBytes( m_strByteFileName );
        }

        if( false == m_pData.ContainsKey( 0 ) )
        {
            return null;
        }

        return m_pData[0];
    }
}
