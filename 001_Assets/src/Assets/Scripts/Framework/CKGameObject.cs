using UnityEngine;

//==============================================
// comment : 게임 오브젝트 도우미 (프리팹에서 만든 오브젝트의 컴포넌트 찾기)
//==============================================
public static class CKGameObject
{
    /// <summary>오브젝트의 T 컴포넌트 (없으면 자식에서 찾음)</summary>
    public static T GetComponent<T>(GameObject goTarget) where T : Component
    {
        if (null == goTarget)
            return null;

        T component = goTarget.GetComponent<T>();
        if (null == component)
            component = goTarget.GetComponentInChildren<T>(true);

        return component;
    }
}
