using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//==============================================
// comment : 데이터 매니저 (Single.Data)
//           테이블(CKTableData), 유저(CKUserData), 서버(CKServerData) 데이터를 가지고
//           씬 이동 전 각 데이터의 로딩 목록을 차례로 로딩한다.
//==============================================
public class CKDataManager : CKSingleton<CKDataManager>
{
    public CKTableData  TableData   { get; private set; }
    public CKUserData   User        { get; private set; }
    public CKServerData ServerData  { get; private set; }
    public CKLoader     Loader      { get; private set; }

    private List<CKBaseData> m_pDataList = new List<CKBaseData>();
    private Coroutine m_pLoadRoutine = null;

    public override void OnInitialize()
    {
        SetDontDestroy();

        Loader      = new CKLoader();
        TableData   = new CKTableData();
        User        = new CKUserData();
        ServerData  = new CKServerData();

        // 로딩 순서 : 테이블 -> 유저 -> 서버
        m_pDataList.Add(TableData);
        m_pDataList.Add(User);
        m_pDataList.Add(ServerData);

        for (int i = 0; i < m_pDataList.Count; ++i)
        {
            m_pDataList[i].OnInitialize();
        }
    }

    public override void OnFinalize()
    {
        for (int i = 0; i < m_pDataList.Count; ++i)
        {
            m_pDataList[i].OnFinalize();
        }

        m_pDataList.Clear();
    }

    private void Update()
    {
        for (int i = 0; i < m_pDataList.Count; ++i)
        {
            m_pDataList[i].FrameMove();
        }
    }

    /// <summary>
    /// 씬에 필요한 데이터 로딩
    /// </summary>
    /// <param name="eType">이동할 씬</param>
    /// <param name="pComplete">모두 끝났을 때 (CKLoadEvent)</param>
    /// <param name="pPrograss">항목이 끝날 때마다 (CKLoadEvent)</param>
    /// <param name="pError">실패했을 때 (CKLoadEvent.m_eErrorCode), 통신 실패면 로딩은 멈춘다</param>
    public void Load(eSceneType eType, EventHandler pComplete, EventHandler pPrograss, EventHandler pError)
    {
        List<CKLoader.Item> pItemList = new List<CKLoader.Item>();
        for (int i = 0; i < m_pDataList.Count; ++i)
        {
            Dictionary<string, CKLoadData> pList = m_pDataList[i].GetLoadList(eType);
            if (null == pList)
                continue;

            foreach (CKLoadData pLoadData in pList.Values)
            {
                pItemList.Add(new CKLoader.Item { m_pData = m_pDataList[i], m_pLoadData = pLoadData });
            }
        }

        StartLoad(pItemList, false, pComplete, pPrograss, pError);
    }

    /// <summary>
    /// 패치 (각 데이터의 패치 목록)
    /// </summary>
    public void Patch(EventHandler pComplete, EventHandler pPrograss, EventHandler pError)
    {
        List<CKLoader.Item> pItemList = new List<CKLoader.Item>();
        for (int i = 0; i < m_pDataList.Count; ++i)
        {
            Dictionary<string, CKLoadData> pList = m_pDataList[i].GetPatchList();
            if (null == pList)
                continue;

            foreach (CKLoadData pLoadData in pList.Values)
            {
                pItemList.Add(new CKLoader.Item { m_pData = m_pDataList[i], m_pLoadData = pLoadData });
            }
        }

        StartLoad(pItemList, true, pComplete, pPrograss, pError);
    }

    public bool IsLoadDone(eDataType eType)
    {
        if (eDataType.LocalTable == eType && TableData.IsAllLoad())
            return true;

        return Loader.IsLoadDone(eType);
    }

    private void StartLoad(List<CKLoader.Item> pItemList, bool bPatch, EventHandler pComplete, EventHandler pPrograss, EventHandler pError)
    {
        if (null != m_pLoadRoutine)
        {
            StopCoroutine(m_pLoadRoutine);
            m_pLoadRoutine = null;
        }

        Loader.Start(pItemList);
        m_pLoadRoutine = StartCoroutine(LoadCo(pItemList, bPatch, pComplete, pPrograss, pError));
    }

    private IEnumerator LoadCo(List<CKLoader.Item> pItemList, bool bPatch, EventHandler pComplete, EventHandler pPrograss, EventHandler pError)
    {
        // 로딩은 다음 프레임부터
        yield return null;

        for (int i = 0; i < pItemList.Count; ++i)
        {
            CKLoader.Item pItem = pItemList[i];
            CKLoadEndInfo pResult = null;

            Action<string, CKLoadEndInfo> pDone = (strName, pEndInfo) =>
            {
                if (null == pResult)
                    pResult = (null != pEndInfo) ? pEndInfo : new CKLoadEndInfo(pItem.m_pLoadData);
            };

            if (bPatch)
                pItem.m_pData.Patch(pItem.m_pLoadData, null, pDone);
            else
                pItem.m_pData.Load(pItem.m_pLoadData, null, pDone);

            // 바로 끝나지 않은 항목은 끝날 때까지 기다린다
            while (null == pResult)
            {
                yield return null;
            }

            if (false == pResult.IsSuccess)
            {
                Debug.LogWarningFormat("Load Error : {0} ({1}) {2}", pItem.m_pLoadData.m_strName, pResult.m_eErrorCode, pResult.m_strError);

                // 통신 실패는 로딩을 멈춘다 (받는 쪽이 다시 Load), 로컬 파일 실패는 알리고 계속
                bool bStop = eLoadErrorCode.Common_WWW == pResult.m_eErrorCode;
                if (bStop)
                    m_pLoadRoutine = null;

                if (null != pError)
                    pError(this, Loader.CreateEvent(pItem.m_pLoadData.m_strName, pResult.m_eErrorCode));

                if (bStop)
                    yield break;
            }

            Loader.Done(pItem);

            if (null != pPrograss)
                pPrograss(this, Loader.CreateEvent(pItem.m_pLoadData.m_strName));
        }

        m_pLoadRoutine = null;

        if (null != pComplete)
            pComplete(this, Loader.CreateEvent());
    }
}
