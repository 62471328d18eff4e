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

    /// <summary>프리팹에서 만든 직후 부르는 명시적 초기화 (Awake 대신, 패널이 직접 부름)</summary>
    public virtual void OnAwakeToExplicit()
    {
    }
}
