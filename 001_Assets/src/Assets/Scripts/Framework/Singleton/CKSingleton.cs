using UnityEngine;

//==============================================
// comment : 매니저 싱글톤 (씬에 놓인 컴포넌트 또는 처음 접근할 때 생성)
//           OnInitialize/OnFinalize 로 초기화/정리, 이벤트 전달(DispatcherObject)
//==============================================
public abstract class CKSingleton<T> : DispatcherObject where T : CKSingleton<T>
{
    private static T s_pInstance = null;
    private bool m_bInitialized = false;

    /// <summary>인스턴스 (없으면 씬에서 찾고, 그래도 없으면 생성)</summary>
    public static T Instance
    {
        get
        {
            if (null == s_pInstance)
            {
                Create();
            }

            return s_pInstance;
        }
    }

    /// <summary>인스턴스 존재 여부 (생성하지 않음)</summary>
    public static bool IsExists
    {
        get { return null != s_pInstance; }
    }

    public static T GetInstance()
    {
        return Instance;
    }

    private static void Create()
    {
        T pInstance = FindObjectOfType<T>();
        if (null == pInstance)
        {
            GameObject pObject = new GameObject(typeof(T).Name);
            pInstance = pObject.AddComponent<T>();      // Awake 에서 등록
        }

        Regist(pInstance);
    }

    private static void Regist(T pInstance)
    {
        if (null == pInstance)
            return;

        if (null == s_pInstance)
        {
            s_pInstance = pInstance;
        }

        if (s_pInstance == pInstance && false == pInstance.m_bInitialized)
        {
            pInstance.m_bInitialized = true;
            pInstance.OnInitialize();
        }
    }

    /// <summary>싱글톤이 생성되어 있도록 한다</summary>
    public void CreateSingleton()
    {
        Regist(this as T);
    }

    public override void Awake()
    {
        base.Awake();

        if (null != s_pInstance && s_pInstance != this)
        {
            // 이미 있는 싱글톤(DontDestroy)이 우선
            Destroy(this);
            return;
        }

        Regist(this as T);
    }

    public override void OnDestroy()
    {
        if (s_pInstance == this)
        {
            OnFinalize();
            s_pInstance = null;
        }

        base.OnDestroy();
    }

    /// <summary>씬 이동 시 파괴되지 않도록</summary>
    public void SetDontDestroy()
    {
        if (null != transform.parent)
        {
            transform.SetParent(null);
        }

        DontDestroyOnLoad(gameObject);
    }

    public abstract void OnInitialize();
    public abstract void OnFinalize();
}
