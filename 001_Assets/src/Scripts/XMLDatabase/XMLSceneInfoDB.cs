using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using UnityEngine;


// XML의 정보를 관리하는 클래스
public class XMLSceneInfoDB : CKBaseTable
{
    // 현재 이 XML에서 로드한 데이터의 컨테이너
    private Dictionary<uint, TutorialDialogueInfo> m_pData = new Dictionary<uint, TutorialDialogueInfo>();

    // XML 생성자에서 로드할 xml, byte 파일 이름을 지정 해 줍니다.
    public XMLSceneInfoDB()
    {
        // XML 파일 이름을 지정 합니다.
        m_strFileName = "XMLSceneInfoDB";
        // ByteXML 파일 이름 지정 합니다.
        m_strByteFileName = "ByteSceneInfoDB";
    }

    // 멤버 초기화
    public override void Initialize()
    {
        m_pData.Clear();
    }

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
        TutorialDialogueInfo pData = new TutorialDialogueInfo();
        // SceneID is only the dictionary key. TutorialDialogueInfo has no field for it, so it is
        // kept only through the key written in GetBytesTable.
        uint Key = GetuInt(pNode, eColumList.SceneID.ToString());
        pData.ChapterId = GetInt(pNode, eColumList.TutorialID.ToString());
        pData.DialogueId = GetInt(pNode, eColumList.Chapter.ToString());
        pData.ActorType = GetInt(pNode, eColumList.ActorType.ToString());
        pData.ActorDirection = GetInt(pNode, eColumList.ActorDirection.ToString());
        pData.StringId = GetuInt(pNode, eColumList.StringID_Script.ToString());
        AddData(Key, pData);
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
        // Layout is an Int32 count, then per row the key, ChapterId, DialogueId, ActorType,
        // ActorDirection and StringId, matching GetBytesTable.
        int Count = cKSerializer.DeserializeInt();
        for (int i = 0; i < Count; ++i)
        {
            uint Key = cKSerializer.DeserializeuInt();
            TutorialDialogueInfo pData = new TutorialDialogueInfo();
            pData.ChapterId = cKSerializer.DeserializeInt();
            pData.DialogueId = cKSerializer.DeserializeInt();
            pData.ActorType = cKSerializer.DeserializeInt();
            pData.ActorDirection = cKSerializer.DeserializeInt();
            pData.StringId = cKSerializer.DeserializeuInt();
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
        foreach (KeyValuePair<uint, TutorialDialogueInfo> Pair in m_pData)
        {
            cKSerializer.Serialize(Pair.Key);
            cKSerializer.Serialize(Pair.Value.ChapterId);
            cKSerializer.Serialize(Pair.Value.DialogueId);
            cKSerializer.Serialize(Pair.Value.ActorType);
            cKSerializer.Serialize(Pair.Value.ActorDirection);
            cKSerializer.Serialize(Pair.Value.StringId);
        }
        return cKSerializer.ByteArray;
    }

    // 데이터를 넣을 때 중복체크 부분
    void AddData(uint iKey, TutorialDialogueInfo pData)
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
    /// Returns every line whose ChapterId and DialogueId both match, or an empty list when none do.
    /// Lines come in dictionary enumeration order, not sorted by SceneID.
    /// </summary>
    public List<ActorDialogueInfo> GetInfo(int chapterId, int dialogueId)
    {
        // 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        List<ActorDialogueInfo> itemList = new List<ActorDialogueInfo>();

        if (null == m_pData) return itemList;
            foreach (var item in m_pData.Values)
            {
            if (item.ChapterId != chapterId) continue;
            if (item.DialogueId != dialogueId) continue;
            {
                ActorDialogueInfo temp = new ActorDialogueInfo();
                temp.ActorType = item.ActorType;
                temp.ActorDirection = item.ActorDirection;
                // Text is resolved through Single.Table.GetString on each call rather than stored
                // in this table.
                temp.Dialogue = Single.Table.GetString(item.StringId);
                itemList.Add(temp);
            }
        }

        return itemList;
    }

    // 테이블 컬럼 enum
    public enum eColumList
    {
        /// <summary>
        /// Names are used as XML column names through ToString(), so renaming one breaks reading
        /// that column.
        /// </summary>
        SceneID,
        TutorialID,
        Chapter,
        ActorType,
        ActorDirection,
        StringID_Script,
    }
}
