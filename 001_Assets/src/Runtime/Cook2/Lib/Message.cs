/*
 * A named message that carries typed key-value data, built with chained setter calls that each
 * return the same instance. Each value type has its own dictionary, created only on the first set
 * of that type, so the same key can hold a bool and an int at once. Getters read from the matching
 * dictionary and differ in what they do when nothing of that type was ever set.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Message
{
    /// <summary>
    /// Starting capacity for each typed dictionary.
    /// </summary>
    private const int DEFAULT_CAPACITY = 2;

    public string name;
    public float delayTime;
    public object sender;
    
    #region DataContainers
    // -------------------------------------------------
    // 데이터들
    private Dictionary<string, bool> m_boolDic;
    private Dictionary<string, int> m_intDic;
    private Dictionary<string, float> m_floatDic;
    private Dictionary<string, string> m_stringDic;
    private Dictionary<string, object> m_objectDic;
    private Dictionary<string, Vector3> m_vector3Dic;
    #endregion

    #region Register and write Data
    // -------------------------------------------------
    private Message(string messageName)
    {
        // The constructor is private, so instances come from Create.
        name = messageName;
    }
    public static Message Create(string messageName)
    {
        return new Message(messageName);
    }

    public Message SetSender(object sender)
    {
        this.sender = sender;
        return this;
    }
    public Message SetBool(string key, bool value)
    {
        if (m_boolDic == null)
        {
            m_boolDic = new Dictionary<string, bool>(DEFAULT_CAPACITY);
        }
        // Setting an existing key overwrites its value.
        m_boolDic[key] = value;
        return this;
    }
    public bool GetBool(string key)
    {
        if (m_boolDic == null)
        {
            // Throws a plain Exception when no bool was ever set. When bools exist but the key
            // does not, the dictionary indexer throws KeyNotFoundException instead.
            throw new System.Exception("");
        }
        return m_boolDic[key];
    }

    public Message SetInt(string key, int value)
    {
        if (m_intDic == null)
        {
            m_intDic = new Dictionary<string, int>(DEFAULT_CAPACITY);
        }
        m_intDic[key] = value;
        return this;
    }
    public int GetInt(string key)
    {
        if (m_intDic == null)
        {
            // Unlike the other value getters, returns -1 when no int was ever set, so this case
            // cannot be told apart from a stored -1. A missing key with other ints present still
            // throws.
            return -1;
        }
        return m_intDic[key];
    }

    public Message SetFloat(string key, float value)
    {
        if (m_floatDic == null)
        {
            m_floatDic = new Dictionary<string, float>(DEFAULT_CAPACITY);
        }
        m_floatDic[key] = value;
        return this;
    }
    public float GetFloat(string key)
    {
        if (m_floatDic == null)
        {
            // Follows the same rule as GetBool: no floats set throws an Exception, and a missing
            // key throws KeyNotFoundException.
            throw new System.Exception("");
        }
        return m_floatDic[key];
    }

    public Message SetString(string key, string value)
    {
        if (m_stringDic == null)
        {
            m_stringDic = new Dictionary<string, string>(DEFAULT_CAPACITY);
        }
        m_stringDic[key] = value;
        return this;
    }
    public string GetString(string key)
    {
        if (m_stringDic == null)
        {
            throw new System.Exception("");
        }
        return m_stringDic[key];
    }

    public Message SetObject(string key, object value)
    {
        if (m_objectDic == null)
        {
            m_objectDic = new Dictionary<string, object>(DEFAULT_CAPACITY);
        }
        m_objectDic[key] = value;
        return this;
    }
    public object GetObject(string key)
    {
        if (m_objectDic == null)
        {
            // Returns null only when no object was ever set; an unknown key still throws.
            return null;
        }
        return m_objectDic[key];
    }
    public T GetObject<T>(string key) where T : class
    {
        // Uses as, so a stored value of another type also gives null.
        return GetObject(key) as T;
    }

    public Message SetVector3(string key, Vector3 value)
    {
        if (m_vector3Dic == null)
        {
            m_vector3Dic = new Dictionary<string, Vector3>(DEFAULT_CAPACITY);
        }
        m_vector3Dic[key] = value;
        return this;
    }
    public Vector3 GetVector3(string key)
    {
        if (m_vector3Dic == null)
        {
            // Throws when no Vector3 was ever set; since Vector3 is a struct, the returned value
            // is a copy.
            throw new System.Exception("");
        }
        return m_vector3Dic[key];
    }
    #endregion
}
