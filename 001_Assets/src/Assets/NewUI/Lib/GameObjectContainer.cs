/*
 * Keeps a list of GameObjects and looks them up by name or by component type. Name lookups go
 * through a dictionary that is built lazily from the objects list on first use and kept in step by
 * Add; type lookups scan the list in order.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectContainer : MonoBehaviour
{
    public List<GameObject> objects = new List<GameObject>();
    private Dictionary<string, GameObject> m_objectDic;
    private Dictionary<string, GameObject> objectDic
    {
        get
        {
            // Built once from the list as it stands. Two entries with the same name make
            // Dictionary.Add throw here, and later edits made straight to objects are not seen by
            // name lookups.
            if (m_objectDic == null)
            {
                m_objectDic = new Dictionary<string, GameObject>(objects.Count);
                for (int i = 0; i < objects.Count; i++)
                {
                    m_objectDic.Add(objects[i].name, objects[i]);
                }
            }
            return m_objectDic;
        }
    }

    public static GameObjectContainer Create(Component parent, string name)
    {        
        // Creates a new GameObject carrying this component and parents it under the given
        // component's transform.
        GameObjectContainer goc = new GameObject(name).AddComponent<GameObjectContainer>();

        goc.transform.SetParent(parent.transform);

        return goc;
    }

    public List<GameObject> ToList()
    {
        // Returns the live list, not a copy, so changes made to it bypass the name map.
        return objects;
    }
    public List<T> ToList<T>() where T : Component
    {
        List<T> componentList = new List<T>(objects.Count);
        
        for (int i = 0; i < objects.Count; i++)
        {
            if (objects[i] == null)
            {
                Debug.LogError(string.Format("[{0}] has null element!", name));
            }
            
            // Objects without a T are skipped, so the result can be shorter than objects.
            T componet = objects[i].GetComponent<T>();
            if (componet != null)
            {
                componentList.Add(componet);
            }
        }       

        return componentList;
    }

    public void Add(Component component)
    {
        if (component == null)
        {
            return;
        }

        // Keys are object names, so a second object with an existing name is ignored; a log
        // appears only when SelectServerSetting.m_ShowLog is set.
        if (objectDic.ContainsKey(component.name))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log(component.name + ": 동일한 이름이 존재합니다!");
            }
            return;
        }

        objectDic.Add(component.name, component.gameObject);
        objects.Add(component.gameObject);
    }

    public GameObject Get(string objectName)
    {
        // Null, empty and unknown names all return null rather than throwing.
        if (string.IsNullOrEmpty(objectName))
        {
            return null;
        }

        if (!objectDic.ContainsKey(objectName))
        {
            return null; 
        }

        return objectDic[objectName];
    }
    public T Get<T>() where T : Component
    {
        // Returns the first T found in list order, or null when no object has one.
        for (int i = 0; i < objects.Count; i++)
        {
            if (objects[i] == null)
            {
                Debug.LogError(string.Format("[{0}] has null element!", name));
            }

            T component = objects[i].GetComponent<T>();
            if (component != null)
            {
                return component;
            }
        }

        return null;
    }
    public T Get<T>(string objectName) where T : Component
    {
        GameObject go = Get(objectName);
        if (go == null)
        {
            return null;
        }
        return go.GetComponent<T>();
    }
}
