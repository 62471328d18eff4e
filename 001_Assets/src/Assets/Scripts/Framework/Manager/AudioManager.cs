using System.Collections.Generic;
using UnityEngine;

//==============================================
// comment : 사운드 매니저 (Single.Audio)
//           재생 중인 배경음/효과음 이름과 음량을 관리한다 (음량은 옵션 OptionManager.m_EnableBGM/m_EnableFX).
//==============================================
public class AudioManager : CKSingleton<AudioManager>
{
    public bool m_WebViewOpend = false;

    private string m_strCurrentBGM = string.Empty;
    private string m_strPreviousBGM = string.Empty;
    private bool m_bLoopBGM = true;
    private float m_fBGMSpeed = 1.0f;
    private float m_fBGMVolume = 1.0f;
    private float m_fFXVolume = 1.0f;
    private string m_strObjectBGM = string.Empty;
    private List<string> m_pPlayingFX = new List<string>();

    public override void OnInitialize()
    {
        SetDontDestroy();
        SetBGMVolume();
        SetFXVolume();
    }

    public override void OnFinalize()
    {
        m_pPlayingFX.Clear();
    }

    #region BGM
    public void PlayBGM(string strName, bool loop = true, float fade = 0.0f)
    {
        if (string.IsNullOrEmpty(strName))
            return;

        m_strCurrentBGM = System.IO.Path.GetFileNameWithoutExtension(strName);
        m_bLoopBGM = loop;
        m_fBGMSpeed = 1.0f;
    }

    public void StopBGM()
    {
        m_strCurrentBGM = string.Empty;
    }

    public string GetCurrentBGMName()
    {
        return m_strCurrentBGM;
    }


    public void SetPreviousBGMName(string strName)
    {
        m_strPreviousBGM = strName;
    }

    public string GetPreviousBGMName()
    {
        return m_strPreviousBGM;
    }

    public void ModifyBGMSpeed(float fSpeed)
    {
        m_fBGMSpeed = fSpeed;
    }

    public float GetBGMSpeed()
    {
        return m_fBGMSpeed;
    }

    /// <summary>옵션에 따라 배경음 음량 설정</summary>
    public void SetBGMVolume()
    {
        m_fBGMVolume = OptionManager.m_EnableBGM ? 1.0f : 0.0f;
    }


    /// <summary>코브젝 배경음 (반복)</summary>
    public void PlayObjectBGM(string strName)
    {
        m_strObjectBGM = strName;
    }

    /// <summary>코브젝 배경음 (한 번)</summary>
    public void PlayObjectBGMOnce(string strName)
    {
        m_strObjectBGM = string.Empty;
        PlayFX(strName);
    }
    #endregion

    #region FX
    public void PlayFX(string strName, bool loop = false, string strKey = "")
    {
        if (string.IsNullOrEmpty(strName) || 0.0f >= m_fFXVolume)
            return;

        // 같은 효과음을 여러 개 울릴 때는 키로 구분 (StopFX 에 같은 키)
        string strFX = System.IO.Path.GetFileNameWithoutExtension(strName) + strKey;
        if (loop && m_pPlayingFX.Contains(strFX))
            return;

        if (loop)
            m_pPlayingFX.Add(strFX);
    }

    public void StopFX(string strName, string strKey = "")
    {
        if (string.IsNullOrEmpty(strName))
            return;

        m_pPlayingFX.Remove(System.IO.Path.GetFileNameWithoutExtension(strName) + strKey);
    }

    public void StopAllFX()
    {
        m_pPlayingFX.Clear();
    }


    /// <summary>옵션에 따라 효과음 음량 설정</summary>
    public void SetFXVolume()
    {
        m_fFXVolume = OptionManager.m_EnableFX ? 1.0f : 0.0f;
    }

    #endregion
}
