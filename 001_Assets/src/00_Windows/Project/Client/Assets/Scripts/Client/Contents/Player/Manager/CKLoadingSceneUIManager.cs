using UnityEngine;
using System;
using UnityEngine.UI;

//==============================================
// comment : 로딩씬 ui 관리
//==============================================
public class CKLoadingSceneUIManager : CKSingleton<CKLoadingSceneUIManager> {

    // 툴팁 시작
    const int STRING_TIP_MIN    = 19010000;

    // 툴팁 마지막
    const int STRING_TIP_MAX    = 19010000;

    // 툴팁 변경 시간
    const float TIP_CHANGE_TIME = 5.0f;

    // 툴팁 문장 끝 인덱스
    const int STRING_TIP_END_INDEX = 16;

    #region public 변수
    /// <summary>슬라이더 게이지</summary>
    public Slider m_pSlider;

    /// <summary>로딩 화면 하단 코멘트</summary>
    public Text m_pDescription;
    #endregion

    #region 팁 변수
    /// <summary>팁이미지 백그라운드</summary>
    public Image Image_LoadingContentBG;

    /// <summary>로딩을 설명해주는 텍스트</summary>
    public Text Text_LoadingDesc;

    /// <summary>팁 표시 시간</summary>
    private float fTipTime = TIP_CHANGE_TIME;
    #endregion

    #region Override Method and Delegate
    /// <summary>
    /// 초기화
    /// </summary>
    public override void OnInitialize()
    {
    }

    /// <summary>
    /// 정리
    /// </summary>
    public override void OnFinalize()
    {

    }

    /// <summary>
    /// 로딩 게이지 설정
    /// </summary>
    /// <param name="fPercent">퍼센트</param>
    public void SetLoadingGauge(float fPercent)
    {
    }

    /// <summary>
    /// 로딩 문구 설정
    /// </summary>
    /// <param name="strMsg">문구</param>
    public void SetLoadingText(string strMsg)
    {
        // Returns early without a description. Even when there is one, the text is not changed
        // here.
        if (null == m_pDescription)
            return;
    }
    #endregion
    #region Event Call Method
    /// <summary>
    /// 로딩 진행 이벤트
    /// </summary>
    /// <param name="pSender">보낸 이</param>
    /// <param name="vArgs">이벤트에 필요한 인자</param>
    public void OnEventToPrograss(object pSender, EventArgs vArgs)
    {
    }

    /// <summary>
    /// 로딩 완료 이벤트
    /// </summary>
    /// <param name="pSender">보낸 이</param>
    /// <param name="vArgs">이벤트에 필요한 인자</param>
    public void OnEventToComplate(object pSender, EventArgs vArgs)
    {
        // Completion sets the gauge to its full value of 1.0.
        SetLoadingGauge(1.0f);
    }
    #endregion
}
