using UnityEngine;

//==============================================
// comment : 게임 오브젝트 도우미 : 오브젝트(또는 그 자식)에서 컴포넌트 찾기
//==============================================
public static class CKGameObject
{
	public static T GetComponent<T>(GameObject pObject) where T : Component
	{
		if (null == pObject)
			return null;

		T pComponent = pObject.GetComponent<T>();
		if (null == pComponent)
			pComponent = pObject.GetComponentInChildren<T>(true);

		return pComponent;
	}
}
