using UnityEngine;

//==============================================
// comment : 게임 오브젝트 컴포넌트의 기반 클래스
//==============================================
public class CKMonoBehaviour : MonoBehaviour
{
    /// <summary>게임 오브젝트 활성화/비활성화</summary>
    public void SetActive(bool bIsActive)
    {
        if (null == gameObject)
            return;

        gameObject.SetActive(bIsActive);
    }

    /// <summary>게임 오브젝트 활성화 여부</summary>
    public bool IsActive()
    {
        return null != gameObject && gameObject.activeSelf;
    }

    /// <summary>씬 밖에서 만든(프리팹에서 꺼낸) 컴포넌트를 명시적으로 초기화 (Awake 대신 부르는 곳에서 호출)</summary>
    public virtual void OnAwakeToExplicit()
    {
    }
}
