using UnityEngine;

//==============================================
// comment : UGUI 구성 요소의 기반 (창, 패널, 카드)
//           Initialize/Release : OnInitialize/OnRelease,  SetVisible : 게임 오브젝트 활성화
//==============================================
public class UGUIBase : MonoBehaviour {

    bool m_isInitialized;

    public void Initialize () {
        m_isInitialized = true;
        OnInitialize ();
    }

    public void Release () {
        if (m_isInitialized == false) {
            return;
        }
        m_isInitialized = false;
        OnRelease ();
    }

    public virtual void SetVisible (bool visible) {
        if (gameObject.activeSelf != visible) {
            gameObject.SetActive (visible);
        }
    }

    public bool IsVisible () {
        return gameObject.activeSelf;
    }

    protected virtual void OnInitialize () {}
    protected virtual void OnRelease () {}
}
