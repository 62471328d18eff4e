using System;
using System.Collections.Generic;

//==============================================
// comment : 로딩 진행 상황 (Single.Data.Loader)
//           CKDataManager 가 로딩 목록을 넣고 항목이 끝날 때마다 Done 을 부른다.
//==============================================
public class CKLoader
{
    public class Item
    {
        public CKBaseData   m_pData;
        public CKLoadData   m_pLoadData;
        public bool         m_bDone;
    }

    private List<Item> m_pItemList = new List<Item>();
    private Dictionary<eDataType, bool> m_dicLoaded = new Dictionary<eDataType, bool>();
    private bool m_bStarted = false;
    private int m_iDoneCount = 0;

    public void Start(List<Item> pItemList)
    {
        m_pItemList     = pItemList;
        m_iDoneCount    = 0;
        m_bStarted      = true;

        for (int i = 0; i < m_pItemList.Count; ++i)
        {
            m_dicLoaded[m_pItemList[i].m_pLoadData.m_eDataType] = false;
        }
    }

    public void Done(Item pItem)
    {
        if (null == pItem || pItem.m_bDone)
            return;

        pItem.m_bDone = true;
        ++m_iDoneCount;

        eDataType eType = pItem.m_pLoadData.m_eDataType;
        if (false == m_pItemList.Exists(p => p.m_pLoadData.m_eDataType == eType && false == p.m_bDone))
        {
            m_dicLoaded[eType] = true;
        }
    }

    public int GetTotalCount()
    {
        return m_pItemList.Count;
    }

    public int GetDoneCount()
    {
        return m_iDoneCount;
    }

    public bool IsDone()
    {
        return m_bStarted && m_iDoneCount >= m_pItemList.Count;
    }

    /// <summary>진행률 (0 ~ 100), 로딩을 시작한 적이 없으면 0</summary>
    public float GetLoadPrograss()
    {
        if (false == m_bStarted)
            return 0.0f;

        if (0 == m_pItemList.Count)
            return 100.0f;

        return CKMath.Divide(m_iDoneCount * 100.0f, m_pItemList.Count);
    }

    /// <summary>해당 종류의 데이터가 모두 로딩되었는가</summary>
    public bool IsLoadDone(eDataType eType)
    {
        bool bLoaded = false;
        m_dicLoaded.TryGetValue(eType, out bLoaded);
        return bLoaded;
    }

    public CKLoadEvent CreateEvent(string strName = "", eLoadErrorCode eErrorCode = eLoadErrorCode.None)
    {
        return new CKLoadEvent(GetTotalCount(), GetDoneCount(), strName, eErrorCode);
    }
}
