using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using Cook2Network;

public class OrcaManager : CKSingleton<OrcaManager>
{
    #region variables
    #if UNITY_ANDROID
    private readonly string CLIENT_ID = "YOUR_ORCA_CLIENT_ID";
    private readonly string APP_ID = "YOUR_ORCA_APP_ID";
    #elif UNITY_IOS
    private readonly string CLIENT_ID = "YOUR_ORCA_IOS_CLIENT_ID";
    private readonly string APP_ID = "YOUR_ORCA_IOS_APP_ID";
    #endif

    bool InitComplete = false;
    private readonly string PLAYER_PREF_KEY = "FirstRun";

	private OrcaStack History = new OrcaStack(10);

    public static OrcaSceneType currentType = OrcaSceneType.None;
    #endregion

    #region properties
    #endregion

    #region methods

    public override void OnInitialize()
    {
        SetDontDestroy();

		History.Clear();
        currentType = OrcaSceneType.None;

		if (!SelectServerSetting.m_EnableOrca)
			return;

        if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.onCurtainDownStart != null && Single.UIGlobal.m_pGlobalCanvas.onCurtainUpComplete != null)
        {
            Single.UIGlobal.m_pGlobalCanvas.onCurtainDownStart.AddListener(OnStartCurtainDown);
            Single.UIGlobal.m_pGlobalCanvas.onCurtainUpComplete.AddListener(OnCompleteCurtainUp);
        }
    }

    public override void OnFinalize()
    {
        Pause();
        HideFloatIcon();
        
		History.Clear();
        currentType = OrcaSceneType.None;

		if (!SelectServerSetting.m_EnableOrca)
			return;

        if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.onCurtainDownStart != null && Single.UIGlobal.m_pGlobalCanvas.onCurtainUpComplete != null)
        {
            Single.UIGlobal.m_pGlobalCanvas.onCurtainDownStart.RemoveListener(OnStartCurtainDown);
            Single.UIGlobal.m_pGlobalCanvas.onCurtainUpComplete.RemoveListener(OnCompleteCurtainUp);
        }
    }

    /// <summary>
    /// AOS 전용 Function ! 
    /// 호출 위치는 ISManager 
    /// Single.Orca.Configure(); 예제 코드 참고 할 것.
    /// </summary>
    public void Configure()
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;

        if (InitComplete)
            return;

        if (IsFirst())
        { 
            Orca.ConfigureFirstStart(CLIENT_ID, APP_ID);
        }
        else
        {
            Orca.Configure(CLIENT_ID,APP_ID);
        }

        CKPlayerPrefs.SetInt(PLAYER_PREF_KEY, 1);
        InitComplete = true;

        Orca.SetCallbackObjectName("OrcaManager");
    }
    
    bool IsFirst()
    {
        return CKPlayerPrefs.GetInt(PLAYER_PREF_KEY, 0) == 0;
    }

    //Pause application & Stop ORCA session
    public void Pause()
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;
        Orca.Pause();
    }


    //Resume applicatiton & Resume ORCA Session
    public void Resume()
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;
        Orca.Resume();
    }

    void OnApplicationPause(bool pauseStatus)
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;
        if (pauseStatus)
        {
            Pause();
        }
        else
        {
            Resume();
        }
    }

    void OnApplicationQuit()
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;
        Pause();
    }

    #region FloatIcon

    /// <summary>
    /// ShowFloatIcon, CommonMenuBarPanel.cs 에서 호출
    /// </summary>
    public void ShowFloatIcon(string key)
    {
        if (!SelectServerSetting.m_EnableOrca)
            return;

		if (key == "PleasureCapturePanel")
			return;

        OrcaSceneType sceneId = GetSceneType(key);

		if (key == "CommonView_DialogueWindow")
		{
			Single.Coroutine.WaitTime(() => { ShowFloatIcon(sceneId); History.Push(sceneId); }, 0.5f);
		}
		else
		{
			ShowFloatIcon(sceneId);
			History.Push(sceneId);
		}
    }


	/// <summary>
	/// 내부 Private source 용 ShowFloatIcon, 별도 json 예외 로직 없음
	/// </summary>
	void ShowFloatIcon(OrcaSceneType sceneId)
	{
		if ( !SelectServerSetting.m_EnableOrca )
			return;

        OrcaTable table = Single.Table.GetOrcaTableData((uint)sceneId);

        if (!CheckShow(table))
        {
            HideFloatIcon();
            Log("Hide " + sceneId.ToString());
            return;
        }

        currentType = sceneId;

        ShowFloatIcon(table);
        Log("Show " + sceneId.ToString());
    }


    /// <summary>
    /// 씬 씬에 진입 할 때 ShowFloatIcon(보여줘야 할 씬) 메서드를 호출하는 구조이나 
    /// 예외적으로 씬에서 모달창이 뜰 경우 Rollback 처리
    /// </summary>
    public void RollBack()
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;
        History.Pop();
        OrcaSceneType sceneId = History.Peek();
        ShowFloatIcon(sceneId);
    }

    bool CheckShow(OrcaTable table)
    {
        if (table == null)
            return false;

        if (!table.m_active)
            return false;

        if (Single.User.Level < table.m_startLevel || Single.User.Level > table.m_endLevel)
            return false;

        return true;
    }

    OrcaSceneType GetSceneType(string sceneName)
    {
        string sceneTypeString = sceneName;

        if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.User.m_eCurFloor == CobjectLocation.BFloor1)
        {
            if (sceneName.Equals(CobjectLocation.BFloor1.ToString()))
            {
                sceneTypeString = sceneName;
            }
            else
            {
                sceneTypeString = Single.User.m_eCurFloor + "_" + sceneName;
            }
        }

        System.Array arr = System.Enum.GetValues(typeof(OrcaSceneType));

        foreach (var item in arr)
        {
            if (item.ToString() == sceneTypeString)
                return (OrcaSceneType)item;
        }

        return OrcaSceneType.None;
    }

    #region private methods

    void ShowFloatIcon(OrcaTable table)
    {
        Vector2 pos = new Vector2((Camera.main.pixelWidth * table.m_x) + 1f, (Camera.main.pixelHeight * table.m_y) + 1f);

        Orca.ShowFloatIcon(table.m_pageID, "0|0", string.Empty, string.Empty, string.Empty, string.Empty,
            (int)pos.x, (int)pos.y);
    }
    #endregion

    #region HideFloatIcon

    void HideFloatIcon()
    {
        Orca.ShowFloatIcon(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
    }
    #endregion

    #region Clear

    public void Clear()
    {
		if ( !SelectServerSetting.m_EnableOrca )
			return;
        HideFloatIcon();
		History.Clear();
        currentType = OrcaSceneType.None;
    }

    void OnStartCurtainDown()
    {
        Clear();
    }

    void OnCompleteCurtainUp(string scene)
    {
        if(string.IsNullOrEmpty(scene))
            return;

        ShowFloatIcon(scene);
    }
    #endregion

    #endregion

    #endregion

    #region callback
    private void Log(string message)
    {
    }

    /// <summary>
    /// ORCA 설문 팝업(설문 참여|설문 닫기) 클릭 콜백 메소드
    /// </summary>
    /// <param name="param">{0:참여|1:닫기}[+| pageID]</param>
    void OnOrcaCallback(string param)
    {
		if ( SelectServerSetting.m_ShowLog )
		{
			Debug.Log("test orca param =  " + param);
        	Debug.Log("test orca currentType =  " + (int)currentType);
		}

        NSetQuestData orcaQuest = new NSetQuestData();
        orcaQuest.QuestType = (int)eQuestType.ORCA;
        orcaQuest.ReferenceId = (int)currentType;

        Single.User.AddQuestDataInfo(orcaQuest);
    }  
    #endregion
}

