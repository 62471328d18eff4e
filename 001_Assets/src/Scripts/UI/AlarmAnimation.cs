using UnityEngine;

//==============================================
// comment : 알림 애니메이션 (크기가 커졌다 작아지기를 반복)
//           Play : 보이고 반복 시작,  Stop : 멈추고 원래 크기
//==============================================
public class AlarmAnimation : MonoBehaviour {

    public float scale = 1.2f;      // 가장 클 때 배율
    public float duration = 0.5f;   // 커지는 (작아지는) 시간

    Vector3 m_originScale = Vector3.one;
    bool m_isPlaying;
    float m_time;

    public void Play () {
        if (m_isPlaying) {
            return;
        }
        m_isPlaying = true;
        m_originScale = transform.localScale;
        m_time = 0f;

        gameObject.SetActive (true);
    }

    public void Stop () {
        if (m_isPlaying == false) {
            return;
        }
        m_isPlaying = false;

        transform.localScale = m_originScale;
    }

    void LateUpdate () {
        if (m_isPlaying == false || duration <= 0f) {
            return;
        }

        m_time += Time.deltaTime;
        float t = Mathf.PingPong (m_time / duration, 1f);
        transform.localScale = m_originScale * Mathf.Lerp (1f, scale, t);
    }
}
