using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using System;

//==============================================
// comment : 패치씬 ui 관리, 로딩씬을 대체(툴팅 제외), 로딩바로 진행률 표시
//==============================================
[RequireComponent(typeof(Canvas))]
public class CKPatchSceneUIManager : CKSingleton<CKPatchSceneUIManager> {
    #region Inspector 변수
    public GameObject m_pProgress;

    /// <summary>슬라이더 게이지</summary>
    public Slider m_pSlider;

    /// <summary>로딩 화면 하단 코멘트</summary>
    public Text m_pDescription;

    /// <summary>강제 패치 스파인</summary>
    public SpineUI SpineUI_Stensil;

    /// <summary>패치 정보 패널</summary>
    public PatchInfoPanel Panel_PatchInfo;
    #endregion

    #region Override Method and Delegate
    /// <summary>
    /// 초기화
    /// </summary>
    public override void OnInitialize()
    {
        // Starts with the patch info panel closed and an empty, hidden gauge.
        if (Panel_PatchInfo != null)
            Panel_PatchInfo.ForcedClose(true);

        SetLoadingGauge(0.0f);
        SetActiveToLoadingGauge(false);
    }

    /// <summary>
    /// 정리
    /// </summary>
    public override void OnFinalize()
    {

    }
    #endregion

    #region Public Method
    /// <summary>
    /// 로딩 바 확성화/비활성화 처리
    /// </summary>
    /// <param name="bIsActive">확성화 플래그</param>
    public void SetActiveToLoadingGauge(bool bIsActive)
    {
        if (null == m_pProgress)
            return;

        // Compares against activeInHierarchy, so an inactive parent makes SetActive(true) run on
        // every call.
        if (bIsActive == m_pProgress.activeInHierarchy)
            return;

        m_pProgress.SetActive(bIsActive);
    }

    /// <summary>
    /// 로딩 게이지 설정
    /// </summary>
    /// <param name="fPercent">퍼센트량</param>
    public void SetLoadingGauge(float fPercent)
    {
        if (null == m_pSlider)
            return;

        m_pSlider.value = fPercent;
    }

    /// <summary>
    /// 로딩 텍스트 설정
    /// </summary>
    /// <param name="strMsg">로딩 msg 내용</param>
    public void SetLoadingText(string strMsg)
    {
        if (null != m_pDescription)
        {
            // Shows the table string followed by the message in parentheses, e.g. "<text>(3 /
            // 10)".
            m_pDescription.text = string.Format("{0}({1})", Single.Table.GetString(1010128u), strMsg );
        }

        if(null == SpineUI_Stensil)
            return;

        SkeletonGraphic SpineGraphic = SpineUI_Stensil.GetSkeletonGraphic();
        if( null != SpineGraphic)
        {
            // Restarts the loop only when the state text is not already "fl_loop", so repeated
            // progress updates do not reset it.
            if (null == SpineGraphic.AnimationState || (null != SpineGraphic.AnimationState && "fl_loop" != SpineGraphic.AnimationState.ToString() ) )
            {
                SpineGraphic.Initialize(true);
                SpineGraphic.AnimationState.SetAnimation(0/*TRACK_INDEX*/, "fl_loop", true);
            }
        }
    }


    /// <summary>
    /// 패치의 진행 상황 처리 이벤트
    /// </summary>
    /// <param name="pSender">전송 받는 객체</param>
    /// <param name="vArgs">전송 받는 데이터</param>
    public void OnEventToPrograss(object pSender, System.EventArgs vArgs)
    {
        CKLoadEvent pEvent = Single.Event.GetArgs<CKLoadEvent>(vArgs);

        if (pEvent == null)
            return;

        SetActiveToLoadingGauge(true);
        // Shows Value2 over Value1, e.g. "3 / 10" when Value2 is 3 and Value1 is 10.
        SetLoadingText(string.Format("{0} / {1}", pEvent.m_pCount.Value2, pEvent.m_pCount.Value1));
        // The percentage is scaled to the slider's value, e.g. 45 becomes 0.45.
        SetLoadingGauge(CKMath.Divide(pEvent.m_fPercent, 100f));
    }

    /// <summary>
    /// 패치의 진행이 끝났을 때
    /// </summary>
    /// <param name="pSender">전송 받는 객체</param>
    /// <param name="vArgs">전송 받는 데이터</param>
    public void OnEventToComplate(object pSender, System.EventArgs vArgs)
    {
        CKLoadEvent pEvent = Single.Event.GetArgs<CKLoadEvent>(vArgs);

        if (pEvent == null)
            return;

        SetActiveToLoadingGauge(true);
        SetLoadingText(string.Format("{0} / {1}", pEvent.m_pCount.Value2, pEvent.m_pCount.Value1));
        SetLoadingGauge(1f);
    }

    public void OpenPatchInfoPanel(System.Action _onClose)
    {
        // Ignored while the panel is open, so the _onClose passed by a second call is never
        // registered.
        if(Panel_PatchInfo != null && IsOpenPatchInfoPanel() == false)
        {
            Panel_PatchInfo.BringIn(_onClose);
        }
    }

    public void ClosePatchInfoPanel()
    {
        if(Panel_PatchInfo != null && IsOpenPatchInfoPanel() == true)
        {
            Panel_PatchInfo.Dismiss();
        }
    }

    public bool IsOpenPatchInfoPanel()
    {
        return Panel_PatchInfo != null && Panel_PatchInfo.IsOpened();
    }
    #endregion
}
