using System.Collections.Generic;
using UnityEngine;
using Cook2;
using Cook2.Town;
using Cook2Network;
using GameProtocol;

//==============================================
// comment : 게임 진행 정보 (Single.GameInfo)
//           자동 로그인, 타운 입력 무시, 농장 상태 대사 표시 여부 등
//==============================================
public class CKGameInfo : CKSingleton<CKGameInfo>
{
    /// <summary>다음 로그인 씬에서 버튼 없이 로그인</summary>
    public bool m_bAutoLogin = false;

    /// <summary>셰프 숨김</summary>
    public bool HideChef = false;

    private bool m_bIgnoreTownInput = false;
    private Dictionary<PlantationTag, PlantationState> m_dicPlantationState = new Dictionary<PlantationTag, PlantationState>();

    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
        m_dicPlantationState.Clear();
    }

    /// <summary>멀티 터치 사용 여부</summary>
    public static void SetMultiTouchState(bool bEnable)
    {
        Input.multiTouchEnabled = bEnable;
    }

    /// <summary>타운 입력 무시 (대화창, 버튼 누르는 중)</summary>
    public void SetIgnoreTownInputEvent(bool bIgnore)
    {
        m_bIgnoreTownInput = bIgnore;
    }

    public bool IsIgnoreTownInput()
    {
        return m_bIgnoreTownInput;
    }

    /// <summary>마지막으로 대사를 보여준 농장 상태</summary>
    public PlantationState GetPlantationState(PlantationTag eType)
    {
        PlantationState eState;
        if (m_dicPlantationState.TryGetValue(eType, out eState))
            return eState;

        return PlantationState.None;
    }

    public void SetPlantationState(PlantationTag eType, PlantationState eState)
    {
        m_dicPlantationState[eType] = eState;
    }

    /// <summary>에디터 모드 (터치 대신 마우스) : 기기에서는 아님</summary>
    public bool IsEditorMode()
    {
        return Application.isEditor;
    }
}
