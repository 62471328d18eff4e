using System.Collections.Generic;
using UnityEngine;

//==============================================
// comment : 프리팹 이름별 오브젝트 재사용 보관함
//           GetObject : 쉬고 있는 오브젝트가 있으면 꺼내고, 없으면 프리팹(이름으로 읽거나 넘겨받은)을 복제
//           Release : 숨기고 보관함으로 돌려 놓음 (다음 GetObject 가 다시 씀)
//==============================================
public static class ObjectPool
{
	private static Dictionary<string, Stack<GameObject>> m_dicPool = new Dictionary<string, Stack<GameObject>>();
	private static Dictionary<GameObject, string> m_dicUsing = new Dictionary<GameObject, string>();

	public static GameObject GetObject(string strName, Transform pParent = null)
	{
		return GetObject(strName, null, pParent);
	}

	public static GameObject GetObject(string strName, GameObject pPrefab, Transform pParent)
	{
		GameObject pObject = null;

		Stack<GameObject> stack;
		if (m_dicPool.TryGetValue(strName, out stack))
		{
			while (0 < stack.Count && null == pObject)
			{
				pObject = stack.Pop();
			}
		}

		if (null == pObject)
		{
			if (null != pPrefab)
			{
				pObject = Object.Instantiate<GameObject>(pPrefab);
				pObject.name = strName;
			}
			else
			{
				pObject = Single.Resource.GetGameObject(strName);
			}

			if (null == pObject)
			{
				return null;
			}
		}

		m_dicUsing[pObject] = strName;

		if (null != pParent)
		{
			pObject.transform.SetParent(pParent, false);
		}
		pObject.SetActive(true);
		return pObject;
	}

	public static T GetObject<T>(string strName) where T : Component
	{
		return GetObject<T>(strName, null, null);
	}

	public static T GetObject<T>(string strName, GameObject pPrefab, Transform pParent) where T : Component
	{
		GameObject pObject = GetObject(strName, pPrefab, pParent);
		if (null == pObject)
		{
			return null;
		}
		return pObject.GetComponent<T>();
	}

	public static void Release(GameObject pObject)
	{
		if (null == pObject)
		{
			return;
		}

		string strName;
		if (!m_dicUsing.TryGetValue(pObject, out strName))
		{
			Object.Destroy(pObject);
			return;
		}
		m_dicUsing.Remove(pObject);

		pObject.SetActive(false);
		pObject.transform.SetParent(null, false);

		Stack<GameObject> stack;
		if (!m_dicPool.TryGetValue(strName, out stack))
		{
			stack = new Stack<GameObject>();
			m_dicPool.Add(strName, stack);
		}
		stack.Push(pObject);
	}
}
