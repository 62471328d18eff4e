using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Spine.Unity;

//==============================================
// comment : 리소스 매니저 (Single.Resource)
//           Resources 폴더의 에셋을 이름(경로)으로 읽고 보관한다. 프리팹은 복제해서 돌려준다.
//==============================================
public class CKResourceManager : CKSingleton<CKResourceManager>
{
    private Dictionary<string, Object> m_dicResources = new Dictionary<string, Object>();

    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
        m_dicResources.Clear();
    }

    /// <summary>미리 읽은 에셋 등록 (key : 소문자 이름)</summary>
    public void Add(string strName, Object pAsset)
    {
        if (string.IsNullOrEmpty(strName) || null == pAsset)
            return;

        m_dicResources[strName.ToLower()] = pAsset;
    }

    /// <summary>에셋 (등록된 것, 없으면 Resources 에서 읽어 등록)</summary>
    public Object GetResources(string strPath)
    {
        return GetResources<Object>(strPath);
    }

    public T GetResources<T>(string strPath) where T : Object
    {
        if (string.IsNullOrEmpty(strPath))
            return null;

        string strKey = strPath.ToLower();
        Object pAsset = null;
        if (m_dicResources.TryGetValue(strKey, out pAsset) && pAsset is T)
            return (T)pAsset;

        string strFileName = Path.GetFileNameWithoutExtension(strPath).ToLower();
        if (m_dicResources.TryGetValue(strFileName, out pAsset) && pAsset is T)
            return (T)pAsset;

        T pLoad = Resources.Load<T>(RemoveExtension(strPath));
        if (null == pLoad)
        {
            Debug.LogWarningFormat("Resource not found : {0} ({1})", strPath, typeof(T).Name);
            return null;
        }

        m_dicResources[strKey] = pLoad;
        return pLoad;
    }

    public Sprite GetSprite(string strPath)
    {
        return GetResources<Sprite>(strPath);
    }

    public SkeletonDataAsset GetSkeleton(string strPath)
    {
        return GetResources<SkeletonDataAsset>(strPath);
    }

    /// <summary>프리팹을 복제한 게임 오브젝트</summary>
    public GameObject GetGameObject(string strName)
    {
        GameObject pPrefab = GetResources<GameObject>(strName);
        if (null == pPrefab)
            return null;

        GameObject pObject = Instantiate<GameObject>(pPrefab);
        pObject.name = pPrefab.name;
        return pObject;
    }

    /// <summary>프리팹을 복제해서 T 컴포넌트를 돌려준다</summary>
    public T GetObjectComponent<T>(string strName) where T : class
    {
        GameObject pObject = GetGameObject(strName);
        if (null == pObject)
            return null;

        return pObject.GetComponent(typeof(T)) as T;
    }

    public new GameObject Instantiate(GameObject pOriginal)
    {
        return Instantiate<GameObject>(pOriginal);
    }

    public new T Instantiate<T>(T pOriginal) where T : Object
    {
        if (null == pOriginal)
            return null;

        return Object.Instantiate<T>(pOriginal);
    }

    /// <summary>주소의 이미지를 내려받은 텍스처 (받기를 마칠 때까지 기다린다, 실패하면 없음)</summary>
    public Texture2D GetDownloadTexture(string strURL)
    {
        WWW www = new WWW(strURL);
        while (!www.isDone)
            System.Threading.Thread.Sleep(1);

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarningFormat("Download texture failed : {0} ({1})", strURL, www.error);
            return null;
        }

        return www.texture;
    }

    private static string RemoveExtension(string strPath)
    {
        string strExt = Path.GetExtension(strPath);
        if (string.IsNullOrEmpty(strExt))
            return strPath;

        return strPath.Substring(0, strPath.Length - strExt.Length);
    }
}
