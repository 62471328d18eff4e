using System;
using System.Collections.Generic;

//==============================================
// comment : 서버 데이터 (Single.Data.ServerData)
//           로그인 씬에서 레스토랑으로 가는 로딩 때 로그인과 유저 정보 요청을 한다.
//           (WebManager 가 "user data load complete" 를 보내면 완료, 그 사이 통신이 실패하면 Common_WWW : 로딩 씬이 경고와 재시도)
//==============================================
public class CKServerData : CKBaseData
{
    public const string LOAD_LOGIN = "Login";
    public const string LOAD_TOWN = "Town";

    private CKLoadData m_pLoadingInfo = null;
    private Action<string, CKLoadEndInfo> m_pDone = null;

    public override Dictionary<string, CKLoadData> GetLoadList(eSceneType eType)
    {
        Dictionary<string, CKLoadData> pList = new Dictionary<string, CKLoadData>();

        if (eSceneType.Restaurant == eType && Single.Scene.IsLoadingToLoginFromRestaurant() && false == Single.Web.LoginFinish)
        {
            pList.Add(LOAD_LOGIN, new CKLoadData(eDataType.ServerData, LOAD_LOGIN));
        }

        // 마을로 갈 때 : 마을 데이터 (재료, 도구, 농장) 요청
        if (eSceneType.Town == eType)
        {
            pList.Add(LOAD_TOWN, new CKLoadData(eDataType.ServerData, LOAD_TOWN));
        }

        return pList;
    }

    public override Dictionary<string, CKLoadData> GetPatchList()
    {
        return new Dictionary<string, CKLoadData>();
    }

    public override void Load(CKLoadData pInfo, Action<string, CKLoadStartInfo> pStart, Action<string, CKLoadEndInfo> pDone)
    {
        if (null != pStart)
            pStart(pInfo.m_strName, new CKLoadStartInfo(pInfo));

        m_pLoadingInfo  = pInfo;
        m_pDone         = pDone;
        WebManager.WWWError = false;

        if (LOAD_TOWN == pInfo.m_strName)
        {
            Single.Web.GetLoadTown(delegate (GameProtocol.RES_LOADTOWN_DATA result)
            {
                new CKGoodsUpdater().TownData(result);

                // 마을의 오브젝트 인벤토리 (삐요 상점에서 팔 수 있는 보관 중인 오브젝트) : 유저의 오브젝트 인벤토리에서
                Single.User.m_pTownCobjectInven.Clear();
                foreach (Cook2.UserObjectInvenInfo pObject in Single.User.m_dicObjectInfo.Values)
                    Single.User.m_pTownCobjectInven.Add(new Cook2.Town.CobjectModel(pObject.ObjectUniqueID, pObject.ObjectID));

                // 마을의 요리사 목록 (농장에서 일할 요리사)
                Single.Web.GetChefList(delegate (GameProtocol.Res_GetChefList chefs)
                {
                    Single.User.m_pTownChefInven.Clear();
                    for (int i = 0; i < chefs.ChefInfoList.Count; ++i)
                        Single.User.m_pTownChefInven.AddChef(new Cook2.ChefModel(chefs.ChefInfoList[i]));

                    Done(eLoadErrorCode.None);
                });
            });
            return;
        }

        if (LOAD_LOGIN != pInfo.m_strName)
        {
            Done(eLoadErrorCode.Common_NotFound);
            return;
        }

        Single.Web.RemoveEventListener(BaseEvent.USER_DATA_LOAD_COMPLETE, OnEventToUserDataLoadComplete);
        Single.Web.AddEventListener(BaseEvent.USER_DATA_LOAD_COMPLETE, OnEventToUserDataLoadComplete);
        Single.Web.RequestAuthToken();
    }

    public override void FrameMove()
    {
        if (null != m_pDone && WebManager.WWWError)
        {
            Single.Web.RemoveEventListener(BaseEvent.USER_DATA_LOAD_COMPLETE, OnEventToUserDataLoadComplete);
            Done(eLoadErrorCode.Common_WWW);
        }
    }

    private void OnEventToUserDataLoadComplete(BaseEvent pEvent)
    {
        Single.Web.RemoveEventListener(BaseEvent.USER_DATA_LOAD_COMPLETE, OnEventToUserDataLoadComplete);
        Done(eLoadErrorCode.None);
    }

    private void Done(eLoadErrorCode eErrorCode)
    {
        CKLoadData pInfo = m_pLoadingInfo;
        Action<string, CKLoadEndInfo> pDone = m_pDone;
        m_pLoadingInfo  = null;
        m_pDone         = null;

        if (null != pInfo && null != pDone)
            pDone(pInfo.m_strName, new CKLoadEndInfo(pInfo, eErrorCode));
    }

    /// <summary>서버 통신 중 표시 닫기</summary>
    public void CloseNetLoading()
    {
        if (CKGlobalUIManager.IsExists)
        {
            Single.UIGlobal.CloseNetLoading(null);
        }
    }
}
