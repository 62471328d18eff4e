using UnityEngine;

//==============================================
// comment : 오프닝(타이틀) 음악. 통신 실패 시 WebManager 가 멈춘다.
//==============================================
public class AudioOpening : MonoBehaviour
{
    public static AudioOpening Instance = null;

    public AudioSource m_pAudio;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public void StopAudio()
    {
        if (null != m_pAudio)
            m_pAudio.Stop();
    }
}
