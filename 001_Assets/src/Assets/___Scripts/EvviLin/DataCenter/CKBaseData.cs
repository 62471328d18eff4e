using System;
using System.Collections.Generic;

//==============================================
// comment : 데이터 매니저(Single.Data)가 관리하는 데이터의 기반 클래스
//           씬 이동 전 GetLoadList(씬) 의 항목마다 Load 를 호출하며,
//           Load 는 항목마다 pDone 을 한 번 호출해야 한다 (바로 또는 나중에).
//==============================================
public abstract class CKBaseData : Cook2.MVC.IModel
{
    /// <summary>데이터 매니저에 등록될 때</summary>
    public virtual void OnInitialize()
    {
    }

    /// <summary>데이터 매니저가 정리될 때</summary>
    public virtual void OnFinalize()
    {
    }

    /// <summary>매 프레임</summary>
    public virtual void FrameMove()
    {
    }

    /// <summary>씬 이동 전에 로딩할 목록 (key: 로딩 이름)</summary>
    public abstract Dictionary<string, CKLoadData> GetLoadList(eSceneType eType);

    /// <summary>패치할 목록 (key: 패치 이름)</summary>
    public abstract Dictionary<string, CKLoadData> GetPatchList();

    /// <summary>한 항목 로딩: 시작 시 pStart, 끝나면 pDone(이름, 결과)</summary>
    public abstract void Load(CKLoadData pInfo, Action<string, CKLoadStartInfo> pStart, Action<string/*strLoadData*/, CKLoadEndInfo/*pResult*/> pDone);

    /// <summary>한 항목 패치: 기본은 받을 것이 없으므로 바로 완료</summary>
    public virtual void Patch(CKLoadData pInfo, Action<string, CKLoadStartInfo> pStart, Action<string/*strLoadData*/, CKLoadEndInfo/*pResult*/> pDone)
    {
        if (null != pStart)
            pStart(pInfo.m_strName, new CKLoadStartInfo(pInfo));

        if (null != pDone)
            pDone(pInfo.m_strName, new CKLoadEndInfo(pInfo));
    }
}