public class OrcaStack
{
    /// <summary>
    /// 스택의 최대 갯수를 정합니다.
    /// </summary>
    private readonly int capacity;

    /// <summary>
    /// SceneType을 저장하는 리스트
    /// </summary>
    private List<OrcaSceneType> list = new List<OrcaSceneType>();

    public OrcaStack(int capacity)
    {
        this.capacity = capacity;
    }

    public int Count
    {
        get { return list.Count; }
    }

    /// <summary>
    /// 가장 최근에 쌓인 데이터를 반환 합니다
    /// 맨앞(top)의 데이터 반환
    /// </summary>
    public OrcaSceneType Pop()
    {
        if (Count <= 0)
            return 0;

        OrcaSceneType result = list[0];

        // rollback
        if (Count > 1)
        {
            list.RemoveAt(0);
        }

        return result;
    }

    /// <summary>
    /// 맨앞(top)에 아이템 추가
    /// </summary>
    public void Push(OrcaSceneType type)
    {
        if (type != OrcaSceneType.None)
            list.Remove(type);

        list.Insert(0, type);

        if (Count > capacity)
        {
            list.RemoveAt(list.Count - 1);
        }
    }

    /// <summary>
    /// 맨 앞의 아이템(top) 반환 - 제거되지 않습니다
    /// </summary>
    public OrcaSceneType Peek()
    {
        if (Count <= 0)
            return 0;

        return list[0];
    }

    /// <summary>
    /// 모든 아이템 제거
    /// </summary>
    public void Clear()
    {
        list.Clear();
    }
}
