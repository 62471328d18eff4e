using System.Collections.Generic;
using UnityEngine;

//==============================================
// comment : 사운드 매니저 (Single.Audio)
//           배경음/효과음을 AudioSource 로 재생한다 (클립은 리소스 매니저, 음량은 옵션 OptionManager.m_EnableBGM/m_EnableFX).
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
    private AudioSource m_pBGMSource = null;
    private AudioSource m_pFXSource = null;
    private Dictionary<string, AudioSource> m_dicLoopFX = new Dictionary<string, AudioSource>();

    public override void OnInitialize()
    {
        SetDontDestroy();
        m_pBGMSource = gameObject.AddComponent<AudioSource>();
        m_pBGMSource.playOnAwake = false;
        m_pFXSource = gameObject.AddComponent<AudioSource>();
        m_pFXSource.playOnAwake = false;
        SetBGMVolume();
        SetFXVolume();
    }

    public override void OnFinalize()
    {
        m_dicLoopFX.Clear();
    }

    #region BGM
    public void PlayBGM(string strName, bool loop = true, float fade = 0.0f)
    {
        if (string.IsNullOrEmpty(strName))
            return;

        m_strCurrentBGM = System.IO.Path.GetFileNameWithoutExtension(strName);
        m_bLoopBGM = loop;
        m_fBGMSpeed = 1.0f;
        playMusic(strName, loop);
    }

    public void StopBGM()
    {
        m_strCurrentBGM = string.Empty;
        m_pBGMSource.Stop();
    }

    private void playMusic(string strName, bool loop)
    {
        m_pBGMSource.clip = Single.Resource.GetResources<AudioClip>(strName);
        m_pBGMSource.loop = loop;
        m_pBGMSource.pitch = m_fBGMSpeed;
        m_pBGMSource.volume = m_fBGMVolume;
        m_pBGMSource.Play();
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
        m_pBGMSource.pitch = fSpeed;
    }

    public float GetBGMSpeed()
    {
        return m_fBGMSpeed;
    }

    /// <summary>옵션에 따라 배경음 음량 설정</summary>
    public void SetBGMVolume()
    {
        m_fBGMVolume = OptionManager.m_EnableBGM ? 1.0f : 0.0f;
        m_pBGMSource.volume = m_fBGMVolume;
    }


    /// <summary>코브젝 배경음 (반복)</summary>
    public void PlayObjectBGM(string strName)
    {
        m_strObjectBGM = strName;
        playMusic(strName, true);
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
        if (loop && m_dicLoopFX.ContainsKey(strFX))
            return;

        AudioClip pClip = Single.Resource.GetResources<AudioClip>(strName);
        if (!loop)
        {
            m_pFXSource.PlayOneShot(pClip, m_fFXVolume);
            return;
        }

        AudioSource pSource = gameObject.AddComponent<AudioSource>();
        pSource.playOnAwake = false;
        pSource.clip = pClip;
        pSource.loop = true;
        pSource.volume = m_fFXVolume;
        pSource.Play();
        m_dicLoopFX[strFX] = pSource;
    }

    public void StopFX(string strName, string strKey = "")
    {
        if (string.IsNullOrEmpty(strName))
            return;

        string strFX = System.IO.Path.GetFileNameWithoutExtension(strName) + strKey;
        AudioSource pSource = null;
        if (m_dicLoopFX.TryGetValue(strFX, out pSource))
        {
            m_dicLoopFX.Remove(strFX);
            pSource.Stop();
            Destroy(pSource);
        }
    }

    public void StopAllFX()
    {
        foreach (AudioSource pSource in m_dicLoopFX.Values)
        {
            pSource.Stop();
            Destroy(pSource);
        }
        m_dicLoopFX.Clear();
        m_pFXSource.Stop();
    }


    /// <summary>옵션에 따라 효과음 음량 설정</summary>
    public void SetFXVolume()
    {
        m_fFXVolume = OptionManager.m_EnableFX ? 1.0f : 0.0f;
        foreach (AudioSource pSource in m_dicLoopFX.Values)
            pSource.volume = m_fFXVolume;
    }

    #endregion
}
