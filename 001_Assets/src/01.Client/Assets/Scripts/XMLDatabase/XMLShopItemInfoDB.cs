using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;

// XML의 정보를 관리하는 클래스
public class XMLShopItemInfoDB : CKBaseTable
{
    // 현재 이 XML에서 로드한 데이터의 컨테이너
    private Dictionary<UInt32, ShopItemInfo> m_pData = new Dictionary<UInt32, ShopItemInfo>();

    // XML 생성자에서 로드할 xml, byte 파일 이름을 지정 해 줍니다.
    public XMLShopItemInfoDB()
    {
        // XML 파일 이름을 지정 합니다.
        m_strFileName = "XMLShopItemInfoDB";
        // ByteXML 파일 이름 지정 합니다.
        m_strByteFileName = "ByteShopItemInfoDB";
    }

    // 멤버 초기화
    public override void Initialize()
    {
        m_pData.Clear();
    }

    /// <summary>
    /// An empty dictionary counts as not loaded, so an empty table is reloaded on every getter
    /// call.
    /// </summary>
    public override bool IsLoadTable()
    {
        return (0 == m_pData.Count) ? false : true;
    }

    // XML을 로드 할 때 XMLTable 한 줄 lodXML() 에서 호출 함.
    public override Nullable<bool> LoadXMLTable(XmlNode pNode)
    {
        // 잘못된 node를 읽은 상황
        if (null == pNode)
        {
            return new Nullable<bool>(false);
        }

        // Rows from XML are keyed by ID, so the stored key equals ID.
        ShopItemInfo pData = new ShopItemInfo();
        pData.ID = GetuInt(pNode, eColumList.ItemID.ToString());
        pData.NameIndex = GetuInt(pNode, eColumList.NameString.ToString());
        pData.ResourcePath = GetStr(pNode, eColumList.IconFile.ToString());
        AddData(pData.ID, pData);

        return new Nullable<bool>(true);
    }

    // byte file 로드 할 떄 byte 한 줄마다 Serialize 호출 함.
    public override Nullable<bool> LoadBytesTable(byte[] pByte)
    {
        // 잘못된 node를 읽은 상황
        if (null == pByte)
        {
            return new Nullable<bool>(false);
        }

        // Clearing first makes a reload replace the table rather than skip every row as a
        // duplicate.
        Initialize();
        CKSerializer cKSerializer = new CKSerializer(pByte);
        // Layout is an Int32 count, then per row the key, ID, NameIndex and ResourcePath. This
        // must stay in step with GetBytesTable.
        Int32 Count = cKSerializer.DeserializeInt();
        for (Int32 i = 0; i < Count; ++i)
        {
            UInt32 Key = cKSerializer.DeserializeuInt();
            ShopItemInfo pData = new ShopItemInfo();
            pData.ID = cKSerializer.DeserializeuInt();
            pData.NameIndex = cKSerializer.DeserializeuInt();
            pData.ResourcePath = cKSerializer.DeserializeString();
            AddData(Key, pData);
        }
        return new Nullable<bool>(true);
    }

    // xml 로드 후 BGIXmlLoader에서 바이트로 변환 할 때
    public override byte[] GetBytesTable()
    {
        // 로드 하지 않았으면 로드 한 다음 데이타 넘겨준다. 한 개도 없으면 null
        if (false == IsLoadTable())
        {
            LoadXML(m_strFileName);
        }
        if (false == IsLoadTable())
        {
            return null;
        }
        CKSerializer cKSerializer = new CKSerializer();
        cKSerializer.Serialize(m_pData.Count);
        foreach (KeyValuePair<UInt32, ShopItemInfo> Pair in m_pData)
        {
            cKSerializer.Serialize(Pair.Key);
            cKSerializer.Serialize(Pair.Value.ID);
            cKSerializer.Serialize(Pair.Value.NameIndex);
            cKSerializer.Serialize(Pair.Value.ResourcePath);
        }
        return cKSerializer.ByteArray;
    }

    // 데이터를 넣을 때 중복체크 부분
    public void AddData(UInt32 iKey, ShopItemInfo pData)
    {
        // 중복 체크
        if (m_pData.ContainsKey(iKey))
        {
            if (SelectServerSetting.m_ShowLog == true)
            {
                Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
            }
            return;
        }
        m_pData.Add(iKey, pData);
    }

    // 현재 데이타 ICollection return
    public override ICollection GetData()
    {
        // 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }
        return m_pData;
    }

    /// <summary>
    /// Returns the live dictionary; edits by the caller change the table.
    /// </summary>
    public Dictionary<UInt32, ShopItemInfo> GetContainer()
    {
        // 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }
        return m_pData;
    }

    public ShopItemInfo GetInfo(UInt32 iKey)
    {
        // 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        if (false == m_pData.ContainsKey(iKey))
        {
            // A missing key gives null.
            return null;
        }

        return m_pData[iKey];
    }

    // 테이블 컬럼 enum
    public enum eColumList
    {
        /// <summary>
        /// Names are used as XML column names through ToString(), so renaming one breaks that
        /// column.
        /// </summary>
        ItemID, NameString, IconFile,
    }
}
